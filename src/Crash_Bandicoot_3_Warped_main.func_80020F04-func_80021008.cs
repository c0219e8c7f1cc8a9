/*
 * Maintains a zero-terminated list of 16-bit entries at 0x8006AEE8 (0x80070000 - 20760), each
 * packing a key in bits 9-15 and a 9-bit index in bits 0-8. func_80020F68 builds an entry from A0
 * and the halfword at offset 8 of the object whose pointer is stored at 0x80061044, then inserts
 * it unless it is already listed. func_80021008 builds the same entry and removes its first match,
 * leaving a hole value of 1 or moving the terminator back. func_80020F04 walks the list and, for
 * each entry whose key equals A0, sets bit 0x8 in the indexed 32-bit word of the array at
 * 0x8006B688.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_main
{
    // PS1 0x80020F04
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80020F04(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
        // before anything is read.
        PSMemory ps = (PSMemory)m;
        c.V0 = 0x80070000u;                          // lui $v0, 0x8007
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The first halfword of the list is read; zero means the list is empty.
        c.V1 = ps.ReadU16(c.V0 - 20760u);                   // lhu $v1, -20760($v0)
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 20760u, c.V1);
        if (c.V1 == 0u)
        {
            uint __initial_a1 = c.V0;
            // On an empty list only A1 changes, left pointing at the list head; no word in the
            // array is touched.
            c.A1 = c.V0 - 20760u;                // addiu $a1, $v0, -20760
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)(-20760), c.A1, __initial_a1);
            return;
        }
        {
            uint __initial_a1 = c.V0;
            c.A1 = c.V0 - 20760u;                // addiu $a1, $v0, -20760
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)(-20760), c.A1, __initial_a1);
        }
        c.V0 = 0x80070000u;                          // lui $v0, 0x8007
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        {
            uint __initial_a2 = c.V0;
            // A2 is the base of the 32-bit word array at 0x8006B688 that the low 9 bits of each
            // entry index.
            c.A2 = c.V0 - 18808u;                // addiu $a2, $v0, -18808
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)(-18808), c.A2, __initial_a2);
        }
        // The first pass re-reads the head entry already tested above, so a non-empty list is
        // scanned from its start.
        do
        {
            Interrupts.Poll(c, m);
            c.V1 = ps.ReadU16(c.A1);                         // lhu $v1, 0x0($a1)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1, c.V1);
            { uint __src = c.V1; c.V0 = c.V1 >> 9; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 9, c.V0, __src); }          // srl $v0, $v1, 9
            uint __initial_v1 = c.V1;
            c.V1 = c.V1 & 0x1ffu;                // andi $v1, $v1, 0x1ff
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)0x1ffu, c.V1, __initial_v1);
            if (c.V0 == c.A0)
            {
                { uint __src = c.V1; c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, __src); }         // sll $v1, $v1, 2
                uint __lhs = c.V1; uint __rhs = c.A2; c.V1 = __lhs + __rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, __lhs, __rhs);               // addu $v1, $v1, $a2
                c.V0 = ps.ReadU32(c.V1);                        // lw $v0, 0x0($v1)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                { uint __initial_v0_ori = c.V0; c.V0 = c.V0 | 0x8u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)0x8u, c.V0, __initial_v0_ori); }             // ori $v0, $v0, 0x8
                ps.WriteU32(c.V1, c.V0);  // sw $v0, 0x0($v1)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            }
            {
                uint __initial_a1 = c.A1;
                c.A1 = c.A1 + 2u;                    // addiu $a1, $a1, 0x2
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)2, c.A1, __initial_a1);
            }
            // The loop ends when the next halfword is zero, leaving A1 on the terminator.
            c.V0 = ps.ReadU16(c.A1);                         // lhu $v0, 0x0($a1)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1, c.V0);
        }
        while (c.V0 != 0u);
    }

    // PS1 0x80020F68
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80020F68(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.T0 = 0x80070000u;                          // lui $t0, 0x8007
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        {
            uint __initial_a2 = c.T0;
            c.A2 = c.T0 - 20760u;                // addiu $a2, $t0, -20760
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 8, (short)(-20760), c.A2, __initial_a2);
        }
        // A3 holds the slot chosen for writing; zero means no hole has been found yet.
        c.A3 = 0u;                           // or $a3, $zero, $zero
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        { uint __src = c.A0; c.A0 = (uint)((int)c.A0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, __src); }        // sra $a0, $a0, 8
        c.V0 = 0x80060000u;                          // lui $v0, 0x8006
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 0x80060000u;                          // lui $v1, 0x8006
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The key comes from the halfword at offset 8 of the object whose pointer is stored at
        // 0x80061044.
        c.V0 = ps.ReadU32(c.V0 + 4164u);                          // lw $v0, 0x1044($v0)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4164u, c.V0);
        c.A1 = ps.ReadU32(c.V1 + 23900u);                         // lw $a1, 0x5d5c($v1)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 23900u, c.A1);
        c.V1 = ps.ReadU16(c.V0 + 8u);                          // lhu $v1, 0x8($v0)
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 8u, c.V1);
        // The flag tested below is read through two pointers: the word at 0x80065D5C, then the
        // word at offset 0x10 of that object, then offset 0x2dc.
        c.V0 = ps.ReadU32(c.A1 + 16u);                          // lw $v0, 0x10($a1)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 16u, c.V0);
        { uint __src = c.V1; c.V1 = c.V1 << 9; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 9, c.V1, __src); }         // sll $v1, $v1, 9
        c.V0 = ps.ReadU32(c.V0 + 732u);                         // lw $v0, 0x2dc($v0)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 732u, c.V0);
        { uint __initial_v0_andi = c.V0; c.V0 = c.V0 & 0x2000u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x2000u, c.V0, __initial_v0_andi); }           // andi $v0, $v0, 0x2000
        // With bit 0x2000 set, the list is left untouched and A0 just ends up holding the combined
        // entry.
        if (c.V0 != 0u)
        {
            uint __initial_a0_bitwise = c.A0;
            uint __rhs = c.V1;
            c.A0 = __initial_a0_bitwise | __rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 3, c.A0, __initial_a0_bitwise, __rhs);
        }
        else
        {
            uint __initial_a0_bitwise = c.A0;
            uint __rhs = c.V1;
            c.A0 = __initial_a0_bitwise | __rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 3, c.A0, __initial_a0_bitwise, __rhs);
            c.V0 = ps.ReadU16(c.T0 - 20760u);                          // lhu $v0, -20760($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 - 20760u, c.V0);
            // For an empty list the scan is skipped; A3 stays zero and A2 stays on the head, so
            // the entry is written as the first element.
            if (c.V0 != 0u)
            {
                uint __initial_a0_andi = c.A0;
                // Only the low 16 bits are compared, since list entries are halfwords.
                c.V1 = c.A0 & 0xffffu;               // andi $v1, $a0, 0xffff
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, (ushort)0xffffu, c.V1, __initial_a0_andi);
                c.A1 = 1u;                       // addiu $a1, $zero, 0x1
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.V0 = ps.ReadU16(c.A2);                        // lhu $v0, 0x0($a2)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2, c.V0);
                do
                {
                    Interrupts.Poll(c, m);
                    // A matching entry ends the call without writing, so an entry is never listed
                    // twice.
                    if (c.V0 == c.V1)
                    {
                        return;
                    }
                    // The value 1 marks a hole left by func_80021008; each hole found replaces A3,
                    // so the last hole before the terminator is the one reused.
                    if (c.V0 == c.A1)
                    {
                        c.A3 = c.A2;                 // or $a3, $zero, $a2
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
                    }
                    {
                        uint __initial_a2 = c.A2;
                        c.A2 = c.A2 + 2u;            // addiu $a2, $a2, 0x2
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)2, c.A2, __initial_a2);
                    }
                    c.V0 = ps.ReadU16(c.A2);                         // lhu $v0, 0x0($a2)
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2, c.V0);
                }
                while (c.V0 != 0u);
            }
            // With no hole found, A2 points at the terminating zero and the entry is written
            // there, lengthening the list by one.
            if (c.A3 == 0u)
            {
                c.A3 = c.A2;                 // or $a3, $zero, $a2
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
            }
            // Only the low 16 bits of A0 are stored.
            ps.WriteU16(c.A3, (ushort)c.A0);    // sh $a0, 0x0($a3)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.A3, c.A0);
        }
        return;
    }

    // PS1 0x80021008
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80021008(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.V1 = 0x80070000u;                          // lui $v1, 0x8007
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 0x80060000u;                          // lui $v0, 0x8006
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        {
            uint __initial_a1 = c.V1;
            // A1 is the scan cursor, starting at the list head.
            c.A1 = c.V1 - 20760u;                // addiu $a1, $v1, -20760
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, (short)(-20760), c.A1, __initial_a1);
        }
        c.V0 = ps.ReadU32(c.V0 + 4164u);                          // lw $v0, 0x1044($v0)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4164u, c.V0);
        { uint __src = c.A0; c.A0 = (uint)((int)c.A0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, __src); }        // sra $a0, $a0, 8
        c.V0 = ps.ReadU16(c.V0 + 8u);                          // lhu $v0, 0x8($v0)
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 8u, c.V0);
        c.V1 = ps.ReadU16(c.V1 - 20760u);                   // lhu $v1, -20760($v1)
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 - 20760u, c.V1);
        { uint __src = c.V0; c.V0 = c.V0 << 9; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 9, c.V0, __src); }         // sll $v0, $v0, 9
        // For an empty list only A0 changes, receiving the combined value without the 16-bit mask.
        if (c.V1 == 0u)
        {
            uint __initial_a0_bitwise = c.A0;
            uint __rhs = c.V0;
            c.A0 = __initial_a0_bitwise | __rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, __initial_a0_bitwise, __rhs);
            return;
        }
        else
        {
            uint __initial_a0_bitwise = c.A0;
            uint __rhs = c.V0;
            c.A0 = __initial_a0_bitwise | __rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, __initial_a0_bitwise, __rhs);
            {
                uint __initial_a0_andi = c.A0;
                // The mask matches the width of the halfword entries being compared.
                c.A0 = c.A0 & 0xffffu;               // andi $a0, $a0, 0xffff
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)0xffffu, c.A0, __initial_a0_andi);
            }
            // V1 holds the hole marker written when the removed entry is not the last one.
            c.V1 = 1u;                       // addiu $v1, $zero, 0x1
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.V0 = ps.ReadU16(c.A1);                         // lhu $v0, 0x0($a1)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1, c.V0);
            do
            {
                Interrupts.Poll(c, m);
                // Only the first match is removed, and the call returns at once.
                if (c.V0 == c.A0)
                {
                    // Peeking at the next slot chooses the marker. With list 0x0612, 0x0805, 0,
                    // removing 0x0612 gives 1, 0x0805, 0, so scans still reach 0x0805. Removing
                    // 0x0805 instead gives 0x0612, 0, 0, shortening the list.
                    c.V0 = ps.ReadU16(c.A1 + 2u);            // lhu $v0, 0x2($a1)
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 2u, c.V0);
                    if (c.V0 != 0u)
                    {
                        ps.WriteU16(c.A1, (ushort)c.V1);    // sh $v1, 0x0($a1)
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A1, c.V1);
                    }
                    else
                    {
                        ps.WriteU16(c.A1, (ushort)0);  // sh $zero, 0x0($a1)
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1, 0u);
                    }
                    return;
                }
                {
                    uint __initial_a1 = c.A1;
                    c.A1 = c.A1 + 2u;            // addiu $a1, $a1, 0x2
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)2, c.A1, __initial_a1);
                }
                // If the terminator is reached with no match, memory is unchanged and A1 is left
                // on the terminator.
                c.V0 = ps.ReadU16(c.A1);                         // lhu $v0, 0x0($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1, c.V0);
            }
            while (c.V0 != 0u);
        }
        return;
    }
}
