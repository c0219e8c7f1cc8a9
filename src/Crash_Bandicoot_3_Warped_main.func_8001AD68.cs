/*
 * Runs the guest routine func_80032710 twice with the same argument layout, and hands each nonzero
 * result, together with a nonzero word left at SP+40, on to func_8001ACAC. The incoming A0, A1 and
 * A2 are kept in S2, S1 and S0 so they survive the calls. S0 decides which of 315 and 316 each
 * call gets, and whether the first call gets A1+256 or A1-256; the second call always gets A1
 * unchanged. The 64-byte frame holds the outgoing stack arguments at SP+16..32, a word at SP+40
 * whose address is passed to the callee, and the saved S0, S1, S2 and RA at SP+48..60.
 */
namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using System.Runtime.Intrinsics;
    using System.Runtime.Intrinsics.X86;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Inputs arrive in A0, A1 and A2 of the CPU context. On the normal path S0, S1, S2, RA and
        /// SP are restored to their entry values before returning. m must be a PSMemory, since the
        /// cast below throws otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001AD68(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            {
                // Opens the 64-byte frame. _t_2 keeps the old SP so the tracker can record the add
                // against its source value.
                uint _t_2 = (uint)(c.SP);
                c.SP = c.SP - 64;
                // While tracking is on, each guest operation is also reported to PgxpCpu by MIPS
                // register number (29 SP, 31 RA, 16-18 S0-S2, 4-7 A0-A3, 2 V0), so its shadow
                // state follows the real registers.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(29, 29, unchecked((short)(-64)), c.SP, _t_2);
                }
            }
            // S2, S1 and S0 are callee-saved, so their caller values are stored before each one is
            // reused to hold an incoming argument across the calls.
            mem.WriteU32(c.SP + 56, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 56, c.S2);
            }
            {
                c.S2 = c.A0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(18, 4, c.S2);
                }
            }
            mem.WriteU32(c.SP + 52, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 52, c.S1);
            }
            {
                c.S1 = c.A1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(17, 5, c.S1);
                }
            }
            mem.WriteU32(c.SP + 48, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 48, c.S0);
            }
            {
                c.S0 = c.A2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 6, c.S0);
                }
            }
            {
                // Default constant for the first call. It is replaced by 315 on the S0 == 2 path.
                c.A1 = (uint)(316);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }
            }
            {
                c.V0 = (uint)(2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            // Example: with A1 = 0x1000 and A2 = 1, the first call gets A1 = 316 and A2 = 0x1100.
            // With A2 = 2 it gets A1 = 315 and A2 = 0xF00. RA is saved on both paths because the
            // calls below overwrite it.
            if (c.S0 != c.V0)
            {
                mem.WriteU32(c.SP + 60, c.RA);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(31, c.SP + 60, c.RA);
                }
                {
                    uint _t_0 = (uint)(c.S1);
                    c.A2 = c.S1 + 256;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(6, 17, unchecked((short)(256)), c.A2, _t_0);
                    }
                }
            }
            else
            {
                mem.WriteU32(c.SP + 60, c.RA);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(31, c.SP + 60, c.RA);
                }
                {
                    c.A1 = (uint)(315);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(5, c.A1);
                    }
                }
                {
                    uint _t_0 = (uint)(c.S1);
                    c.A2 = c.S1 - 256;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(6, 17, unchecked((short)(-256)), c.A2, _t_0);
                    }
                }
            }
            {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 18, c.A0);
                }
            }
            {
                // A0..A3 carry the first four arguments. The fifth to ninth go on the stack at
                // SP+16..32, as the MIPS calling convention lays them out.
                c.A3 = (uint)(0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 0, c.A3);
                }
            }
            {
                // The fifth argument is the address of the word at SP+40, which is read back after
                // the call.
                uint _t_2 = (uint)(c.SP);
                c.V0 = c.SP + 40;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 29, unchecked((short)(40)), c.V0, _t_2);
                }
            }
            mem.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 16, c.V0);
            }
            {
                // The sixth argument is 1, and the seventh to ninth are zero.
                c.V0 = (uint)(1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            mem.WriteU32(c.SP + 20, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 20, c.V0);
            }
            mem.WriteU32(c.SP + 24, 0);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.SP + 24, 0);
            }
            mem.WriteU32(c.SP + 28, 0);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.SP + 28, 0);
            }
            mem.WriteU32(c.SP + 32, 0);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.SP + 32, 0);
            }
            {
                // 2147593680 is 0x8001ADD0, the return address for this call. It is compared
                // afterwards to see whether the callee left RA unchanged.
                c.RA = (uint)(2147593680);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
            }
            func_80032710(c, m);
            // If the callee changed RA, the routine returns at once. It then skips the follow-up
            // call, the second call and the restore of registers and SP.
            if (c.RA != 2147593680)
            {
                return;
            }
            // A zero V0 skips the follow-up. Otherwise the word at SP+40 is loaded. If that word
            // is zero, only A0 is set and nothing is called. If not, func_8001ACAC gets A0 = 315,
            // A1 = V0 and A2 = that word, whatever constant the first call used.
            if (c.V0 != 0)
            {
                c.A2 = mem.ReadU32(c.SP + 40);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(6, c.SP + 40, c.A2);
                }
                if (c.A2 == 0)
                {
                    {
                        c.A0 = (uint)(315);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(4, c.A0);
                        }
                    }
                }
                else
                {
                    {
                        c.A0 = (uint)(315);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(4, c.A0);
                        }
                        c.A1 = c.V0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(5, 2, c.A1);
                        }
                        // Unlike the calls to func_80032710, the return from func_8001ACAC is not
                        // checked against this RA value.
                        c.RA = (uint)(2147593712);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                    }
                    func_8001ACAC(c, m);
                }
            }
            {
                // V0 is reloaded with 2 because the first call replaced it with its result.
                c.V0 = (uint)(2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            // The second call swaps the constant: 315 when S0 is not 2, and 316 when it is. On
            // that path the 315 store is overwritten at once by 316.
            if (c.S0 != c.V0)
            {
                {
                    c.A1 = (uint)(315);
                    {
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(5, c.A1);
                        }
                    }
                }
            }
            else
            {
                {
                    c.A1 = (uint)(315);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(5, c.A1);
                    }
                    c.A1 = (uint)(316);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(5, c.A1);
                    }
                }
            }
            {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 18, c.A0);
                }
            }
            {
                // The second call passes the incoming A1 as given, without the ±256 offset used
                // for the first call.
                c.A2 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 17, c.A2);
                }
            }
            {
                c.A3 = (uint)(0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 0, c.A3);
                }
            }
            {
                uint _t_2 = (uint)(c.SP);
                c.V0 = c.SP + 40;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 29, unchecked((short)(40)), c.V0, _t_2);
                }
            }
            // The stack arguments are rebuilt exactly as for the first call, and SP+40 is reused
            // as the slot read back afterwards.
            mem.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 16, c.V0);
            }
            {
                c.V0 = (uint)(1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            mem.WriteU32(c.SP + 20, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 20, c.V0);
            }
            mem.WriteU32(c.SP + 24, 0);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.SP + 24, 0);
            }
            mem.WriteU32(c.SP + 28, 0);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.SP + 28, 0);
            }
            mem.WriteU32(c.SP + 32, 0);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.SP + 32, 0);
            }
            {
                // This is 0x8001AE2C. The same early return applies if the callee changes RA.
                c.RA = (uint)(2147593772);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
            }
            func_80032710(c, m);
            if (c.RA != 2147593772)
            {
                return;
            }
            // This is the same follow-up as after the first call, except that func_8001ACAC
            // receives A0 = 316.
            if (c.V0 != 0)
            {
                c.A2 = mem.ReadU32(c.SP + 40);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(6, c.SP + 40, c.A2);
                }
                if (c.A2 == 0)
                {
                    {
                        c.A0 = (uint)(316);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(4, c.A0);
                        }
                    }
                }
                else
                {
                    {
                        c.A0 = (uint)(316);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(4, c.A0);
                        }
                        c.A1 = c.V0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(5, 2, c.A1);
                        }
                        c.RA = (uint)(2147593804);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                    }
                    func_8001ACAC(c, m);
                }
            }
            // Reloads RA, S2, S1 and S0 from the slots the prologue wrote, then releases the 64
            // bytes. These offsets must stay in step with the prologue.
            c.RA = mem.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 60, c.RA);
            }
            c.S2 = mem.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 56, c.S2);
            }
            c.S1 = mem.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 52, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 48, c.S0);
            }
            {
                uint _t_2 = (uint)(c.SP);
                c.SP = c.SP + 64;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(29, 29, unchecked((short)(64)), c.SP, _t_2);
                }
            }
            return;
        }
    }
}
