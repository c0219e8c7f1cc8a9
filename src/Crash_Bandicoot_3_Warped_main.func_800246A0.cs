/*
 * Runs a guest MIPS routine that copies three words from a fixed global block onto its stack and
 * passes that copy, together with the caller's first argument, to func_8002616C. The sign of that
 * call's result picks where a three-word value comes from. On zero, the three global words are
 * used as they stand. On a positive or negative result, func_80026464 is called, and its result
 * goes to func_80025CE8, which fills a three-word stack buffer. The chosen words go to
 * func_800215E8, and func_80025188 then gets the first argument.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Arguments arrive in c.A0 and c.A1, following the MIPS convention. Nothing is written to c.V0
    /// after func_80025188, so on exit c.V0 holds whatever that call left there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800246A0(CpuContext c, IMemory m)
    {
        // Throws InvalidCastException unless the memory passed in is a PSMemory.
        var memory = (PSMemory)m;
        uint spOld_0 = c.SP;
        // The 104-byte frame holds outgoing stack arguments five and six at +16 and +20, the
        // global-word copy at +24..+32, and a buffer at +56..+64. It also holds the slots at +72,
        // +76 and +80, plus saved S0, S1, S2 and RA at +88..+100.
        c.SP = c.SP - 104;
        // When CPU tracking is on, each Pgxp call records the same operation in the PGXP tracker,
        // so its copy of registers and stored words follows the real values.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG.SP, PGXP_REG.SP, unchecked((short)-104), c.SP, spOld_0);
        memory.WriteU32(c.SP + 92, (uint)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG.S1, c.SP + 92, c.S1);
        // S1 is callee-saved, so the first argument survives every call below and is reused for
        // func_80026464, func_80025CE8 setup and func_80025188.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG.S1, PGXP_REG.A0, c.S1);
        memory.WriteU32(c.SP + 96, (uint)c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG.S2, c.SP + 96, c.S2);
        // S2 keeps the second argument. It is only tested against zero, after func_80026464.
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG.S2, PGXP_REG.A1, c.S2);
        uint spOld_1 = c.SP;
        c.A0 = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG.A0, PGXP_REG.SP, unchecked((short)24), c.A0, spOld_1);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG.A1, PGXP_REG.S1, c.A1);
        uint spOld_2 = c.SP;
        c.A2 = c.SP + 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG.A2, PGXP_REG.SP, unchecked((short)72), c.A2, spOld_2);
        c.V0 = unchecked((uint)(((int)(short)0x8006) << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(PGXP_REG.V0, c.V0);
        memory.WriteU32(c.SP + 88, (uint)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG.S0, c.SP + 88, c.S0);
        uint v0_0 = c.V0;
        // S0 = 0x80060000 + 23696 = 0x80065C90. This base address stays in S0 across all the
        // calls.
        c.S0 = unchecked(c.V0 + 23696);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG.S0, PGXP_REG.V0, unchecked((short)23696), c.S0, v0_0);
        memory.WriteU32(c.SP + 100, (uint)c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG.RA, c.SP + 100, c.RA);
        // The offsets 204, 212 and 224 read addresses 0x80065D5C, 0x80065D64 and 0x80065D70.
        c.V0 = memory.ReadU32(c.S0 + 204);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG.V0, c.S0 + 204, c.V0);
        c.V1 = memory.ReadU32(c.S0 + 212);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG.V1, c.S0 + 212, c.V1);
        c.T0 = memory.ReadU32(c.S0 + 224);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG.T0, c.S0 + 224, c.T0);
        uint spOld_3 = c.SP;
        c.A3 = c.SP + 76;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG.A3, PGXP_REG.SP, unchecked((short)76), c.A3, spOld_3);
        memory.WriteU32(c.SP + 24, (uint)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG.V0, c.SP + 24, c.V0);
        uint spOld_4 = c.SP;
        c.V0 = c.SP + 80;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG.V0, PGXP_REG.SP, unchecked((short)80), c.V0, spOld_4);
        memory.WriteU32(c.SP + 28, (uint)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG.V1, c.SP + 28, c.V1);
        memory.WriteU32(c.SP + 32, (uint)c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG.T0, c.SP + 32, c.T0);
        // Slot +16 is the fifth argument. Here it is the pointer SP+80, so func_8002616C receives
        // three stack addresses (+72, +76, +80), and each is read back on one of the later paths.
        memory.WriteU32(c.SP + 16, (uint)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG.V0, c.SP + 16, c.V0);
        // RA is set to the guest address after this call site, 0x800246F8, which is the value a
        // jal would leave. Callees that save and restore RA see a consistent value.
        c.RA = unchecked((uint)(((int)(short)0x8002) << 16) + 18168);
        if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG.RA, c.RA);
        func_8002616C(c, m);
        // The comparison is signed. For example, a return of 0xFFFFFFFF is -1 and takes the
        // negative branch, while 0 takes the zero branch.
        if ((int)c.V0 <= (int)0)
        {
            uint spOld_5 = c.SP;
            c.A0 = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG.A0, PGXP_REG.SP, unchecked((short)24), c.A0, spOld_5);
            if ((int)c.V0 >= (int)0)
            {
                // Zero result: the words are reloaded from the global block, not from the stack
                // copy. Any change func_8002616C made to those globals therefore reaches
                // func_800215E8.
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG.A1, PGXP_REG.S1, c.A1);
                c.A0 = memory.ReadU32(c.S0 + 204);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG.A0, c.S0 + 204, c.A0);
                c.A1 = memory.ReadU32(c.S0 + 212);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG.A1, c.S0 + 212, c.A1);
                c.A2 = memory.ReadU32(c.S0 + 224);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG.A2, c.S0 + 224, c.A2);
            }
            else
            {
                // Negative result: the steps match the positive branch, except that the third
                // argument comes from slot +72 and the fourth argument is 1 instead of 0.
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG.A1, PGXP_REG.S1, c.A1);
                uint spOld_10 = c.SP;
                c.A0 = c.SP + 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG.A0, PGXP_REG.SP, unchecked((short)24), c.A0, spOld_10);
                c.A3 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG.A3, c.A3);
                c.A2 = memory.ReadU32(c.SP + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG.A2, c.SP + 72, c.A2);
                c.V1 = memory.ReadU32(c.SP + 80);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG.V1, c.SP + 80, c.V1);
                c.V0 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG.V0, PGXP_REG.A3, c.V0);
                // The sixth argument (+20) is 1, and the fifth (+16) is the word func_8002616C
                // left at +80.
                memory.WriteU32(c.SP + 20, (uint)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG.V0, c.SP + 20, c.V0);
                memory.WriteU32(c.SP + 16, (uint)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG.V1, c.SP + 16, c.V1);
                c.RA = unchecked((uint)(((int)(short)0x8002) << 16) + 18296);
                if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG.RA, c.RA);
                func_80026464(c, m);
                // The fourth argument for func_80025CE8 is 0xFFFFFFFF when the second argument was
                // zero and 256 otherwise. In both cases the third argument points at the buffer at
                // +56.
                c.A3 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG.A3, c.A3);
                if (c.S2 == 0u)
                {
                    uint spOld_11 = c.SP;
                    c.A2 = c.SP + 56;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG.A2, PGXP_REG.SP, unchecked((short)56), c.A2, spOld_11);
                }
                else
                {
                    uint spOld_12 = c.SP;
                    c.A2 = c.SP + 56;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG.A2, PGXP_REG.SP, unchecked((short)56), c.A2, spOld_12);
                    c.A3 = 256u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG.A3, c.A3);
                }
                uint spOld_13 = c.SP;
                c.A0 = c.SP + 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG.A0, PGXP_REG.SP, unchecked((short)24), c.A0, spOld_13);
                // The return value of func_80026464 becomes the second argument of func_80025CE8.
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG.A1, PGXP_REG.V0, c.A1);
                c.RA = unchecked((uint)(((int)(short)0x8002) << 16) + 18324);
                if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG.RA, c.RA);
                func_80025CE8(c, m);
                // Reads back the three words at +56, +60 and +64, which become the first three
                // arguments of func_800215E8.
                c.A0 = memory.ReadU32(c.SP + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG.A0, c.SP + 56, c.A0);
                c.A1 = memory.ReadU32(c.SP + 60);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG.A1, c.SP + 60, c.A1);
                c.A2 = memory.ReadU32(c.SP + 64);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG.A2, c.SP + 64, c.A2);
            }
        }
        else
        {
            // Positive result: the third argument is the word left at +76 and the fourth is 0. The
            // fifth is again the word at +80, and the sixth is 1.
            uint spOld_6 = c.SP;
            c.A0 = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG.A0, PGXP_REG.SP, unchecked((short)24), c.A0, spOld_6);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG.A1, PGXP_REG.S1, c.A1);
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG.A3, PGXP_REG.R0, c.A3);
            c.A2 = memory.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG.A2, c.SP + 76, c.A2);
            c.V1 = memory.ReadU32(c.SP + 80);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG.V1, c.SP + 80, c.V1);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG.V0, c.V0);
            memory.WriteU32(c.SP + 20, (uint)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG.V0, c.SP + 20, c.V0);
            memory.WriteU32(c.SP + 16, (uint)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG.V1, c.SP + 16, c.V1);
            c.RA = unchecked((uint)(((int)(short)0x8002) << 16) + 18208);
            if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG.RA, c.RA);
            func_80026464(c, m);
            c.A3 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG.A3, c.A3);
            // The same S2 test as on the negative branch picks 0xFFFFFFFF or 256.
            if (c.S2 == 0u)
            {
                uint spOld_7 = c.SP;
                c.A2 = c.SP + 56;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG.A2, PGXP_REG.SP, unchecked((short)56), c.A2, spOld_7);
            }
            else
            {
                uint spOld_8 = c.SP;
                c.A2 = c.SP + 56;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG.A2, PGXP_REG.SP, unchecked((short)56), c.A2, spOld_8);
                c.A3 = 256u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG.A3, c.A3);
            }
            uint spOld_9 = c.SP;
            c.A0 = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG.A0, PGXP_REG.SP, unchecked((short)24), c.A0, spOld_9);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG.A1, PGXP_REG.V0, c.A1);
            c.RA = unchecked((uint)(((int)(short)0x8002) << 16) + 18236);
            if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG.RA, c.RA);
            func_80025CE8(c, m);
            c.A0 = memory.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG.A0, c.SP + 56, c.A0);
            c.A1 = memory.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG.A1, c.SP + 60, c.A1);
            c.A2 = memory.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG.A2, c.SP + 64, c.A2);
        }
        // All three branches meet here with A0..A2 set. The fourth argument of func_800215E8 is
        // always zero.
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG.A3, PGXP_REG.R0, c.A3);
        c.RA = unchecked((uint)(((int)(short)0x8002) << 16) + 18364);
        if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG.RA, c.RA);
        func_800215E8(c, m);
        // func_80025188 runs only after func_800215E8 and receives the preserved first argument.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG.A0, PGXP_REG.S1, c.A0);
        c.RA = unchecked((uint)(((int)(short)0x8002) << 16) + 18372);
        if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG.RA, c.RA);
        func_80025188(c, m);
        // Restores RA and S0..S2 from the frame before SP is released. Freeing the frame first
        // would leave these loads reading below the stack pointer.
        c.RA = memory.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG.RA, c.SP + 100, c.RA);
        c.S2 = memory.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG.S2, c.SP + 96, c.S2);
        c.S1 = memory.ReadU32(c.SP + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG.S1, c.SP + 92, c.S1);
        c.S0 = memory.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG.S0, c.SP + 88, c.S0);
        uint spOld_14 = c.SP;
        c.SP = c.SP + 104;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG.SP, PGXP_REG.SP, unchecked((short)104), c.SP, spOld_14);
    }
}
