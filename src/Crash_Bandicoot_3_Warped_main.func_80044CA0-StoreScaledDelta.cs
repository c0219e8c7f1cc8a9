/*
 * Moves a position stored in the record at A1 by the delta at A3, then pushes its x and z back out
 * of cell edges and diagonals described by a byte grid whose base pointer is read from A2+176.
 * func_80044CA0 builds the candidate position and loops: it reads the byte for the 0x40000-wide
 * cell holding the candidate x and z, and tests that byte's bits from 7 down to 0, each bit
 * standing for one edge or one diagonal of the cell. A hit moves x, z or both back across that
 * line and restarts the loop so the byte of the new cell is read. ShiftOutFlag hands out the bits
 * in order by shifting T6, and StoreScaledDelta writes the displacement times 30 into the record
 * after each diagonal push. When the cell is empty or no bit applies, the position is written back
 * and control passes to func_8004511C.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Inputs are A1, a record holding x, y, z words at +96, +100 and +104; A2, whose word at
        /// +176 is the grid base; and A3, a three-word delta. y (S7) passes through unchanged, and
        /// only x (S6) and z (GP) are corrected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80044CA0(CpuContext c, IMemory m)
        {
            // StoreScaledDelta takes a PSMemory, so the cast is needed; an explicit cast throws
            // InvalidCastException if m is any other IMemory.
            var mem = (PSMemory)m;
            uint rs, rt, prev;

            // Opens a 64-byte frame. Slots 16 to 60 keep S0 to S7, T8, T9, GP and FP, which the
            // loop below overwrites.
            uint ORIGINAL_SP = c.SP;
            c.SP = c.SP - 64;
            // Each Pgxp call repeats the preceding step for the tracker by MIPS register number
            // (29 is SP, 31 is RA), so a call must stay next to the operation it mirrors.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, ORIGINAL_SP);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            mem.WriteU32(c.SP + 32, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
            mem.WriteU32(c.SP + 36, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
            mem.WriteU32(c.SP + 40, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40, c.S6);
            mem.WriteU32(c.SP + 44, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 44, c.S7);
            mem.WriteU32(c.SP + 48, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.SP + 48, c.T8);
            mem.WriteU32(c.SP + 52, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.SP + 52, c.T9);
            mem.WriteU32(c.SP + 56, c.GP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(28, c.SP + 56, c.GP);
            mem.WriteU32(c.SP + 60, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 60, c.FP);
            // RA goes to the word at 0x1F800000+900 and the new SP to the word at 0x1F800000
            // itself.
            c.V1 = 0x1F800000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            mem.WriteU32(c.V1 + 900, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.V1 + 900, c.RA);
            mem.WriteU32(c.V1 + 0, c.SP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(29, c.V1 + 0, c.SP);
            // T2 is the cell width, 0x40000, which matches the shift by 18 and the 0xFFFC0000 mask
            // used below.
            c.T2 = 0x40000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            c.T7 = mem.ReadU32(c.A2 + 176);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.A2 + 176, c.T7);
            // S3, S4 and S5 hold the old position and never change in the loop, so every crossing
            // test compares where the point started with where it is now.
            c.S3 = mem.ReadU32(c.A1 + 96);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.A1 + 96, c.S3);
            c.S4 = mem.ReadU32(c.A1 + 100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.A1 + 100, c.S4);
            c.S5 = mem.ReadU32(c.A1 + 104);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.A1 + 104, c.S5);
            c.S0 = mem.ReadU32(c.A3 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A3 + 0, c.S0);
            c.S1 = mem.ReadU32(c.A3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.A3 + 4, c.S1);
            c.S2 = mem.ReadU32(c.A3 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.A3 + 8, c.S2);
            // The candidate position is old plus delta. For example, S3 = 0x50000 and S0 = 0x8000
            // give S6 = 0x58000, which lies in column 1.
            rs = c.S3;
            rt = c.S0;
            c.S6 = rs + rt;
            if (Pgxp.CpuTracking) PgxpCpu.Add(22, 19, 16, c.S6, rs, rt);
            rs = c.S4;
            rt = c.S1;
            c.S7 = rs + rt;
            if (Pgxp.CpuTracking) PgxpCpu.Add(23, 20, 17, c.S7, rs, rt);
            rs = c.S5;
            rt = c.S2;
            c.GP = rs + rt;
            if (Pgxp.CpuTracking) PgxpCpu.Add(28, 21, 18, c.GP, rs, rt);

            while (true)
            {
                // Polled once per pass; the loop has no count limit and ends only through a break.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                prev = c.S6;
                // T0 is the column, bits 18 to 25 of x. T1 is the row, bits 18 to 25 of z moved
                // into the high byte, so T0|T1 = row*256+column. For example, x = 0x58000 and z =
                // 0xC0000 give column 1, row 3 and index 0x301.
                c.T0 = (uint)((int)c.S6 >> 18);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 22, 18, c.T0, prev);
                prev = c.GP;
                c.T1 = (uint)((int)c.GP >> 18);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(9, 28, 18, c.T1, prev);
                prev = c.T1;
                c.T1 = c.T1 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 8, c.T1, prev);
                prev = c.T0;
                c.T0 = c.T0 & 255U;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 8, 255, c.T0, prev);
                prev = c.T1;
                c.T1 = c.T1 & 65280U;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(9, 9, 65280, c.T1, prev);
                c.V0 = 65280;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65280, c.V0, 0U);
                // Row 255 folds onto row 0: when T1 is 0xFF00, the index is masked down to the
                // column. For example, z = -0x10000 shifts to -1, and the shift by 8 plus the mask
                // yield 0xFF00.
                if (c.V0 != c.T1)
                {
                    rs = c.T0;
                    rt = c.T1;
                    c.V0 = rs | rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 8, 9, c.V0, rs, rt);
                }
                else
                {
                    rs = c.T0;
                    rt = c.T1;
                    c.V0 = rs | rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 8, 9, c.V0, rs, rt);
                    prev = c.V0;
                    c.V0 = c.V0 & 255U;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, prev);
                }
                rs = c.V0;
                rt = c.T7;
                c.V0 = rs + rt;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 15, c.V0, rs, rt);
                // T6 is the cell byte, read from the grid base plus the index.
                c.T6 = mem.ReadU8(c.V0 + 0);
                // The byte load gives the tracker no value to follow, so T6 is marked invalid
                // there.
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(14);
                c.V0 = 0xFFFC0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Masking x and z gives the cell's low corner (x0 in T0, z0 in T1). Two's
                // complement rounds negative coordinates down as well.
                rs = c.S6;
                rt = c.V0;
                c.T0 = rs & rt;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 22, 2, c.T0, rs, rt);
                rs = c.GP;
                rt = c.V0;
                c.T1 = rs & rt;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 28, 2, c.T1, rs, rt);
                // The byte is moved to the top of T6 so that ShiftOutFlag sees bit 7 first. prev
                // still holds the unshifted byte, and a zero byte ends the loop.
                prev = c.T6;
                c.T6 = c.T6 << 24;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(14, 14, 24, c.T6, prev);
                if (prev == 0) break;

                // Bit 7 is the low-z edge. T8 and T9 are the old and new z minus z0; their XOR is
                // negative when the signs differ. T9 >= 0 then means the point moved from below z0
                // to at or above it. For example, S5 = z0-0x800 and GP = z0+0x2000 set GP to
                // z0-0x100 and zero the word at +140.
                if (ShiftOutFlag(c))
                {
                    rs = c.S5;
                    rt = c.T1;
                    c.T8 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 21, 9, c.T8, rs, rt);
                    rs = c.GP;
                    rt = c.T1;
                    c.T9 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 28, 9, c.T9, rs, rt);
                    rs = c.T8;
                    rt = c.T9;
                    c.V0 = rs ^ rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 24, 25, c.V0, rs, rt);
                    if ((int)c.V0 < 0 && (int)c.T9 >= 0)
                    {
                        prev = c.T1;
                        c.GP = c.T1 - 256;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(28, 9, -256, c.GP, prev);
                        mem.WriteU32(c.A1 + 140, 0U);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 140, 0U);
                        // Restarting rereads the cell, because the corrected z may now lie in
                        // another cell.
                        continue;
                    }
                }

                // Bit 6 is the diagonal x_rel+z_rel = 0x40000, running from (x1,z0) to (x0,z1). V0
                // and T9 are the old and new sums relative to (x0,z0), each minus 0x40000. A hit
                // needs the old sum below the line and the new sum on or past it.
                if (ShiftOutFlag(c))
                {
                    rs = c.S3;
                    rt = c.T0;
                    c.T8 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 19, 8, c.T8, rs, rt);
                    rs = c.S5;
                    rt = c.T1;
                    c.T9 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 21, 9, c.T9, rs, rt);
                    rs = c.T8;
                    rt = c.T9;
                    c.V0 = rs + rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 24, 25, c.V0, rs, rt);
                    rs = c.S6;
                    rt = c.T0;
                    c.T8 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 22, 8, c.T8, rs, rt);
                    rs = c.GP;
                    rt = c.T1;
                    c.T9 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 28, 9, c.T9, rs, rt);
                    rs = c.T9;
                    rt = c.T8;
                    c.T9 = rs + rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(25, 25, 24, c.T9, rs, rt);
                    rs = c.V0;
                    rt = c.T2;
                    c.T8 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 2, 10, c.T8, rs, rt);
                    rs = c.T9;
                    rt = c.T2;
                    c.T9 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 25, 10, c.T9, rs, rt);
                    rs = c.T8;
                    rt = c.T9;
                    c.V0 = rs ^ rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 24, 25, c.V0, rs, rt);
                    // T8 is half the overshoot plus 256, applied to each axis. For example, an
                    // overshoot of 0x1000 gives 0x900 per axis, so the sum ends 0x200 short of the
                    // line. An overshoot of 0 or 1 still ends 512 or 511 short.
                    c.T8 = (uint)((int)c.T9 >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 25, 1, c.T8, c.T9);
                    if ((int)c.V0 < 0)
                    {
                        c.T8 = c.T8 + 256;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 256, c.T8, c.T8 - 256);
                        if ((int)c.T9 >= 0)
                        {
                            rs = c.S6;
                            rt = c.T8;
                            c.S6 = rs - rt;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(22, 22, 24, c.S6, rs, rt);
                            rs = c.GP;
                            rt = c.T8;
                            c.GP = rs - rt;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(28, 28, 24, c.GP, rs, rt);
                            // StoreScaledDelta measures the corrected S6 and GP against the
                            // unchanged S3 and S5, so it needs both pushes done first.
                            StoreScaledDelta(c, mem);
                            continue;
                        }
                    }
                }

                // Bit 5 is the low-x edge x0. It follows the same pattern as bit 7 but applies to
                // x: x is set to x0-256 and the word at +132 is zeroed.
                if (ShiftOutFlag(c))
                {
                    rs = c.S3;
                    rt = c.T0;
                    c.T8 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 19, 8, c.T8, rs, rt);
                    rs = c.S6;
                    rt = c.T0;
                    c.T9 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 22, 8, c.T9, rs, rt);
                    rs = c.T8;
                    rt = c.T9;
                    c.V0 = rs ^ rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 24, 25, c.V0, rs, rt);
                    if ((int)c.V0 < 0 && (int)c.T9 >= 0)
                    {
                        prev = c.T0;
                        c.S6 = c.T0 - 256;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 8, -256, c.S6, prev);
                        mem.WriteU32(c.A1 + 132, 0U);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 132, 0U);
                        continue;
                    }
                }

                // T1 becomes z1 = z0+0x40000 for the tests of bits 4 to 1.
                rs = c.T1;
                rt = c.T2;
                c.T1 = rs + rt;
                if (Pgxp.CpuTracking) PgxpCpu.Add(9, 9, 10, c.T1, rs, rt);

                // Bit 4 works out to old and new x_rel-z_rel, since (z1-z)-0x40000 = -z_rel. That
                // is the diagonal x_rel = z_rel from (x0,z0) to (x1,z1), entered when the value
                // goes from negative to zero or more. x falls and z rises by T8, closing the gap
                // by 2*T8.
                if (ShiftOutFlag(c))
                {
                    rs = c.S3;
                    rt = c.T0;
                    c.T8 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 19, 8, c.T8, rs, rt);
                    rs = c.T1;
                    rt = c.S5;
                    c.T9 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 9, 21, c.T9, rs, rt);
                    rs = c.T8;
                    rt = c.T9;
                    c.V0 = rs + rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 24, 25, c.V0, rs, rt);
                    rs = c.S6;
                    rt = c.T0;
                    c.T8 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 22, 8, c.T8, rs, rt);
                    rs = c.T1;
                    rt = c.GP;
                    c.T9 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 9, 28, c.T9, rs, rt);
                    rs = c.T9;
                    rt = c.T8;
                    c.T9 = rs + rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(25, 25, 24, c.T9, rs, rt);
                    rs = c.V0;
                    rt = c.T2;
                    c.T8 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 2, 10, c.T8, rs, rt);
                    rs = c.T9;
                    rt = c.T2;
                    c.T9 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 25, 10, c.T9, rs, rt);
                    rs = c.T8;
                    rt = c.T9;
                    c.V0 = rs ^ rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 24, 25, c.V0, rs, rt);
                    c.T8 = (uint)((int)c.T9 >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 25, 1, c.T8, c.T9);
                    if ((int)c.V0 < 0)
                    {
                        c.T8 = c.T8 + 256;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 256, c.T8, c.T8 - 256);
                        if ((int)c.T9 >= 0)
                        {
                            rs = c.S6;
                            rt = c.T8;
                            c.S6 = rs - rt;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(22, 22, 24, c.S6, rs, rt);
                            rs = c.GP;
                            rt = c.T8;
                            c.GP = rs + rt;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(28, 28, 24, c.GP, rs, rt);
                            StoreScaledDelta(c, mem);
                            continue;
                        }
                    }
                }

                // Bit 3 is the high-z edge z1, entered from above: the old z is at or above z1 and
                // the new z is below it. z is set to z1+256 and the word at +140 is zeroed.
                if (ShiftOutFlag(c))
                {
                    rs = c.S5;
                    rt = c.T1;
                    c.T8 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 21, 9, c.T8, rs, rt);
                    rs = c.GP;
                    rt = c.T1;
                    c.T9 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 28, 9, c.T9, rs, rt);
                    rs = c.T8;
                    rt = c.T9;
                    c.V0 = rs ^ rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 24, 25, c.V0, rs, rt);
                    if ((int)c.V0 < 0 && (int)c.T9 < 0)
                    {
                        prev = c.T1;
                        c.GP = c.T1 + 256;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(28, 9, 256, c.GP, prev);
                        mem.WriteU32(c.A1 + 140, 0U);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 140, 0U);
                        continue;
                    }
                }

                // T0 becomes x1 = x0+0x40000 for bits 2, 1 and 0.
                rs = c.T0;
                rt = c.T2;
                c.T0 = rs + rt;
                if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 10, c.T0, rs, rt);

                // Bit 2 gives 0x40000-(x_rel+z_rel). This is the bit 6 diagonal approached from
                // the far corner: a hit needs an old sum above 0x40000 and a new sum at or below
                // it. Both x and z are pushed up by T8.
                if (ShiftOutFlag(c))
                {
                    rs = c.T0;
                    rt = c.S3;
                    c.T8 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 8, 19, c.T8, rs, rt);
                    rs = c.T1;
                    rt = c.S5;
                    c.T9 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 9, 21, c.T9, rs, rt);
                    rs = c.T8;
                    rt = c.T9;
                    c.V0 = rs + rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 24, 25, c.V0, rs, rt);
                    rs = c.T0;
                    rt = c.S6;
                    c.T8 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 8, 22, c.T8, rs, rt);
                    rs = c.T1;
                    rt = c.GP;
                    c.T9 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 9, 28, c.T9, rs, rt);
                    rs = c.T9;
                    rt = c.T8;
                    c.T9 = rs + rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(25, 25, 24, c.T9, rs, rt);
                    rs = c.V0;
                    rt = c.T2;
                    c.T8 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 2, 10, c.T8, rs, rt);
                    rs = c.T9;
                    rt = c.T2;
                    c.T9 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 25, 10, c.T9, rs, rt);
                    rs = c.T8;
                    rt = c.T9;
                    c.V0 = rs ^ rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 24, 25, c.V0, rs, rt);
                    c.T8 = (uint)((int)c.T9 >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 25, 1, c.T8, c.T9);
                    if ((int)c.V0 < 0)
                    {
                        c.T8 = c.T8 + 256;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 256, c.T8, c.T8 - 256);
                        if ((int)c.T9 >= 0)
                        {
                            rs = c.S6;
                            rt = c.T8;
                            c.S6 = rs + rt;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(22, 22, 24, c.S6, rs, rt);
                            rs = c.GP;
                            rt = c.T8;
                            c.GP = rs + rt;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(28, 28, 24, c.GP, rs, rt);
                            StoreScaledDelta(c, mem);
                            continue;
                        }
                    }
                }

                // Bit 1 is the high-x edge x1, entered from above. x is set to x1+256 and the word
                // at +132 is zeroed.
                if (ShiftOutFlag(c))
                {
                    rs = c.S3;
                    rt = c.T0;
                    c.T8 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 19, 8, c.T8, rs, rt);
                    rs = c.S6;
                    rt = c.T0;
                    c.T9 = rs - rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 22, 8, c.T9, rs, rt);
                    rs = c.T8;
                    rt = c.T9;
                    c.V0 = rs ^ rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 24, 25, c.V0, rs, rt);
                    if ((int)c.V0 < 0 && (int)c.T9 < 0)
                    {
                        prev = c.T0;
                        c.S6 = c.T0 + 256;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 8, 256, c.S6, prev);
                        mem.WriteU32(c.A1 + 132, 0U);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 132, 0U);
                        continue;
                    }
                }

                // T1 returns to z0. Seven shifts have left only bit 0 in T6, so a zero T6 here
                // means bit 0 is clear and no test remains.
                rs = c.T1;
                rt = c.T2;
                c.T1 = rs - rt;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 9, 10, c.T1, rs, rt);
                if (c.T6 == 0) break;

                // Bit 0 gives z_rel-x_rel, the bit 4 diagonal approached from the other side.
                // Unlike the earlier bits, a miss here leaves the loop instead of falling through,
                // because nothing follows. A hit raises x, lowers z and loops again.
                rs = c.T0;
                rt = c.S3;
                c.T8 = rs - rt;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 8, 19, c.T8, rs, rt);
                rs = c.S5;
                rt = c.T1;
                c.T9 = rs - rt;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 21, 9, c.T9, rs, rt);
                rs = c.T8;
                rt = c.T9;
                c.V0 = rs + rt;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 24, 25, c.V0, rs, rt);
                rs = c.T0;
                rt = c.S6;
                c.T8 = rs - rt;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 8, 22, c.T8, rs, rt);
                rs = c.GP;
                rt = c.T1;
                c.T9 = rs - rt;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 28, 9, c.T9, rs, rt);
                rs = c.T9;
                rt = c.T8;
                c.T9 = rs + rt;
                if (Pgxp.CpuTracking) PgxpCpu.Add(25, 25, 24, c.T9, rs, rt);
                rs = c.V0;
                rt = c.T2;
                c.T8 = rs - rt;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 2, 10, c.T8, rs, rt);
                rs = c.T9;
                rt = c.T2;
                c.T9 = rs - rt;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 25, 10, c.T9, rs, rt);
                rs = c.T8;
                rt = c.T9;
                c.V0 = rs ^ rt;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 24, 25, c.V0, rs, rt);
                c.T8 = (uint)((int)c.T9 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 25, 1, c.T8, c.T9);
                if ((int)c.V0 >= 0) break;
                c.T8 = c.T8 + 256;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 256, c.T8, c.T8 - 256);
                if ((int)c.T9 < 0) break;
                rs = c.S6;
                rt = c.T8;
                c.S6 = rs + rt;
                if (Pgxp.CpuTracking) PgxpCpu.Add(22, 22, 24, c.S6, rs, rt);
                rs = c.GP;
                rt = c.T8;
                c.GP = rs - rt;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(28, 28, 24, c.GP, rs, rt);
                StoreScaledDelta(c, mem);
            }

            // The corrected x and z, and y as old plus delta, are written over the record's
            // position.
            mem.WriteU32(c.A1 + 96, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.A1 + 96, c.S6);
            mem.WriteU32(c.A1 + 100, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.A1 + 100, c.S7);
            mem.WriteU32(c.A1 + 104, c.GP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(28, c.A1 + 104, c.GP);
            // T8 and T9 carry the final x and z into func_8004511C, the last step of this method.
            c.T8 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(24, 22, c.T8);
            c.T9 = c.GP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(25, 28, c.T9);
            func_8004511C(c, m);
        }

        /// <summary>
        /// Returns bit 31 of T6 and shifts T6 left by one as a side effect, so each call hands out
        /// the next lower bit of the cell byte. Each bit test calls it exactly once, in order;
        /// skipping or reordering a call would shift every later test onto the wrong bit.
        /// </summary>
        private static bool ShiftOutFlag(CpuContext c)
        {
            uint previous = c.T6;
            c.T6 = c.T6 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(14, 14, 1, c.T6, previous);
            return (int)previous < 0;
        }

        /// <summary>
        /// Computes the applied x and z displacement (current minus old), multiplies each by 30 as
        /// a signed product, and stores the low word at +132 and +140. For example, dx = -0x900
        /// stores -0x10E00.
        /// </summary>
        private static void StoreScaledDelta(CpuContext c, PSMemory mem)
        {
            uint rs = c.S6;
            uint rt = c.S3;
            c.T8 = rs - rt;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 22, 19, c.T8, rs, rt);
            rs = c.GP;
            rt = c.S5;
            c.T9 = rs - rt;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 28, 21, c.T9, rs, rt);
            c.V0 = 30;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            rs = c.V0;
            rt = c.T8;
            // Casting to int before widening keeps the product signed. HI is set as well, but only
            // LO is stored, so results beyond the 32-bit range wrap.
            long product = (long)(int)rs * (long)(int)rt;
            c.LO = (uint)(product & 0xFFFFFFFF);
            c.HI = (uint)((product >> 32) & 0xFFFFFFFF);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 24, c.HI, c.LO, rs, rt, true);
            c.T8 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(24, c.T8, c.LO);
            mem.WriteU32(c.A1 + 132, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.A1 + 132, c.T8);
            rs = c.V0;
            rt = c.T9;
            product = (long)(int)rs * (long)(int)rt;
            c.LO = (uint)(product & 0xFFFFFFFF);
            c.HI = (uint)((product >> 32) & 0xFFFFFFFF);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 25, c.HI, c.LO, rs, rt, true);
            c.T9 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(25, c.T9, c.LO);
            mem.WriteU32(c.A1 + 140, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.A1 + 140, c.T9);
        }
    }
}
