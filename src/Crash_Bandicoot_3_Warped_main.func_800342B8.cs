/*
 * Takes a record address in A0, turns bits 19–23 of the record's word at offset 4 into a one-bit
 * mask, and passes it to SpuSetKey_main with A0 set to 0. It then clears bit 3 of that word and
 * writes it back. If the record's word at offset 24 is nonzero, it calls func_80013E64 with that
 * word in A0. S0 and RA are saved in a 24-byte stack frame and restored before returning.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800342B8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint t0;
            uint t1;
            uint t4;
            uint t5;
            uint t8;

            // The frame must be reserved before the saves below, because S0 and RA are overwritten
            // here and by the calls.
            uint prev_sp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, prev_sp);
            // SW          $s0, 0x10($sp)
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // OR          $s0, $a0, $zero
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // OR          $a0, $zero, $zero
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            // SW          $ra, 0x14($sp)
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            // LW          $a1, 0x4($s0)
            c.A1 = mem.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 4u, c.A1);
            // ADDIU       $v0, $zero, 0x1
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // SRL         $a1, $a1, 19
            t8 = c.A1;
            c.A1 = c.A1 >> 19;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 19, c.A1, t8);
            // SLLV        $a1, $v0, $a1
            t0 = c.A1;
            t1 = c.V0;
            c.A1 = t1 << ((int)t0 & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, (int)t0 & 31, c.A1, t1);
            // This is the return address for the call, a point inside this function.
            c.RA = 2147697376u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SpuSetKey_main(c, m);
            // ADDIU       $v1, $zero, -0x9
            c.V1 = 4294967287u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // LW          $v0, 0x4($s0)
            c.V0 = mem.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4u, c.V0);
            // LW          $a0, 0x18($s0)
            c.A0 = mem.ReadU32(c.S0 + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 24u, c.A0);
            // AND         $v0, $v0, $v1
            t4 = c.V0;
            t5 = c.V1;
            c.V0 = t4 & t5;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t4, t5);
            // BEQ         $a0, $zero
            if (c.A0 == 0u)
            {
                // SW          $v0, 0x4($s0)
                mem.WriteU32(c.S0 + 4u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
            }
            else
            {
                // SW          $v0, 0x4($s0)
                mem.WriteU32(c.S0 + 4u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
                // JAL         0x80013E64
                c.RA = 2147697408u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80013E64(c, m);
            }
            // LW          $ra, 0x14($sp)
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            // LW          $s0, 0x10($sp)
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            // JR          $ra
            prev_sp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, prev_sp);
            return;
        }
    }
}
