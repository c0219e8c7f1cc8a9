/*
 * Stores the low byte of A1 at offset 0x48 of each record whose current byte there is below 0x80,
 * leaving bytes of 0x80 or above unchanged. A0 points at a record whose byte at 0x43 selects a
 * list. If that byte is not signed-less than the word at 0x8006F7D8, only the record at A0 itself
 * is considered. Otherwise the list pointer comes from the table at 0x8006F810, and each 16-bit
 * entry's low 15 bits pick a record spaced 88 bytes apart from the base at 0x8006F840, up to and
 * including the entry with bit 15 set. The record at A0 is then written only if it appears in that
 * list, and A0, A2, V0 and V1 are left changed.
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
    public static void func_80038294(CpuContext c, IMemory m)
    {
        PSMemory pm = (PSMemory)m;
        uint rs, rt;
        // lbu        $a2, 0x43($a0)
        c.A2 = pm.ReadU8((c.A0) + 67u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate((int)(PsxRegister.A2));
        // lui        $v0, 0x8007
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui((int)(PsxRegister.V0), c.V0);
        // lw         $v0, -0x828($v0)
        c.V0 = pm.ReadU32((c.V0) - 2104u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw((int)(PsxRegister.V0), (c.V0) - 2104u, c.V0);
        // slt        $v0, $a2, $v0
        rs = c.A2;
        rt = c.V0;
        // For example, a selector of 3 with a bound of 3 gives 0 and takes the single-record path.
        c.V0 = (int)rs < (int)rt ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt((int)(PsxRegister.V0), (int)(PsxRegister.A2), (int)(PsxRegister.V0), c.V0, rs, rt);
        // bne        $v0, $zero, L800382f8
        if ((c.V0) != (0U))
        {
            // sll        $v0, $a2, 2
            rs = c.A2;
            // The selector*4 is the byte offset of the list pointer; the same shift in the other
            // arm comes from the delay slot and is overwritten by the load that follows there.
            c.V0 = c.A2 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll((int)(PsxRegister.V0), (int)(PsxRegister.A2), 2, c.V0, rs);
        }
        else
        {
            // sll        $v0, $a2, 2
            rs = c.A2;
            c.V0 = c.A2 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll((int)(PsxRegister.V0), (int)(PsxRegister.A2), 2, c.V0, rs);
            // lbu        $v0, 0x48($a0)
            c.V0 = pm.ReadU8((c.A0) + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate((int)(PsxRegister.V0));
            // sltiu      $v0, $v0, 0x80
            rs = c.V0;
            // Bytes of 0x80 and above are left as they are; for example, 0x90 returns without a
            // write, while 0x10 is replaced.
            c.V0 = c.V0 < 128u ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu((int)(PsxRegister.V0), (int)(PsxRegister.V0), (ushort)128, c.V0, rs);
            // beq        $v0, $zero, L800382ec
            if ((c.V0) == (0U))
            {
                return;
            }
            // sb         $a1, 0x48($a0)
            pm.WriteU8((c.A0) + 72u, unchecked((byte)(c.A1)));
            // The stored byte is the low eight bits of A1, so A1 = 0x1FF stores 0xFF.
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.A0) + 72u, c.A1);
            return;
        }
        // lui        $v1, 0x8007
        c.V1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui((int)(PsxRegister.V1), c.V1);
        // lw         $v1, -0x7f0($v1)
        c.V1 = pm.ReadU32((c.V1) - 2032u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw((int)(PsxRegister.V1), (c.V1) - 2032u, c.V1);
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
            // Gives the runtime a chance to deliver interrupts once per entry, before the entry is
            // read.
            Interrupts.Poll(c, m);
            // lhu        $v1, 0x0($a0)
            c.V1 = pm.ReadU16(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh((int)(PsxRegister.V1), c.A0, c.V1);
            // andi       $v1, $v1, 0x7fff
            rs = c.V1;
            // Bit 15 only marks the last entry, so the index is the low 15 bits.
            c.V1 = c.V1 & 32767u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi((int)(PsxRegister.V1), (int)(PsxRegister.V1), (ushort)32767, c.V1, rs);
            // sll        $v0, $v1, 1
            rs = c.V1;
            // This builds idx*88 as ((idx*2 + idx)*4 - idx)*8; idx = 5 gives 15, 60, 55 and then
            // 440.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll((int)(PsxRegister.V0), (int)(PsxRegister.V1), 1, c.V0, rs);
            // add        $v0, $v0, $v1
            rs = c.V0;
            rt = c.V1;
            c.V0 = rs + rt;
            if (Pgxp.CpuTracking) PgxpCpu.Add((int)(PsxRegister.V0), (int)(PsxRegister.V0), (int)(PsxRegister.V1), c.V0, rs, rt);
            // sll        $v0, $v0, 2
            rs = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll((int)(PsxRegister.V0), (int)(PsxRegister.V0), 2, c.V0, rs);
            // sub        $v0, $v0, $v1
            rs = c.V0;
            rt = c.V1;
            c.V0 = rs - rt;
            if (Pgxp.CpuTracking) PgxpCpu.Sub((int)(PsxRegister.V0), (int)(PsxRegister.V0), (int)(PsxRegister.V1), c.V0, rs, rt);
            // lui        $v1, 0x8007
            c.V1 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui((int)(PsxRegister.V1), c.V1);
            // lw         $v1, -0x7c0($v1)
            c.V1 = pm.ReadU32((c.V1) - 1984u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw((int)(PsxRegister.V1), (c.V1) - 1984u, c.V1);
            // sll        $v0, $v0, 3
            rs = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll((int)(PsxRegister.V0), (int)(PsxRegister.V0), 3, c.V0, rs);
            // add        $v1, $v0, $v1
            rs = c.V0;
            rt = c.V1;
            c.V1 = rs + rt;
            if (Pgxp.CpuTracking) PgxpCpu.Add((int)(PsxRegister.V1), (int)(PsxRegister.V0), (int)(PsxRegister.V1), c.V1, rs, rt);
            // lbu        $v0, 0x48($v1)
            c.V0 = pm.ReadU8((c.V1) + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate((int)(PsxRegister.V0));
            // sltiu      $v0, $v0, 0x80
            rs = c.V0;
            c.V0 = c.V0 < 128u ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu((int)(PsxRegister.V0), (int)(PsxRegister.V0), (ushort)128, c.V0, rs);
            // beq        $v0, $zero, L8003837c
            if ((c.V0) != (0U))
            {
                // sb         $a1, 0x48($v1)
                pm.WriteU8((c.V1) + 72u, unchecked((byte)(c.A1)));
                // Records at 0x80 or above are skipped, but the walk continues, because this
                // routine has no early exit.
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V1) + 72u, c.A1);
            }
            // lh         $v0, 0x0($a0)
            c.V0 = (uint)(short)pm.ReadU16(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh((int)(PsxRegister.V0), c.A0, c.V0);
            // bltz       $v0, L80038394
            if ((int)(c.V0) < 0)
            {
                // The entry was re-read as a signed halfword because V1 no longer holds it; with
                // bit 15 set it is negative, and it is the last entry processed.
                break;
            }
            // addiu      $a0, $a0, 0x2
            rs = c.A0;
            c.A0 = c.A0 + 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((int)(PsxRegister.A0), (int)(PsxRegister.A0), (short)2, c.A0, rs);
        }
        // jr         $ra
        // addiu      $a0, $a0, 0x2
        rs = c.A0;
        // The final increment comes from the return's delay slot and leaves A0 one entry past the
        // terminator; V0 still holds the negative terminator value, not a status.
        c.A0 = c.A0 + 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi((int)(PsxRegister.A0), (int)(PsxRegister.A0), (short)2, c.A0, rs);
    }
    
}
