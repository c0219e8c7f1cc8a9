/*
 * Sets or clears a rectangle of bits in a table of 32-bit row words, using the CpuContext
 * registers and PSMemory. The table's base pointer is read from GP+0x264. A0 and A2 set the column
 * range and A1 and A3 the row range, each offset before use. The word at SP+0x10 chooses OR for a
 * nonzero value or AND-NOT for zero. A column mask is built in T0 first; the rows are then
 * clamped, and each row word is read, changed and written back, with every step mirrored into
 * PgxpCpu while Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Columns count from the most significant bit. The mask covers columns A0+16 through A2+15
    /// inclusive, and rows A1+16 up to but not including A3+16. For example, A0=-10 and A2=-8
    /// select columns 6 and 7, giving the mask 0x03000000.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    // Function: func_8002D990
    public static void func_8002D990(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // T1 is the mode flag, taken from the stack slot after the four register arguments; it is
        // only read again just before the row loops.
        c.T1 = mem.ReadU32(c.SP + 0x10u);
        // The first argument of each PgxpCpu call is the MIPS register index, so 9 here is T1.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x10u, c.T1);
        { uint _x12 = c.A2; c.A2 = c.A2 + 0x10u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)0x10, c.A2, _x12); } // addi
        { uint _x13 = c.A2; c.V0 = (uint)((int)c.A2 < 32 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, (short)0x20, c.V0, _x13); } // slti
        // If b = A2+16 is 32 or more, T0 stays all ones, so every column is kept on the right
        // side.
        if (c.V0 == 0u)
        {
            c.T0 = 0u + unchecked((uint)(int)(short)0xFFFF);
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        }
        else
        {
            c.T0 = 0u + unchecked((uint)(int)(short)0xFFFF);
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            // If b is zero or less, no column is selected, so the function returns with V0=32 and
            // writes nothing.
            if ((int)c.A2 <= 0)
            {
                c.V0 = 0u + unchecked((uint)(int)(short)0x0020);
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                RecompOne.Runtime.Interrupts.Poll(c, m);
                return;
            }
            // Shifting all ones left by 32-b keeps only the top b bits: b=8 gives 0xFF000000.
            c.V0 = 0u + unchecked((uint)(int)(short)0x0020);
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            { uint _x14 = c.V0, _x15 = c.A2; c.V0 = _x14 - _x15; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, _x14, _x15); } // sub
            { uint _x16 = c.V0, _x17 = c.T0; c.T0 = _x17 << ((int)_x16 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, (int)_x16 & 31, c.T0, _x17); } // sllv
        }
        { uint _x18 = c.A0; c.A0 = c.A0 + 0x000Fu; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x000F, c.A0, _x18); } // addi
        { uint _x19 = c.A0; c.V0 = (uint)((int)c.A0 < 32 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)0x20, c.V0, _x19); } // slti
        // If a = A0+15 is 32 or more, the left edge falls past bit 0 and nothing is written.
        if (c.V0 == 0u)
        {
            return;
        }
        // A negative a puts the left edge before column 0, so T0 is left unchanged.
        if ((int)c.A0 < 0)
        {
            c.V0 = 0u + unchecked((uint)(int)((short)0x8000 << 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            // The arithmetic shift of 0x80000000 by a copies the sign bit into the top a+1 bits.
            // The nor then inverts that, and the and clears those columns from T0. For a=5,
            // 0xFC000000 becomes 0x03FFFFFF.
            c.V0 = 0u + unchecked((uint)(int)((short)0x8000 << 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { uint _x101 = c.A0, _x102 = c.V0; c.V0 = (uint)((int)_x102 >> ((int)_x101 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (int)_x101 & 31, c.V0, _x102); } // srav
            { uint _x20 = 0u, _x21 = c.V0; c.V0 = ~(_x20 | _x21); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, _x20, _x21); } // nor
            { uint _x22 = c.T0, _x23 = c.V0; c.T0 = _x22 & _x23; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 8, 2, c.T0, _x22, _x23); } // and
        }
        // An empty mask, where the left edge is at or beyond the right edge, skips every row; only
        // A1 gets its offset.
        if (c.T0 == 0u)
        {
            { uint _x24 = c.A1; c.A1 = c.A1 + 0x10u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)0x10, c.A1, _x24); } // addi
        }
        else
        {
            { uint _x50 = c.A1; c.A1 = c.A1 + 0x10u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)0x10, c.A1, _x50); } // addi
            // The start row is clamped to 0, and the end row A3+16 is clamped to 32 below, so at
            // most 32 words are touched.
            if ((int)c.A1 < 0)
            {
                c.A1 = 0u + 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            }
            { uint _x25 = c.A3; c.A3 = c.A3 + 0x10u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)0x10, c.A3, _x25); } // addi
            { uint _x26 = c.A3; c.V0 = (uint)((int)c.A3 < 33 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, (short)0x0021, c.V0, _x26); } // slti
            if (c.V0 != 0u)
            {
                { uint _x27 = c.A1; c.V0 = (uint)((int)c.A1 < 32 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)0x0020, c.V0, _x27); } // slti
            }
            else
            {
                { uint _x51 = c.A1; c.V0 = (uint)((int)c.A1 < 32 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)0x0020, c.V0, _x51); } // slti
                c.A3 = 0u + unchecked((uint)(int)(short)0x0020);
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            }
            // A start row of 32 or more lies past the table, so no word is written.
            if (c.V0 == 0u)
            {
                { uint _x103 = c.A1; c.V0 = c.A1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, _x103); } // sll
            }
            else
            {
                { uint _x52 = c.A1; c.V0 = c.A1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, _x52); } // sll
                // V1 gets the table base here and is then advanced by A1*4 to the first row's
                // word.
                c.V1 = mem.ReadU32(c.GP + 0x264u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 0x264u, c.V1);
                // A zero T1 selects clearing: T0 is inverted so the AND keeps every bit outside
                // the mask.
                if (c.T1 == 0u)
                {
                    { uint _x29 = c.V1, _x30 = c.V0; c.V1 = _x29 + _x30; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _x29, _x30); } // add
                    { uint _x104 = c.A1, _x105 = c.A3; c.V0 = (uint)((int)_x104 < (int)_x105 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 7, c.V0, _x104, _x105); } // slt
                    // If the start row is at or past the end row, nothing is written, but T0 is
                    // still left inverted.
                    if (c.V0 == 0u)
                    {
                        uint _x39 = 0u;
                        uint _x40 = c.T0;
                        c.T0 = ~(_x39 | _x40);
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 0, 8, c.T0, _x39, _x40);
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        return;
                    }
                    {
                        uint _x41 = 0u;
                        uint _x42 = c.T0;
                        c.T0 = ~(_x41 | _x42);
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 0, 8, c.T0, _x41, _x42);
                        // This loop runs at least once because of the check above. A1 is
                        // incremented before the compare, so the last row written is end-1. For
                        // rows 3..5, words 3 and 4 are written.
                        for (; ; )
                        {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU32(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                            { uint _x44 = c.A1; c.A1 = c.A1 + 0x1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)0x1, c.A1, _x44); } // addi
                            { uint _x45 = c.V0, _x46 = c.T0; c.V0 = _x45 & _x46; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, _x45, _x46); } // and
                            mem.WriteU32(c.V1, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                            { uint _x47 = c.A1, _x53 = c.A3; c.V0 = (uint)((int)_x47 < (int)_x53 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 7, c.V0, _x47, _x53); } // slt
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            { uint _x48 = c.V1; c.V1 = c.V1 + 0x4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x4, c.V1, _x48); } // addi
                        }
                        { uint _x49 = c.V1; c.V1 = c.V1 + 0x4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x4, c.V1, _x49); } // addi
                        // V1 is left one word past the last row written.
                        return;
                    }
                }
                { uint _x54 = c.V1, _x55 = c.V0; c.V1 = _x54 + _x55; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _x54, _x55); } // add
                { uint _x56 = c.A1, _x57 = c.A3; c.V0 = (uint)((int)_x56 < (int)_x57 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 7, c.V0, _x56, _x57); } // slt
                // A nonzero T1 sets the mask bits in each row with OR; an empty row range returns
                // here without writing.
                if (c.V0 == 0u)
                {
                    return;
                }
                // This is the same row walk as the clearing loop: from A1 up to but not including
                // A3, four bytes per row.
                for (; ; )
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    { uint _x58 = c.A1; c.A1 = c.A1 + 0x1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)0x1, c.A1, _x58); } // addi
                    { uint _x59 = c.V0, _x60 = c.T0; c.V0 = _x59 | _x60; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, _x59, _x60); } // or
                    mem.WriteU32(c.V1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                    { uint _x61 = c.A1, _x62 = c.A3; c.V0 = (uint)((int)_x61 < (int)_x62 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 7, c.V0, _x61, _x62); } // slt
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    { uint _x63 = c.V1; c.V1 = c.V1 + 0x4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x4, c.V1, _x63); } // addi
                }
                { uint _x64 = c.V1; c.V1 = c.V1 + 0x4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x4, c.V1, _x64); } // addi
            }
        }
        // Reached after the setting loop, and also on the empty-mask and out-of-range start-row
        // paths.
        RecompOne.Runtime.Interrupts.Poll(c, m);
    }
}
