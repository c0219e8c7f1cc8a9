/*
 * Checks whether any record named in an index list has its byte at offset 0x48 below 0x80, and
 * returns 1 in V0 if one does, otherwise 0. A0 selects the list, and it must be signed-less than
 * the word at 0x8006F7D8; if it is not, the result is 0 at once. The list pointer is read from the
 * word table at 0x8006F810, indexed by A0*4. The list holds 16-bit entries whose low 15 bits index
 * records spaced 88 bytes apart, starting from the base word at 0x8006F840. The walk stops at the
 * first match or after the entry with bit 15 set, and it leaves A0, A1, A2 and V1 changed.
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
    public static void func_80038188(CpuContext c, IMemory m)
    {
        // The cast requires the memory passed in to be a PSMemory; any other IMemory throws
        // InvalidCastException here.
        PSMemory pm = (PSMemory)m;
        uint rs, rt;
        // lui        $v0, 0x8007
        c.V0 = 0x80070000u;
        // Each PgxpCpu call runs only when Pgxp.CpuTracking is on, and it receives the register
        // numbers and the values just computed.
        if (Pgxp.CpuTracking) PgxpCpu.Lui((int)(PsxRegister.V0), c.V0);
        // lw         $v0, -0x828($v0)
        c.V0 = pm.ReadU32((c.V0) - 2104u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw((int)(PsxRegister.V0), (c.V0) - 2104u, c.V0);
        // slt        $v0, $a0, $v0
        rs = c.A0;
        rt = c.V0;
        // This is a signed compare: A0 = 5 against a bound of 5 gives 0, takes the out-of-range
        // arm and ends with V0 = 0.
        c.V0 = (int)rs < (int)rt ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt((int)(PsxRegister.V0), (int)(PsxRegister.A0), (int)(PsxRegister.V0), c.V0, rs, rt);
        // beq        $v0, $zero, L80038200
        if ((c.V0) == (0U))
        {
            // sll        $v0, $a0, 2
            rs = c.A0;
            // The same shift appears in both arms because the MIPS branch delay slot runs
            // whichever way the branch goes; in this arm V0 is set to 0 before the return.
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
            // lui        $a2, 0x8007
            c.A2 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui((int)(PsxRegister.A2), c.A2);
            // lw         $a2, -0x7c0($a2)
            c.A2 = pm.ReadU32((c.A2) - 1984u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw((int)(PsxRegister.A2), (c.A2) - 1984u, c.A2);
            // add        $v0, $v0, $v1
            rs = c.V0;
            rt = c.V1;
            c.V0 = rs + rt;
            if (Pgxp.CpuTracking) PgxpCpu.Add((int)(PsxRegister.V0), (int)(PsxRegister.V0), (int)(PsxRegister.V1), c.V0, rs, rt);
            // lw         $a0, 0x0($v0)
            c.A0 = pm.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw((int)(PsxRegister.A0), c.V0, c.A0);
            while (true)
            {
                // Gives the runtime a chance to deliver interrupts on every entry, before this
                // pass reads any memory.
                Interrupts.Poll(c, m);
                // lhu        $a1, 0x0($a0)
                c.A1 = pm.ReadU16(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh((int)(PsxRegister.A1), c.A0, c.A1);
                // andi       $v0, $a1, 0x7fff
                rs = c.A1;
                // Bit 15 marks the last entry, so only the low 15 bits form the record index.
                c.V0 = c.A1 & 32767u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi((int)(PsxRegister.V0), (int)(PsxRegister.A1), (ushort)32767, c.V0, rs);
                // sll        $v1, $v0, 1
                rs = c.V0;
                // The shifts and add/sub compute idx*88 as ((idx*2 + idx)*4 - idx)*8. For entry
                // 0x8003, idx = 3 gives 9, 36, 33 and then 264, so the byte read is at base + 264
                // + 0x48.
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll((int)(PsxRegister.V1), (int)(PsxRegister.V0), 1, c.V1, rs);
                // add        $v1, $v1, $v0
                rs = c.V1;
                rt = c.V0;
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
                // add        $v1, $v1, $a2
                rs = c.V1;
                rt = c.A2;
                c.V1 = rs + rt;
                if (Pgxp.CpuTracking) PgxpCpu.Add((int)(PsxRegister.V1), (int)(PsxRegister.V1), (int)(PsxRegister.A2), c.V1, rs, rt);
                // lbu        $v0, 0x48($v1)
                c.V0 = pm.ReadU8((c.V1) + 72u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate((int)(PsxRegister.V0));
                // sltiu      $v0, $v0, 0x80
                rs = c.V0;
                // This unsigned test checks the byte's top bit: values 0x00 to 0x7F give 1 and end
                // the search with a result of 1.
                c.V0 = c.V0 < 128u ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu((int)(PsxRegister.V0), (int)(PsxRegister.V0), (ushort)128, c.V0, rs);
                // beq        $v0, $zero, L80038254
                if ((c.V0) != (0U))
                {
                    // addiu      $v0, $zero, 0x1
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const((int)(PsxRegister.V0), c.V0);
                    return;
                }
                // addiu      $v0, $zero, 0x1
                c.V0 = 1u;
                // V0 is also set to 1 on the fall-through path because of the delay slot; it is
                // replaced by the next load, or by 0 if the list ends without a match.
                if (Pgxp.CpuTracking) PgxpCpu.Const((int)(PsxRegister.V0), c.V0);
                // sll        $v0, $a1, 16
                rs = c.A1;
                // Moving bit 15 into the sign bit lets bltz test it; the terminating entry has
                // already been checked above.
                c.V0 = c.A1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll((int)(PsxRegister.V0), (int)(PsxRegister.A1), 16, c.V0, rs);
                // bltz       $v0, L80038210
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
            // On this path A0 is left just past the terminating entry.
            c.A0 = c.A0 + 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((int)(PsxRegister.A0), (int)(PsxRegister.A0), (short)2, c.A0, rs);
        }
        // jr         $ra
        // add        $v0, $zero, $zero
        c.V0 = 0u;
        // The result is 0 here, either because A0 was out of range or because no record in the
        // list had a byte below 0x80.
        if (Pgxp.CpuTracking) PgxpCpu.Move((int)(PsxRegister.V0), (int)(PsxRegister.R0), c.V0);
    }
    
}
