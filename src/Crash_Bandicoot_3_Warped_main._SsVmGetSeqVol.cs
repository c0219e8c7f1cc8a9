/*
 * Reads both 16-bit fields of one 176-byte record in a single call. It uses the same selection as
 * _SsVmGetSeqLVol and _SsVmGetSeqRVol: the low byte of A0 picks a base pointer and the second byte
 * picks the record. It writes the halfword at offset 88 to address A1 and the one at offset 90 to
 * address A2. V0 returns the low 16 bits of A0, sign-extended, read back from the slot at
 * 0x80070000 - 6002 where they were just stored.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {

[MethodImpl(MethodImplOptions.NoInlining)]
public static void _SsVmGetSeqVol(CpuContext c, IMemory m) {
    PSMemory ram = (PSMemory)m;
    uint t7;
    uint t8;
    uint v0;
    uint v1;
    uint at = 0;

    t7 = c.A0;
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
    // A3 keeps the slot address through the whole routine so that the final load can reread the
    // value stored here.
    c.A3 = 0x80070000u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
    t8 = c.A3;
    c.A3 = c.A3 - 6002u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, -6002, c.A3, t8); }
    ram.WriteU16(c.A3, (ushort)c.A0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.A3, c.A0); }
    t7 = c.A0;
    c.A0 = c.A0 & 65280u;
    if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 65280, c.A0, t7); }
    t8 = c.A0;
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
    c.V0 = c.V0 << 4;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, v0); }
    v1 = c.V1;
    at = c.V0;
    c.V1 = v1 + at;
    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, v1, at); }
    // Only the low 16 bits reach memory, so zero or sign extension of this load does not change
    // what is written to A1.
    c.V0 = ram.ReadU16(c.V1 + 88u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 88u, c.V0); }
    ram.WriteU16(c.A1, (ushort)c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1, c.V0); }
    c.V0 = ram.ReadU16(c.V1 + 90u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 90u, c.V0); }
    // A1 and A2 must be writable halfword addresses. Nothing here checks them.
    ram.WriteU16(c.A2, (ushort)c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2, c.V0); }
    // For example, A0 = 0x0180 returns 0x180, while A0 = 0x8001 returns 0xFFFF8001.
    c.V0 = (uint)(short)ram.ReadU16(c.A3);
    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A3, c.V0); }
    return;
}

}
