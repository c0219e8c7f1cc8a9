/*
 * Runs one guest routine over emulated CPU registers held in c and guest memory reached through
 * PSMemory. It clears six words of a global block at 0x80068E98 and calls func_80015798. Next it
 * reads a signed word at 0x80050ABC. Unless that value is 40–42 or 58–60, four func_8001A42C
 * results are stored into the block and func_800142B4 runs on seven offsets of a structure found
 * through a pointer. It then calls func_8002FDC4 and writes 0x8004D120 to 0x1F80005C. When
 * Pgxp.CpuTracking is on, each register or memory step is mirrored to PgxpCpu using MIPS register
 * numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002FA1C(CpuContext c, IMemory m)
    {
        // The cast gives direct word reads and writes; it assumes every caller passes a PSMemory.
        PSMemory mem = (PSMemory)m;
        // _t keeps the value before the update so the PGXP mirror call receives both source and
        // result; the same pattern repeats for every _t variable below.
        uint _t = c.SP;
        // Opens a 40-byte frame: SP+16 and SP+20 hold outgoing stack arguments, and SP+24, SP+28
        // and SP+32 hold the saved S0, S1 and RA.
        c.SP = (uint)(c.SP - 40);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -40, c.SP, _t); }
        mem.WriteU32(c.SP + (uint)24, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + (uint)24, c.S0); }
        // With the subtraction below, S0 = 0x80070000 - 29032 = 0x80068E98, the block whose words
        // are cleared next.
        c.S0 = (uint)(2147942400L);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
        _t = c.S0;
        c.S0 = (uint)(c.S0 - 29032);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, -29032, c.S0, _t); }
        mem.WriteU32(c.SP + (uint)32, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + (uint)32, c.RA); }
        mem.WriteU32(c.SP + (uint)28, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + (uint)28, c.S1); }
        // Zeroes the words at offsets 356, 396, 496, 500, 548 and 544 of that block before
        // func_80015798 runs.
        mem.WriteU32(c.S0 + (uint)356, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + (uint)356, 0); }
        mem.WriteU32(c.S0 + (uint)396, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + (uint)396, 0); }
        mem.WriteU32(c.S0 + (uint)496, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + (uint)496, 0); }
        mem.WriteU32(c.S0 + (uint)500, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + (uint)500, 0); }
        mem.WriteU32(c.S0 + (uint)548, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + (uint)548, 0); }
        mem.WriteU32(c.S0 + (uint)544, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + (uint)544, 0); }
        // RA gets the guest address just after this call, so the check below can tell whether the
        // callee returned normally.
        c.RA = (uint)(2147678800L);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80015798(c, m);
        // If the callee left RA different from the value set above, this routine returns at once.
        // It skips the rest and does not restore S0, S1 or SP.
        if (c.RA != 2147678800)
        {
            return;
        }
        c.V1 = (uint)(2147876864L);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // The loaded value is compared as a signed int against 40, 43, 61 and 58 to choose whether
        // the setup block runs.
        c.V1 = mem.ReadU32(c.V1 + (uint)2748);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + (uint)2748, c.V1); }
        uint _t2 = c.V1;
        c.V0 = ((int)(c.V1) < 40) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 40, c.V0, _t2); }
        bool _skip = false;
        if (c.V0 != 0)
        {
            // Both arms clear offset 144 of the block, so that store does not depend on the range
            // test.
            mem.WriteU32(c.S0 + (uint)144, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + (uint)144, 0); }
        }
        else
        {
            mem.WriteU32(c.S0 + (uint)144, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + (uint)144, 0); }
            uint _t3 = c.V1;
            // Trace: 41 gives 41 < 43 true, so the block is skipped. 50 gives 50 < 61 true and
            // then 50 < 58 true, so the block runs. 59 fails the < 58 test and is skipped.
            c.V0 = ((int)(c.V1) < 43) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 43, c.V0, _t3); }
            if (c.V0 != 0)
            {
                uint _t4 = c.V1;
                c.V0 = ((int)(c.V1) < 61) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 61, c.V0, _t4); }
                // The < 61 result computed just above is only left in V0; the only effect of this
                // branch is the skip, for values 40 to 42.
                _skip = true;
            }
            else
            {
                uint _t5 = c.V1;
                c.V0 = ((int)(c.V1) < 61) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 61, c.V0, _t5); }
                // Values of 61 and up fail the test and fall through with _skip still false, so
                // the block runs; the < 58 compare here only sets V0.
                if (c.V0 == 0)
                {
                    uint _t6 = c.V1;
                    c.V0 = ((int)(c.V1) < 58) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 58, c.V0, _t6); }
                }
                else
                {
                    uint _t7 = c.V1;
                    c.V0 = ((int)(c.V1) < 58) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 58, c.V0, _t7); }
                    if (c.V0 == 0)
                    {
                        // Skips the block for values 58 to 60.
                        _skip = true;
                    }
                }
            }
        }
        // The block runs for values below 40, from 43 to 57, and 61 and up.
        if (!_skip)
        {
            // S0 = 0x80068EA8, 16 bytes past the block cleared earlier; it is passed as A0 to each
            // func_8001A42C call.
            c.S0 = (uint)(2147942400L);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            _t = c.S0;
            c.S0 = (uint)(c.S0 - 29016);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, -29016, c.S0, _t); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 6, c.A3); }
            // The fifth and sixth arguments go on the stack at SP+16 and SP+20 and are zeroed
            // again before each call.
            mem.WriteU32(c.SP + (uint)16, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + (uint)16, 0); }
            mem.WriteU32(c.SP + (uint)20, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + (uint)20, 0); }
            c.RA = (uint)(2147678888L);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Each of the four calls uses A0=S0 and A1=4 and varies A2 over 0, 1, 5 and 22. Each
            // result is stored only after the next call's registers are set up.
            func_8001A42C(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.A3 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            _t = c.S0;
            // S1 = S0 - 16 points back to 0x80068E98, so the result stores below land in the block
            // cleared at the start.
            c.S1 = (uint)(c.S0 - 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 16, -16, c.S1, _t); }
            // Stores the A2=0 result at offset 124, before the next call overwrites V0.
            mem.WriteU32(c.S1 + (uint)124, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + (uint)124, c.V0); }
            mem.WriteU32(c.SP + (uint)16, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + (uint)16, 0); }
            mem.WriteU32(c.SP + (uint)20, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + (uint)20, 0); }
            c.RA = (uint)(2147678924L);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8001A42C(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.A3 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            // Stores the A2=1 result at offset 120.
            mem.WriteU32(c.S1 + (uint)120, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + (uint)120, c.V0); }
            mem.WriteU32(c.SP + (uint)16, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + (uint)16, 0); }
            mem.WriteU32(c.SP + (uint)20, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + (uint)20, 0); }
            c.RA = (uint)(2147678956L);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8001A42C(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = 22;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.A3 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            // Stores the A2=5 result at offset 152.
            mem.WriteU32(c.S1 + (uint)152, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + (uint)152, c.V0); }
            mem.WriteU32(c.SP + (uint)16, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + (uint)16, 0); }
            mem.WriteU32(c.SP + (uint)20, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + (uint)20, 0); }
            c.RA = (uint)(2147678988L);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8001A42C(c, m);
            c.A1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.S0 = (uint)(2147876864L);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            _t = c.S0;
            // S0 becomes 0x80051030. The word at its offset 20 is a pointer that is reloaded
            // before each of the seven func_800142B4 calls, because A0 is overwritten by the
            // offset addition and by each call.
            c.S0 = (uint)(c.S0 + 4144);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 4144, c.S0, _t); }
            c.A0 = mem.ReadU32(c.S0 + (uint)20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + (uint)20, c.A0); }
            c.A2 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            // Stores the A2=22 result at offset 212, which completes the four stores.
            mem.WriteU32(c.S1 + (uint)212, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + (uint)212, c.V0); }
            _t = c.A0;
            // Each of the seven calls passes the pointer plus an offset (16, 36, 132, 152, 28, 32,
            // 52), with A1=0 and A2=1.
            c.A0 = (uint)(c.A0 + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 16, c.A0, _t); }
            c.RA = (uint)(2147679020L);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800142B4(c, m);
            c.A1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.A0 = mem.ReadU32(c.S0 + (uint)20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + (uint)20, c.A0); }
            c.A2 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            _t = c.A0;
            c.A0 = (uint)(c.A0 + 36);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 36, c.A0, _t); }
            c.RA = (uint)(2147679040L);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800142B4(c, m);
            c.A1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.A0 = mem.ReadU32(c.S0 + (uint)20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + (uint)20, c.A0); }
            c.A2 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            _t = c.A0;
            c.A0 = (uint)(c.A0 + 132);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 132, c.A0, _t); }
            c.RA = (uint)(2147679060L);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800142B4(c, m);
            c.A1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.A0 = mem.ReadU32(c.S0 + (uint)20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + (uint)20, c.A0); }
            c.A2 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            _t = c.A0;
            c.A0 = (uint)(c.A0 + 152);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 152, c.A0, _t); }
            c.RA = (uint)(2147679080L);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800142B4(c, m);
            c.A1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.A0 = mem.ReadU32(c.S0 + (uint)20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + (uint)20, c.A0); }
            c.A2 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            _t = c.A0;
            c.A0 = (uint)(c.A0 + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 28, c.A0, _t); }
            c.RA = (uint)(2147679100L);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800142B4(c, m);
            c.A1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.A0 = mem.ReadU32(c.S0 + (uint)20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + (uint)20, c.A0); }
            c.A2 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            _t = c.A0;
            c.A0 = (uint)(c.A0 + 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 32, c.A0, _t); }
            c.RA = (uint)(2147679120L);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800142B4(c, m);
            c.A1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.A0 = mem.ReadU32(c.S0 + (uint)20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + (uint)20, c.A0); }
            c.A2 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            _t = c.A0;
            c.A0 = (uint)(c.A0 + 52);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 52, c.A0, _t); }
            c.RA = (uint)(2147679140L);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800142B4(c, m);
        }
        // Runs whether or not the setup block ran, with argument 1.
        c.A0 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.RA = (uint)(2147679148L);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8002FDC4(c, m);
        c.V0 = (uint)(2147876864L);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // Reloads the saved RA, S1 and S0 from the frame, so the caller gets its callee-saved
        // registers back.
        c.RA = mem.ReadU32(c.SP + (uint)32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + (uint)32, c.RA); }
        c.S1 = mem.ReadU32(c.SP + (uint)28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + (uint)28, c.S1); }
        c.S0 = mem.ReadU32(c.SP + (uint)24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + (uint)24, c.S0); }
        _t = c.V0;
        // V0 = 0x80050000 - 12000 = 0x8004D120, the value stored below.
        c.V0 = (uint)(c.V0 - 12000);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -12000, c.V0, _t); }
        c.At = (uint)(528482304L);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        // Writes that address to 0x1F800000 + 92; the At register holds the upper half.
        mem.WriteU32(c.At + (uint)92, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + (uint)92, c.V0); }
        _t = c.SP;
        // Closes the 40-byte frame, so SP matches its value on entry.
        c.SP = (uint)(c.SP + 40);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, _t); }
    }
}
