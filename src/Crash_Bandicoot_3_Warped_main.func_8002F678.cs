/*
 * Takes a pointer argument, gets a second structure pointer (T2) through three helper calls, and
 * walks up to three rows of a table held in that structure, calling func_8002D944 twice for each
 * step of each row. The row index q is the signed difference of the two structures' words at
 * offset 8, shifted right by 8 and divided by the cell size at T2+0xc. Rows q-1 to q+1 are
 * searched once to pick a table column, then visited again to draw. Each row's packed entry
 * supplies two 13-bit start values and direction bits. Stack slots 0x1c to 0x34 carry values
 * across calls, and the argument sits at SP+0x60.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using Recompiled;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    // VRAM: 0x8002f678
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F678(CpuContext c, IMemory m)
    {
        // cast the generic memory interface to the PS1 memory model
        PSMemory ps = (PSMemory)m;

        // The old stack pointer is copied to t0 only so the PGXP tracker can record the source
        // value of the addi. The frame is 0x60 bytes.
        uint t0 = c.SP;
        c.SP -= 0x60;
        if (Pgxp.CpuTracking)
        {
            // Each PgxpCpu call mirrors the operation just performed into the precision tracker,
            // using MIPS register numbers (29 sp, 31 ra, 4 a0, 2 v0, 16 to 23 s0 to s7). These
            // calls run only when CpuTracking is on.
            PgxpCpu.Addi(29, 29, -0x60, c.SP, t0);
        }

        // The argument pointer goes into the caller's argument slot at SP+0x60 because A0 is
        // reused for every call below. The pointer is reloaded from this slot whenever its fields
        // are needed.
        ps.WriteU32(c.SP + 0x60, c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(4, c.SP + 0x60, c.A0);
        }
        uint t1 = c.SP;
        // A0 points at SP+0x16, the byte just after the six-byte local copy built at SP+0x10
        // below. With A1 = 0 and A2 = 2 it forms the arguments of func_80048100.
        c.A0 = c.SP + 0x16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 29, 22, c.A0, t1);
        }
        c.A1 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 0, c.A1);
        }
        // This is the upper half of the data address 0x800609C4 read just below.
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // The return address, frame pointer and all eight saved registers are stored so the
        // epilogue can restore them. The code below uses S0 to S7 and FP as working registers.
        ps.WriteU32(c.SP + 0x5c, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 0x5c, c.RA);
        }
        ps.WriteU32(c.SP + 0x58, c.FP);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(30, c.SP + 0x58, c.FP);
        }
        ps.WriteU32(c.SP + 0x54, c.S7);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(23, c.SP + 0x54, c.S7);
        }
        ps.WriteU32(c.SP + 0x50, c.S6);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(22, c.SP + 0x50, c.S6);
        }
        ps.WriteU32(c.SP + 0x4c, c.S5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(21, c.SP + 0x4c, c.S5);
        }
        ps.WriteU32(c.SP + 0x48, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 0x48, c.S4);
        }
        ps.WriteU32(c.SP + 0x44, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 0x44, c.S3);
        }
        ps.WriteU32(c.SP + 0x40, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 0x40, c.S2);
        }
        ps.WriteU32(c.SP + 0x3c, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 0x3c, c.S1);
        }
        ps.WriteU32(c.SP + 0x38, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 0x38, c.S0);
        }
        // T6 = 0x80060000 + 0x9C4, the source of the six bytes copied into the frame.
        uint t2 = c.V0;
        c.T6 = c.V0 + 0x9c4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(14, 2, 2500, c.T6, t2);
        }
        // The left/right load pair reads four bytes at T6 whether or not the address is
        // word-aligned. The two byte loads fetch bytes 4 and 5.
        c.T3 = ps.ReadWordLeft(c.T3, c.T6 + 3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(11);
        }
        c.T3 = ps.ReadWordRight(c.T3, c.T6);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(11);
        }
        // The byte loads sign-extend, but only the low byte of each is written back, so the sign
        // extension does not change the copied data.
        c.T4 = (uint)(sbyte)ps.ReadU8(c.T6 + 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(12);
        }
        c.T5 = (uint)(sbyte)ps.ReadU8(c.T6 + 5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(13);
        }
        // The same unaligned store pair writes the four bytes to SP+0x10..0x13, and the two bytes
        // follow at 0x14 and 0x15.
        ps.WriteWordLeft(c.SP + 0x13, c.T3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 0x13, c.T3);
        }
        ps.WriteWordRight(c.SP + 0x10, c.T3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 0x10, c.T3);
        }
        ps.WriteU8(c.SP + 0x14, (byte)c.T4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 0x14, c.T4);
        }
        ps.WriteU8(c.SP + 0x15, (byte)c.T5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 0x15, c.T5);
        }
        c.A2 = 0x2u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(6, c.A2);
        }
        // RA is set to the guest return address so the callee sees the value the hardware would.
        // Control comes back here through the ordinary C# call.
        c.RA = 0x8002f6e0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_80048100(c, ps);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // A0 is the word at 0x80061034, the only argument set up for func_80012224.
        c.A0 = ps.ReadU32(c.V0 + 0x1034);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.V0 + 0x1034, c.A0);
        }
        // S2 = 1 is written before the calls and read after them. It is added to q to form the
        // last row index T1 and serves as the pass counter of the column search.
        c.S2 = 0x1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(18, c.S2);
        }
        c.RA = 0x8002f6f0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_80012224(c, ps);
        uint t3 = c.SP;
        c.A0 = c.SP + 0x10;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 29, 16, c.A0, t3);
        }
        // The low byte of func_80012224's result replaces byte 3 of the local copy. The whole
        // buffer at SP+0x10 is then passed to func_800120AC.
        ps.WriteU8(c.SP + 0x13, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 0x13, c.V0);
        }
        c.RA = 0x8002f6fcu;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_800120AC(c, ps);
        uint t4 = c.SP;
        c.A0 = c.SP + 0x18;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 29, 24, c.A0, t4);
        }
        c.A1 = 0x1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }
        c.A2 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 0, c.A2);
        }
        // func_800120AC's result is stored at SP+0x18, and that slot's address is passed to
        // func_800142B4 with A1 = 1 and A2 = 0. func_800142B4's returned pointer is used next.
        ps.WriteU32(c.SP + 0x18, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.SP + 0x18, c.V0);
        }
        c.RA = 0x8002f710u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_800142B4(c, ps);
        // T3 is the argument pointer again. T2, loaded from offset 0x10 of func_800142B4's result,
        // stays the table structure for the rest of the function.
        c.T3 = ps.ReadU32(c.SP + 0x60);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(11, c.SP + 0x60, c.T3);
        }
        c.T2 = ps.ReadU32(c.V0 + 0x10);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(10, c.V0 + 0x10, c.T2);
        }
        c.V0 = ps.ReadU32(c.T3 + 0x8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.T3 + 0x8, c.V0);
        }
        c.V1 = ps.ReadU32(c.T2 + 0x8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.T2 + 0x8, c.V1);
        }
        // S5 is the cell size at T2+0xc. Every row and column conversion below multiplies or
        // divides by it.
        c.S5 = ps.ReadU32(c.T2 + 0xc);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.T2 + 0xc, c.S5);
        }
        uint t5 = c.V0;
        uint t6 = c.V1;
        // This computes q = ((arg+8) - (T2+8)) >> 8, divided by S5. For example, 0x5000 and 0x1000
        // give 0x4000 >> 8 = 64, and with S5 = 16 the result is q = 4.
        c.V0 = t5 - t6;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(2, 2, 3, c.V0, t5, t6);
        }
        uint t7 = c.V0;
        // The arithmetic shift keeps the sign, so a negative difference gives a negative row.
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 2, 8, c.V0, t7);
        }
        uint t8 = c.V0;
        // The division runs only for a nonzero divisor. 0x80000000 / -1 gets the hardware result
        // (LO = 0x80000000, HI = 0) instead of overflowing in C#. On a zero divisor, LO and HI
        // keep their previous values.
        if (c.S5 != 0)
        {
            if (t8 == 0x80000000u && c.S5 == 0xFFFFFFFFu)
            {
                c.LO = 0x80000000u;
                c.HI = 0x0u;
            }
            else
            {
                c.LO = (uint)((int)t8 / (int)c.S5);
                c.HI = (uint)((int)t8 % (int)c.S5);
            }
        }
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Div(2, 21, c.HI, c.LO, t8, c.S5, true);
        }
        // These checks follow the guest's own sequence after a division. They raise a BIOS break
        // for a zero divisor, or for 0x80000000 divided by -1. AT is only scratch for the
        // comparison.
        if (c.S5 == 0)
        {
            // divide by zero
            Bios.Break(c, ps);
        }
        c.At = 0xffffffff;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(1, c.At);
        }
        if (c.S5 != c.At)
        {
            c.At = 0x80000000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }
        }
        else
        {
            c.At = 0x80000000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }
            if (c.V0 == c.At)
            {
                // signed division out of range
                Bios.Break(c, ps);
            }
        }
        // V0 = q, the quotient from LO.
        c.V0 = c.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(2, c.V0, c.LO);
        }
        c.A0 = ps.ReadU32(c.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.T2, c.A0);
        }
        // V1 - A0 is the column-axis counterpart of the row difference: (arg+0) minus (T2+0).
        // After the >> 8 it stays in A2 and is divided by S5 inside the search loop.
        c.V1 = ps.ReadU32(c.T3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.T3, c.V1);
        }
        uint t9 = c.T2;
        // A1 starts at the first column of the 12-byte-stride table at T2+0x1c. Each successful
        // search pass moves it one word to the right.
        c.A1 = c.T2 + 0x1c;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 10, 28, c.A1, t9);
        }
        uint t10 = c.V1;
        uint t11 = c.A0;
        c.V1 = t10 - t11;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(3, 3, 4, c.V1, t10, t11);
        }
        uint t12 = c.V1;
        c.A2 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(6, 3, 8, c.A2, t12);
        }
        uint t13 = c.V0;
        // A3 = q-1 is the first row visited and T1 = q+S2 = q+1 the last. With q = 4, rows 3, 4
        // and 5 are used.
        c.A3 = c.V0 - 0x1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(7, 2, -1, c.A3, t13);
        }
        uint t14 = c.V0;
        uint t15 = c.S2;
        c.T1 = t14 + t15;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(9, 2, 18, c.T1, t14, t15);
        }
        c.S4 = c.A3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(20, 7, c.S4);
        }
        // The column search makes one pass per value of S2, counting down from 1. Each pass scans
        // rows from q-1 up to T1 and stops at the first row whose entry, masked to 13 bits plus 3,
        // is below the column index.
        while (true)
        {
            // Each loop turn polls for pending interrupts.
            Interrupts.Poll(c, ps);
            uint t16 = c.T1;
            uint t17 = c.S4;
            // With S4 reset to q-1, this compares q+1 < q-1. That cannot hold for the values the
            // >> 8 shift allows, so the search branch is the one taken.
            c.V0 = (int)t16 < (int)t17 ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 9, 20, c.V0, t16, t17);
            }
            if (c.V0 != 0)
            {
                uint t18 = c.S4;
                c.V0 = c.S4 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 20, 1, c.V0, t18);
                }
            }
            else
            {
                uint t19 = c.S4;
                c.V0 = c.S4 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 20, 1, c.V0, t19);
                }
                uint t20 = c.V0;
                uint t21 = c.S4;
                c.V0 = t20 + t21;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 20, c.V0, t20, t21);
                }
                uint t22 = c.V0;
                // A0 = 12*S4 is the byte offset of row S4: S4<<1 plus S4 gives 3*S4, and <<2 gives
                // 12*S4. For S4 = 3, the offset is 36.
                c.A0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 2, 2, c.A0, t22);
                }
                bool matched = false;
                while (true)
                {
                    // The column index A2 / S5 is computed here on each turn, with the same
                    // zero-divisor and overflow checks as the row division.
                    Interrupts.Poll(c, ps);
                    uint t23 = c.A2;
                    uint t24 = c.S5;
                    if (t24 != 0)
                    {
                        if (t23 == 0x80000000u && t24 == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0x0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)t23 / (int)t24);
                            c.HI = (uint)((int)t23 % (int)t24);
                        }
                    }
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Div(6, 21, c.HI, c.LO, t23, t24, true);
                    }
                    if (c.S5 == 0)
                    {
                        // divide by zero
                        Bios.Break(c, ps);
                    }
                    c.At = 0xffffffff;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(1, c.At);
                    }
                    if (c.S5 != c.At)
                    {
                        c.At = 0x80000000;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(1, c.At);
                        }
                    }
                    else
                    {
                        c.At = 0x80000000;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(1, c.At);
                        }
                        if (c.A2 == c.At)
                        {
                            // signed division out of range
                            Bios.Break(c, ps);
                        }
                    }
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mflo(3, c.V1, c.LO);
                    }
                    uint t25 = c.A0;
                    uint t26 = c.A1;
                    c.V0 = t25 + t26;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 4, 5, c.V0, t25, t26);
                    }
                    // This loads the entry for row S4 in the current column. Only its low 13 bits
                    // take part in the comparison.
                    c.V0 = ps.ReadU32(c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0, c.V0);
                    }
                    uint t27 = c.V0;
                    c.V0 = c.V0 & 0x1fff;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, (ushort)0x1fff, c.V0, t27);
                    }
                    uint t28 = c.V0;
                    c.V0 = c.V0 + 0x3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, 3, c.V0, t28);
                    }
                    uint t29 = c.V0;
                    uint t30 = c.V1;
                    // The compare is unsigned, so a negative column index in V1 acts as a very
                    // large value and any entry counts as a hit. Example: entry 0x2005 masks to 5,
                    // plus 3 is 8. A column index of 10 is a hit; a column index of 8 is not.
                    c.V0 = t29 < t30 ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sltu(2, 2, 3, c.V0, t29, t30);
                    }
                    // No hit: the row counter advances, and the row-bound check below decides
                    // whether to go on.
                    if (c.V0 == 0)
                    {
                        uint t31 = c.S4;
                        c.S4 += 0x1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(20, 20, 1, c.S4, t31);
                        }
                    }
                    else
                    {
                        // Hit: the row counter still advances, A1 moves 4 bytes to the next word
                        // of the 12-byte entry, and the pass ends at once.
                        uint t32 = c.S4;
                        c.S4 += 0x1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(20, 20, 1, c.S4, t32);
                        }
                        uint t33 = c.A1;
                        c.A1 += 0x4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 5, 4, c.A1, t33);
                        }
                        matched = true;
                        break;
                    }
                    uint t34 = c.T1;
                    uint t35 = c.S4;
                    // A pass ends without a hit once S4 exceeds T1, that is, after rows q-1, q and
                    // q+1 have been checked.
                    c.V0 = (int)t34 < (int)t35 ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 9, 20, c.V0, t34, t35);
                    }
                    if (c.V0 != 0)
                    {
                        break;
                    }
                    // The next row's entry lies 12 bytes further on.
                    uint t36 = c.A0;
                    c.A0 += 0xc;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, 12, c.A0, t36);
                    }
                }
                if (!matched)
                {
                    uint t37 = c.A0;
                    c.A0 += 0xc;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, 12, c.A0, t37);
                    }
                }
            }
            // S2 counts passes down from 1. The loop exits when S2 turns negative, after two
            // passes. Two hits can therefore move A1 by up to 8 bytes.
            c.S2 -= 0x1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(18, 18, -1, c.S2, c.S2 + 1);
            }
            if ((int)c.S2 < 0)
            {
                break;
            }
            // Each pass restarts at row q-1.
            c.S4 = c.A3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(20, 7, c.S4);
            }
        }
        // Drawing phase: S4 walks rows q-1 to T1 again, and A1 now points at the column the search
        // chose.
        c.S4 = c.A3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(20, 7, c.S4);
        }
        uint t38 = c.T1;
        uint t39 = c.S4;
        // This is the same q+1 < q-1 test as in the search loop, so the drawing branch below is
        // taken.
        c.V0 = (int)t38 < (int)t39 ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(2, 9, 20, c.V0, t38, t39);
        }
        if (c.V0 != 0)
        {
            uint t40 = c.S4;
            uint t41 = c.S5;
            long mul2 = (long)(int)t40 * (long)(int)t41;
            c.LO = (uint)(mul2);
            c.HI = (uint)(mul2 >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(20, 21, c.HI, c.LO, t40, t41, true);
            }
        }
        else
        {
            uint t42 = c.S4;
            uint t43 = c.S5;
            // LO = S4*S5 is the start of row S4 in cell units. It is read from LO only after the
            // other setup values are stored.
            long mul1 = (long)(int)t42 * (long)(int)t43;
            c.LO = (uint)(mul1);
            c.HI = (uint)(mul1 >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(20, 21, c.HI, c.LO, t42, t43, true);
            }
            uint t44 = c.S5;
            // V0 = S5/2 rounded toward zero: the sign bit is added before the arithmetic shift. S5
            // = -5 gives (-5+1) >> 1 = -2, not -3. The half cell is kept at SP+0x1c.
            c.V0 = c.S5 >> 31;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(2, 21, 31, c.V0, t44);
            }
            uint t45 = c.S5;
            uint t46 = c.V0;
            c.V0 = t45 + t46;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 21, 2, c.V0, t45, t46);
            }
            uint t47 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 1, c.V0, t47);
            }
            ps.WriteU32(c.SP + 0x1c, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 0x1c, c.V0);
            }
            uint t48 = c.S4;
            // SP+0x20 = A1 + 12*S4 is the address of this row's entry in the chosen column. It
            // steps by 12 per row.
            c.V0 = c.S4 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 20, 1, c.V0, t48);
            }
            uint t49 = c.V0;
            uint t50 = c.S4;
            c.V0 = t49 + t50;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 20, c.V0, t49, t50);
            }
            uint t51 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, t51);
            }
            uint t52 = c.V0;
            uint t53 = c.A1;
            c.V0 = t52 + t53;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 5, c.V0, t52, t53);
            }
            ps.WriteU32(c.SP + 0x20, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 0x20, c.V0);
            }
            c.V1 = c.LO;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mflo(3, c.V1, c.LO);
            }
            // SP+0x24 = (S4+1)*S5 and SP+0x28 = S4*S5 are this row's end and start. Both step by
            // S5 per row.
            uint t54 = c.V1;
            uint t55 = c.S5;
            c.T3 = t54 + t55;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(11, 3, 21, c.T3, t54, t55);
            }
            ps.WriteU32(c.SP + 0x24, c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(11, c.SP + 0x24, c.T3);
            }
            ps.WriteU32(c.SP + 0x28, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.SP + 0x28, c.V1);
            }
            // One turn handles one row. Its start and end become a step range A1..FP, its packed
            // entry gives two starting values S1 and S0, and the inner loop calls func_8002D944
            // for both at each step.
            do
            {
                Interrupts.Poll(c, ps);
                c.T4 = ps.ReadU32(c.SP + 0x28);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(12, c.SP + 0x28, c.T4);
                }
                c.V1 = ps.ReadU32(c.T2 + 0x8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.T2 + 0x8, c.V1);
                }
                c.T5 = ps.ReadU32(c.SP + 0x60);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(13, c.SP + 0x60, c.T5);
                }
                uint t56 = c.T4;
                // A0 = ((start << 8) + (T2+8) - (arg+8)) << 2. This measures the row start from
                // the argument's position on the same scale as the words at offset 8.
                c.V0 = c.T4 << 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 12, 8, c.V0, t56);
                }
                c.A1 = ps.ReadU32(c.T5 + 0x8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.T5 + 0x8, c.A1);
                }
                uint t57 = c.V0;
                uint t58 = c.V1;
                c.V0 = t57 + t58;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 3, c.V0, t57, t58);
                }
                uint t59 = c.V0;
                uint t60 = c.A1;
                c.V0 = t59 - t60;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 5, c.V0, t59, t60);
                }
                uint t61 = c.V0;
                c.A0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 2, 2, c.A0, t61);
                }
                // Adding 0x1FFF to a negative value before the >> 13 turns the flooring shift into
                // division by 8192 rounded toward zero. For example, -4 gives (-4+8191) >> 13 = 0,
                // whereas -4 >> 13 alone is -1.
                if ((int)c.A0 < 0)
                {
                    uint t62 = c.A0;
                    c.A0 += 0x1fff;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, 8191, c.A0, t62);
                    }
                }
                c.T6 = ps.ReadU32(c.SP + 0x24);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(14, c.SP + 0x24, c.T6);
                }
                uint t63 = c.T6;
                // The row end at SP+0x24 goes through the same conversion, producing FP, the last
                // step of the row (inclusive).
                c.V0 = c.T6 << 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 14, 8, c.V0, t63);
                }
                uint t64 = c.V0;
                uint t65 = c.V1;
                c.V0 = t64 + t65;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 3, c.V0, t64, t65);
                }
                uint t66 = c.V0;
                uint t67 = c.A1;
                c.V0 = t66 - t67;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 5, c.V0, t66, t67);
                }
                uint t68 = c.V0;
                c.V1 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 2, 2, c.V1, t68);
                }
                uint t69 = c.A0;
                // A1 = A0/8192 + 16. Example: start 64 with equal words at offset 8 gives 64<<8 =
                // 16384, then <<2 = 65536, /8192 = 8, so A1 = 24. The net effect is start/8 + 16.
                c.V0 = (uint)((int)c.A0 >> 13);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 4, 13, c.V0, t69);
                }
                // Both branches set A1 from the start value. Only a negative end value gets the
                // 0x1FFF bias before its own shift.
                if ((int)c.V1 >= 0)
                {
                    uint t70 = c.V0;
                    c.A1 = c.V0 + 0x10;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 2, 16, c.A1, t70);
                    }
                }
                else
                {
                    uint t71 = c.V0;
                    c.A1 = c.V0 + 0x10;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 2, 16, c.A1, t71);
                    }
                    uint t72 = c.V1;
                    c.V1 += 0x1fff;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 8191, c.V1, t72);
                    }
                }
                uint t73 = c.V1;
                c.V0 = (uint)((int)c.V1 >> 13);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 3, 13, c.V0, t73);
                }
                c.T3 = ps.ReadU32(c.SP + 0x20);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(11, c.SP + 0x20, c.T3);
                }
                uint t74 = c.V0;
                c.FP = c.V0 + 0x10;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(30, 2, 16, c.FP, t74);
                }
                // S3 is this row's packed entry. The value 0xFFFFFFFF makes the row skip all
                // decoding and stepping.
                c.S3 = ps.ReadU32(c.T3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(19, c.T3, c.S3);
                }
                c.V0 = 0xffffffff;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.S3 == c.V0)
                {
                    uint t75 = c.S3;
                    // A2 keeps the upper half of S3. Its bits 14 and 15, which are S3 bits 30 and
                    // 31, decide how S1 moves per step.
                    c.A2 = c.S3 >> 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Srl(6, 19, 16, c.A2, t75);
                    }
                }
                else
                {
                    uint t76 = c.S3;
                    c.A2 = c.S3 >> 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Srl(6, 19, 16, c.A2, t76);
                    }
                    uint t77 = c.S3;
                    // S1 = ((S3 >> 30) & 1) + ((S3 >> 16) & 0x1FFF): the upper 13-bit field, plus
                    // one when bit 30 is set. Example: S3 = 0x40050000 gives 5 + 1 = 6.
                    c.S1 = c.S3 >> 30;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Srl(17, 19, 30, c.S1, t77);
                    }
                    uint t78 = c.S1;
                    c.S1 = c.S1 & 0x1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(17, 17, 1, c.S1, t78);
                    }
                    uint t79 = c.A2;
                    c.V0 = c.A2 & 0x1fff;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 6, (ushort)0x1fff, c.V0, t79);
                    }
                    uint t80 = c.S1;
                    uint t81 = c.V0;
                    c.S1 = t80 + t81;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(17, 17, 2, c.S1, t80, t81);
                    }
                    uint t82 = c.S1;
                    uint t83 = c.S5;
                    // LO = S1*S5. This is converted against (T2+0) and (arg+0) the same way the
                    // row bounds were converted against the words at offset 8.
                    long mul4 = (long)(int)t82 * (long)(int)t83;
                    c.LO = (uint)(mul4);
                    c.HI = (uint)(mul4 >> 32);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mult(17, 21, c.HI, c.LO, t82, t83, true);
                    }
                    c.T4 = ps.ReadU32(c.SP + 0x60);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(12, c.SP + 0x60, c.T4);
                    }
                    c.A3 = ps.ReadU32(c.T2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(7, c.T2, c.A3);
                    }
                    c.T0 = ps.ReadU32(c.T4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(8, c.T4, c.T0);
                    }
                    c.T3 = c.LO;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mflo(11, c.T3, c.LO);
                    }
                    uint t84 = c.T3;
                    c.V0 = c.T3 << 8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 11, 8, c.V0, t84);
                    }
                    uint t85 = c.V0;
                    uint t86 = c.A3;
                    c.V0 = t85 + t86;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 7, c.V0, t85, t86);
                    }
                    uint t87 = c.V0;
                    uint t88 = c.T0;
                    c.V0 = t87 - t88;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 2, 8, c.V0, t87, t88);
                    }
                    uint t89 = c.V0;
                    c.A0 = c.V0 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(4, 2, 2, c.A0, t89);
                    }
                    if ((int)c.A0 >= 0)
                    {
                        uint t90 = c.S3;
                        // S0 = S3 & 0xC000 keeps bits 14 and 15, which decide how the second value
                        // moves per step.
                        c.S0 = c.S3 & 0xc000;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(16, 19, (ushort)0xc000, c.S0, t90);
                        }
                    }
                    else
                    {
                        uint t91 = c.S3;
                        c.S0 = c.S3 & 0xc000;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(16, 19, (ushort)0xc000, c.S0, t91);
                        }
                        uint t92 = c.A0;
                        c.A0 += 0x1fff;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 4, 8191, c.A0, t92);
                        }
                    }
                    uint t93 = c.S3;
                    // S0 = (S3 & 0x1FFF) - 1 when bits 14 and 15 are both clear, and just the low
                    // 13 bits otherwise, because sltiu with 1 yields 1 only for zero. Example: S3
                    // = 0x0007 gives 6, while S3 = 0x4007 gives 7.
                    c.V1 = c.S3 & 0x1fff;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(3, 19, (ushort)0x1fff, c.V1, t93);
                    }
                    uint t94 = c.S0;
                    c.V0 = ((uint)(c.S0 < 0x1u ? 1 : 0) & 0xFFFFFFFFu);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sltiu(2, 16, (ushort)1, c.V0, t94);
                    }
                    uint t95 = c.V1;
                    uint t96 = c.V0;
                    c.S0 = t95 - t96;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(16, 3, 2, c.S0, t95, t96);
                    }
                    uint t97 = c.S0;
                    uint t98 = c.S5;
                    long mul5 = (long)(int)t97 * (long)(int)t98;
                    c.LO = (uint)(mul5);
                    c.HI = (uint)(mul5 >> 32);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mult(16, 21, c.HI, c.LO, t97, t98, true);
                    }
                    uint t99 = c.A0;
                    // S1 becomes the converted first value: /8192 + 16, as for the row bounds.
                    c.V0 = (uint)((int)c.A0 >> 13);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 4, 13, c.V0, t99);
                    }
                    uint t100 = c.V0;
                    c.S1 = c.V0 + 0x10;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(17, 2, 16, c.S1, t100);
                    }
                    // The second value is converted from the midpoint of its cell: S0*S5 plus the
                    // half cell stored at SP+0x1c.
                    c.T4 = ps.ReadU32(c.SP + 0x1c);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(12, c.SP + 0x1c, c.T4);
                    }
                    c.T3 = c.LO;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mflo(11, c.T3, c.LO);
                    }
                    uint t101 = c.T3;
                    uint t102 = c.T4;
                    c.V0 = t101 + t102;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 11, 12, c.V0, t101, t102);
                    }
                    uint t103 = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 8, c.V0, t103);
                    }
                    uint t104 = c.V0;
                    uint t105 = c.A3;
                    c.V0 = t104 + t105;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 7, c.V0, t104, t105);
                    }
                    uint t106 = c.V0;
                    uint t107 = c.T0;
                    c.V0 = t106 - t107;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 2, 8, c.V0, t106, t107);
                    }
                    uint t108 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 2, c.V0, t108);
                    }
                    if ((int)c.V0 < 0)
                    {
                        uint t109 = c.V0;
                        c.V0 += 0x1fff;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, 8191, c.V0, t109);
                        }
                    }
                    uint t110 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 13);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 13, c.V0, t110);
                    }
                    uint t111 = c.V0;
                    c.S0 = c.V0 + 0x10;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(16, 2, 16, c.S0, t111);
                    }
                    // S2 steps from the row's first step A1 up to FP inclusive. If A1 is already
                    // past FP, func_8002D944 is not called for this row.
                    c.S2 = c.A1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(18, 5, c.S2);
                    }
                    uint t112 = c.FP;
                    uint t113 = c.S2;
                    c.V0 = (int)t112 < (int)t113 ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 30, 18, c.V0, t112, t113);
                    }
                    if (c.V0 == 0)
                    {
                        uint t114 = c.A2;
                        // S7 and S6 hold S3 bits 30 and 31, read through A2.
                        c.S7 = c.A2 & 0x4000;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(23, 6, (ushort)0x4000, c.S7, t114);
                        }
                        uint t115 = c.A2;
                        c.S6 = c.A2 & 0x8000;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(22, 6, (ushort)0x8000, c.S6, t115);
                        }
                        // At each step, S1 moves -1 when bit 30 is set, stays put when only bit 31
                        // is set, and moves +1 when neither is set. S0 follows the same rule with
                        // bits 14 and 15. Example: S3 = 0x40008000 moves S1 down by one and leaves
                        // S0 unchanged.
                        do
                        {
                            Interrupts.Poll(c, ps);
                            if (c.S7 != 0)
                            {
                                uint t116 = c.S1;
                                c.S1 -= 0x1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(17, 17, -1, c.S1, t116);
                                }
                            }
                            else if (c.S6 != 0)
                            {
                                uint t117 = c.S3;
                                c.V0 = c.S3 & 0x4000;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(2, 19, (ushort)0x4000, c.V0, t117);
                                }
                            }
                            else
                            {
                                uint t118 = c.S3;
                                c.V0 = c.S3 & 0x4000;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(2, 19, (ushort)0x4000, c.V0, t118);
                                }
                                uint t119 = c.S1;
                                c.S1 += 0x1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(17, 17, 1, c.S1, t119);
                                }
                            }
                            // Every branch above ends with V0 = S3 & 0x4000 here. This condition
                            // repeats that load for the paths that have not yet done it.
                            if (c.S7 != 0 || c.S6 == 0)
                            {
                                uint t120 = c.S3;
                                c.V0 = c.S3 & 0x4000;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(2, 19, (ushort)0x4000, c.V0, t120);
                                }
                            }
                            if (c.V0 == 0)
                            {
                                uint t121 = c.S3;
                                c.V0 = c.S3 & 0x8000;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(2, 19, (ushort)0x8000, c.V0, t121);
                                }
                                if (c.V0 != 0)
                                {
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 17, c.A0);
                                    }
                                }
                                else
                                {
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 17, c.A0);
                                    }
                                    uint t124 = c.S0;
                                    c.S0 += 0x1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(16, 16, 1, c.S0, t124);
                                    }
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 17, c.A0);
                                    }
                                }
                            }
                            else
                            {
                                uint t122 = c.S3;
                                c.V0 = c.S3 & 0x8000;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(2, 19, (ushort)0x8000, c.V0, t122);
                                }
                                uint t123 = c.S0;
                                c.S0 -= 0x1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(16, 16, -1, c.S0, t123);
                                }
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 17, c.A0);
                                }
                            }
                            c.A1 = c.S2;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 18, c.A1);
                            }
                            // T1 (last row) and T2 (table structure) are saved at SP+0x30 and
                            // SP+0x34 around the calls and reloaded afterwards. Temporary
                            // registers are caller-saved under the MIPS convention, and the row
                            // loop still reads both.
                            ps.WriteU32(c.SP + 0x30, c.T1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(9, c.SP + 0x30, c.T1);
                            }
                            ps.WriteU32(c.SP + 0x34, c.T2);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(10, c.SP + 0x34, c.T2);
                            }
                            c.RA = 0x8002f998u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // func_8002D944 is called with (S1, S2) and then with (S0, S2): each
                            // of the two values together with the current step index.
                            func_8002D944(c, ps);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 16, c.A0);
                            }
                            c.A1 = c.S2;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 18, c.A1);
                            }
                            c.RA = 0x8002f9a4u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_8002D944(c, ps);
                            uint t125 = c.S2;
                            c.S2 += 0x1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(18, 18, 1, c.S2, t125);
                            }
                            uint t126 = c.FP;
                            uint t127 = c.S2;
                            // The step loop continues while S2 <= FP.
                            c.V0 = (int)t126 < (int)t127 ? 1u : 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slt(2, 30, 18, c.V0, t126, t127);
                            }
                            c.T1 = ps.ReadU32(c.SP + 0x30);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(9, c.SP + 0x30, c.T1);
                            }
                            c.T2 = ps.ReadU32(c.SP + 0x34);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(10, c.SP + 0x34, c.T2);
                            }
                        } while (c.V0 == 0);
                    }
                }
                // Moving to the next row: the entry pointer advances by 12, and both row bounds
                // advance by S5.
                uint t128 = c.S4;
                c.S4 += 0x1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(20, 20, 1, c.S4, t128);
                }
                uint t129 = c.T1;
                uint t130 = c.S4;
                c.V0 = (int)t129 < (int)t130 ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 9, 20, c.V0, t129, t130);
                }
                c.T5 = ps.ReadU32(c.SP + 0x20);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(13, c.SP + 0x20, c.T5);
                }
                c.T6 = ps.ReadU32(c.SP + 0x24);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(14, c.SP + 0x24, c.T6);
                }
                c.T3 = ps.ReadU32(c.SP + 0x28);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(11, c.SP + 0x28, c.T3);
                }
                uint t131 = c.T5;
                c.T5 = c.T5 + 0xc;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(13, 13, 12, c.T5, t131);
                }
                uint t132 = c.T6;
                uint t133 = c.S5;
                c.T6 = t132 + t133;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(14, 14, 21, c.T6, t132, t133);
                }
                uint t134 = c.T3;
                uint t135 = c.S5;
                c.T3 = t134 + t135;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(11, 11, 21, c.T3, t134, t135);
                }
                ps.WriteU32(c.SP + 0x20, c.T5);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(13, c.SP + 0x20, c.T5);
                }
                ps.WriteU32(c.SP + 0x24, c.T6);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(14, c.SP + 0x24, c.T6);
                }
                // The loop ends once S4 exceeds T1. SP+0x28 is written on both paths, so the slot
                // always holds the advanced start.
                if (c.V0 != 0)
                {
                    break;
                }
                ps.WriteU32(c.SP + 0x28, c.T3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(11, c.SP + 0x28, c.T3);
                }
            } while (c.V0 == 0);
            ps.WriteU32(c.SP + 0x28, c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(11, c.SP + 0x28, c.T3);
            }
        }
        // The epilogue restores RA, FP and S0 to S7 from the prologue's slots, then releases the
        // 0x60-byte frame.
        c.RA = ps.ReadU32(c.SP + 0x5c);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 0x5c, c.RA);
        }
        c.FP = ps.ReadU32(c.SP + 0x58);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(30, c.SP + 0x58, c.FP);
        }
        c.S7 = ps.ReadU32(c.SP + 0x54);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(23, c.SP + 0x54, c.S7);
        }
        c.S6 = ps.ReadU32(c.SP + 0x50);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(22, c.SP + 0x50, c.S6);
        }
        c.S5 = ps.ReadU32(c.SP + 0x4c);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 0x4c, c.S5);
        }
        c.S4 = ps.ReadU32(c.SP + 0x48);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 0x48, c.S4);
        }
        c.S3 = ps.ReadU32(c.SP + 0x44);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 0x44, c.S3);
        }
        c.S2 = ps.ReadU32(c.SP + 0x40);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 0x40, c.S2);
        }
        c.S1 = ps.ReadU32(c.SP + 0x3c);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 0x3c, c.S1);
        }
        c.S0 = ps.ReadU32(c.SP + 0x38);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 0x38, c.S0);
        }
        uint t136 = c.SP;
        c.SP += 0x60;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 96, c.SP, t136);
        }
        return;
    }
}
