/*
 * Picks one of two pairs of code addresses based on the sign of T8, stores one of them at
 * V1+0x380, then walks a byte table with a countdown in S1. Each loop pass loads two adjacent
 * bytes into GP and S0 and calls func_8004447C. When the loop ends, control passes to
 * func_800441C8 with the registers as they stand. Every register write is mirrored into PgxpCpu
 * when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80044404(CpuContext c, IMemory m)
    {
        // All reads and writes go through this cast, so an IMemory that is not a PSMemory throws
        // InvalidCastException here.
        var ps = (PSMemory)m;
        uint old;
        c.T4 = 0x80040000u;                           // lui   $t4, 0x8004
        if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);
        // A set top bit in T8 selects 0x80044960/0x80044674 and shifts T0 left by 8 (0x12 becomes
        // 0x1200). Otherwise the result is 0x800448BC/0x800446B0, and T1 is shifted instead.
        if ((int)c.T8 < 0)
        {
            old = c.T4;
            c.T4 = c.T4 + 18784u;                     // addiu $t4, $t4, 0x4960
            if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, (short)18784, c.T4, old);
            c.T8 = 0x80040000u;                           // lui   $t8, 0x8004
            if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            old = c.T8;
            c.T8 = c.T8 + 18036u;                     // addiu $t8, $t8, 0x4674
            if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, (short)18036, c.T8, old);
            old = c.T0;
            c.T0 = c.T0 << 8;                           // sll   $t0, $t0, 8
            if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 8, c.T0, old);
            c.T1 = c.T1;                                // move  $t1, $t1
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 9, c.T1);
        }
        else
        {
            c.T4 = 0x80040000u;                           // lui   $t4, 0x8004
            if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);
            old = c.T4;
            c.T4 = c.T4 + 18620u;                     // addiu $t4, $t4, 0x48BC
            if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, (short)18620, c.T4, old);
            c.T8 = 0x80040000u;                           // lui   $t8, 0x8004
            if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            old = c.T8;
            c.T8 = c.T8 + 18096u;                     // addiu $t8, $t8, 0x46B0
            if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, (short)18096, c.T8, old);
            c.T0 = c.T0;                                // move  $t0, $t0
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 8, c.T0);
            old = c.T1;
            c.T1 = c.T1 << 8;                           // sll   $t1, $t1, 8
            if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 8, c.T1, old);
        }
        // The T8 address chosen above is what lands at V1+0x380, for example 0x800446B0 when T8
        // was non-negative.
        ps.WriteU32(c.V1 + 896u, c.T8);               // sw    $t8, 0x380($v1)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 896u, c.T8);
        c.SP = 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(29, c.SP);
        // S1 drops from 0x3000 by 0x100 per pass while the value left after subtracting 0x1700
        // stays positive. If the callee keeps S1, that gives 25 passes, from 12288 down to 6144.
        c.S1 = 12288u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        do
        {
            // Lets pending interrupts run between calls.
            Interrupts.Poll(c, m);
            c.T8 = 0x80060000u;                           // lui   $t8, 0x8006
            if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            old = c.T8;
            c.T8 = c.T8 - 11394u;                     // addiu $t8, $t8, -0x2C82
            if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, (short)(-11394), c.T8, old);
            old = c.S1;
            c.T9 = c.S1 >> 7;                           // srl   $t9, $s1, 7
            if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 17, 7, c.T9, old);
            old = c.T8;
            // This is 0x8005D37E minus S1>>7. The first pass gives 96 and reads at 0x8005D31E, and
            // each pass moves up 2 bytes.
            c.T8 = c.T8 - c.T9;                       // subu  $t8, $t8, $t9
            if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 24, 25, c.T8, old, c.T9);
            // lbu   $s0, 0x1($t8)
            c.S0 = ps.ReadU8(c.T8 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
            // lbu   $gp, 0x0($t8)
            c.GP = ps.ReadU8(c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(28);
            // RA holds the address just past the call, as a MIPS jal would leave it for the
            // callee.
            c.RA = 0x80044464u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004447C(c, m);
            old = c.S1;
            c.S1 = c.S1 - 256u;                       // addiu $s1, $s1, -0x100
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)(-256), c.S1, old);
            old = c.S1;
            c.T9 = c.S1 - 5888u;                      // addiu $t9, $s1, -0x1700
            if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 17, (short)(-5888), c.T9, old);
        } while ((int)c.T9 > 0);
        func_800441C8(c, m);
    }
}
