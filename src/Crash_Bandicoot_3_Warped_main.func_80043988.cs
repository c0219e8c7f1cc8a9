/*
 * Picks one of two address pairs by the sign of T8, shifts T0 and T2 left by 2 and 8 in an order
 * set by that sign, and stores the chosen T8 address at V1+884. It then calls func_80043A00 25
 * times, each time passing two bytes read from just below 0x8005D34A in T6 and GP, and ends by
 * calling func_80043760. Values pass between these calls only through CpuContext registers, and
 * each register change is also reported to PGXP when CpuTracking is on.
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
    public static void func_80043988(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.At = 2147745792u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // A signed test, so any T8 with the top bit set takes the else branch.
        if ((int)c.T8 >= 0)
        {
            // At becomes 0x80043DA0 and T8 becomes 0x80043C24.
            c.At = 2147745792u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            c.At += 15776u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)unchecked((short)(15776)), c.At, (uint)(c.At -(uint)(unchecked((short)(15776)))));
            c.T8 = 2147745792u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            c.T8 += 15396u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, (short)unchecked((short)(15396)), c.T8, (uint)(c.T8 -(uint)(unchecked((short)(15396)))));
            uint var_t0 = c.T0;
            c.T0 <<= (int)(2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 2, c.T0, var_t0);
            uint var_t2 = c.T2;
            c.T2 <<= (int)(8);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 10, 8, c.T2, var_t2);
        }
        else
        {
            c.At += 15896u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)unchecked((short)(15896)), c.At, (uint)(c.At -(uint)(unchecked((short)(15896)))));
            c.T8 = 2147745792u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            c.T8 += 15332u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, (short)unchecked((short)(15332)), c.T8, (uint)(c.T8 -(uint)(unchecked((short)(15332)))));
            uint var_t0 = c.T0;
            c.T0 <<= (int)(8);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 8, c.T0, var_t0);
            uint var_t2 = c.T2;
            c.T2 <<= (int)(2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 10, 2, c.T2, var_t2);
        }
        // T8 is stored here, before the loop reuses T8 as a read address.
        ps.WriteU32(c.V1 + 884u, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 884u, c.T8);
        c.SP = 192;
        if (Pgxp.CpuTracking) PgxpCpu.Const(29, c.SP);
        // T7 drops by 256 per pass from 12288, and the loop stops once it reaches 5888, which is
        // 25 passes.
        c.T7 = 12288u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(15, c.T7);
        do
        {
            Interrupts.Poll(c, m);
            // T8 becomes 0x8005D34A minus T7>>7, which is 96 on the first pass and 48 on the last,
            // so each pass reads 2 bytes higher.
            c.T8 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            uint var_t8_hi = c.T8;
            c.T8 -= 11446u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, (short)unchecked((short)(-11446)), c.T8, var_t8_hi);
            uint var_t6 = c.T7;
            c.T9 = c.T7 >> 7;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 15, 7, c.T9, var_t6);
            uint var_t8 = c.T8;
            uint var_t9 = c.T9;
            c.T8 -= c.T9;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 24, 25, c.T8, var_t8, var_t9);
            // T6 gets the second byte of the pair and GP the first; func_80043A00 takes both in
            // registers.
            c.T6 = ps.ReadU8(c.T8 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(14);
            c.GP = ps.ReadU8(c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(28);
            c.RA = 2147760616u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80043A00(c, m);
            uint var_t71 = c.T7;
            c.T7 -= 256u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, (short)unchecked((short)(-256)), c.T7, var_t71);
            uint var_t91 = c.T7;
            // T9 is only the loop test: 6144 after the first pass, and 0 after the 25th.
            c.T9 = c.T7 - 5888u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 15, (short)unchecked((short)(-5888)), c.T9, var_t91);
        }
        while ((int)c.T9 > 0);
        // func_80043760 receives the registers exactly as the loop left them.
        func_80043760(c, m);
        return;
    }
}
