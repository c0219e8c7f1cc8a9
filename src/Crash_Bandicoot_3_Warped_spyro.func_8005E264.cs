/*
 * Runs a wait check after VSync_spyro and, when a limit is passed, calls printf twice and rewrites
 * several words through stored pointers before returning -1 in c.V0; otherwise it returns 0. The
 * state it reads is global words at 2147942400 plus negative 16-bit offsets, reached through
 * CpuContext registers and PSMemory. A 32-byte stack frame holds RA and one outgoing argument. The
 * limit is passed when the word at -5720 is below VSync_spyro's result, or when the counter at
 * -5716 was already above 983040. The counter is bumped on each check that reaches it. The reset
 * path puts its writes between SetIntrMask_spyro(0) and a second call that passes back what the
 * first returned.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;


namespace Recompiled;



public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Takes no arguments beyond the context and returns its status in c.V0: 0xFFFFFFFF after the
    /// reset path, 0 otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005E264(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
        // here.
        PSMemory mem = (PSMemory)m;
        {
            uint imm = c.SP;
            {
                // Reserves a 32-byte frame. SP+24 holds the caller's RA and SP+16 the fifth printf
                // argument. The matching +32 at the end undoes this, so both adjustments must
                // change together.
                c.SP = c.SP - 32;
                // With tracking on, each register or memory step is reported to PgxpCpu with MIPS
                // register numbers (29 SP, 31 RA, 1 At, 2 and 3 V0 and V1, 4 to 8 A0 to A3 and
                // T0), the result and the input; later calls follow this pattern.
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(29, 29, -32, c.SP, imm);
            }
        }
        // RA must be saved because each call below first overwrites c.RA with a fixed return
        // address.
        mem.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 24, c.RA);
        {
            // (short)-1 sign-extends, so A0 becomes 0xFFFFFFFF, the only argument VSync_spyro
            // receives.
            c.A0 = 0 + unchecked((uint)(short)-1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(4, c.A0);
        }
        {
            c.RA = 2147869300;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
        }

        // Its result in c.V0 is left untouched until the signed comparison below.
        VSync_spyro(c, m);

        {
            // 2147942400 is the base for every global here, and a sign-extended negative offset
            // wraps to just below it. For example, 2147942400 + (uint)(short)-5720 gives
            // 2147936680.
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
        }
        {
            c.V1 = mem.ReadU32(c.V1 + unchecked((uint)(short)-5720));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.V1 + unchecked((uint)(short)-5720), c.V1);
        }
        {
            uint imm1 = c.V1;
            uint imm2 = c.V0;
            // Signed test. A stored word of 100 against a result of 101 gives 1, which skips the
            // counter and goes straight to the reset path. 101 against 100 gives 0 and enters the
            // counter check.
            c.V1 = (int)(imm1) < (int)(imm2) ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slt(3, 3, 2, c.V1, imm1, imm2);
        }

        // Starts true, so the reset path runs unless the counter check below clears it.
        bool timedOut = true;
        if (c.V1 == 0)
        {
            {
                // Reached only when the word at -5720 is not below VSync_spyro's result.
                c.V1 = 2147942400;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
            }
            {
                c.V1 = mem.ReadU32(c.V1 + unchecked((uint)(short)-5716));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.V1 + unchecked((uint)(short)-5716), c.V1);
            }
            {
                uint imm = c.V1;
                // V0 is the incremented value stored back, while V1 keeps the old value that the
                // limit test uses.
                c.V0 = c.V1 + unchecked((uint)(short)1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 3, 1, c.V0, imm);
            }
            {
                c.At = 2147942400;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(1, c.At);
            }
            mem.WriteU32(c.At + unchecked((uint)(short)-5716), c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.At + unchecked((uint)(short)-5716), c.V0);
            {
                c.V0 = 983040;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            }
            {
                uint imm1 = c.V0;
                uint imm2 = c.V1;
                // Signed 983040 < old counter. An old value of 983040 gives 0 and clears the flag,
                // while 983041 gives 1 and keeps it set.
                c.V0 = (int)(imm1) < (int)(imm2) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slt(2, 2, 3, c.V0, imm1, imm2);
            }
            if (c.V0 == 0)
            {
                timedOut = false;
            }
        }

        if (timedOut)
        {
            {
                // Collects printf arguments. A0 is 2147549184+6236. A2 and A3 are words read
                // through the pointers at -5788 and -5776. A1 comes from a masked difference.
                c.V1 = 2147942400;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
            }
            {
                c.V1 = mem.ReadU32(c.V1 + unchecked((uint)(short)-5788));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.V1 + unchecked((uint)(short)-5788), c.V1);
            }
            {
                c.A0 = 2147549184;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(4, c.A0);
            }
            {
                uint imm = c.A0;
                c.A0 = c.A0 + unchecked((uint)(short)6236);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, 6236, c.A0, imm);
            }
            {
                c.V0 = mem.ReadU32(c.V1 + 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.V1 + 0, c.V0);
            }
            {
                c.A1 = 2147942400;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(5, c.A1);
            }
            {
                c.A1 = mem.ReadU32(c.A1 + unchecked((uint)(short)-5740));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(5, c.A1 + unchecked((uint)(short)-5740), c.A1);
            }
            {
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            }
            {
                c.V0 = mem.ReadU32(c.V0 + unchecked((uint)(short)-5784));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.V0 + unchecked((uint)(short)-5784), c.V0);
            }
            {
                c.T0 = 2147942400;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(8, c.T0);
            }
            {
                c.T0 = mem.ReadU32(c.T0 + unchecked((uint)(short)-5736));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(8, c.T0 + unchecked((uint)(short)-5736), c.T0);
            }
            {
                c.V0 = mem.ReadU32(c.V0 + 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.V0 + 0, c.V0);
            }
            {
                uint imm1 = c.A1;
                uint imm2 = c.T0;
                // Wrapping subtraction of the word at -5736 from the word at -5740. With the mask
                // below, 5 minus 10 gives 0xFFFFFFFB and then 59.
                c.A1 = imm1 - imm2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(5, 5, 8, c.A1, imm1, imm2);
            }
            // The word read through the pointer at -5784 becomes printf's fifth argument, which
            // the MIPS calling convention passes at SP+16 after A0 to A3.
            mem.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.SP + 16, c.V0);
            {
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            }
            {
                c.V0 = mem.ReadU32(c.V0 + unchecked((uint)(short)-5776));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.V0 + unchecked((uint)(short)-5776), c.V0);
            }
            {
                // V1 still holds the pointer read from -5788, so A2 is the word it points to.
                c.A2 = mem.ReadU32(c.V1 + 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(6, c.V1 + 0, c.A2);
            }
            {
                c.A3 = mem.ReadU32(c.V0 + 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(7, c.V0 + 0, c.A3);
            }
            {
                uint imm = c.A1;
                c.A1 = c.A1 & 63;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(5, 5, 63, c.A1, imm);
            }
            {
                c.RA = 2147869444;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
            }

            printf(c, m);

            {
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            }
            {
                uint imm = c.V0;
                c.V0 = c.V0 + unchecked((uint)(short)-5756);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, -5756, c.V0, imm);
            }
            {
                // A1, A2 and A3 are the consecutive words at -5756, -5752 and -5748, and A0 is
                // 2147549184+6288; all are loaded after the first printf returns.
                c.A1 = mem.ReadU32(c.V0 + 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(5, c.V0 + 0, c.A1);
            }
            {
                c.A2 = 2147942400;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(6, c.A2);
            }
            {
                c.A2 = mem.ReadU32(c.A2 + unchecked((uint)(short)-5752));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(6, c.A2 + unchecked((uint)(short)-5752), c.A2);
            }
            {
                c.A3 = 2147942400;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(7, c.A3);
            }
            {
                c.A3 = mem.ReadU32(c.A3 + unchecked((uint)(short)-5748));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(7, c.A3 + unchecked((uint)(short)-5748), c.A3);
            }
            {
                c.A0 = 2147549184;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(4, c.A0);
            }
            {
                uint imm = c.A0;
                c.A0 = c.A0 + unchecked((uint)(short)6288);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, 6288, c.A0, imm);
            }
            {
                c.RA = 2147869488;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
            }

            printf(c, m);

            {
                // SetIntrMask_spyro gets 0 here. Its return value is kept at -5724 and passed back
                // in the second call, so every write below happens between the two calls.
                c.A0 = 0 + unchecked((uint)(short)0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 0, c.A0);
            }
            {
                c.RA = 2147869496;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
            }

            SetIntrMask_spyro(c, m);

            {
                c.At = 2147942400;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(1, c.At);
            }
            // Clears -5736. Reading it back makes V1 0, which is then stored to -5740, so both
            // words whose difference was printed end at 0.
            mem.WriteU32(c.At + unchecked((uint)(short)-5736), 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0, c.At + unchecked((uint)(short)-5736), 0);
            {
                c.V1 = 2147942400;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
            }
            {
                c.V1 = mem.ReadU32(c.V1 + unchecked((uint)(short)-5736));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.V1 + unchecked((uint)(short)-5736), c.V1);
            }
            {
                c.At = 2147942400;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(1, c.At);
            }
            // V0 still holds SetIntrMask_spyro's return value, saved here for the restoring call.
            mem.WriteU32(c.At + unchecked((uint)(short)-5724), c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.At + unchecked((uint)(short)-5724), c.V0);
            {
                c.At = 2147942400;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(1, c.At);
            }
            mem.WriteU32(c.At + unchecked((uint)(short)-5740), c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.At + unchecked((uint)(short)-5740), c.V1);
            {
                c.V1 = 2147942400;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
            }
            {
                c.V1 = mem.ReadU32(c.V1 + unchecked((uint)(short)-5776));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.V1 + unchecked((uint)(short)-5776), c.V1);
            }
            {
                c.V0 = 0 + unchecked((uint)(short)1025);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
            }
            // Writes 1025 to the word behind the pointer at -5776, the same word passed as A3 to
            // the first printf.
            mem.WriteU32(c.V1 + 0, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.V1 + 0, c.V0);
            {
                c.V1 = 2147942400;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
            }
            {
                c.V1 = mem.ReadU32(c.V1 + unchecked((uint)(short)-5760));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.V1 + unchecked((uint)(short)-5760), c.V1);
            }
            {
                c.V0 = mem.ReadU32(c.V1 + 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.V1 + 0, c.V0);
            }
            {
                uint imm = c.V0;
                c.V0 = c.V0 | 2048;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(2, 2, 2048, c.V0, imm);
            }
            // A read-modify-write through the pointer at -5760 sets bit 11 (2048) and keeps the
            // other bits.
            mem.WriteU32(c.V1 + 0, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.V1 + 0, c.V0);
            {
                c.V1 = 2147942400;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
            }
            {
                c.V1 = mem.ReadU32(c.V1 + unchecked((uint)(short)-5788));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.V1 + unchecked((uint)(short)-5788), c.V1);
            }
            {
                c.V0 = 33554432;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            }
            // Two stores through the pointer at -5788 in this order: first 33554432 (bit 25), then
            // 16777216 (bit 24). The second store leaves that word at 16777216.
            mem.WriteU32(c.V1 + 0, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.V1 + 0, c.V0);
            {
                c.V1 = 2147942400;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
            }
            {
                c.V1 = mem.ReadU32(c.V1 + unchecked((uint)(short)-5788));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.V1 + unchecked((uint)(short)-5788), c.V1);
            }
            {
                c.V0 = 16777216;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            }
            mem.WriteU32(c.V1 + 0, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.V1 + 0, c.V0);
            {
                c.A0 = 2147942400;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(4, c.A0);
            }
            {
                // Reloads the value saved at -5724, so the second SetIntrMask_spyro call receives
                // what the first returned.
                c.A0 = mem.ReadU32(c.A0 + unchecked((uint)(short)-5724));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, c.A0 + unchecked((uint)(short)-5724), c.A0);
            }
            {
                c.RA = 2147869620;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
            }

            SetIntrMask_spyro(c, m);

            // Returns 0xFFFFFFFF (-1) to show that the reset path ran.
            c.V0 = 0 + unchecked((uint)(short)(-1));
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
        }
        else
        {
            // Returns 0 when the counter check cleared the flag.
            c.V0 = 0 + unchecked((uint)(short)0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(2, 0, c.V0);
        }

        // Both paths reach this point, which restores the caller's RA from SP+24 and then releases
        // the 32-byte frame.
        c.RA = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 24, c.RA);
        {
            uint imm = c.SP;
            {
                c.SP = c.SP + 32;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(29, 29, 32, c.SP, imm);
            }
        }
    }
}
