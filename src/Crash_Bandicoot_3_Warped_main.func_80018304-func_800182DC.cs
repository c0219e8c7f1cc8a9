/*
 * Three thin wrappers that each reserve a 24-byte guest stack frame, save RA in it, load A2 with
 * one fixed 32-bit constant and A1 with a flag, call a worker, then restore RA and SP. A0 and the
 * other argument registers are not touched, so the caller's values reach the worker unchanged.
 * func_80018304 calls func_80018048 with A1 = 1, while func_800182B4 and func_800182DC both call
 * func_80018008 and differ only in A1 (1 versus 0). When Pgxp.CpuTracking is on, each register
 * write is mirrored to PgxpCpu under its MIPS register number (29 SP, 6 A2, 5 A1, 31 RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018304(CpuContext c, IMemory m)
        {
            // The code assumes m is a PSMemory, so any other implementation makes this cast throw
            // before the frame is touched.
            PSMemory mem = (PSMemory)m;
            // The old SP is kept so the tracker receives both the before and after values of
            // register 29.
            uint __pgxp_s29 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, -24, c.SP, __pgxp_s29);
            c.A2 = 1670774784u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(6, c.A2);
            uint __pgxp_s6 = c.A2;
            // Lui sets the upper 16 bits and Ori fills the lower 16, so the two steps must stay in
            // this order to build the A2 constant.
            c.A2 = c.A2 | 13439u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(6, 6, 13439, c.A2, __pgxp_s6);
            // RA is stored before it is overwritten below, because without this slot the restore
            // after the call would have nothing to read back.
            mem.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            c.A1 = 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            // This is the return address the callee sees. It matters only during the call and is
            // replaced by the saved value afterwards.
            c.RA = 2147582748u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80018048(c, m);
            // Reads back the slot written before the call, which relies on the callee leaving SP
            // and this slot as they were.
            c.RA = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            uint __pgxp_a29 = c.SP;
            // The frame is popped last, after RA is read, because the saved slot lies inside it.
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 24, c.SP, __pgxp_a29);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800182B4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint __pgxp_s29 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, -24, c.SP, __pgxp_s29);
            c.A2 = 1670774784u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(6, c.A2);
            uint __pgxp_s6 = c.A2;
            c.A2 = c.A2 | 13439u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(6, 6, 13439, c.A2, __pgxp_s6);
            mem.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            // Same callee as func_800182DC, which passes 0 here instead of 1.
            c.A1 = 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147582668u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80018008(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            uint __pgxp_a29 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 24, c.SP, __pgxp_a29);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800182DC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint __pgxp_s29 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, -24, c.SP, __pgxp_s29);
            c.A2 = 1670774784u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(6, c.A2);
            uint __pgxp_s6 = c.A2;
            c.A2 = c.A2 | 13439u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(6, 6, 13439, c.A2, __pgxp_s6);
            mem.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            // Zero is tracked as a move from register 0, which always reads zero in MIPS, unlike
            // the Const used for 1 in the other two wrappers.
            c.A1 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 0, c.A1);
            c.RA = 2147582708u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80018008(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            uint __pgxp_a29 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 24, c.SP, __pgxp_a29);
        }
    }
}
