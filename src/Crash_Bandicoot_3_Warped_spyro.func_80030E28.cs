/*
 * Runs a number of passes over three scratch records kept in its own stack frame. The caller's A0
 * seeds one record, and the pass count is a call result divided by 1024. Each pass calls
 * func_80016D54 and then tests with func_80048030. V0 comes back 0 as soon as a test returns
 * nonzero, and 1 when every pass fails or no pass runs. S0–S3 and RA are saved on entry and
 * reloaded before SP is restored, and each register step is repeated to PgxpCpu with MIPS register
 * numbers while CpuTracking is on.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Pgxp = RecompOne.Runtime.Pgxp;


namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80030E28(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint __old_sp = c.SP;
            // Reserves 0x60 bytes: 0xFFA0 read as a short is -96, the same adjustment reported to
            // PGXP. Offsets 72–88 hold the saved registers, and offsets 16, 32 and 48 are scratch
            // areas passed to callees by address.
            c.SP -= 0x60;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFA0), c.SP, __old_sp);
            mem.WriteU32(c.SP + 72, c.S0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 72, c.S0);
            // The incoming A0 is kept in S0 so it survives the calls below; it is handed to
            // func_80016D88 and later to func_80016CFC.
            c.S0 = c.A0;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            uint __old_sp_a0 = c.SP;
            c.A0 = c.SP + 0X10;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, __old_sp_a0);
            c.A2 = c.S0;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            mem.WriteU32(c.SP + 88, c.RA);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 88, c.RA);
            mem.WriteU32(c.SP + 84, c.S3);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 84, c.S3);
            mem.WriteU32(c.SP + 80, c.S2);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 80, c.S2);
            mem.WriteU32(c.SP + 76, c.S1);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 76, c.S1);
            // RA is loaded with the return address of the matching call before each callee runs.
            c.RA = 0x80030E50;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
            global::Recompiled.Crash_Bandicoot_3_Warped_spyro.func_80016D88(c, m);
            uint __old_sp_a0_2 = c.SP;
            c.A0 = c.SP + 0X10;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, __old_sp_a0_2);
            c.A1 = 1;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x80030E5C;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
            global::Recompiled.Crash_Bandicoot_3_Warped_spyro.func_800167F8(c, m);
            uint __old_sp_a0_3 = c.SP;
            c.A0 = c.SP + 0X10;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, __old_sp_a0_3);
            c.A1 = c.V0;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            c.A2 = 0x00000400;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint __old_a1 = c.A1;
            // Arithmetic shift divides by 1024, rounding toward negative infinity: V0 = 0x1800
            // gives 6 passes, V0 = 1023 gives 0, and V0 = -1 gives -1; the last two skip the loop.
            c.S3 = (uint) ((int) (c.A1) >> (int) ((0x0000000A) & 0x1F));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(19, 5, 10, c.S3, __old_a1);
            c.RA = 0x80030E70;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
            global::Recompiled.Crash_Bandicoot_3_Warped_spyro.func_80016BB4(c, m);
            uint __old_sp_s1 = c.SP;
            // S1 points at the second scratch area, which is filled from the original argument and
            // then used by every pass.
            c.S1 = c.SP + 0X20;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 32, c.S1, __old_sp_s1);
            c.A0 = c.S1;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 0x80030E80;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
            global::Recompiled.Crash_Bandicoot_3_Warped_spyro.func_80016CFC(c, m);
            bool __matched = false;
            // The comparison is signed, so a zero or negative count goes straight to returning 1.
            if (0 < (int)c.S3)
            {
                // S0 now serves as the pass counter and no longer holds the argument.
                c.S0 = 0;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                uint __old_sp_s2 = c.SP;
                c.S2 = c.SP + 0X30;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, 48, c.S2, __old_sp_s2);
                c.A0 = c.S2;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                while (true)
                {
                    // Interrupts are polled once per pass, before that pass's calls.
                    Interrupts.Poll(c, m);
                    c.A1 = c.S1;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    uint __old_sp_a2 = c.SP;
                    c.A2 = c.SP + 0X10;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, __old_sp_a2);
                    c.RA = 0x80030E9C;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
                    global::Recompiled.Crash_Bandicoot_3_Warped_spyro.func_80016D54(c, m);
                    c.A0 = c.S1;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = c.S2;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    c.RA = 0x80030EA8;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
                    global::Recompiled.Crash_Bandicoot_3_Warped_spyro.func_80048030(c, m);
                    // A nonzero test result ends the function with V0 = 0, and __matched keeps the
                    // code after the loop from overwriting it with 1.
                    if (c.V0 != 0)
                    {
                        c.V0 = 0;
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                        __matched = true;
                        break;
                    }
                    c.V0 = 0;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    c.A0 = c.S1;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = c.S2;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    c.RA = 0x80030EBC;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
                    // Between passes func_80016CFC is called with S1 and S2, the same routine that
                    // seeded S1 from the argument before the loop.
                    global::Recompiled.Crash_Bandicoot_3_Warped_spyro.func_80016CFC(c, m);
                    uint __old_s0 = c.S0;
                    c.S0 += 1;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, __old_s0);
                    // This is a signed compare: with S3 = 6, passes run for S0 = 0..5 and the loop
                    // exits after the sixth failed test.
                    c.V0 = (uint)((int)c.S0 < (int)c.S3 ? 1 : 0);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 19, c.V0, c.S0, c.S3);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.A0 = c.S2;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                }
                // When the count runs out, A0 is left holding the third scratch area, as it is at
                // the top of each pass.
                if (!__matched)
                {
                    c.A0 = c.S2;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                }
            }
            else
            {
                c.S0 = 0;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }
            if (!__matched)
            {
                // A result of 1 means no pass succeeded, including the case where no pass ran.
                c.V0 = 1;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // Restores the registers saved on entry, then releases the 96-byte frame.
            c.RA = mem.ReadU32(c.SP + 88);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 88, c.RA);
            c.S3 = mem.ReadU32(c.SP + 84);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 84, c.S3);
            c.S2 = mem.ReadU32(c.SP + 80);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 80, c.S2);
            c.S1 = mem.ReadU32(c.SP + 76);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 76, c.S1);
            c.S0 = mem.ReadU32(c.SP + 72);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 72, c.S0);
            uint __old_sp_2 = c.SP;
            c.SP += 0X60;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, __old_sp_2);
        }
}
}
