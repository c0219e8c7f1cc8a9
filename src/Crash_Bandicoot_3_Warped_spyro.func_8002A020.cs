/*
 * Walks the same nine-entry table at 0x800347C8. For each record whose first byte equals A0, it
 * stores the low byte of A1 into the record's third byte. When A2 is nonzero it also stores 1 into
 * the fourth byte; when A2 is zero, that byte keeps its old value and is not cleared. Every
 * matching record across all arrays is updated, and both loops poll interrupts on each pass.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;


namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
/// <summary>
/// Address <c>0x8002A020</c>
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8002A020(CpuContext c, IMemory m) {
    var ps = (PSMemory)m;
    c.T5 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 4, 0, c.T5, c.A0);
    c.T6 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 5, 0, c.T6, c.A1);
    c.T7 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 6, 0, c.T7, c.A2);
    c.T8 = 0x80030000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(24, 0x80030000);
    { uint _t = c.T8; c.T8 += 18376;
                // 0x80030000 + 18376 gives the base 0x800347C8; 72 bytes of 8-byte (count, array
                // address) entries give nine outer passes.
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
                // The end pointer is the array address + 4 * count; a count of 0 gives the entry
                // no inner work.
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
            c.At = (uint)ps.ReadU8(c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(1);
            // At holds a whole byte (0-255), so an A0 above 0xFF never matches.
            if (c.At != c.T5) continue;

            // Both branches write the low byte of A1 at offset 2, so an A1 of 0x1FF stores 0xFF;
            // A2 only decides whether offset 3 is also set to 1.
            if (c.T7 == 0) {
                ps.WriteU8(c.T2 + 2, (byte)c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T2 + 2, c.T6);
                continue;
            }

            ps.WriteU8(c.T2 + 2, (byte)c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T2 + 2, c.T6);
            c.At = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            ps.WriteU8(c.T2 + 3, (byte)c.At);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T2 + 3, c.At);
        }
    }
    c.T4 = ps.ReadU32(c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T8, c.T4);
    return;
}

    }
}
