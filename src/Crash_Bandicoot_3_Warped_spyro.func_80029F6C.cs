/*
 * Walks a fixed table of nine 8-byte entries at 0x800347C8, where each entry holds a word count
 * and the address of an array of record addresses. For every record whose first byte equals A0,
 * the record's second byte is rewritten as (byte & A1) | A2. All matching records in all arrays
 * are updated. Each loop pass polls interrupts first, and when CPU tracking is on each register
 * step is also reported to the PGXP tracker.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;


namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
/// <summary>
/// Address <c>0x80029F6C</c>
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80029F6C(CpuContext c, IMemory m) {
    var ps = (PSMemory)m;
    c.T5 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 4, 0, c.T5, c.A0);
    c.T6 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 5, 0, c.T6, c.A1);
    c.T7 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 6, 0, c.T7, c.A2);
    // The table base is 0x80030000 + 18376 = 0x800347C8, and T9 = 0x80034810 marks its end; T8
    // steps by 8, so the outer loop runs exactly nine times.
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
            // At holds a whole byte (0-255), so an A0 above 0xFF matches no record.
            c.At = (uint)ps.ReadU8(c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(1);
            c.V0 = (uint)ps.ReadU8(c.T2 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.At != c.T5) continue;

            { uint _t = c.V0; c.V0 = _t & c.T6;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 14, c.V0, _t, c.T6); }
            { uint _t = c.V0; c.V0 = _t | c.T7;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 15, c.V0, _t, c.T7); }
            ps.WriteU8(c.T2 + 1, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T2 + 1, c.V0);
        }
    }
    // Runs once after the last entry; it only reloads T4 from the word at 0x80034810 and writes
    // nothing.
    c.T4 = ps.ReadU32(c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T8, c.T4);
    return;
}

    }
}
