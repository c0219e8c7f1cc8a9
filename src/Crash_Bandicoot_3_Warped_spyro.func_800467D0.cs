/*
 * Adds the byte in A0 to a byte accumulator in memory. When the low byte of the sum reaches 16, it
 * takes 16 off and steps a second byte counter, clamped below a limit read from a byte table. When
 * Pgxp.CpuTracking is on, each register operation is mirrored to PgxpCpu by register number: loads
 * invalidate their destination register and stores invalidate the written memory. All memory
 * access is by single bytes, and the state lives in memory between calls.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800467D0(CpuContext c, IMemory m)
    {
        // The cast requires a PSMemory; any other IMemory implementation throws
        // InvalidCastException here.
        var mem = (PSMemory)m;
        c.A1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint t1_before = c.A1;
        // A1 keeps this accumulator address for every store to it below.
        c.A1 = unchecked(c.A1 + 19685u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 19685, c.A1, t1_before);
        c.V0 = mem.ReadU8(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); // load
        uint _t0 = c.V0;
        uint _t1 = c.A0;
        c.V1 = _t0 + _t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 4, c.V1, _t0, _t1);
        uint _t2 = c.V1;
        // Only the low byte is tested; for example, accumulator 10 plus A0 of 20 gives 30, which
        // is not under 16.
        c.V0 = c.V1 & 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, _t2);
        uint _t4 = c.V0;
        c.V0 = (_t4 < 16u) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 16, c.V0, _t4);
        if (c.V0 != 0)
        {
            // A sum under 16 is stored unchanged, and V0 returns holding 1.
            mem.WriteU8(c.A1, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.V1);
        }
        else
        {
            mem.WriteU8(c.A1, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.V1);
            uint _t3 = c.V1;
            // In the example, 30 minus 16 gives 14, which overwrites the byte just stored; only
            // one 16 is removed, so a sum of 50 leaves 34.
            c.V0 = unchecked(c.V1 - 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -16, c.V0, _t3);
            mem.WriteU8(c.A1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.V0);
            c.A0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // The byte at 19681 is the counter: its old value is saved to 19680 and the value plus
            // one is written back to 19681.
            c.A0 = mem.ReadU8(unchecked(c.A0 + 19681u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4); // load
            c.V1 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU8(unchecked(c.V1 + 19675u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3); // load
            uint _t5 = c.A0;
            c.V0 = unchecked(c.A0 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 1, c.V0, _t5);
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // The byte read from 19675 is copied to 19674, and that same byte times four indexes
            // the limit table at 0x80060000 plus 25394.
            mem.WriteU8(unchecked(c.At + 19674u), (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.At + 19674u), c.V1);
            uint _t6 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _t6);
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU8(unchecked(c.At + 19680u), (byte)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.At + 19680u), c.A0);
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU8(unchecked(c.At + 19681u), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.At + 19681u), c.V0);
            c.At = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint _t7 = c.At;
            uint _t8 = c.V1;
            c.At = _t7 + _t8;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, _t7, _t8);
            c.V1 = mem.ReadU8(unchecked(c.At + 25394u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3); // load
            uint _t9 = c.V0;
            // Masking matches the stored byte, so a counter of 255 steps to 0 and is compared as
            // 0.
            c.V0 = c.V0 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, _t9);
            uint _t10 = c.V0;
            uint _t11 = c.V1;
            c.V0 = (_t10 < _t11) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, _t10, _t11);
            // A count below the limit is kept; either way V0 returns holding the limit minus one.
            if (c.V0 != 0)
            {
                uint _t12 = c.V1;
                c.V0 = unchecked(c.V1 - 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -1, c.V0, _t12);
            }
            else
            {
                uint _t13 = c.V1;
                c.V0 = unchecked(c.V1 - 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -1, c.V0, _t13);
                c.At = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // Otherwise the count is clamped: with limit 5 and old count 4, the new 5 is
                // stored back as 4, and a limit of 0 stores 255.
                mem.WriteU8(unchecked(c.At + 19681u), (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.At + 19681u), c.V0);
            }
        }
        return;
    }

}
