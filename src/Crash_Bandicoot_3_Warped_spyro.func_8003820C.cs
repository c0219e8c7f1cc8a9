/*
 * Checks whether every record named in an index list has its byte at offset 0x48 equal to A1, and
 * returns 1 in V0 if all match, otherwise 0. The list is chosen and walked as in func_80038188: A0
 * must be signed-less than the word at 0x8006F7D8, and the list pointer comes from the table at
 * 0x8006F810. Each 16-bit entry's low 15 bits index records spaced 88 bytes apart from the base at
 * 0x8006F840, and the entry with bit 15 set is the last one. The first mismatch returns 0 at once,
 * and an out-of-range A0 also gives 0. A0, A2, A3 and V1 are left changed.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using System;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003820C(CpuContext c, IMemory m)
    {
        PSMemory pm = (PSMemory)m;
        uint rs, rt;
        // lui        $v0, 0x8007
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui((int)(PsxRegister.V0), c.V0);
        // lw         $v0, -0x828($v0)
        c.V0 = pm.ReadU32((c.V0) - 2104u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw((int)(PsxRegister.V0), (c.V0) - 2104u, c.V0);
        // slt        $v0, $a0, $v0
        rs = c.A0;
        rt = c.V0;
        // If A0 is equal to or above the bound, it takes the out-of-range arm and returns 0
        // without reading either table.
        c.V0 = (int)rs < (int)rt ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt((int)(PsxRegister.V0), (int)(PsxRegister.A0), (int)(PsxRegister.V0), c.V0, rs, rt);
        // beq        $v0, $zero, L8003825c
        if ((c.V0) == (0U))
        {
            // sll        $v0, $a0, 2
            rs = c.A0;
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll((int)(PsxRegister.V0), (int)(PsxRegister.A0), 2, c.V0, rs);
        }
        else
        {
            // sll        $v0, $a0, 2
            rs = c.A0;
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll((int)(PsxRegister.V0), (int)(PsxRegister.A0), 2, c.V0, rs);
            // lui        $v1, 0x8007
            c.V1 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui((int)(PsxRegister.V1), c.V1);
            // lw         $v1, -0x7f0($v1)
            c.V1 = pm.ReadU32((c.V1) - 2032u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw((int)(PsxRegister.V1), (c.V1) - 2032u, c.V1);
            // lui        $a3, 0x8007
            c.A3 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui((int)(PsxRegister.A3), c.A3);
            // lw         $a3, -0x7c0($a3)
            c.A3 = pm.ReadU32((c.A3) - 1984u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw((int)(PsxRegister.A3), (c.A3) - 1984u, c.A3);
            // add        $v0, $v0, $v1
            rs = c.V0;
            rt = c.V1;
            // This is the pointer-table slot; for example, A0 = 4 reads the list pointer at table
            // + 16.
            c.V0 = rs + rt;
            if (Pgxp.CpuTracking) PgxpCpu.Add((int)(PsxRegister.V0), (int)(PsxRegister.V0), (int)(PsxRegister.V1), c.V0, rs, rt);
            // lw         $a0, 0x0($v0)
            c.A0 = pm.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw((int)(PsxRegister.A0), c.V0, c.A0);
            while (true)
            {
                // Gives the runtime a chance to deliver interrupts once per entry.
                Interrupts.Poll(c, m);
                // lhu        $a2, 0x0($a0)
                c.A2 = pm.ReadU16(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh((int)(PsxRegister.A2), c.A0, c.A2);
                // andi       $v0, $a2, 0x7fff
                rs = c.A2;
                // The low 15 bits are the record index, and bit 15 only marks the last entry.
                c.V0 = c.A2 & 32767u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi((int)(PsxRegister.V0), (int)(PsxRegister.A2), (ushort)32767, c.V0, rs);
                // sll        $v1, $v0, 1
                rs = c.V0;
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll((int)(PsxRegister.V1), (int)(PsxRegister.V0), 1, c.V1, rs);
                // add        $v1, $v1, $v0
                rs = c.V1;
                rt = c.V0;
                // The same idx*88 chain: idx = 1 gives 2, 3, 12, 11 and then 88.
                c.V1 = rs + rt;
                if (Pgxp.CpuTracking) PgxpCpu.Add((int)(PsxRegister.V1), (int)(PsxRegister.V1), (int)(PsxRegister.V0), c.V1, rs, rt);
                // sll        $v1, $v1, 2
                rs = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll((int)(PsxRegister.V1), (int)(PsxRegister.V1), 2, c.V1, rs);
                // sub        $v1, $v1, $v0
                rs = c.V1;
                rt = c.V0;
                c.V1 = rs - rt;
                if (Pgxp.CpuTracking) PgxpCpu.Sub((int)(PsxRegister.V1), (int)(PsxRegister.V1), (int)(PsxRegister.V0), c.V1, rs, rt);
                // sll        $v1, $v1, 3
                rs = c.V1;
                c.V1 = c.V1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll((int)(PsxRegister.V1), (int)(PsxRegister.V1), 3, c.V1, rs);
                // add        $v1, $v1, $a3
                rs = c.V1;
                rt = c.A3;
                c.V1 = rs + rt;
                if (Pgxp.CpuTracking) PgxpCpu.Add((int)(PsxRegister.V1), (int)(PsxRegister.V1), (int)(PsxRegister.A3), c.V1, rs, rt);
                // lbu        $v0, 0x48($v1)
                c.V0 = pm.ReadU8((c.V1) + 72u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate((int)(PsxRegister.V0));
                // bne        $v0, $a1, return
                if ((c.V0) != (c.A1))
                {
                    // add        $v0, $zero, $zero
                    c.V0 = 0u;
                    // A mismatch answers 0 at once, and A0 still points at the entry that failed.
                    if (Pgxp.CpuTracking) PgxpCpu.Move((int)(PsxRegister.V0), (int)(PsxRegister.R0), c.V0);
                    return;
                }
                // add        $v0, $zero, $zero
                c.V0 = 0u;
                // On the matching path V0 is cleared by the delay slot; the next load or the final
                // result of 1 replaces it.
                if (Pgxp.CpuTracking) PgxpCpu.Move((int)(PsxRegister.V0), (int)(PsxRegister.R0), c.V0);
                // sll        $v0, $a2, 16
                rs = c.A2;
                c.V0 = c.A2 << 16;
                // Bit 15 is moved into the sign bit; a negative value means this matched entry was
                // the last, so every entry matched.
                if (Pgxp.CpuTracking) PgxpCpu.Sll((int)(PsxRegister.V0), (int)(PsxRegister.A2), 16, c.V0, rs);
                // bltz       $v0, L800382b0
                if ((int)(c.V0) < 0)
                {
                    break;
                }
                // addiu      $a0, $a0, 0x2
                rs = c.A0;
                c.A0 = c.A0 + 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi((int)(PsxRegister.A0), (int)(PsxRegister.A0), (short)2, c.A0, rs);
            }
            // addiu      $a0, $a0, 0x2
            rs = c.A0;
            // A0 ends one entry past the terminator.
            c.A0 = c.A0 + 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((int)(PsxRegister.A0), (int)(PsxRegister.A0), (short)2, c.A0, rs);
            // addiu      $v0, $zero, 0x1
            c.V0 = 1u;
            // The result is 1 only after every entry up to and including the terminator has
            // matched A1.
            if (Pgxp.CpuTracking) PgxpCpu.Const((int)(PsxRegister.V0), c.V0);
            return;
        }
        // jr         $ra
        // add        $v0, $zero, $zero
        c.V0 = 0u;
        // For an out-of-range A0 the result is 0, and the shift computed above is overwritten.
        if (Pgxp.CpuTracking) PgxpCpu.Move((int)(PsxRegister.V0), (int)(PsxRegister.R0), c.V0);
    }
    
}
