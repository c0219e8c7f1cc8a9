/*
 * Runs a setup sequence guarded by a halfword flag at 0x8005E2C8. If the flag is nonzero, it
 * returns 0 in V0. Otherwise it writes through three pointers read from 0x8005F354 to 0x8005F35C,
 * calls a chain of setup routines and sets the flag to 1. It then records the VSync and DMA
 * interrupt start results in a structure pointed to by the word at 0x8005F350, and returns the
 * flag's address in V0. Arguments and results pass through c by the MIPS convention, and each
 * operation is mirrored to PgxpCpu when CPU tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004B634(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException.
        PSMemory memory = (PSMemory)m;
        uint temp;
        temp = c.SP;
        // This opens a 24-byte frame; offsets 16 and 20 hold the caller's S0 and RA, which are
        // reloaded on both exit paths.
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(0x1D, 0x1D, (short)-24, c.SP, temp);
        memory.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0x10, c.SP + 16u, c.S0);
        c.S0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x10, c.S0);
        temp = c.S0;
        // 0x80060000 - 7480 gives 0x8005E2C8, the guard halfword that this routine later sets to
        // 1.
        c.S0 = c.S0 - 7480u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(0x10, 0x10, (short)-7480, c.S0, temp);
        memory.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0x1F, c.SP + 20u, c.RA);
        c.V0 = memory.ReadU16(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.S0, c.V0);
        // A nonzero guard skips all setup and returns 0.
        if (c.V0 != 0u)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(0x2, 0x0, c.V0);
        }
        else
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(0x2, 0x0, c.V0);
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
            // V1 and V0 become pointers loaded from 0x8005F354 and 0x8005F358.
            c.V1 = memory.ReadU32(c.V1 - 3244u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.V1 - 3244u, c.V1);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 3240u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 - 3240u, c.V0);
            c.A1 = 858980352u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x5, c.A1);
            // This writes zero through the second pointer, reads that halfword back and copies it
            // through the first pointer.
            memory.WriteU16(c.V0, (ushort)0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0x0, c.V0, 0u);
            c.V0 = memory.ReadU16(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.V0, c.V0);
            temp = c.A1;
            // A1 is built in two steps: 0x33330000 | 0x3333 = 0x33333333, stored below through the
            // pointer at 0x8005F35C.
            c.A1 = c.A1 | 13107u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(0x5, 0x5, (ushort)13107, c.A1, temp);
            memory.WriteU16(c.V1, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.V1, c.V0);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 3236u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 - 3236u, c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(0x4, 0x10, c.A0);
            memory.WriteU32(c.V0, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x5, c.V0, c.A1);
            // func_8004BB80 receives A0 = the guard address and A1 = 1050.
            c.A1 = 1050u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x5, c.A1);
            c.RA = 2147792532u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
            func_8004BB80(c, m);
            temp = c.S0;
            // S0 is callee-saved, so it still holds the guard address here. A0 points 56 bytes
            // past it for func_8004BBAC, and a nonzero V0 from that call triggers func_8004B710.
            c.A0 = c.S0 + 56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x4, 0x10, (short)56, c.A0, temp);
            c.RA = 2147792540u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
            func_8004BBAC(c, m);
            if (c.V0 != 0u)
            {
                c.RA = 2147792556u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
                func_8004B710(c, m);
            }
            c.S0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x10, c.S0);
            temp = c.S0;
            // 0x80060000 - 7420 = 0x8005E304, which is exactly 60 bytes past the guard; the later
            // S0 - 60 offsets depend on this.
            c.S0 = c.S0 - 7420u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x10, 0x10, (short)-7420, c.S0, temp);
            temp = c.S0;
            c.A0 = c.S0 - 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x4, 0x10, (short)-4, c.A0, temp);
            temp = c.S0;
            // S0 + 4060 is stored into the word at S0 itself, and then func_8004BBDC receives A0 =
            // S0 - 4.
            c.V0 = c.S0 + 4060u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x10, (short)4060, c.V0, temp);
            memory.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x2, c.S0, c.V0);
            c.RA = 2147792580u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
            func_8004BBDC(c, m);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
            // S0 - 60 is the guard halfword, so setting it to 1 sends later calls down the
            // early-return path.
            memory.WriteU16(c.S0 - 60u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.S0 - 60u, c.V0);
            c.RA = 2147792592u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
            startIntrVSync_main(c, m);
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
            // The word at 0x8005F350 is a pointer. Offset 20 takes startIntrVSync_main's V0 and
            // offset 4 takes startIntrDMA_main's V0, and the pointer is re-read after each call.
            c.V1 = memory.ReadU32(c.V1 - 3248u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.V1 - 3248u, c.V1);
            memory.WriteU32(c.V1 + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x2, c.V1 + 20u, c.V0);
            c.RA = 2147792608u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
            startIntrDMA_main(c, m);
            c.A0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x4, c.A0);
            c.A0 = memory.ReadU32(c.A0 - 3248u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x4, c.A0 - 3248u, c.A0);
            memory.WriteU32(c.A0 + 4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x2, c.A0 + 4u, c.V0);
            c.RA = 2147792624u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
            func_80048BC0(c, m);
            temp = c.S0;
            // S0 moves back to the guard address so that, after ExitCriticalSection_main, it
            // becomes the return value in V0.
            c.S0 = c.S0 - 60u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x10, 0x10, (short)-60, c.S0, temp);
            c.RA = 2147792632u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
            ExitCriticalSection_main(c, m);
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(0x2, 0x10, c.V0);
        }
        // V0 now holds either 0 or the guard address.
        c.RA = memory.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x1F, c.SP + 20u, c.RA);
        c.S0 = memory.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x10, c.SP + 16u, c.S0);
        temp = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(0x1D, 0x1D, (short)24, c.SP, temp);
    }
}
