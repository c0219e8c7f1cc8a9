/*
 * Searches the same nine-entry table at 0x800347C8 for the first record whose first word has the
 * low byte of A0 in its lowest byte, and returns the remaining upper 24 bits of that word in V0.
 * Shifting both sides left by 24 makes the comparison ignore everything except those low 8 bits.
 * When nothing matches, the search runs to the end of the table. V0 is then left as the last
 * record word examined shifted right 8, or unchanged if every array is empty.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;


namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
/// <summary>
/// Address <c>0x80029FD0</c>
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80029FD0(CpuContext c, IMemory m) {
    var ps = (PSMemory)m;
    // An A0 of 0x107 becomes 0x07000000, so only bits 0-7 take part: the record word 0x12345607
    // matches it and yields V0 = 0x123456.
    c.T5 = c.A0 << 24;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(13, 4, 24, c.T5, c.A0);
    c.T8 = 0x80030000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(24, 0x80030000);
    { uint _t = c.T8; c.T8 += 18376;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 18376, c.T8, _t); }
    { uint _t = c.T8; c.T9 = c.T8 + 72;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 24, 72, c.T9, _t); }
    while (true) {
                Interrupts.Poll(c, m);
        if (c.T8 == c.T9) break;

        c.T4 = ps.ReadU32(c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T8, c.T4);
        c.T3 = ps.ReadU32(c.T8 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.T8 + 4, c.T3);
        { uint _t = c.T8; c.T8 += 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 8, c.T8, _t); }
        { uint _t = c.T4; c.T4 <<= 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(12, 12, 2, c.T4, _t); }
        { uint _t = c.T4; c.T4 = c.T4 + c.T3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(12, 12, 11, c.T4, _t, c.T3); }

        while (true) {
                Interrupts.Poll(c, m);
            if (c.T3 == c.T4) {
                c.T2 = ps.ReadU32(c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T3, c.T2);
                break;
            }

            c.T2 = ps.ReadU32(c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T3, c.T2);
            { uint _t = c.T3; c.T3 += 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 4, c.T3, _t); }
            c.At = ps.ReadU32(c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T2, c.At);
            { uint _t = c.At; c.V1 = c.At << 24;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 1, 24, c.V1, _t); }
            // A match ends the whole search. V0 keeps the matching word shifted right 8.
            if (c.V1 == c.T5) {
                { uint _t = c.At; c.V0 = c.At >> 8;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 8, c.V0, _t); }
                return;
            }

            { uint _t = c.At; c.V0 = c.At >> 8;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 8, c.V0, _t); }
        }
    }
    c.T4 = ps.ReadU32(c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T8, c.T4);
    return;
}

    }
}
