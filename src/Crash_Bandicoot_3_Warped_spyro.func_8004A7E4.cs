/*
 * Finds the highest surface height below a query point. It reads three components from the record
 * at A0 and searches triangles under the point. The window runs from a lower bound, the third
 * component minus A1, up to the third component itself. The winning height is written to the word
 * at 0x80072E30; 0 is written when nothing is found or when any input component is negative. The
 * search has two phases that share S6 as the running best height: first the node chains hanging
 * off up to four grid cells around the point, whose meshes are transformed on the GTE into the
 * scratchpad, then a three-level cell table of packed triangles at one sixteenth of the scale.
 * Each triangle must pass bounding checks, three edge-sign tests and a plane-height solve, and on
 * a hit its normal, its source and an attribute value are stored to fixed globals. The Pgxp calls
 * are passed only register numbers and values, mirroring each operation for the precision-tracking
 * layer, and play no part in the results.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Expects A0 to point at three words read as the query's first, second and third components,
    /// and A1 to hold how far below the third component the search may reach. On return V0 holds
    /// the result and V1 holds 0x80072E28, the base of the record whose word at +8 receives it. S0
    /// to S7, GP, SP, FP and RA come back with their entry values, while At, A0 to A3, T0 to T9,
    /// HI, LO and the GTE registers are left holding search state.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004A7E4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // The save area at 0x80074040 holds twelve words at offsets 0 to 44 in the order S0 to S7,
        // GP, SP, FP, RA, and the exit path reads them back from the same offsets, so the two
        // lists must be changed together. SP, GP, FP and RA are saved as well because the body
        // uses them as plain data registers: list cursors and mesh pointers in the first phase,
        // cell indices in the second.
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        var t1 = c.At;
        c.At = unchecked(c.At + 0x4040u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, 16448, c.At, t1);
        mem.WriteU32(c.At, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At, c.S0);
        mem.WriteU32(c.At + 4, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At + 4, c.S1);
        mem.WriteU32(c.At + 8, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.At + 8, c.S2);
        mem.WriteU32(c.At + 12, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.At + 12, c.S3);
        mem.WriteU32(c.At + 16, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.At + 16, c.S4);
        mem.WriteU32(c.At + 20, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.At + 20, c.S5);
        mem.WriteU32(c.At + 24, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.At + 24, c.S6);
        mem.WriteU32(c.At + 28, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.At + 28, c.S7);
        mem.WriteU32(c.At + 32, c.GP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(28, c.At + 32, c.GP);
        mem.WriteU32(c.At + 36, c.SP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(29, c.At + 36, c.SP);
        mem.WriteU32(c.At + 40, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.At + 40, c.FP);
        mem.WriteU32(c.At + 44, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.At + 44, c.RA);
        // The three words at A0, A0+4 and A0+8 become S7, T8 and T9, the query's first, second and
        // third components. They stay in those registers for the whole search and are only shifted
        // right by 4 when the second phase starts.
        c.T9 = mem.ReadU32(c.A0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A0 + 8, c.T9);
        c.T8 = mem.ReadU32(c.A0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A0 + 4, c.T8);
        c.S7 = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.A0, c.S7);
        // ORing the three components leaves the sign bit set if any one of them is negative, so
        // one signed test rejects all three at once. Such input goes straight to L_Finish with V0
        // = 0, without touching the scratchpad or any of the globals written on a hit.
        var t2 = c.T9;
        var t3 = c.T8;
        c.At = t2 | t3;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 25, 24, c.At, t2, t3);
        var t4 = c.At;
        var t5 = c.S7;
        c.At = t4 | t5;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 1, 23, c.At, t4, t5);
        if ((int)c.At < 0)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_Finish;
        }
        // S6 starts as the lower limit of the search, the third component minus A1. It then serves
        // as the running best height: a later hit must lie strictly above it and replaces it, so
        // S6 only ever rises during the call.
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        var t6 = c.T9;
        var t7 = c.A1;
        c.S6 = t6 - t7;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(22, 25, 5, c.S6, t6, t7);
        // A negative difference clamps to 0. A non-negative one keeps only bits 4 to 15, so the
        // bound is a multiple of 16 below 65536; for example 0x1234 minus 0x100 is 0x1134, which
        // becomes 0x1130. Because the low four bits are clear, the final check can compare the
        // saved bound with S6 after the second phase's >>4 and <<4 round trip and still see them
        // equal when nothing was hit.
        if ((int)c.S6 >= 0)
        {
            var t8 = c.S6;
            c.S6 = c.S6 & 65520u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(22, 22, (ushort)65520, c.S6, t8);
        }
        else
        {
            var t9 = c.S6;
            c.S6 = c.S6 & 65520u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(22, 22, (ushort)65520, c.S6, t9);
            c.S6 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
        }
        // The word at scratchpad offset 32 keeps the starting bound for the final comparison, and
        // offset 36 later keeps the bound at the start of the second phase. The list of cell heads
        // is built upward from offset 0 of the same base; it holds at most four heads plus a zero
        // terminator, 20 bytes, so it never reaches offset 32.
        c.At = 0x1F800000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 32, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.At + 32, c.S6);
        // V0 becomes the word stored at 0x8006F78C plus 4096, the base of a table of one word per
        // grid cell. V1 holds 0xFFFFFC00; masking a cell index with it keeps only bits 10 and up,
        // which is how neighbour indices of 1024 or more are rejected below.
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var t10 = c.V0;
        c.V0 = unchecked(c.V0 - 2164u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2164, c.V0, t10);
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        c.V1 = 4294966272u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        var t11 = c.V0;
        c.V0 = unchecked(c.V0 + 4096u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4096, c.V0, t11);
        // The cell index is (first component >> 13) + 32 × (second component >> 13), a grid 32
        // cells wide with cells 8192 units on a side. For example a first component of 0x5000 and
        // a second of 0x3000 give 2 + 32 × 1 = 34, whose head word is read at byte offset 136 from
        // the table base.
        var t12 = c.S7;
        c.A0 = c.S7 >> 13;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 23, 13, c.A0, t12);
        var t13 = c.T8;
        c.A1 = c.T8 >> 13;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 24, 13, c.A1, t13);
        var t14 = c.A1;
        c.A1 = c.A1 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 5, c.A1, t14);
        var t15 = c.A0;
        var t16 = c.A1;
        c.T0 = t15 + t16;
        if (Pgxp.CpuTracking) PgxpCpu.Add(8, 4, 5, c.T0, t15, t16);
        var t17 = c.T0;
        c.T1 = c.T0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 8, 2, c.T1, t17);
        var t18 = c.T1;
        var t19 = c.V0;
        c.T1 = t18 + t19;
        if (Pgxp.CpuTracking) PgxpCpu.Add(9, 9, 2, c.T1, t18, t19);
        c.T1 = mem.ReadU32(c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T1, c.T1);
        // Bit 12 of the first component tells which half of its cell the point lies in, and so
        // which column neighbour is checked next. The own cell is read without a range check; only
        // the three neighbours are masked with V1.
        var t20 = c.S7;
        c.T2 = c.S7 & 4096u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(10, 23, (ushort)4096, c.T2, t20);
        // The head read from the cell is always stored at the cursor in At, but At only advances
        // when the head is non-zero, so an empty cell leaves nothing behind and its zero is
        // overwritten by the next store. After all four checks the list holds only non-zero heads,
        // in the order own cell, column, row, corner.
        if (c.T1 == 0)
        {
            mem.WriteU32(c.At, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.At, c.T1);
        }
        else
        {
            mem.WriteU32(c.At, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.At, c.T1);
            var t21 = c.At;
            c.At = unchecked(c.At + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, 4, c.At, t21);
        }
        // A0 becomes -1 when bit 12 is clear and +1 when it is set, the step to the column
        // neighbour on the point's side. In the 0x5000 example bit 12 is set, so the second cell
        // checked is 34 + 1 = 35.
        if (c.T2 == 0)
        {
            c.A0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        }
        else
        {
            c.A0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        }
        // The neighbour index is masked with V1, and a positive masked value means an index from
        // 1024 up to the largest positive int, so the table read is skipped. Only the path that
        // loads the entry also reads bit 12 of the second component into T2 for the row step
        // chosen next.
        var t22 = c.T0;
        var t23 = c.A0;
        c.T1 = t22 + t23;
        if (Pgxp.CpuTracking) PgxpCpu.Add(9, 8, 4, c.T1, t22, t23);
        var t24 = c.T1;
        var t25 = c.V1;
        c.T2 = t24 & t25;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(10, 9, 3, c.T2, t24, t25);
        if ((int)c.T2 > 0)
        {
            var t26 = c.T1;
            c.T1 = c.T1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 2, c.T1, t26);
        }
        else
        {
            var t27 = c.T1;
            c.T1 = c.T1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 2, c.T1, t27);
            var t28 = c.T1;
            var t29 = c.V0;
            c.T1 = t28 + t29;
            if (Pgxp.CpuTracking) PgxpCpu.Add(9, 9, 2, c.T1, t28, t29);
            c.T1 = mem.ReadU32(c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T1, c.T1);
            var t30 = c.T8;
            c.T2 = c.T8 & 4096u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(10, 24, (ushort)4096, c.T2, t30);
            if (c.T1 == 0)
            {
                mem.WriteU32(c.At, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.At, c.T1);
            }
            else
            {
                mem.WriteU32(c.At, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.At, c.T1);
                var t31 = c.At;
                c.At = unchecked(c.At + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, 4, c.At, t31);
            }
        }
        // A1 becomes -32 or +32, the step to the row before or after, chosen from the T2 value
        // left by the previous block. In the example a second component of 0x3000 has bit 12 set,
        // so the row neighbour is 34 + 32 = 66.
        if (c.T2 == 0)
        {
            c.A1 = 4294967264u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        }
        else
        {
            c.A1 = 4294967264u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A1 = 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        }
        // The row neighbour goes through the same range mask, table load and conditional append as
        // the column neighbour, using the same cursor in At.
        var t32 = c.T0;
        var t33 = c.A1;
        c.T1 = t32 + t33;
        if (Pgxp.CpuTracking) PgxpCpu.Add(9, 8, 5, c.T1, t32, t33);
        var t34 = c.T1;
        var t35 = c.V1;
        c.T2 = t34 & t35;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(10, 9, 3, c.T2, t34, t35);
        if ((int)c.T2 > 0)
        {
            var t36 = c.T1;
            c.T1 = c.T1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 2, c.T1, t36);
        }
        else
        {
            var t37 = c.T1;
            c.T1 = c.T1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 2, c.T1, t37);
            var t38 = c.T1;
            var t39 = c.V0;
            c.T1 = t38 + t39;
            if (Pgxp.CpuTracking) PgxpCpu.Add(9, 9, 2, c.T1, t38, t39);
            c.T1 = mem.ReadU32(c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T1, c.T1);
            if (c.T1 == 0)
            {
                mem.WriteU32(c.At, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.At, c.T1);
            }
            else
            {
                mem.WriteU32(c.At, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.At, c.T1);
                var t40 = c.At;
                c.At = unchecked(c.At + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, 4, c.At, t40);
            }
        }
        // The corner neighbour adds both steps, 34 + 1 + 32 = 67 in the example. This completes
        // the up to four cells around the point: its own, the column and row neighbours on the
        // near side, and the corner between them.
        var t41 = c.T0;
        var t42 = c.A0;
        c.T1 = t41 + t42;
        if (Pgxp.CpuTracking) PgxpCpu.Add(9, 8, 4, c.T1, t41, t42);
        var t43 = c.T1;
        var t44 = c.A1;
        c.T1 = t43 + t44;
        if (Pgxp.CpuTracking) PgxpCpu.Add(9, 9, 5, c.T1, t43, t44);
        var t45 = c.T1;
        var t46 = c.V1;
        c.T2 = t45 & t46;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(10, 9, 3, c.T2, t45, t46);
        if ((int)c.T2 > 0)
        {
            var t47 = c.T1;
            c.T1 = c.T1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 2, c.T1, t47);
        }
        else
        {
            var t48 = c.T1;
            c.T1 = c.T1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 2, c.T1, t48);
            var t49 = c.T1;
            var t50 = c.V0;
            c.T1 = t49 + t50;
            if (Pgxp.CpuTracking) PgxpCpu.Add(9, 9, 2, c.T1, t49, t50);
            c.T1 = mem.ReadU32(c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T1, c.T1);
            if (c.T1 == 0)
            {
                mem.WriteU32(c.At, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.At, c.T1);
            }
            else
            {
                mem.WriteU32(c.At, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.At, c.T1);
                var t51 = c.At;
                c.At = unchecked(c.At + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, 4, c.At, t51);
            }
        }
        // A zero word terminates the gathered list. With at least one head, At has moved past the
        // scratchpad base and the first phase walks the list at L_8004D7B0. With none, At still
        // equals the base, the zero lands there, and control goes straight to the second phase.
        c.S5 = 0x1F800000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
        if (c.At != c.S5)
        {
            mem.WriteU32(c.At, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At, 0u);
            goto L_8004D7B0;
        }
        mem.WriteU32(c.At, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At, 0u);
        // Second phase. At becomes the word at 0x8007483C, a record whose word at +16 is the
        // packed triangle array, +8 the cell table, +12 the index lists, and +4 and +24 a byte
        // table's length and base. S6, S7, T8 and T9 are all shifted right by 4, so this phase
        // works in units of 16. The bound at the start of the phase is saved at scratchpad offset
        // 36 so the loop can tell when a cell has raised it.
        L_8004AA6C:
        Interrupts.Poll(c, m);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        var t52 = c.At;
        c.At = unchecked(c.At + 0x4810u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, 18448, c.At, t52);
        c.At = mem.ReadU32(c.At + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At + 44, c.At);
        var t53 = c.S6;
        c.S6 = c.S6 >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(22, 22, 4, c.S6, t53);
        var t54 = c.S7;
        c.S7 = c.S7 >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(23, 23, 4, c.S7, t54);
        var t55 = c.T8;
        c.T8 = c.T8 >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 4, c.T8, t55);
        var t56 = c.T9;
        c.T9 = c.T9 >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 25, 4, c.T9, t56);
        c.S4 = 0x1F800000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
        mem.WriteU32(c.S4 + 36, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.S4 + 36, c.S6);
        c.S5 = mem.ReadU32(c.At + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.At + 16, c.S5);
        // GP, SP and FP become cell indices of the first, second and third components in steps of
        // 256 of this phase, 4096 of the original units. RA is the bound's third-component cell
        // minus one. For example a third component of 0x9000 is 0x900 here and cell 9, while a
        // bound of 0x5000 gives RA = 4, so cells 9 down to 5 are visited.
        var t57 = c.S7;
        c.GP = c.S7 >> 8;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(28, 23, 8, c.GP, t57);
        var t58 = c.T8;
        c.SP = c.T8 >> 8;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(29, 24, 8, c.SP, t58);
        var t59 = c.T9;
        c.FP = c.T9 >> 8;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(30, 25, 8, c.FP, t59);
        var t60 = c.S6;
        c.RA = c.S6 >> 8;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(31, 22, 8, c.RA, t60);
        var t61 = c.RA;
        c.RA = unchecked(c.RA - 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, -1, c.RA, t61);
        // Each pass of this loop handles one third-component cell, starting at FP and moving down.
        // The loop ends when FP reaches RA, or when the value saved at offset 36 no longer equals
        // S6; once any cell has produced a hit, no lower cell is visited.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = 0x1F800000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            if (c.FP == c.RA)
            {
                c.V0 = mem.ReadU32(c.V0 + 36);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 36, c.V0);
            }
            else
            {
                c.V0 = mem.ReadU32(c.V0 + 36);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 36, c.V0);
                c.A0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                var t62 = c.A0;
                c.A0 = unchecked(c.A0 + 0x4810u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 18448, c.A0, t62);
                if (c.V0 != c.S6)
                {
                    c.A0 = mem.ReadU32(c.A0 + 44);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 44, c.A0);
                }
                else
                {
                    // At keeps the cell being handled while FP steps down for the next pass. A1
                    // points at a three-level table of halfwords. Each level starts with a count
                    // followed by one 16-bit offset per index, and 0xFFFF marks an empty slot. The
                    // first two levels' offsets are relative to A1, so every level lives inside
                    // the same block.
                    c.A0 = mem.ReadU32(c.A0 + 44);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 44, c.A0);
                    var t63 = c.FP;
                    c.At = c.FP;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 30, 0, c.At, t63);
                    var t64 = c.FP;
                    c.FP = unchecked(c.FP - 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, -1, c.FP, t64);
                    var t65 = 0u;
                    c.A3 = 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 0, (ushort)65535, c.A3, t65);
                    c.A1 = mem.ReadU32(c.A0 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 8, c.A1);
                    var t66 = c.At;
                    c.V0 = c.At << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 1, 1, c.V0, t66);
                    c.V1 = mem.ReadU16(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1, c.V1);
                    var t67 = c.A1;
                    var t68 = c.V0;
                    c.A2 = t67 + t68;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 5, 2, c.A2, t67, t68);
                    c.A2 = mem.ReadU16(c.A2 + 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A2 + 2, c.A2);
                    var t69 = c.V1;
                    var t70 = c.At;
                    // V1 becomes count minus index, which must be positive for the index to be in
                    // range. With a count of 5, index 4 leaves 1 and is used, while index 5 leaves
                    // 0 and the cell is skipped. The first level is indexed by the third-component
                    // cell, the second by the second-component cell in SP, and the third by the
                    // first-component cell in GP.
                    c.V1 = t69 - t70;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 1, c.V1, t69, t70);
                    if (c.A2 == c.A3)
                    {
                        var t71 = c.A2;
                        var t72 = c.A1;
                        c.A2 = t71 + t72;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 5, c.A2, t71, t72);
                        continue;
                    }
                    var t73 = c.A2;
                    var t74 = c.A1;
                    c.A2 = t73 + t74;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 5, c.A2, t73, t74);
                    if ((int)c.V1 <= 0) continue;
                    c.V1 = mem.ReadU16(c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2, c.V1);
                    // A negative second-component cell index skips the cell before its slot is
                    // read. The same guard applies to the first-component index in GP at the third
                    // level.
                    if ((int)c.SP < 0)
                    {
                        var t75 = c.SP;
                        c.V0 = c.SP << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 29, 1, c.V0, t75);
                        continue;
                    }
                    var t76 = c.SP;
                    c.V0 = c.SP << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 29, 1, c.V0, t76);
                    var t77 = c.A2;
                    var t78 = c.V0;
                    c.A2 = t77 + t78;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, t77, t78);
                    c.A2 = mem.ReadU16(c.A2 + 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A2 + 2, c.A2);
                    var t79 = c.V1;
                    var t80 = c.SP;
                    c.V1 = t79 - t80;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 29, c.V1, t79, t80);
                    if (c.A2 == c.A3)
                    {
                        var t81 = c.A2;
                        var t82 = c.A1;
                        c.A2 = t81 + t82;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 5, c.A2, t81, t82);
                        continue;
                    }
                    var t83 = c.A2;
                    var t84 = c.A1;
                    c.A2 = t83 + t84;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 5, c.A2, t83, t84);
                    if ((int)c.V1 <= 0) continue;
                    c.V1 = mem.ReadU16(c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2, c.V1);
                    if ((int)c.GP < 0)
                    {
                        var t85 = c.GP;
                        c.V0 = c.GP << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 28, 1, c.V0, t85);
                        continue;
                    }
                    var t86 = c.GP;
                    c.V0 = c.GP << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 28, 1, c.V0, t86);
                    var t87 = c.A2;
                    var t88 = c.V0;
                    c.A2 = t87 + t88;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, t87, t88);
                    c.A2 = mem.ReadU16(c.A2 + 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A2 + 2, c.A2);
                    var t89 = c.V1;
                    var t90 = c.GP;
                    c.V1 = t89 - t90;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 28, c.V1, t89, t90);
                    if ((int)c.V1 <= 0)
                    {
                        // S4 becomes the base of a halfword list of triangle indices, taken from
                        // the word at +12 of the record. The leaf offset counts halfwords, hence
                        // the shift by one before it is added. The first index is read with its
                        // top bit cleared. Every later one is read sign-extended at L_NextEntry,
                        // and a negative value ends the cell's list.
                        c.S4 = mem.ReadU32(c.A0 + 12);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.A0 + 12, c.S4);
                        continue;
                    }
                    c.S4 = mem.ReadU32(c.A0 + 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.A0 + 12, c.S4);
                    if (c.A2 == c.A3)
                    {
                        var t91 = c.A2;
                        c.A2 = c.A2 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 1, c.A2, t91);
                        continue;
                    }
                    var t92 = c.A2;
                    c.A2 = c.A2 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 1, c.A2, t92);
                    var t93 = c.S4;
                    var t94 = c.A2;
                    c.S4 = t93 + t94;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(20, 20, 6, c.S4, t93, t94);
                    c.S3 = mem.ReadU16(c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(19, c.S4, c.S3);
                    var t95 = c.S3;
                    c.S3 = c.S3 & 32767u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(19, 19, (ushort)32767, c.S3, t95);
                    goto L_Entry;
                    L_NextEntry:
                    Interrupts.Poll(c, m);
                    c.S3 = unchecked((uint)(short)mem.ReadU16(c.S4));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(19, c.S4, c.S3);
                    L_Entry:
                    var t96 = c.S4;
                    c.S4 = unchecked(c.S4 + 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 2, c.S4, t96);
                    // A negative index ends the list. The continue returns to the cell loop, which
                    // either stops or moves down one cell.
                    if ((int)c.S3 < 0)
                    {
                        var t97 = c.S3;
                        c.At = c.S3 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 19, 2, c.At, t97);
                        continue;
                    }
                    // Each triangle takes 12 bytes in the array at S5, so its offset is index × 4
                    // + index × 8; index 10 is found at offset 120.
                    var t98 = c.S3;
                    c.At = c.S3 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 19, 2, c.At, t98);
                    var t99 = c.S3;
                    c.V0 = c.S3 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 3, c.V0, t99);
                    var t100 = c.At;
                    var t101 = c.V0;
                    c.At = t100 + t101;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, t100, t101);
                    var t102 = c.At;
                    var t103 = c.S5;
                    c.T2 = t102 + t103;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(10, 1, 21, c.T2, t102, t103);
                    // Word 0 packs the first components. Bits 0 to 13 give vertex a's value, bits
                    // 23 to 31 a signed 9-bit offset to vertex c in At, and bits 14 to 22 a signed
                    // 9-bit offset to vertex b in A0. The letters b and c follow their later
                    // roles: b's offsets go to the GTE IR registers and c's to the matrix
                    // diagonal.
                    c.A3 = mem.ReadU32(c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T2, c.A3);
                    var t104 = c.A3;
                    c.At = unchecked((uint)((int)c.A3 >> 23));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 7, 23, c.At, t104);
                    var t105 = c.A3;
                    c.A0 = c.A3 << 9;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 7, 9, c.A0, t105);
                    var t106 = c.A0;
                    c.A0 = unchecked((uint)((int)c.A0 >> 23));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 23, c.A0, t106);
                    var t107 = c.A3;
                    c.A3 = c.A3 & 16383u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, (ushort)16383, c.A3, t107);
                    // The triangle is dropped only when all three first components lie strictly on
                    // the same side of the query's first component. Any vertex equal to it, or
                    // vertices on both sides, lead on to the second-component test. T3 holds
                    // vertex a minus the query, and T4 the same difference first for c and then
                    // for b.
                    if (c.A3 == c.S7)
                    {
                        var t108 = c.A3;
                        var t109 = c.S7;
                        c.T3 = t108 - t109;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 7, 23, c.T3, t108, t109);
                    }
                    else
                    {
                        var t110 = c.A3;
                        var t111 = c.S7;
                        c.T3 = t110 - t111;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 7, 23, c.T3, t110, t111);
                        if ((int)c.T3 < 0)
                        {
                            var t112 = c.T3;
                            var t113 = c.At;
                            c.T4 = t112 + t113;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 1, c.T4, t112, t113);
                        }
                        else
                        {
                            var t114 = c.T3;
                            var t115 = c.At;
                            c.T4 = t114 + t115;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 1, c.T4, t114, t115);
                            if ((int)c.T4 <= 0)
                            {
                                var t116 = c.T3;
                                var t117 = c.A0;
                                c.T4 = t116 + t117;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 4, c.T4, t116, t117);
                                goto L_CheckY;
                            }
                            var t118 = c.T3;
                            var t119 = c.A0;
                            c.T4 = t118 + t119;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 4, c.T4, t118, t119);
                            if ((int)c.T4 <= 0) goto L_CheckY;
                            goto L_NextEntry;
                        }
                        if ((int)c.T4 >= 0)
                        {
                            var t120 = c.T3;
                            var t121 = c.A0;
                            c.T4 = t120 + t121;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 4, c.T4, t120, t121);
                        }
                        else
                        {
                            var t122 = c.T3;
                            var t123 = c.A0;
                            c.T4 = t122 + t123;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 4, c.T4, t122, t123);
                            if ((int)c.T4 < 0) goto L_NextEntry;
                        }
                    }
                    // Word 1 packs the second components the same way: bits 0 to 13 for vertex a,
                    // and signed offsets for c in V0 and for b in A1. They are tested against T8
                    // with the same one-side rule.
                    L_CheckY:
                    c.T0 = mem.ReadU32(c.T2 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T2 + 4, c.T0);
                    var t124 = c.T0;
                    c.V0 = unchecked((uint)((int)c.T0 >> 23));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 23, c.V0, t124);
                    var t125 = c.T0;
                    c.A1 = c.T0 << 9;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, 9, c.A1, t125);
                    var t126 = c.A1;
                    c.A1 = unchecked((uint)((int)c.A1 >> 23));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 23, c.A1, t126);
                    var t127 = c.T0;
                    c.T0 = c.T0 & 16383u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 8, (ushort)16383, c.T0, t127);
                    if (c.T0 == c.T8)
                    {
                        var t128 = c.T0;
                        var t129 = c.T8;
                        c.T3 = t128 - t129;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 8, 24, c.T3, t128, t129);
                    }
                    else
                    {
                        var t130 = c.T0;
                        var t131 = c.T8;
                        c.T3 = t130 - t131;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 8, 24, c.T3, t130, t131);
                        if ((int)c.T3 < 0)
                        {
                            var t132 = c.T3;
                            var t133 = c.V0;
                            c.T4 = t132 + t133;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 2, c.T4, t132, t133);
                        }
                        else
                        {
                            var t134 = c.T3;
                            var t135 = c.V0;
                            c.T4 = t134 + t135;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 2, c.T4, t134, t135);
                            if ((int)c.T4 <= 0)
                            {
                                var t136 = c.T3;
                                var t137 = c.A1;
                                c.T4 = t136 + t137;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 5, c.T4, t136, t137);
                                goto L_CheckZ;
                            }
                            var t138 = c.T3;
                            var t139 = c.A1;
                            c.T4 = t138 + t139;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 5, c.T4, t138, t139);
                            if ((int)c.T4 <= 0) goto L_CheckZ;
                            goto L_NextEntry;
                        }
                        if ((int)c.T4 >= 0)
                        {
                            var t140 = c.T3;
                            var t141 = c.A1;
                            c.T4 = t140 + t141;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 5, c.T4, t140, t141);
                        }
                        else
                        {
                            var t142 = c.T3;
                            var t143 = c.A1;
                            c.T4 = t142 + t143;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 5, c.T4, t142, t143);
                            if ((int)c.T4 < 0) goto L_NextEntry;
                        }
                    }
                    // Word 2 holds vertex a's third component in bits 0 to 13, unsigned 8-bit
                    // offsets for c in bits 24 to 31 and for b in bits 16 to 23, and a flag in bit
                    // 14. A triangle whose vertex a lies above the query's third component is
                    // dropped at once.
                    L_CheckZ:
                    c.T2 = mem.ReadU32(c.T2 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T2 + 8, c.T2);
                    var t144 = c.T2;
                    c.T1 = c.T2 & 16383u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(9, 10, (ushort)16383, c.T1, t144);
                    var t145 = c.T1;
                    var t146 = c.T9;
                    c.T3 = t145 - t146;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 9, 25, c.T3, t145, t146);
                    if ((int)c.T3 > 0)
                    {
                        var t147 = c.T2;
                        c.V1 = c.T2 >> 24;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 10, 24, c.V1, t147);
                        goto L_NextEntry;
                    }
                    var t148 = c.T2;
                    c.V1 = c.T2 >> 24;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 10, 24, c.V1, t148);
                    var t149 = c.T2;
                    c.A2 = c.T2 >> 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 10, 16, c.A2, t149);
                    var t150 = c.A2;
                    c.A2 = c.A2 & 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, (ushort)255, c.A2, t150);
                    // T4 and T3 become S6 minus the third components of c and b. Their OR is
                    // positive only when both are zero or more and at least one is non-zero. So
                    // the triangle is dropped when c and b both lie at or below the current best,
                    // unless both sit exactly on it; because the offsets are unsigned, vertex a is
                    // then no higher either.
                    var t151 = c.S6;
                    var t152 = c.T1;
                    c.T3 = t151 - t152;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 22, 9, c.T3, t151, t152);
                    var t153 = c.T3;
                    var t154 = c.V1;
                    c.T4 = t153 - t154;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(12, 11, 3, c.T4, t153, t154);
                    var t155 = c.T3;
                    var t156 = c.A2;
                    c.T3 = t155 - t156;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 11, 6, c.T3, t155, t156);
                    var t157 = c.T3;
                    var t158 = c.T4;
                    c.T3 = t157 | t158;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(11, 11, 12, c.T3, t157, t158);
                    if ((int)c.T3 > 0)
                    {
                        var t159 = c.T2;
                        c.T2 = c.T2 & 16384u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(10, 10, (ushort)16384, c.T2, t159);
                        goto L_NextEntry;
                    }
                    // A set bit 14 in word 2 excludes the triangle from this search, whatever its
                    // geometry.
                    var t160 = c.T2;
                    c.T2 = c.T2 & 16384u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(10, 10, (ushort)16384, c.T2, t160);
                    if ((int)c.T2 > 0) goto L_NextEntry;
                    // The GTE outer-product command crosses IR1 to IR3 with the matrix diagonal
                    // RT11, RT22 and RT33. Loading the b offsets into IR and the c offsets into
                    // control words 0, 2 and 4 therefore yields the triangle's normal in MAC1 to
                    // MAC3. Only the low 16 bits of each control word reach its diagonal entry. T3
                    // and T4 are the query's first and second components relative to vertex a.
                    Gte.Write(9, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 4, c.A0);
                    Gte.Write(10, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 5, c.A1);
                    Gte.Write(11, c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 6, c.A2);
                    Gte.WriteControl(0, c.At);
                    Gte.WriteControl(2, c.V0);
                    Gte.WriteControl(4, c.V1);
                    var t161 = c.S7;
                    var t162 = c.A3;
                    c.T3 = t161 - t162;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 23, 7, c.T3, t161, t162);
                    var t163 = c.T8;
                    var t164 = c.T0;
                    c.T4 = t163 - t164;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(12, 24, 8, c.T4, t163, t164);
                    Gte.Cross(0, false);
                    c.T7 = Gte.Read(27);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(15, 27, c.T7);
                    c.T6 = Gte.Read(26);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 26, c.T6);
                    c.T5 = Gte.Read(25);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 25, c.T5);
                    // A normal whose height component is zero or negative is skipped. That covers
                    // a degenerate triangle and any face not pointing up. A height below 4 still
                    // becomes a zero divisor once scaled down below.
                    if ((int)c.T7 <= 0)
                    {
                        var t165 = c.T5;
                        c.T5 = unchecked((uint)((int)c.T5 >> 2));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(13, 13, 2, c.T5, t165);
                        goto L_NextEntry;
                    }
                    // T5, T6 and T7 keep the normal divided by 4 through arithmetic shifts. These
                    // scaled values serve both as the plane slope in the height solve and as the
                    // numbers stored on a hit.
                    var t166 = c.T5;
                    c.T5 = unchecked((uint)((int)c.T5 >> 2));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(13, 13, 2, c.T5, t166);
                    var t167 = c.T6;
                    c.T6 = unchecked((uint)((int)c.T6 >> 2));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(14, 14, 2, c.T6, t167);
                    var t168 = c.T7;
                    c.T7 = unchecked((uint)((int)c.T7 >> 2));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(15, 15, 2, c.T7, t168);
                    // First edge test. With IR1 and IR2 holding the query offset and RT11 and RT22
                    // the c offsets, MAC3 has the sign of T4 × c1 minus T3 × c2, the 2D cross
                    // product of the query offset with edge a to c. IR3 and RT33 do not enter
                    // MAC3. A negative result drops the triangle.
                    Gte.Write(9, c.T3);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 11, c.T3);
                    Gte.Write(10, c.T4);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 12, c.T4);
                    Gte.WriteControl(0, c.At);
                    Gte.WriteControl(2, c.V0);
                    Gte.Cross(0, false);
                    c.T2 = Gte.Read(27);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(10, 27, c.T2);
                    if ((int)c.T2 < 0) goto L_NextEntry;
                    // Second edge test. IR now gets the b offsets and RT11 and RT22 the query
                    // offset, so MAC3 has the sign of b2 × T3 minus b1 × T4, the cross product for
                    // edge a to b. A negative result drops the triangle.
                    Gte.Write(9, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 4, c.A0);
                    Gte.Write(10, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 5, c.A1);
                    Gte.WriteControl(0, c.T3);
                    Gte.WriteControl(2, c.T4);
                    Gte.Cross(0, false);
                    c.T2 = Gte.Read(27);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(10, 27, c.T2);
                    if ((int)c.T2 < 0) goto L_NextEntry;
                    // Third edge test, with vertex c as origin: IR gets the query minus c in S0
                    // and S1, and RT11 and RT22 get b minus c. Together the three tests accept
                    // only a query whose first two components give no negative cross product on
                    // any edge, so a point lying exactly on an edge is kept.
                    var t169 = c.T3;
                    var t170 = c.At;
                    c.S0 = t169 - t170;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 11, 1, c.S0, t169, t170);
                    var t171 = c.T4;
                    var t172 = c.V0;
                    c.S1 = t171 - t172;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 12, 2, c.S1, t171, t172);
                    Gte.Write(9, c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 16, c.S0);
                    Gte.Write(10, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 17, c.S1);
                    var t173 = c.A0;
                    var t174 = c.At;
                    c.S0 = t173 - t174;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 4, 1, c.S0, t173, t174);
                    var t175 = c.A1;
                    var t176 = c.V0;
                    c.S1 = t175 - t176;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 5, 2, c.S1, t175, t176);
                    Gte.WriteControl(0, c.S0);
                    Gte.WriteControl(2, c.S1);
                    Gte.Cross(0, false);
                    c.T2 = Gte.Read(27);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(10, 27, c.T2);
                    if ((int)c.T2 < 0) goto L_NextEntry;
                    // The plane through vertex a with normal (T5, T6, T7) gives the height offset
                    // −(T3·T5 + T4·T6) / T7 at the query. Shifting the numerator left by 4 and the
                    // quotient right by 4 makes a negative quotient round down instead of toward
                    // zero. A true value of −0.5 gives −8 from the divide and −1 after the shift,
                    // where a plain divide would give 0.
                    var t177 = c.T3;
                    var t178 = c.T5;
                    var l179 = (long)(int)t177 * (long)(int)t178;
                    c.LO = unchecked((uint)l179);
                    c.HI = unchecked((uint)(l179 >> 32));
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(11, 13, c.HI, c.LO, t177, t178, true);
                    c.S0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                    var t180 = 0u;
                    var t181 = c.S0;
                    c.S0 = t180 - t181;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, t180, t181);
                    var t182 = c.T4;
                    var t183 = c.T6;
                    var l184 = (long)(int)t182 * (long)(int)t183;
                    c.LO = unchecked((uint)l184);
                    c.HI = unchecked((uint)(l184 >> 32));
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(12, 14, c.HI, c.LO, t182, t183, true);
                    c.S1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(17, c.S1, c.LO);
                    var t185 = c.S0;
                    var t186 = c.S1;
                    c.S0 = t185 - t186;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 17, c.S0, t185, t186);
                    var t187 = c.S0;
                    c.S0 = c.S0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 4, c.S0, t187);
                    var t188 = c.S0;
                    var t189 = c.T7;
                    // A zero divisor gives LO all ones (1 for a negative dividend) and HI the
                    // dividend, as on the hardware. Dividing 0x80000000 by -1 gives 0x80000000
                    // with remainder 0 instead of throwing.
                    if (t189 != 0)
                    {
                        if ((t188 == 0x80000000u) && (t189 == 0xFFFFFFFF))
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = unchecked((uint)((int)t188 / (int)t189));
                            c.HI = unchecked((uint)((int)t188 % (int)t189));
                        }
                    }
                    else
                    {
                        c.LO = (int)t188 < 0 ? 1u : 0xFFFFFFFFu;
                        c.HI = t188;
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Div(16, 15, c.HI, c.LO, t188, t189, true);
                    c.S0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                    var t190 = c.S0;
                    c.S0 = unchecked((uint)((int)c.S0 >> 4));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 4, c.S0, t190);
                    // T1 becomes the plane height at the query. A hit must lie strictly below the
                    // query's third component and strictly above S6. For example, with T9 = 0x900
                    // and S6 = 0x500, heights of 0x500 and 0x900 are both rejected, while 0x6A0 is
                    // kept and becomes the new S6.
                    var t191 = c.T1;
                    var t192 = c.S0;
                    c.T1 = t191 + t192;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(9, 9, 16, c.T1, t191, t192);
                    var t193 = c.T9;
                    var t194 = c.T1;
                    c.S0 = t193 - t194;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 25, 9, c.S0, t193, t194);
                    if ((int)c.S0 <= 0)
                    {
                        var t195 = c.S6;
                        var t196 = c.T1;
                        c.S0 = t195 - t196;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 22, 9, c.S0, t195, t196);
                        goto L_NextEntry;
                    }
                    var t197 = c.S6;
                    var t198 = c.T1;
                    c.S0 = t197 - t198;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 22, 9, c.S0, t197, t198);
                    if ((int)c.S0 >= 0) goto L_NextEntry;
                    // On a hit, S6 takes the new height and the scaled normal goes to the three
                    // words at 0x800735D0. The word at 0x8006F7F8 is cleared and the triangle
                    // index is written to 0x8006F820. The first phase writes a node pointer and -1
                    // into those same two words, so together they tell which kind of surface
                    // produced the last hit.
                    var t199 = c.T1;
                    c.S6 = c.T1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 9, 0, c.S6, t199);
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    var t200 = c.At;
                    c.At = unchecked(c.At + 0x35D0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, 13776, c.At, t200);
                    mem.WriteU32(c.At, c.T5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.At, c.T5);
                    mem.WriteU32(c.At + 4, c.T6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.At + 4, c.T6);
                    mem.WriteU32(c.At + 8, c.T7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.At + 8, c.T7);
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    var t201 = c.At;
                    c.At = unchecked(c.At - 2056u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, -2056, c.At, t201);
                    mem.WriteU32(c.At, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At, 0u);
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    var t202 = c.At;
                    c.At = unchecked(c.At - 2016u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, -2016, c.At, t202);
                    mem.WriteU32(c.At, c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.At, c.S3);
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    var t203 = c.At;
                    c.At = unchecked(c.At + 0x4810u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, 18448, c.At, t203);
                    // The value stored at 0x8006F728 comes from a per-triangle byte array at +24
                    // of the record at 0x8007483C, whose length is the word at +4. An index at or
                    // past that length gives 255. With a length of 100, index 99 reads the byte at
                    // offset 99, while index 100 yields 255.
                    c.At = mem.ReadU32(c.At + 44);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At + 44, c.At);
                    c.V0 = mem.ReadU32(c.At + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 4, c.V0);
                    c.At = mem.ReadU32(c.At + 24);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At + 24, c.At);
                    var t204 = c.V0;
                    var t205 = c.S3;
                    c.V0 = t204 - t205;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, t204, t205);
                    if ((int)c.V0 <= 0)
                    {
                        c.V0 = 255u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 255u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        var t206 = c.At;
                        var t207 = c.S3;
                        c.At = t206 + t207;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 19, c.At, t206, t207);
                        c.V0 = mem.ReadU8(c.At);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    }
                    c.A0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    var t208 = c.A0;
                    c.A0 = unchecked(c.A0 - 2264u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -2264, c.A0, t208);
                    mem.WriteU32(c.A0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                    // After a hit, the walk continues with the cell's remaining indices, so a
                    // later triangle in the same cell can still raise S6 further before the cell
                    // loop checks the saved bound.
                    goto L_NextEntry;
                }
            }
            // Reached when FP equals RA or when S6 has moved off the bound saved at offset 36;
            // either ends the second phase.
            break;
        }
        // The result is S6 scaled back up by 16, or 0 when it still equals the starting bound
        // saved at offset 32. An untouched S6 survives the round trip exactly: 0x1130 becomes
        // 0x113 and then 0x1130 again. A height found in the first phase also passes through this
        // round trip and comes out as a multiple of 16.
        c.At = 0x1F800000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        c.At = mem.ReadU32(c.At + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At + 32, c.At);
        var t209 = c.S6;
        c.S6 = c.S6 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 22, 4, c.S6, t209);
        if (c.At == c.S6)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            var t210 = c.S6;
            c.V0 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 22, 0, c.V0, t210);
        }
        // The saved registers are reloaded before the result is stored, so the store of V0 into
        // 0x80072E30 is the last memory write of the call.
        L_Finish:
        c.V1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        var t211 = c.V1;
        c.V1 = unchecked(c.V1 + 0x2E28u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 11816, c.V1, t211);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        var t212 = c.At;
        c.At = unchecked(c.At + 0x4040u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, 16448, c.At, t212);
        c.RA = mem.ReadU32(c.At + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.At + 44, c.RA);
        c.FP = mem.ReadU32(c.At + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.At + 40, c.FP);
        c.SP = mem.ReadU32(c.At + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.At + 36, c.SP);
        c.GP = mem.ReadU32(c.At + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.At + 32, c.GP);
        c.S7 = mem.ReadU32(c.At + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.At + 28, c.S7);
        c.S6 = mem.ReadU32(c.At + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.At + 24, c.S6);
        c.S5 = mem.ReadU32(c.At + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.At + 20, c.S5);
        c.S4 = mem.ReadU32(c.At + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.At + 16, c.S4);
        c.S3 = mem.ReadU32(c.At + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.At + 12, c.S3);
        c.S2 = mem.ReadU32(c.At + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.At + 8, c.S2);
        c.S1 = mem.ReadU32(c.At + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.At + 4, c.S1);
        c.S0 = mem.ReadU32(c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.At, c.S0);
        mem.WriteU32(c.V1 + 8, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 8, c.V0);
        return;
    // First phase. RA walks the gathered list of cell heads from the scratchpad base. S5 moves to
    // scratchpad offset 0x80, where each node's transformed vertices are written 16 bytes apart.
    L_8004D7B0:
        c.RA = 0x1F800000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(31, c.RA);
        var t213 = c.S5;
        c.S5 = unchecked(c.S5 + 128u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 128, c.S5, t213);
        L_8004D7B8:
        while (true)
        {
            Interrupts.Poll(c, m);
            // FP is set to the slot address minus 4, so the load of FP + 4 at the top of the node
            // loop reads the slot itself. The slot then behaves like a node whose next field is
            // the cell head, and the same loop follows the chain through each node's word at +4.
            c.At = mem.ReadU32(c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.RA, c.At);
            var t214 = c.RA;
            c.FP = unchecked(c.RA - 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 31, -4, c.FP, t214);
            // A zero slot is the list terminator; RA advances past it and control moves on to the
            // second phase with S6 holding any height found so far.
            if (c.At == 0u)
            {
                var t215 = c.RA;
                c.RA = unchecked(c.RA + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, 4, c.RA, t215);
                goto L_8004AA6C;
            }
            var t216 = c.RA;
            c.RA = unchecked(c.RA + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, 4, c.RA, t216);
            L_8004D7E0:
            while (true)
            {
                Interrupts.Poll(c, m);
                c.FP = mem.ReadU32(c.FP + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.FP + 4, c.FP);
                // A zero next pointer ends this cell's chain, and the outer loop takes the next
                // slot from the list.
                if (c.FP == 0u)
                {
                    c.At = mem.ReadU32(c.FP + 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.FP + 12, c.At);
                    goto L_8004D7B8;
                }
                // Each node holds its position in the words at +12, +16 and +20. The differences
                // of the first two from the query go to IR1 and IR2 with IR3 zeroed, and the GTE
                // square command leaves their squares in MAC1 and MAC2. The word at +8 locates the
                // node's mesh data, and a zero there skips the node.
                c.At = mem.ReadU32(c.FP + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.FP + 12, c.At);
                c.V0 = mem.ReadU32(c.FP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 16, c.V0);
                c.V1 = mem.ReadU32(c.FP + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.FP + 20, c.V1);
                var t217 = c.At;
                var t218 = c.S7;
                c.A0 = t217 - t218;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 1, 23, c.A0, t217, t218);
                var t219 = c.V0;
                var t220 = c.T8;
                c.A1 = t219 - t220;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 24, c.A1, t219, t220);
                Gte.Write(9, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 4, c.A0);
                Gte.Write(10, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 5, c.A1);
                Gte.Write(11, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 0, 0u);
                c.SP = mem.ReadU32(c.FP + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.FP + 8, c.SP);
                c.A0 = 0x80000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                Gte.Sqr(0, true);
                // Setting the top bit turns the stored value into an address in the 0x80000000
                // segment. The mesh data starts with a halfword radius, then a halfword vertex
                // count at +2, then face words from +4.
                if (c.SP == 0u)
                {
                    var t221 = c.SP;
                    var t222 = c.A0;
                    c.SP = t221 | t222;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(29, 29, 4, c.SP, t221, t222);
                }
                else
                {
                    var t223 = c.SP;
                    var t224 = c.A0;
                    c.SP = t223 | t224;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(29, 29, 4, c.SP, t223, t224);
                    c.A0 = mem.ReadU16(c.SP);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP, c.A0);
                    var t225 = c.SP;
                    c.SP = unchecked(c.SP + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 4, c.SP, t225);
                    var t226 = c.A0;
                    var t227 = c.A0;
                    var l228 = (long)(int)t226 * (long)(int)t227;
                    c.LO = unchecked((uint)l228);
                    c.HI = unchecked((uint)(l228 >> 32));
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 4, c.HI, c.LO, t226, t227, true);
                    c.A2 = Gte.Read(25);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(6, 25, c.A2);
                    c.A3 = Gte.Read(26);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(7, 26, c.A3);
                    var t229 = c.A2;
                    var t230 = c.A3;
                    c.T1 = t229 + t230;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(9, 6, 7, c.T1, t229, t230);
                    // The node is used only when the squared distance is below the radius squared
                    // and its third component lies between S6 minus the radius and T9 plus the
                    // radius, both inclusive. For a radius of 100 at a distance of exactly 100,
                    // the difference is zero and the node is skipped.
                    c.A1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                    var t231 = c.T1;
                    var t232 = c.A1;
                    c.A1 = t231 - t232;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 9, 5, c.A1, t231, t232);
                    if ((int)c.A1 >= 0)
                    {
                        var t233 = c.T9;
                        var t234 = c.A0;
                        c.A1 = t233 + t234;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 25, 4, c.A1, t233, t234);
                    }
                    else
                    {
                        var t235 = c.T9;
                        var t236 = c.A0;
                        c.A1 = t235 + t236;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 25, 4, c.A1, t235, t236);
                        var t237 = c.V1;
                        var t238 = c.A1;
                        c.A1 = t237 - t238;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 5, c.A1, t237, t238);
                        if ((int)c.A1 > 0)
                        {
                            var t239 = c.S6;
                            var t240 = c.A0;
                            c.A1 = t239 - t240;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 22, 4, c.A1, t239, t240);
                        }
                        else
                        {
                            var t241 = c.S6;
                            var t242 = c.A0;
                            c.A1 = t241 - t242;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 22, 4, c.A1, t241, t242);
                            var t243 = c.V1;
                            var t244 = c.A1;
                            c.A1 = t243 - t244;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 5, c.A1, t243, t244);
                            if ((int)c.A1 >= 0)
                            {
                                // Words +32 to +48 of the node load the GTE rotation matrix and
                                // the translation is cleared, so RTPS below rotates each vertex
                                // about the node's origin. The face tests later overwrite control
                                // words 0, 2 and 4, but each node reloads all five words here
                                // before its vertices are transformed, so those writes do not
                                // reach the next node.
                                c.T2 = mem.ReadU32(c.FP + 32);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.FP + 32, c.T2);
                                c.T3 = mem.ReadU32(c.FP + 36);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.FP + 36, c.T3);
                                c.T4 = mem.ReadU32(c.FP + 40);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.FP + 40, c.T4);
                                c.T5 = mem.ReadU32(c.FP + 44);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.FP + 44, c.T5);
                                c.T6 = mem.ReadU32(c.FP + 48);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.FP + 48, c.T6);
                                Gte.WriteControl(0, c.T2);
                                Gte.WriteControl(1, c.T3);
                                Gte.WriteControl(2, c.T4);
                                Gte.WriteControl(3, c.T5);
                                Gte.WriteControl(4, c.T6);
                                Gte.WriteControl(5, 0);
                                Gte.WriteControl(6, 0);
                                Gte.WriteControl(7, 0);
                                // The model is found through table steps. The halfword at +54
                                // indexes the word table at 0x80072620. The byte at +60 picks a
                                // word at +56 within that record, giving a second record. The byte
                                // at +62 selects an 8-byte step in that second record, whose word
                                // at +36 locates the packed vertices. The byte at +5 of the second
                                // record is the left shift applied to every vertex field.
                                c.A1 = mem.ReadU16(c.FP + 54);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.FP + 54, c.A1);
                                c.A2 = 0x80070000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                                var t245 = c.A2;
                                c.A2 = unchecked(c.A2 + 0x2620u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 9760, c.A2, t245);
                                var t246 = c.A1;
                                c.A1 = c.A1 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, t246);
                                var t247 = c.A1;
                                var t248 = c.A2;
                                c.A1 = t247 + t248;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 6, c.A1, t247, t248);
                                c.A2 = mem.ReadU8(c.FP + 60);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                                c.A1 = mem.ReadU32(c.A1);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
                                var t249 = c.A2;
                                c.A2 = c.A2 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, t249);
                                var t250 = c.A2;
                                var t251 = c.A1;
                                c.A1 = t250 + t251;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 6, 5, c.A1, t250, t251);
                                c.A2 = mem.ReadU8(c.FP + 62);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                                c.T0 = mem.ReadU32(c.A1 + 56);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A1 + 56, c.T0);
                                var t252 = c.A2;
                                c.A2 = c.A2 << 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 3, c.A2, t252);
                                var t253 = c.T0;
                                var t254 = c.A2;
                                c.A3 = t253 + t254;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 8, 6, c.A3, t253, t254);
                                c.A1 = mem.ReadU32(c.A3 + 36);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A3 + 36, c.A1);
                                c.A2 = mem.ReadU8(c.T0 + 5);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                                c.A0 = mem.ReadU16(c.SP - 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP - 2, c.A0);
                                // The vertex address keeps its low 21 bits and gets the top bit
                                // set. The end pointer is the start plus 4 × count + 4, so count +
                                // 1 words are read by the loop below.
                                var t255 = c.A1;
                                c.A1 = c.A1 << 11;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 11, c.A1, t255);
                                var t256 = c.A1;
                                c.A1 = c.A1 >> 11;
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 11, c.A1, t256);
                                c.A3 = 0x80000000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                                var t257 = c.A1;
                                var t258 = c.A3;
                                c.A1 = t257 | t258;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 7, c.A1, t257, t258);
                                var t259 = c.A0;
                                c.A0 = c.A0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, t259);
                                var t260 = c.A0;
                                var t261 = c.A1;
                                c.A0 = t260 + t261;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 5, c.A0, t260, t261);
                                var t262 = c.A0;
                                c.A0 = c.A0 + 4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, t262);
                                // A3 starts 16 bytes below S5 because results lag by one pass.
                                // RTPS at the top of each pass works on the vertex written to the
                                // GTE in the pass before. So the first pass stores a result from
                                // whatever the GTE already held into the slot at S5 − 16, and
                                // vertex k lands at S5 + 16k. The word loaded in the final pass is
                                // written to the GTE but never transformed.
                                var t263 = c.S5;
                                c.A3 = unchecked(c.S5 - 16u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 21, -16, c.A3, t263);
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    Gte.Rtps(12, false);
                                    c.T0 = mem.ReadU32(c.A1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A1, c.T0);
                                    var t264 = c.A1;
                                    c.A1 = unchecked(c.A1 + 4u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, t264);
                                    // Each vertex word packs three signed fields. Bits 21 to 31
                                    // become VZ0, bits 11 to 21 the low half of VXY0, and bits 0
                                    // to 11, doubled, the high half. Each field is shifted left by
                                    // the model's shift first. For example a low field of 5 with a
                                    // shift of 1 becomes 10, then 20, in the high half of VXY0.
                                    var t265 = c.T0;
                                    c.T2 = c.T0 << 20;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 8, 20, c.T2, t265);
                                    var t266 = c.T2;
                                    c.T2 = unchecked((uint)((int)c.T2 >> 19));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(10, 10, 19, c.T2, t266);
                                    var t267 = c.T0;
                                    c.T1 = c.T0 << 10;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 8, 10, c.T1, t267);
                                    var t268 = c.T1;
                                    c.T1 = unchecked((uint)((int)c.T1 >> 21));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(9, 9, 21, c.T1, t268);
                                    var t269 = c.T0;
                                    c.T0 = unchecked((uint)((int)c.T0 >> 21));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 8, 21, c.T0, t269);
                                    var t270 = c.A2;
                                    var t271 = c.T0;
                                    c.T0 = t271 << ((int)t270 & 31);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, (int)t270 & 31, c.T0, t271);
                                    var t272 = c.A2;
                                    var t273 = c.T1;
                                    c.T1 = t273 << ((int)t272 & 31);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, (int)t272 & 31, c.T1, t273);
                                    var t274 = c.A2;
                                    var t275 = c.T2;
                                    c.T2 = t275 << ((int)t274 & 31);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 10, (int)t274 & 31, c.T2, t275);
                                    var t276 = c.T2;
                                    c.T2 = c.T2 << 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 10, 16, c.T2, t276);
                                    var t277 = c.T1;
                                    var t278 = c.T2;
                                    c.T1 = t277 + t278;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(9, 9, 10, c.T1, t277, t278);
                                    Gte.Write(1, c.T0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 8, c.T0);
                                    Gte.Write(0, c.T1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 9, c.T1);
                                    c.T0 = Gte.Read(11);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(8, 11, c.T0);
                                    c.T1 = Gte.Read(9);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(9, 9, c.T1);
                                    c.T2 = Gte.Read(10);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(10, 10, c.T2);
                                    // The rotated vertex read from IR1 to IR3 is placed relative
                                    // to the node. The first component is node +12 plus IR3, the
                                    // second node +16 minus IR1, the third node +20 minus IR2. The
                                    // slot therefore holds values in the same space as the query
                                    // components they are compared with.
                                    var t279 = c.T0;
                                    var t280 = c.At;
                                    c.T0 = t279 + t280;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 1, c.T0, t279, t280);
                                    var t281 = c.V0;
                                    var t282 = c.T1;
                                    c.T1 = t281 - t282;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 2, 9, c.T1, t281, t282);
                                    var t283 = c.V1;
                                    var t284 = c.T2;
                                    c.T2 = t283 - t284;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(10, 3, 10, c.T2, t283, t284);
                                    mem.WriteU32(c.A3, c.T0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A3, c.T0);
                                    mem.WriteU32(c.A3 + 4, c.T1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A3 + 4, c.T1);
                                    mem.WriteU32(c.A3 + 8, c.T2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A3 + 8, c.T2);
                                    // Each pass stores its result before the end check and
                                    // advances A3 only afterwards, so the slot written in the
                                    // final pass holds the vertex loaded just before the last one.
                                    if (c.A1 == c.A0) break;
                                    var t285 = c.A3;
                                    c.A3 = unchecked(c.A3 + 16u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, t285);
                                }
                                var t286 = c.A3;
                                c.A3 = unchecked(c.A3 + 16u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, t286);
                                // Face loop. Each word names three vertex slots by 6-bit indices
                                // in bits 24 to 29, 16 to 21 and 8 to 13, each scaled by 16 to a
                                // slot offset, and carries a byte in bits 0 to 7. A negative word
                                // ends the node's faces and resumes the node loop. For example
                                // 0x03020100 selects slots 3, 2 and 1 as vertices a, b and c, with
                                // byte 0.
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    c.GP = mem.ReadU32(c.SP);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.SP, c.GP);
                                    var t287 = c.SP;
                                    c.SP = unchecked(c.SP + 4u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 4, c.SP, t287);
                                    if ((int)c.GP < 0)
                                    {
                                        var t288 = c.GP;
                                        c.T1 = c.GP >> 20;
                                        if (Pgxp.CpuTracking) PgxpCpu.Srl(9, 28, 20, c.T1, t288);
                                        goto L_8004D7E0;
                                    }
                                    var t289 = c.GP;
                                    c.T1 = c.GP >> 20;
                                    if (Pgxp.CpuTracking) PgxpCpu.Srl(9, 28, 20, c.T1, t289);
                                    var t290 = c.T1;
                                    c.T1 = c.T1 & 1008u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(9, 9, (ushort)1008, c.T1, t290);
                                    var t291 = c.T1;
                                    var t292 = c.S5;
                                    c.T1 = t291 + t292;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(9, 9, 21, c.T1, t291, t292);
                                    c.A3 = mem.ReadU32(c.T1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T1, c.A3);
                                    c.T0 = mem.ReadU32(c.T1 + 4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T1 + 4, c.T0);
                                    c.T1 = mem.ReadU32(c.T1 + 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T1 + 8, c.T1);
                                    var t293 = c.GP;
                                    c.A2 = c.GP >> 12;
                                    if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 28, 12, c.A2, t293);
                                    var t294 = c.A2;
                                    c.A2 = c.A2 & 1008u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, (ushort)1008, c.A2, t294);
                                    var t295 = c.A2;
                                    var t296 = c.S5;
                                    c.A2 = t295 + t296;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 21, c.A2, t295, t296);
                                    c.A0 = mem.ReadU32(c.A2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2, c.A0);
                                    c.A1 = mem.ReadU32(c.A2 + 4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 4, c.A1);
                                    c.A2 = mem.ReadU32(c.A2 + 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 8, c.A2);
                                    var t297 = c.GP;
                                    c.V1 = c.GP >> 4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 28, 4, c.V1, t297);
                                    var t298 = c.V1;
                                    c.V1 = c.V1 & 1008u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)1008, c.V1, t298);
                                    var t299 = c.V1;
                                    var t300 = c.S5;
                                    c.V1 = t299 + t300;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 21, c.V1, t299, t300);
                                    c.At = mem.ReadU32(c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.V1, c.At);
                                    c.V0 = mem.ReadU32(c.V1 + 4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4, c.V0);
                                    c.V1 = mem.ReadU32(c.V1 + 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 8, c.V1);
                                    // This is the same rejection as in the second phase: the face
                                    // is dropped only when all three first components lie strictly
                                    // on one side of the query's, here comparing full vertex
                                    // values rather than packed offsets.
                                    if (c.A3 == c.S7)
                                    {
                                        var t301 = c.A3;
                                        var t302 = c.S7;
                                        c.T3 = t301 - t302;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 7, 23, c.T3, t301, t302);
                                    }
                                    else
                                    {
                                        var t303 = c.A3;
                                        var t304 = c.S7;
                                        c.T3 = t303 - t304;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 7, 23, c.T3, t303, t304);
                                        if ((int)c.T3 < 0)
                                        {
                                            var t305 = c.At;
                                            var t306 = c.S7;
                                            c.T3 = t305 - t306;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 1, 23, c.T3, t305, t306);
                                        }
                                        else
                                        {
                                            var t307 = c.At;
                                            var t308 = c.S7;
                                            c.T3 = t307 - t308;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 1, 23, c.T3, t307, t308);
                                            if ((int)c.T3 <= 0)
                                            {
                                                var t309 = c.A0;
                                                var t310 = c.S7;
                                                c.T3 = t309 - t310;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 4, 23, c.T3, t309, t310);
                                                goto L_8004D731;
                                            }
                                            var t311 = c.A0;
                                            var t312 = c.S7;
                                            c.T3 = t311 - t312;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 4, 23, c.T3, t311, t312);
                                            if ((int)c.T3 <= 0) goto L_8004D731;
                                            continue;
                                        }
                                        if ((int)c.T3 >= 0)
                                        {
                                            var t313 = c.A0;
                                            var t314 = c.S7;
                                            c.T3 = t313 - t314;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 4, 23, c.T3, t313, t314);
                                        }
                                        else
                                        {
                                            var t315 = c.A0;
                                            var t316 = c.S7;
                                            c.T3 = t315 - t316;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 4, 23, c.T3, t315, t316);
                                            if ((int)c.T3 < 0) continue;
                                        }
                                    }
                                    // The second components go through the same one-side test
                                    // against T8; equality with the query on any vertex lets the
                                    // face through.
                                    L_8004D731:
                                    if (c.T0 == c.T8)
                                    {
                                        var t317 = c.T0;
                                        var t318 = c.T8;
                                        c.T3 = t317 - t318;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 8, 24, c.T3, t317, t318);
                                    }
                                    else
                                    {
                                        var t319 = c.T0;
                                        var t320 = c.T8;
                                        c.T3 = t319 - t320;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 8, 24, c.T3, t319, t320);
                                        if ((int)c.T3 < 0)
                                        {
                                            var t321 = c.V0;
                                            var t322 = c.T8;
                                            c.T3 = t321 - t322;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 2, 24, c.T3, t321, t322);
                                        }
                                        else
                                        {
                                            var t323 = c.V0;
                                            var t324 = c.T8;
                                            c.T3 = t323 - t324;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 2, 24, c.T3, t323, t324);
                                            if ((int)c.T3 <= 0)
                                            {
                                                var t325 = c.A1;
                                                var t326 = c.T8;
                                                c.T3 = t325 - t326;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 5, 24, c.T3, t325, t326);
                                                goto L_8004D786;
                                            }
                                            var t327 = c.A1;
                                            var t328 = c.T8;
                                            c.T3 = t327 - t328;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 5, 24, c.T3, t327, t328);
                                            if ((int)c.T3 <= 0) goto L_8004D786;
                                            continue;
                                        }
                                        if ((int)c.T3 >= 0)
                                        {
                                            var t329 = c.A1;
                                            var t330 = c.T8;
                                            c.T3 = t329 - t330;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 5, 24, c.T3, t329, t330);
                                        }
                                        else
                                        {
                                            var t331 = c.A1;
                                            var t332 = c.T8;
                                            c.T3 = t331 - t332;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 5, 24, c.T3, t331, t332);
                                            if ((int)c.T3 < 0) continue;
                                        }
                                    }
                                    // Third components: the face is dropped when all three lie
                                    // below S6 (the AND of their differences stays negative only
                                    // if all three are) or all three lie above T9. Unlike the
                                    // second phase, a face with vertices on both sides of the
                                    // window is kept.
                                    L_8004D786:
                                    var t333 = c.V1;
                                    var t334 = c.S6;
                                    c.T5 = t333 - t334;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(13, 3, 22, c.T5, t333, t334);
                                    var t335 = c.A2;
                                    var t336 = c.S6;
                                    c.T6 = t335 - t336;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(14, 6, 22, c.T6, t335, t336);
                                    var t337 = c.T1;
                                    var t338 = c.S6;
                                    c.T7 = t337 - t338;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(15, 9, 22, c.T7, t337, t338);
                                    var t339 = c.T5;
                                    var t340 = c.T6;
                                    c.T5 = t339 & t340;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(13, 13, 14, c.T5, t339, t340);
                                    var t341 = c.T5;
                                    var t342 = c.T7;
                                    c.T5 = t341 & t342;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(13, 13, 15, c.T5, t341, t342);
                                    if ((int)c.T5 < 0)
                                    {
                                        var t343 = c.T9;
                                        var t344 = c.V1;
                                        c.T5 = t343 - t344;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(13, 25, 3, c.T5, t343, t344);
                                    }
                                    else
                                    {
                                        var t345 = c.T9;
                                        var t346 = c.V1;
                                        c.T5 = t345 - t346;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(13, 25, 3, c.T5, t345, t346);
                                        var t347 = c.T9;
                                        var t348 = c.A2;
                                        c.T6 = t347 - t348;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(14, 25, 6, c.T6, t347, t348);
                                        var t349 = c.T9;
                                        var t350 = c.T1;
                                        c.T7 = t349 - t350;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(15, 25, 9, c.T7, t349, t350);
                                        var t351 = c.T5;
                                        var t352 = c.T6;
                                        c.T5 = t351 & t352;
                                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(13, 13, 14, c.T5, t351, t352);
                                        var t353 = c.T5;
                                        var t354 = c.T7;
                                        c.T5 = t353 & t354;
                                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(13, 13, 15, c.T5, t353, t354);
                                        if ((int)c.T5 < 0)
                                        {
                                            // Edges are taken relative to vertex a. At, V0 and V1
                                            // become c minus a, and A0, A1 and A2 become b minus
                                            // a. They are loaded into the GTE just as in the
                                            // second phase to get the normal.
                                            var t355 = c.At;
                                            var t356 = c.A3;
                                            c.At = t355 - t356;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 1, 7, c.At, t355, t356);
                                        }
                                        else
                                        {
                                            var t357 = c.At;
                                            var t358 = c.A3;
                                            c.At = t357 - t358;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 1, 7, c.At, t357, t358);
                                            var t359 = c.V0;
                                            var t360 = c.T0;
                                            c.V0 = t359 - t360;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 8, c.V0, t359, t360);
                                            var t361 = c.V1;
                                            var t362 = c.T1;
                                            c.V1 = t361 - t362;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 9, c.V1, t361, t362);
                                            var t363 = c.A0;
                                            var t364 = c.A3;
                                            c.A0 = t363 - t364;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 7, c.A0, t363, t364);
                                            var t365 = c.A1;
                                            var t366 = c.T0;
                                            c.A1 = t365 - t366;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 8, c.A1, t365, t366);
                                            var t367 = c.A2;
                                            var t368 = c.T1;
                                            c.A2 = t367 - t368;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 9, c.A2, t367, t368);
                                            Gte.Write(9, c.A0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 4, c.A0);
                                            Gte.Write(10, c.A1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 5, c.A1);
                                            Gte.Write(11, c.A2);
                                            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 6, c.A2);
                                            Gte.WriteControl(0, c.At);
                                            Gte.WriteControl(2, c.V0);
                                            Gte.WriteControl(4, c.V1);
                                            var t369 = c.S7;
                                            var t370 = c.A3;
                                            c.T3 = t369 - t370;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 23, 7, c.T3, t369, t370);
                                            var t371 = c.T8;
                                            var t372 = c.T0;
                                            c.T4 = t371 - t372;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(12, 24, 8, c.T4, t371, t372);
                                            Gte.Cross(0, false);
                                            c.T7 = Gte.Read(27);
                                            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(15, 27, c.T7);
                                            c.T6 = Gte.Read(26);
                                            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 26, c.T6);
                                            c.T5 = Gte.Read(25);
                                            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 25, c.T5);
                                            // The normal is scaled by 1/1024 here instead of 1/4.
                                            // A positive third component below 1024 therefore
                                            // reaches the divide as zero and follows the
                                            // zero-divisor rule noted in the second phase.
                                            if ((int)c.T7 <= 0)
                                            {
                                                var t373 = c.T5;
                                                c.T5 = unchecked((uint)((int)c.T5 >> 10));
                                                if (Pgxp.CpuTracking) PgxpCpu.Sra(13, 13, 10, c.T5, t373);
                                            }
                                            else
                                            {
                                                var t374 = c.T5;
                                                c.T5 = unchecked((uint)((int)c.T5 >> 10));
                                                if (Pgxp.CpuTracking) PgxpCpu.Sra(13, 13, 10, c.T5, t374);
                                                var t375 = c.T6;
                                                c.T6 = unchecked((uint)((int)c.T6 >> 10));
                                                if (Pgxp.CpuTracking) PgxpCpu.Sra(14, 14, 10, c.T6, t375);
                                                var t376 = c.T7;
                                                c.T7 = unchecked((uint)((int)c.T7 >> 10));
                                                if (Pgxp.CpuTracking) PgxpCpu.Sra(15, 15, 10, c.T7, t376);
                                                // The three edge tests, the plane solve and the
                                                // window check repeat the second phase step for
                                                // step. A failed test falls out of the nested blocks
                                                // to the next face word.
                                                Gte.Write(9, c.T3);
                                                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 11, c.T3);
                                                Gte.Write(10, c.T4);
                                                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 12, c.T4);
                                                Gte.WriteControl(0, c.At);
                                                Gte.WriteControl(2, c.V0);
                                                Gte.Cross(0, false);
                                                c.T2 = Gte.Read(27);
                                                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(10, 27, c.T2);
                                                if ((int)c.T2 >= 0)
                                                {
                                                    Gte.Write(9, c.A0);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 4, c.A0);
                                                    Gte.Write(10, c.A1);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 5, c.A1);
                                                    Gte.WriteControl(0, c.T3);
                                                    Gte.WriteControl(2, c.T4);
                                                    Gte.Cross(0, false);
                                                    c.T2 = Gte.Read(27);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(10, 27, c.T2);
                                                    if ((int)c.T2 >= 0)
                                                    {
                                                        var t377 = c.T3;
                                                        var t378 = c.At;
                                                        c.S0 = t377 - t378;
                                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 11, 1, c.S0, t377, t378);
                                                        var t379 = c.T4;
                                                        var t380 = c.V0;
                                                        c.S1 = t379 - t380;
                                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 12, 2, c.S1, t379, t380);
                                                        Gte.Write(9, c.S0);
                                                        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 16, c.S0);
                                                        Gte.Write(10, c.S1);
                                                        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 17, c.S1);
                                                        var t381 = c.A0;
                                                        var t382 = c.At;
                                                        c.S0 = t381 - t382;
                                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 4, 1, c.S0, t381, t382);
                                                        var t383 = c.A1;
                                                        var t384 = c.V0;
                                                        c.S1 = t383 - t384;
                                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 5, 2, c.S1, t383, t384);
                                                        Gte.WriteControl(0, c.S0);
                                                        Gte.WriteControl(2, c.S1);
                                                        Gte.Cross(0, false);
                                                        c.T2 = Gte.Read(27);
                                                        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(10, 27, c.T2);
                                                        if ((int)c.T2 >= 0)
                                                        {
                                                            var t385 = c.T3;
                                                            var t386 = c.T5;
                                                            var l387 = (long)(int)t385 * (long)(int)t386;
                                                            c.LO = unchecked((uint)l387);
                                                            c.HI = unchecked((uint)(l387 >> 32));
                                                            if (Pgxp.CpuTracking) PgxpCpu.Mult(11, 13, c.HI, c.LO, t385, t386, true);
                                                            c.S0 = c.LO;
                                                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                                                            var t388 = 0u;
                                                            var t389 = c.S0;
                                                            c.S0 = t388 - t389;
                                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, t388, t389);
                                                            var t390 = c.T4;
                                                            var t391 = c.T6;
                                                            var l392 = (long)(int)t390 * (long)(int)t391;
                                                            c.LO = unchecked((uint)l392);
                                                            c.HI = unchecked((uint)(l392 >> 32));
                                                            if (Pgxp.CpuTracking) PgxpCpu.Mult(12, 14, c.HI, c.LO, t390, t391, true);
                                                            c.S1 = c.LO;
                                                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(17, c.S1, c.LO);
                                                            var t393 = c.S0;
                                                            var t394 = c.S1;
                                                            c.S0 = t393 - t394;
                                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 17, c.S0, t393, t394);
                                                            var t395 = c.S0;
                                                            c.S0 = c.S0 << 4;
                                                            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 4, c.S0, t395);
                                                            var t396 = c.S0;
                                                            var t397 = c.T7;
                                                            if (t397 != 0)
                                                            {
                                                                if ((t396 == 0x80000000u) && (t397 == 0xFFFFFFFF))
                                                                {
                                                                    c.LO = 0x80000000u;
                                                                    c.HI = 0;
                                                                }
                                                                else
                                                                {
                                                                    c.LO = unchecked((uint)((int)t396 / (int)t397));
                                                                    c.HI = unchecked((uint)((int)t396 % (int)t397));
                                                                }
                                                            }
                                                            else
                                                            {
                                                                c.LO = (int)t396 < 0 ? 1u : 0xFFFFFFFFu;
                                                                c.HI = t396;
                                                            }
                                                            if (Pgxp.CpuTracking) PgxpCpu.Div(16, 15, c.HI, c.LO, t396, t397, true);
                                                            c.S0 = c.LO;
                                                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                                                            var t398 = c.S0;
                                                            c.S0 = unchecked((uint)((int)c.S0 >> 4));
                                                            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 4, c.S0, t398);
                                                            var t399 = c.T1;
                                                            var t400 = c.S0;
                                                            c.T1 = t399 + t400;
                                                            if (Pgxp.CpuTracking) PgxpCpu.Add(9, 9, 16, c.T1, t399, t400);
                                                            var t401 = c.T9;
                                                            var t402 = c.T1;
                                                            c.S0 = t401 - t402;
                                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 25, 9, c.S0, t401, t402);
                                                            if ((int)c.S0 <= 0)
                                                            {
                                                                var t403 = c.S6;
                                                                var t404 = c.T1;
                                                                c.S0 = t403 - t404;
                                                                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 22, 9, c.S0, t403, t404);
                                                            }
                                                            else
                                                            {
                                                                var t405 = c.S6;
                                                                var t406 = c.T1;
                                                                c.S0 = t405 - t406;
                                                                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 22, 9, c.S0, t405, t406);
                                                                if ((int)c.S0 < 0)
                                                                {
                                                                    // On a hit this phase stores the normal at
                                                                    // 0x800735D0 as well. The word at 0x8006F7F8
                                                                    // receives the node pointer in FP and 0x8006F820
                                                                    // receives -1, where the second phase writes 0 and
                                                                    // the triangle index.
                                                                    var t407 = c.T1;
                                                                    c.S6 = c.T1;
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 9, 0, c.S6, t407);
                                                                    c.At = 0x80070000u;
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                                                    var t408 = c.At;
                                                                    c.At = unchecked(c.At + 0x35D0u);
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, 13776, c.At, t408);
                                                                    mem.WriteU32(c.At, c.T5);
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.At, c.T5);
                                                                    mem.WriteU32(c.At + 4, c.T6);
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.At + 4, c.T6);
                                                                    mem.WriteU32(c.At + 8, c.T7);
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.At + 8, c.T7);
                                                                    c.At = 0x80070000u;
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                                                    var t409 = c.At;
                                                                    c.At = unchecked(c.At - 2056u);
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, -2056, c.At, t409);
                                                                    mem.WriteU32(c.At, c.FP);
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.At, c.FP);
                                                                    c.At = 0x80070000u;
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                                                    var t410 = c.At;
                                                                    c.At = unchecked(c.At - 2016u);
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, -2016, c.At, t410);
                                                                    c.V0 = 4294967295u;
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                                                    mem.WriteU32(c.At, c.V0);
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At, c.V0);
                                                                    // The value stored at 0x8006F728 is 255 when the
                                                                    // face's low byte is 255. Otherwise it is the word
                                                                    // read through the pointer held in the node's first
                                                                    // word. After the store, the next face of the same
                                                                    // node is tested, so S6 can rise again within one
                                                                    // mesh.
                                                                    c.At = 255u;
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                                                                    var t411 = c.GP;
                                                                    c.V0 = c.GP & 255u;
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 28, (ushort)255, c.V0, t411);
                                                                    if (c.At == c.V0)
                                                                    {
                                                                        c.V0 = mem.ReadU32(c.FP);
                                                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP, c.V0);
                                                                    }
                                                                    else
                                                                    {
                                                                        c.V0 = mem.ReadU32(c.FP);
                                                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP, c.V0);
                                                                        c.At = mem.ReadU32(c.V0);
                                                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.V0, c.At);
                                                                    }
                                                                    c.V1 = 0x80070000u;
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                                                    var t412 = c.V1;
                                                                    c.V1 = unchecked(c.V1 - 2264u);
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -2264, c.V1, t412);
                                                                    mem.WriteU32(c.V1, c.At);
                                                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.V1, c.At);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
