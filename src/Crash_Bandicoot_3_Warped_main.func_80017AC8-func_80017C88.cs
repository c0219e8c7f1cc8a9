/*
 * Holds four routines that act on the shared CPU context and memory: an empty stub, a counter
 * increment at GP+0x70, a setup routine and a teardown routine. The setup routine works in three
 * stages. Inside a critical section it makes eight calls to func_80048BE8 and keeps each V0 result
 * in a word table running from GP+0x1F0 to GP+0x20C. It then runs InitCARD, StartCARD and
 * func_80048B98, each followed by a VSync_main wait. Finally it passes each saved word, in table
 * order, to func_80048C18. The teardown routine calls StopCARD and returns zero in V0, and every
 * register or memory change is reported to PgxpCpu only when Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Empty routine: returns at once, leaving every register and memory unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017AC8(CpuContext c, IMemory m)
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017AD0(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // Does a read-modify-write on the word at GP+0x70 and leaves the new value in V0 as well;
        // 0xFFFFFFFF wraps to 0, because uint addition in C# is unchecked by default.
        c.V0 = memory.ReadU32(c.GP + 0x70);
        // When tracking is on, each load, add and store is reported with its MIPS register number
        // (2 is V0, 29 is SP, 31 is RA) and address, so the tracker's shadow state follows the
        // real registers.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x70, c.V0);
        { uint __pre = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x1, c.V0, __pre); }
        memory.WriteU32(c.GP + 0x70, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x70, c.V0);

        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017AE8(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;

        { uint __pre = c.SP; c.SP = c.SP - 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, __pre); }
        // Opens a 24-byte frame and saves RA at SP+0x10, because every call below overwrites RA;
        // the value is reloaded just before return.
        memory.WriteU32(c.SP + 0x10, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
        // Each constant written to RA before a call is that call site's return point, so the
        // values advance in step with the calls.
        c.RA = 2147580664u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        // All eight func_80048BE8 calls below run between EnterCriticalSection_main and
        // ExitCriticalSection_main.
        EnterCriticalSection_main(c, m);

        // First group of four calls: A0 is the same constant ORed with 1, A2 is 8192 and A3 is 0.
        // Only A1 changes, taking 4, 0x8000, 256 and 8192 in turn.
        c.A0 = 4093640704u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        { uint __pre = c.A0; c.A0 = c.A0 | 1; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0x1, c.A0, __pre); }
        c.A1 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 8192u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.RA = 2147580688u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        func_80048BE8(c, m);

        c.A0 = 4093640704u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        { uint __pre = c.A0; c.A0 = c.A0 | 1; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0x1, c.A0, __pre); }
        { uint __pre = 0u; c.A1 = 0x8000u; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, (ushort)0x8000, c.A1, __pre); }
        c.A2 = 8192u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // Stores the previous call's V0 while setting up the next call; it must happen before
        // func_80048BE8 runs again, since that call replaces V0. Result k (0 to 7) lands at
        // GP+0x1F0+4k, so the first goes to 0x1F0 and the eighth to 0x20C.
        memory.WriteU32(c.GP + 0x1F0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x1F0, c.V0);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.RA = 2147580716u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        func_80048BE8(c, m);

        c.A0 = 4093640704u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        { uint __pre = c.A0; c.A0 = c.A0 | 1; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0x1, c.A0, __pre); }
        c.A1 = 256u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 8192u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        memory.WriteU32(c.GP + 0x1F4, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x1F4, c.V0);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.RA = 2147580744u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        func_80048BE8(c, m);

        c.A0 = 4093640704u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        { uint __pre = c.A0; c.A0 = c.A0 | 1; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0x1, c.A0, __pre); }
        c.A1 = 8192u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // A2 copies A1 here, so this call passes 8192 in both registers, matching the other calls'
        // fixed A2.
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
        memory.WriteU32(c.GP + 0x1F8, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x1F8, c.V0);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.RA = 2147580772u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        func_80048BE8(c, m);

        // Second group repeats the same four A1 values in the same order, with a different A0
        // constant ORed with 17.
        c.A0 = 4026531840u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        { uint __pre = c.A0; c.A0 = c.A0 | 17; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0x11, c.A0, __pre); }
        c.A1 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 8192u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        memory.WriteU32(c.GP + 0x1FC, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x1FC, c.V0);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.RA = 2147580800u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        func_80048BE8(c, m);

        c.A0 = 4026531840u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        { uint __pre = c.A0; c.A0 = c.A0 | 17; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0x11, c.A0, __pre); }
        { uint __pre = 0u; c.A1 = 0x8000u; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, (ushort)0x8000, c.A1, __pre); }
        c.A2 = 8192u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        memory.WriteU32(c.GP + 0x200, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x200, c.V0);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.RA = 2147580828u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        func_80048BE8(c, m);

        c.A0 = 4026531840u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        { uint __pre = c.A0; c.A0 = c.A0 | 17; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0x11, c.A0, __pre); }
        c.A1 = 256u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 8192u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        memory.WriteU32(c.GP + 0x204, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x204, c.V0);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.RA = 2147580856u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        func_80048BE8(c, m);

        c.A0 = 4026531840u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        { uint __pre = c.A0; c.A0 = c.A0 | 17; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0x11, c.A0, __pre); }
        c.A1 = 8192u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
        memory.WriteU32(c.GP + 0x208, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x208, c.V0);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.RA = 2147580884u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        func_80048BE8(c, m);

        // Stores the eighth result, which completes the table from GP+0x1F0 through GP+0x20C,
        // before the critical section ends.
        memory.WriteU32(c.GP + 0x20C, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x20C, c.V0);
        c.RA = 2147580896u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        ExitCriticalSection_main(c, m);

        // From here each step is followed by VSync_main with A0 = 5. The steps are InitCARD with
        // A0 = 1, then StartCARD, then func_80048B98.
        c.A0 = 5u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147580904u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        VSync_main(c, m);

        c.A0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147580912u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        InitCARD(c, m);

        c.A0 = 5u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147580920u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        VSync_main(c, m);

        c.RA = 2147580928u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        StartCARD(c, m);

        c.A0 = 5u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147580936u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        VSync_main(c, m);

        c.RA = 2147580944u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        func_80048B98(c, m);

        c.A0 = 5u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147580952u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        VSync_main(c, m);

        // Passes the eight saved words to func_80048C18 one at a time, in the order they were
        // stored. Each is reloaded from its GP slot because A0 is reused for every call.
        c.A0 = memory.ReadU32(c.GP + 0x1F0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0x1F0, c.A0);
        c.RA = 2147580964u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        func_80048C18(c, m);

        c.A0 = memory.ReadU32(c.GP + 0x1F4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0x1F4, c.A0);
        c.RA = 2147580976u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        func_80048C18(c, m);

        c.A0 = memory.ReadU32(c.GP + 0x1F8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0x1F8, c.A0);
        c.RA = 2147580988u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        func_80048C18(c, m);

        c.A0 = memory.ReadU32(c.GP + 0x1FC);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0x1FC, c.A0);
        c.RA = 2147581000u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        func_80048C18(c, m);

        c.A0 = memory.ReadU32(c.GP + 0x200);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0x200, c.A0);
        c.RA = 2147581012u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        func_80048C18(c, m);

        c.A0 = memory.ReadU32(c.GP + 0x204);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0x204, c.A0);
        c.RA = 2147581024u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        func_80048C18(c, m);

        c.A0 = memory.ReadU32(c.GP + 0x208);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0x208, c.A0);
        c.RA = 2147581036u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        func_80048C18(c, m);

        c.A0 = memory.ReadU32(c.GP + 0x20C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0x20C, c.A0);
        c.RA = 2147581048u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        func_80048C18(c, m);

        // Restores RA and pops the 24-byte frame; V0 is left holding whatever the last
        // func_80048C18 call returned.
        c.RA = memory.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10, c.RA);
        { uint __pre = c.SP; c.SP = c.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __pre); }

        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017C88(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;

        { uint __pre = c.SP; c.SP = c.SP - 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, __pre); }
        // Uses the same 24-byte frame and RA save at SP+0x10 as func_80017AE8, so the StopCARD
        // call cannot lose the return address.
        memory.WriteU32(c.SP + 0x10, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
        c.RA = 2147581080u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        StopCARD(c, m);

        c.RA = memory.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10, c.RA);
        // V0 is forced to 0 after StopCARD returns, so callers always see zero whatever StopCARD
        // left in V0.
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        { uint __pre = c.SP; c.SP = c.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __pre); }

        return;
    }
}
