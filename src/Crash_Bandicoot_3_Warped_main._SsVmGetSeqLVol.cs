/*
 * Returns in V0 a signed 16-bit field from a 176-byte record. The low byte of A0 picks a 32-bit
 * base pointer from a word table at 0x80070000 - 10256, and the second byte picks the record
 * number past that base. The low 16 bits of A0 are stored first in the halfword at 0x80070000 -
 * 6002.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {

[MethodImpl(MethodImplOptions.NoInlining)]
public static void _SsVmGetSeqLVol(CpuContext c, IMemory m) {
    PSMemory ram = (PSMemory)m;
    uint t7;
    uint t8;
    uint v0;
    uint v1;
    uint at = 0;

    t7 = c.A0;
    // The low byte times 4 indexes the pointer table, so A0 = 0x0203 reads the word at 0x8006D7F0
    // + 12.
    c.V0 = c.A0 & 255u;
    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 255, c.V0, t7); }
    t8 = c.V0;
    c.V0 = c.V0 << 2;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t8); }
    c.At = 0x80070000u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
    v0 = c.At;
    at = c.V0;
    c.At = v0 + at;
    if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, v0, at); }
    c.V1 = ram.ReadU32(c.At - 10256u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.At - 10256u, c.V1); }
    c.At = 0x80070000u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
    ram.WriteU16(c.At - 6002u, (ushort)c.A0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.At - 6002u, c.A0); }
    t7 = c.A0;
    c.A0 = c.A0 & 65280u;
    if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 65280, c.A0, t7); }
    t8 = c.A0;
    // The masked value is at most 0xFF00, so this arithmetic shift yields 0..255 with no sign
    // fill.
    c.A0 = (uint)((int)c.A0 >> 8);
    if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 8, c.A0, t8); }
    v0 = c.A0;
    c.V0 = c.A0 << 1;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, v0); }
    v1 = c.V0;
    at = c.A0;
    c.V0 = v1 + at;
    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, v1, at); }
    v0 = c.V0;
    c.V0 = c.V0 << 2;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, v0); }
    v1 = c.V0;
    at = c.A0;
    c.V0 = v1 - at;
    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, v1, at); }
    v0 = c.V0;
    // The shift and add chain computes ((n*2 + n)*4 - n)*16 = 176n, so n = 2 puts the record 352
    // bytes past the base.
    c.V0 = c.V0 << 4;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, v0); }
    v1 = c.V1;
    at = c.V0;
    c.V1 = v1 + at;
    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, v1, at); }
    // The field sits at offset 88 and is sign-extended, so a stored 0xFFFF returns 0xFFFFFFFF.
    c.V0 = (uint)(short)ram.ReadU16(c.V1 + 88u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 88u, c.V0); }
    return;
}

}
