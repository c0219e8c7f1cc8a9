/*
 * Reads a signed 16-bit target from a table word or a stack pair, then moves a word in memory by a
 * fixed step relative to that target. When bits 12–23 of A1 equal 0xBF0, both the target (V1) and
 * the step (A3) are popped from the stack addressed by S6. Otherwise the step stays 0x100 and
 * func_80038C94 supplies V1. func_80038B40 then returns in V0 the address of the word to update.
 * The new value is written back there, and its absolute value is left in A0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800395E0(CpuContext c, IMemory m) // Crash_Bandicoot_3_Warped_main
    {
        var mem = (PSMemory)m;
        uint old;

        // At keeps the incoming return address, because both calls below overwrite RA.
        c.At = c.RA; if(Pgxp.CpuTracking){ PgxpCpu.Move(1, 31, c.At); }
        c.A0 = c.A1 >> 12; if(Pgxp.CpuTracking){ PgxpCpu.Srl(4, 5, 12, c.A0, c.A1); }
        c.V1 = c.A0 & 0xFFF; if(Pgxp.CpuTracking){ PgxpCpu.Andi(3, 4, 0xFFF, c.V1, c.A0); }
        // V1 becomes zero only when the 12-bit field taken from A1 >> 12 is exactly 0xBF0.
        old = c.V1; c.V1 = old - 0xBF0; if(Pgxp.CpuTracking){ PgxpCpu.Addi(3, 3, unchecked((short)0xF410), c.V1, old); }
        c.A3 = 0x100; if(Pgxp.CpuTracking){ PgxpCpu.Const(7, c.A3); }
        if (c.V1 == 0)
        {
            // S6 works as a downward-popping stack: the first word popped is the step, the second
            // is the target.
            old = c.S6; c.S6 = old - 4; if(Pgxp.CpuTracking){ PgxpCpu.Addi(22, 22, unchecked((short)0xFFFC), c.S6, old); }
            c.A3 = mem.ReadU32(c.S6); if(Pgxp.CpuTracking){ PgxpCpu.Lw(7, c.S6, c.A3); }
            old = c.S6; c.S6 = old - 4; if(Pgxp.CpuTracking){ PgxpCpu.Addi(22, 22, unchecked((short)0xFFFC), c.S6, old); }
            c.V1 = mem.ReadU32(c.S6); if(Pgxp.CpuTracking){ PgxpCpu.Lw(3, c.S6, c.V1); }
        }
        else
        {
            c.A0 = c.A1 >> 12; if(Pgxp.CpuTracking){ PgxpCpu.Srl(4, 5, 12, c.A0, c.A1); }
            c.RA = 0x80039600; if(Pgxp.CpuTracking){ PgxpCpu.Const(31, c.RA); }
            func_80038C94(c, m);
            c.V1 = c.V0; if(Pgxp.CpuTracking){ PgxpCpu.Move(3, 2, c.V1); }
        }
        // func_80038B40 gets A0 = A1 and A2 = 0x18, and its V0 is used as the address of the word
        // being changed.
        c.A2 = 0x18; if(Pgxp.CpuTracking){ PgxpCpu.Const(6, c.A2); }
        c.A0 = c.A1; if(Pgxp.CpuTracking){ PgxpCpu.Move(4, 5, c.A0); }
        c.RA = 0x80039624; if(Pgxp.CpuTracking){ PgxpCpu.Const(31, c.RA); }
        func_80038B40(c, m);
        c.A2 = mem.ReadU32(c.V0); if(Pgxp.CpuTracking){ PgxpCpu.Lw(6, c.V0, c.A2); }
        // A0 holds current minus target; the sign of the target then picks which branch adjusts
        // it.
        c.A0 = c.A2 - c.V1; if(Pgxp.CpuTracking){ PgxpCpu.Sub(4, 6, 3, c.A0, c.A2, c.V1); }
        // Example with step 0x100 and V1 = -0x300: a current value of 0 gives A0 = 0x200 > 0, so
        // -0x100 is stored; a current value of -0x280 gives A0 = -0x80, so 0x300 - 0x200 = 0x100
        // is stored.
        if ((int)c.V1 < 0)
        {
            old = c.A0; c.A0 = old - c.A3; if(Pgxp.CpuTracking){ PgxpCpu.Sub(4, 4, 7, c.A0, old, c.A3); }
            old = c.A2; c.A2 = old - c.A3; if(Pgxp.CpuTracking){ PgxpCpu.Sub(6, 6, 7, c.A2, old, c.A3); }
            if ((int)c.A0 <= 0)
            {
                c.A2 = 0 - c.V1; if(Pgxp.CpuTracking){ PgxpCpu.Sub(6, 0, 3, c.A2, 0, c.V1); }
                old = c.A2; c.A2 = old - c.A3; if(Pgxp.CpuTracking){ PgxpCpu.Sub(6, 6, 7, c.A2, old, c.A3); }
                old = c.A2; c.A2 = old - c.A3; if(Pgxp.CpuTracking){ PgxpCpu.Sub(6, 6, 7, c.A2, old, c.A3); }
            }
            c.A0 = c.A2; if(Pgxp.CpuTracking){ PgxpCpu.Move(4, 6, c.A0); }
            if ((int)c.A2 < 0)
            {
                c.A0 = 0 - c.A2; if(Pgxp.CpuTracking){ PgxpCpu.Sub(4, 0, 6, c.A0, 0, c.A2); }
            }
        }
        else
        {
            // Example with step 0x100 and V1 = 0x300: a current value of 0 gives A0 = -0x200 < 0,
            // so 0x100 is stored; a current value of 0x280 gives A0 = 0x80, so 0x200 - 0x300 =
            // -0x100 is stored.
            old = c.A0; c.A0 = old + c.A3; if(Pgxp.CpuTracking){ PgxpCpu.Add(4, 4, 7, c.A0, old, c.A3); }
            old = c.A2; c.A2 = old + c.A3; if(Pgxp.CpuTracking){ PgxpCpu.Add(6, 6, 7, c.A2, old, c.A3); }
            if ((int)c.A0 >= 0)
            {
                c.A2 = c.A3 << 1; if(Pgxp.CpuTracking){ PgxpCpu.Sll(6, 7, 1, c.A2, c.A3); }
                old = c.A2; c.A2 = old - c.V1; if(Pgxp.CpuTracking){ PgxpCpu.Sub(6, 6, 3, c.A2, old, c.V1); }
            }
            // A0 is left holding the absolute value of the result.
            c.A0 = c.A2; if(Pgxp.CpuTracking){ PgxpCpu.Move(4, 6, c.A0); }
            if ((int)c.A2 < 0)
            {
                c.A0 = 0 - c.A2; if(Pgxp.CpuTracking){ PgxpCpu.Sub(4, 0, 6, c.A0, 0, c.A2); }
            }
        }
        // The result goes back to the same address it was read from.
        mem.WriteU32(c.V0, c.A2); if(Pgxp.CpuTracking){ PgxpCpu.Sw(6, c.V0, c.A2); }
    }
}
