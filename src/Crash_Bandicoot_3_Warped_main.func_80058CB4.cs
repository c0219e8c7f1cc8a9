/*
 * Computes two 16-bit levels for the index passed in A0, stores them with related flags and
 * bitmasks in global tables, and calls SpuSetNoiseClock and then SpuSetNoiseVoice. The halfword at
 * 0x8006E88E selects a pointer from the table at 0x8006D7F0 and a 176-byte record behind it; the
 * record's halfwords at +0x58 and +0x5A are the starting values for the two sides. Each side is
 * multiplied by 129 and scaled by the bytes at 0x8006E882 and 0x8006E885, dividing by 127 after
 * each. The bytes at 0x8006E886, 0x8006E883 and 0x8006E87D then attenuate one side at a time,
 * dividing by 63. S0-S3 and RA are spilled to a 0x30-byte frame so the index and both levels
 * survive the two calls, and they are restored before the return.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_main {
/// <summary>
/// The method has no C# return value. It works only by reading and writing the registers in the
/// CpuContext c and the memory in m, and the callees see the same context.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80058CB4(CpuContext c, IMemory m) {
    // The IMemory is cast to PSMemory for the typed reads and writes. Passing any other IMemory
    // implementation makes this cast throw InvalidCastException.
    var mem = (PSMemory)m;
    // Each `if (Pgxp.CpuTracking)` tail repeats the same MIPS operation into the PGXP tracker,
    // passing register numbers and values. Byte loads call Invalidate on their destination
    // register instead of recording a value.
    c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    // This halfword is zero-extended. Its low byte picks the pointer and its high byte picks the
    // record, so both range from 0 to 255.
    c.V1 = mem.ReadU16(c.V1 + 0xFFFFE88Eu); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 0xFFFFE88Eu, c.V1);
    // Reserves the 0x30-byte frame. The saves below sit at SP+0x18 through SP+0x28.
    uint z2000E7DC = c.SP; c.SP -= 0x30; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(int)(0xFFFFFFD0u)), c.SP, z2000E7DC);
    mem.WriteU32((uint)(c.SP + 0x24), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x24, c.S3);
    // S3 holds the index argument so that it survives SpuSetNoiseClock. It is reread at several
    // later points.
    c.S3 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
    mem.WriteU32((uint)(c.SP + 0x28), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x28, c.RA);
    mem.WriteU32((uint)(c.SP + 0x20), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x20, c.S2);
    mem.WriteU32((uint)(c.SP + 0x1C), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x1C, c.S1);
    mem.WriteU32((uint)(c.SP + 0x18), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x18, c.S0);
    // A0 becomes low byte * 4, the byte offset of a 4-byte pointer in the table.
    uint z2000E80C = c.V1; c.A0 = c.V1 & 0xFFu; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 3, 0xFF, c.A0, z2000E80C);
    uint z2000E814 = c.A0; c.A0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, z2000E814);
    // The next shifts and subtracts form 11 * high byte. For example, 0x0305 gives 3, then 3*2+3 =
    // 9, 9*4 = 36, 36-3 = 33.
    uint z2000E81C = c.V1; c.V1 = c.V1 >> 8; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 8, c.V1, z2000E81C);
    uint z2000E824 = c.V1; c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, z2000E824);
    uint z2000E82C = c.V0; uint z2000E82C2 = c.V1; c.V0 = z2000E82C + z2000E82C2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, z2000E82C, z2000E82C2);
    uint z2000E834 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, z2000E834);
    uint z2000E83C = c.V0; uint z2000E83C2 = c.V1; c.V0 = z2000E83C - z2000E83C2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, z2000E83C, z2000E83C2);
    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    uint z2000E844 = c.At; uint z2000E844_2 = c.A0; c.At = z2000E844 + z2000E844_2; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, z2000E844, z2000E844_2);
    // Reads the pointer at 0x8006D7F0 + 4*low byte.
    c.V1 = mem.ReadU32((uint)(c.At + 0xFFFFD7F0u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.At + 0xFFFFD7F0u, c.V1);
    // The shift by 4 turns 11*hi into 176*hi. In the 0x0305 example, 33 << 4 = 528 = 3 records of
    // 176 bytes.
    uint z2000E84C = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, z2000E84C);
    uint z2000E854 = c.V1; uint z2000E854_2 = c.V0; c.V1 = z2000E854 + z2000E854_2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, z2000E854, z2000E854_2);
    // The first side starts from the record's halfword at +0x58, zero-extended.
    c.V0 = mem.ReadU16((uint)(c.V1 + 0x58u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 0x58u, c.V0);
    c.A0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    c.A0 = mem.ReadU8((uint)(c.A0 + 0xFFFFE882u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
    // A1 = value*128 + value = 129*value. For example, 100 becomes 12900.
    uint z2000E864 = c.V0; c.A1 = c.V0 << 7; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 7, c.A1, z2000E864);
    uint z2000E86C = c.A1; uint z2000E86C2 = c.V0; c.A1 = z2000E86C + z2000E86C2; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, z2000E86C, z2000E86C2);
    // Signed multiply by the byte at 0x8006E882. Only LO is taken through mflo, so just the low 32
    // bits of the product are used.
    uint z2000E874 = c.A1; uint z2000E874_2 = c.A0; long z2000E874_3 = (long)(int)z2000E874 * (long)(int)z2000E874_2; c.LO = (uint)z2000E874_3; c.HI = (uint)(z2000E874_3 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 4, c.HI, c.LO, z2000E874, z2000E874_2, true);
    // The second side starts from the record's halfword at +0x5A and goes through the same ×129
    // and ×byte steps.
    c.V1 = mem.ReadU16((uint)(c.V1 + 0x5Au)); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 0x5Au, c.V1);
    c.A1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
    uint z2000E87C = c.V1; c.V0 = c.V1 << 7; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 7, c.V0, z2000E87C);
    uint z2000E884 = c.V0; uint z2000E884_2 = c.V1; c.A3 = z2000E884 + z2000E884_2; if (Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 3, c.A3, z2000E884, z2000E884_2);
    uint z2000E88C = c.A3; uint z2000E88C_2 = c.A0; long z2000E88C_3 = (long)(int)z2000E88C * (long)(int)z2000E88C_2; c.LO = (uint)z2000E88C_3; c.HI = (uint)(z2000E88C_3 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 4, c.HI, c.LO, z2000E88C, z2000E88C_2, true);
    c.A0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
    // A2 = 0x02040811 drives an unsigned divide by 127. Taking HI of n*A2, then ((n - HI) >> 1) +
    // HI, then >> 6, gives floor(n/127). For n=127, HI=1, (126>>1)+1 = 64, and 64>>6 = 1. For
    // n=126 the result is 0.
    c.A2 = 0x02040000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
    uint z2000E894 = c.A2; c.A2 = c.A2 | 0x811u; if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 0x811, c.A2, z2000E894);
    // HI of the first side's product is the first partial quotient. It is moved to V1 next, before
    // the second multiply replaces HI.
    uint z2000E89C = c.A1; uint z2000E89C2 = c.A2; ulong z2000E89C3 = (ulong)z2000E89C * (ulong)z2000E89C2; c.LO = (uint)z2000E89C3; c.HI = (uint)(z2000E89C3 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 6, c.HI, c.LO, z2000E89C, z2000E89C2, false);
    c.V1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
    uint z2000E8A4 = c.A0; uint z2000E8A4_2 = c.A2; ulong z2000E8A4_3 = (ulong)z2000E8A4 * (ulong)z2000E8A4_2; c.LO = (uint)z2000E8A4_3; c.HI = (uint)(z2000E8A4_3 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 6, c.HI, c.LO, z2000E8A4, z2000E8A4_2, false);
    c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // The byte at 0x8006E885 is the second common scale for both sides.
    c.V0 = mem.ReadU8((uint)(c.V0 + 0xFFFFE885u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    uint z2000E8AC = c.A1; uint z2000E8AC2 = c.V1; c.A1 = z2000E8AC - z2000E8AC2; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, z2000E8AC, z2000E8AC2);
    // This subtract, halve, add and shift by 6 completes the divide by 127 for the first side. A1
    // = first side / 127.
    uint z2000E8B4 = c.A1; c.A1 = c.A1 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 1, c.A1, z2000E8B4);
    c.A3 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
    uint z2000E8BC = c.V1; uint z2000E8BC2 = c.A1; c.V1 = z2000E8BC + z2000E8BC2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, z2000E8BC, z2000E8BC2);
    uint z2000E8C4 = c.V1; c.A1 = c.V1 >> 6; if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 3, 6, c.A1, z2000E8C4);
    // First side times the 0x8006E885 byte (signed). The product is picked up from LO right after.
    uint z2000E8CC = c.A1; uint z2000E8CC_2 = c.V0; long z2000E8CC_3 = (long)(int)z2000E8CC * (long)(int)z2000E8CC_2; c.LO = (uint)z2000E8CC_3; c.HI = (uint)(z2000E8CC_3 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, z2000E8CC, z2000E8CC_2, true);
    // Completes the divide by 127 for the second side, which is then multiplied by the same byte.
    uint z2000E8D4 = c.A0; uint z2000E8D4_2 = c.A3; c.A0 = z2000E8D4 - z2000E8D4_2; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 7, c.A0, z2000E8D4, z2000E8D4_2);
    uint z2000E8DC = c.A0; c.A0 = c.A0 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 1, c.A0, z2000E8DC);
    c.A1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
    uint z2000E8E4 = c.A3; uint z2000E8E4_2 = c.A0; c.A3 = z2000E8E4 + z2000E8E4_2; if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 4, c.A3, z2000E8E4, z2000E8E4_2);
    uint z2000E8EC = c.A3; c.A3 = c.A3 >> 6; if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 7, 6, c.A3, z2000E8EC);
    uint z2000E8F4 = c.A3; uint z2000E8F4_2 = c.V0; long z2000E8F4_3 = (long)(int)z2000E8F4 * (long)(int)z2000E8F4_2; c.LO = (uint)z2000E8F4_3; c.HI = (uint)(z2000E8F4_3 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 2, c.HI, c.LO, z2000E8F4, z2000E8F4_2, true);
    c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
    // A2 still holds the 127 divisor constant, so both sides are divided by 127 again. A1 and A2
    // receive the results.
    uint z2000E8FC = c.A1; uint z2000E8FC_2 = c.A2; ulong z2000E8FC_3 = (ulong)z2000E8FC * (ulong)z2000E8FC_2; c.LO = (uint)z2000E8FC_3; c.HI = (uint)(z2000E8FC_3 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 6, c.HI, c.LO, z2000E8FC, z2000E8FC_2, false);
    c.V1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
    uint z2000E904 = c.V0; uint z2000E904_2 = c.A2; ulong z2000E904_3 = (ulong)z2000E904 * (ulong)z2000E904_2; c.LO = (uint)z2000E904_3; c.HI = (uint)(z2000E904_3 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 6, c.HI, c.LO, z2000E904, z2000E904_2, false);
    c.A0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    // The byte at 0x8006E886 is the first of three one-sided attenuators. Each is handled the same
    // way: below 64 it scales S1, and at 64 or above it scales S2.
    c.A0 = mem.ReadU8((uint)(c.A0 + 0xFFFFE886u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
    uint z2000E90C = c.A1; uint z2000E90C2 = c.V1; c.A1 = z2000E90C - z2000E90C2; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, z2000E90C, z2000E90C2);
    uint z2000E914 = c.A1; c.A1 = c.A1 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 1, c.A1, z2000E914);
    uint z2000E91C = c.V1; uint z2000E91C2 = c.A1; c.V1 = z2000E91C + z2000E91C2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, z2000E91C, z2000E91C2);
    uint z2000E924 = c.V1; c.A1 = c.V1 >> 6; if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 3, 6, c.A1, z2000E924);
    c.A2 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, c.A2, c.HI);
    uint z2000E92C = c.V0; uint z2000E92C2 = c.A2; c.V0 = z2000E92C - z2000E92C2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, z2000E92C, z2000E92C2);
    uint z2000E934 = c.V0; c.V0 = c.V0 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, z2000E934);
    uint z2000E93C = c.A2; uint z2000E93C2 = c.V0; c.A2 = z2000E93C + z2000E93C2; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, z2000E93C, z2000E93C2);
    // V0 = 1 when the byte is below 64 (unsigned). The result decides which side is attenuated.
    uint z2000E944 = c.A0; c.V0 = (uint)(c.A0 < 0x40u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 4, 0x40, c.V0, z2000E944);
    bool _branch = c.V0 != 0;
    if (!_branch) {
        // The shift by 6 finishing the second side's divide appears in both arms, so it runs
        // either way the test goes.
        uint z2000E94C = c.A2; c.A3 = c.A2 >> 6; if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 6, 6, c.A3, z2000E94C);
    } else { uint z2000E94C_2 = c.A2; c.A3 = c.A2 >> 6; if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 6, 6, c.A3, z2000E94C_2);
    // Below-64 path: the second side is multiplied by the byte.
    uint z2000E950 = c.A3; uint z2000E950_2 = c.A0; long z2000E950_3 = (long)(int)z2000E950 * (long)(int)z2000E950_2; c.LO = (uint)z2000E950_3; c.HI = (uint)(z2000E950_3 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 4, c.HI, c.LO, z2000E950, z2000E950_2, true);
    c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
    // 0x04104105 drives an unsigned divide by 63 with the same subtract, halve and add steps, then
    // >> 5. For n=63, HI=1, (62>>1)+1 = 32, and 32>>5 = 1. So a byte of 63 keeps the side whole
    // and 0 silences it.
    c.V1 = 0x04100000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    uint z2000E958 = c.V1; c.V1 = c.V1 | 0x4105u; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0x4105, c.V1, z2000E958);
    uint z2000E960 = c.V0; uint z2000E960_2 = c.V1; ulong z2000E960_3 = (ulong)z2000E960 * (ulong)z2000E960_2; c.LO = (uint)z2000E960_3; c.HI = (uint)(z2000E960_3 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, z2000E960, z2000E960_2, false);
    // In this path S2 takes the first side unchanged. S1 gets the scaled second side once the
    // divide finishes.
    c.S2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
    c.V1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
    uint z2000E968 = c.V0; uint z2000E968_2 = c.V1; c.V0 = z2000E968 - z2000E968_2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, z2000E968, z2000E968_2);
    uint z2000E970 = c.V0; c.V0 = c.V0 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, z2000E970);
    uint z2000E978 = c.V1; uint z2000E978_2 = c.V0; c.V1 = z2000E978 + z2000E978_2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, z2000E978, z2000E978_2);
    uint z2000E980 = c.V1; c.S1 = c.V1 >> 5; if (Pgxp.CpuTracking) PgxpCpu.Srl(17, 3, 5, c.S1, z2000E980); }
    if (!_branch) {
    // 64-or-above path: the first side is scaled by 127 - byte. A byte of 64 gives 63 (full), and
    // 127 gives 0.
    c.V0 = 0x7Fu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    uint z2000E984 = c.V0; uint z2000E984_2 = c.A0; c.V0 = z2000E984 - z2000E984_2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, z2000E984, z2000E984_2);
    uint z2000E98C = c.A1; uint z2000E98C_2 = c.V0; long z2000E98C_3 = (long)(int)z2000E98C * (long)(int)z2000E98C_2; c.LO = (uint)z2000E98C_3; c.HI = (uint)(z2000E98C_3 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, z2000E98C, z2000E98C_2, true);
    c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
    c.V1 = 0x04100000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    uint z2000E994 = c.V1; c.V1 = c.V1 | 0x4105u; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0x4105, c.V1, z2000E994);
    uint z2000E99C = c.V0; uint z2000E99C_2 = c.V1; ulong z2000E99C_3 = (ulong)z2000E99C * (ulong)z2000E99C_2; c.LO = (uint)z2000E99C_3; c.HI = (uint)(z2000E99C_3 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, z2000E99C, z2000E99C_2, false);
    // In this path S1 keeps the second side unchanged.
    c.S1 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
    c.V1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
    uint z2000E9A4 = c.V0; uint z2000E9A4_2 = c.V1; c.V0 = z2000E9A4 - z2000E9A4_2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, z2000E9A4, z2000E9A4_2);
    uint z2000E9AC = c.V0; c.V0 = c.V0 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, z2000E9AC);
    uint z2000E9B4 = c.V1; uint z2000E9B4_2 = c.V0; c.V1 = z2000E9B4 + z2000E9B4_2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, z2000E9B4, z2000E9B4_2);
    // S2 = first side * (127 - byte) / 63.
    uint z2000E9BC = c.V1; c.S2 = c.V1 >> 5; if (Pgxp.CpuTracking) PgxpCpu.Srl(18, 3, 5, c.S2, z2000E9BC);
    }
    c.A0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    // The byte at 0x8006E883 applies the same one-sided rule to the current S1 and S2.
    c.A0 = mem.ReadU8((uint)(c.A0 + 0xFFFFE883u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
    uint z2000E9C4 = c.A0; c.V0 = (uint)(c.A0 < 0x40u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 4, 0x40, c.V0, z2000E9C4);
    bool _branch_2 = c.V0 != 0;
    if (!_branch_2) {
    uint z2000E9CC = c.S1; uint z2000E9CC_2 = c.A0; long z2000E9CC_3 = (long)(int)z2000E9CC * (long)(int)z2000E9CC_2; c.LO = (uint)z2000E9CC_3; c.HI = (uint)(z2000E9CC_3 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 4, c.HI, c.LO, z2000E9CC, z2000E9CC_2, true);
    } else {
    // Below 64: S1 = S1 * byte / 63, and S2 is left as it is.
    uint z2000E9CC_4 = c.S1; uint z2000E9CC_5 = c.A0; long z2000E9CC_6 = (long)(int)z2000E9CC_4 * (long)(int)z2000E9CC_5; c.LO = (uint)z2000E9CC_6; c.HI = (uint)(z2000E9CC_6 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 4, c.HI, c.LO, z2000E9CC_4, z2000E9CC_5, true);
    c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
    c.V1 = 0x04100000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    uint z2000E9D4 = c.V1; c.V1 = c.V1 | 0x4105u; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0x4105, c.V1, z2000E9D4);
    uint z2000E9DC = c.V0; uint z2000E9DC_2 = c.V1; ulong z2000E9DC_3 = (ulong)z2000E9DC * (ulong)z2000E9DC_2; c.LO = (uint)z2000E9DC_3; c.HI = (uint)(z2000E9DC_3 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, z2000E9DC, z2000E9DC_2, false);
    c.V1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
    uint z2000E9E4 = c.V0; uint z2000E9E4_2 = c.V1; c.V0 = z2000E9E4 - z2000E9E4_2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, z2000E9E4, z2000E9E4_2);
    uint z2000E9EC = c.V0; c.V0 = c.V0 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, z2000E9EC);
    uint z2000E9F4 = c.V1; uint z2000E9F4_2 = c.V0; c.V1 = z2000E9F4 + z2000E9F4_2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, z2000E9F4, z2000E9F4_2);
    uint z2000E9FC = c.V1; c.S1 = c.V1 >> 5; if (Pgxp.CpuTracking) PgxpCpu.Srl(17, 3, 5, c.S1, z2000E9FC);
    }
    if (!_branch_2) {
    // 64 or above: S2 = S2 * (127 - byte) / 63, and S1 is left as it is.
    c.V0 = 0x7Fu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    uint z2000EA04 = c.V0; uint z2000EA04_2 = c.A0; c.V0 = z2000EA04 - z2000EA04_2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, z2000EA04, z2000EA04_2);
    uint z2000EA0C = c.S2; uint z2000EA0C_2 = c.V0; long z2000EA0C_3 = (long)(int)z2000EA0C * (long)(int)z2000EA0C_2; c.LO = (uint)z2000EA0C_3; c.HI = (uint)(z2000EA0C_3 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(18, 2, c.HI, c.LO, z2000EA0C, z2000EA0C_2, true);
    c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
    c.V1 = 0x04100000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    uint z2000EA14 = c.V1; c.V1 = c.V1 | 0x4105u; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0x4105, c.V1, z2000EA14);
    uint z2000EA1C = c.V0; uint z2000EA1C_2 = c.V1; ulong z2000EA1C_3 = (ulong)z2000EA1C * (ulong)z2000EA1C_2; c.LO = (uint)z2000EA1C_3; c.HI = (uint)(z2000EA1C_3 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, z2000EA1C, z2000EA1C_2, false);
    c.V1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
    uint z2000EA24 = c.V0; uint z2000EA24_2 = c.V1; c.V0 = z2000EA24 - z2000EA24_2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, z2000EA24, z2000EA24_2);
    uint z2000EA2C = c.V0; c.V0 = c.V0 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, z2000EA2C);
    uint z2000EA34 = c.V1; uint z2000EA34_2 = c.V0; c.V1 = z2000EA34 + z2000EA34_2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, z2000EA34, z2000EA34_2);
    uint z2000EA3C = c.V1; c.S2 = c.V1 >> 5; if (Pgxp.CpuTracking) PgxpCpu.Srl(18, 3, 5, c.S2, z2000EA3C);
    }
    c.A0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    // The byte at 0x8006E87D is the third and last attenuator, with the same rule and the same
    // divide by 63.
    c.A0 = mem.ReadU8((uint)(c.A0 + 0xFFFFE87Du)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
    uint z2000EA44 = c.A0; c.V0 = (uint)(c.A0 < 0x40u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 4, 0x40, c.V0, z2000EA44);
    bool _branch_3 = c.V0 != 0;
    if (!_branch_3) {
    uint z2000EA4C = c.A0; uint z2000EA4C_2 = c.S1; long z2000EA4C_3 = (long)(int)z2000EA4C * (long)(int)z2000EA4C_2; c.LO = (uint)z2000EA4C_3; c.HI = (uint)(z2000EA4C_3 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 17, c.HI, c.LO, z2000EA4C, z2000EA4C_2, true);
    } else {
    // Below 64: S1 is scaled by the byte.
    uint z2000EA4C_4 = c.A0; uint z2000EA4C_5 = c.S1; long z2000EA4C_6 = (long)(int)z2000EA4C_4 * (long)(int)z2000EA4C_5; c.LO = (uint)z2000EA4C_6; c.HI = (uint)(z2000EA4C_6 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 17, c.HI, c.LO, z2000EA4C_4, z2000EA4C_5, true);
    c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
    c.V1 = 0x04100000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    uint z2000EA54 = c.V1; c.V1 = c.V1 | 0x4105u; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0x4105, c.V1, z2000EA54);
    uint z2000EA5C = c.V0; uint z2000EA5C_2 = c.V1; ulong z2000EA5C_3 = (ulong)z2000EA5C * (ulong)z2000EA5C_2; c.LO = (uint)z2000EA5C_3; c.HI = (uint)(z2000EA5C_3 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, z2000EA5C, z2000EA5C_2, false);
    c.V1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
    uint z2000EA64 = c.V0; uint z2000EA64_2 = c.V1; c.V0 = z2000EA64 - z2000EA64_2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, z2000EA64, z2000EA64_2);
    uint z2000EA6C = c.V0; c.V0 = c.V0 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, z2000EA6C);
    uint z2000EA74 = c.V1; uint z2000EA74_2 = c.V0; c.V1 = z2000EA74 + z2000EA74_2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, z2000EA74, z2000EA74_2);
    uint z2000EA7C = c.V1; c.S1 = c.V1 >> 5; if (Pgxp.CpuTracking) PgxpCpu.Srl(17, 3, 5, c.S1, z2000EA7C);
    }
    if (!_branch_3) {
    // 64 or above: S2 is scaled by 127 minus the byte.
    c.V0 = 0x7Fu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    uint z2000EA84 = c.V0; uint z2000EA84_2 = c.A0; c.V0 = z2000EA84 - z2000EA84_2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, z2000EA84, z2000EA84_2);
    uint z2000EA8C = c.S2; uint z2000EA8C_2 = c.V0; long z2000EA8C_3 = (long)(int)z2000EA8C * (long)(int)z2000EA8C_2; c.LO = (uint)z2000EA8C_3; c.HI = (uint)(z2000EA8C_3 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(18, 2, c.HI, c.LO, z2000EA8C, z2000EA8C_2, true);
    c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
    c.V1 = 0x04100000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    uint z2000EA94 = c.V1; c.V1 = c.V1 | 0x4105u; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0x4105, c.V1, z2000EA94);
    uint z2000EA9C = c.V0; uint z2000EA9C_2 = c.V1; ulong z2000EA9C_3 = (ulong)z2000EA9C * (ulong)z2000EA9C_2; c.LO = (uint)z2000EA9C_3; c.HI = (uint)(z2000EA9C_3 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, z2000EA9C, z2000EA9C_2, false);
    c.V1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
    uint z2000EAA4 = c.V0; uint z2000EAA4_2 = c.V1; c.V0 = z2000EAA4 - z2000EAA4_2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, z2000EAA4, z2000EAA4_2);
    uint z2000EAAC = c.V0; c.V0 = c.V0 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, z2000EAAC);
    uint z2000EAB4 = c.V1; uint z2000EAB4_2 = c.V0; c.V1 = z2000EAB4 + z2000EAB4_2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, z2000EAB4, z2000EAB4_2);
    uint z2000EABC = c.V1; c.S2 = c.V1 >> 5; if (Pgxp.CpuTracking) PgxpCpu.Srl(18, 3, 5, c.S2, z2000EABC);
    }
    c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    // The halfword at 0x8006E860 is sign-extended. When it equals 1, both sides are set to the
    // larger of S1 and S2 by unsigned compare. For example, S1=40 and S2=90 both become 90.
    c.V1 = (uint)(short)mem.ReadU16((uint)(c.V1 + 0xFFFFE860u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 0xFFFFE860u, c.V1);
    c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    if (c.V1 != c.V0) {
    uint z2000EAC4 = c.S2; uint z2000EAC4_2 = c.S1; c.V0 = (uint)(z2000EAC4 < z2000EAC4_2 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 18, 17, c.V0, z2000EAC4, z2000EAC4_2);
    } else {
    // In the equal-to-1 path, S2 < S1 copies S1 into S2. Otherwise S2 is copied into S1, which
    // also covers the case where they are equal.
    uint z2000EAC4_3 = c.S2; uint z2000EAC4_4 = c.S1; c.V0 = (uint)(z2000EAC4_3 < z2000EAC4_4 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 18, 17, c.V0, z2000EAC4_3, z2000EAC4_4);
    bool _branch_5 = c.V0 != 0;
    if (_branch_5) {
    c.S2 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 17, c.S2);
    } else {
    c.S1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
    } }
    c.A0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    // The argument for SpuSetNoiseClock is (byte 0x8006E87A - byte 0x8006E888) & 0x3F, always
    // 0..63. For example, 5 - 10 = 0xFFFFFFFB becomes 59.
    c.A0 = mem.ReadU8((uint)(c.A0 + 0xFFFFE87Au)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
    c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V0 = mem.ReadU8((uint)(c.V0 + 0xFFFFE888u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    uint z2000EACC = c.A0; uint z2000EACC_2 = c.V0; c.A0 = z2000EACC - z2000EACC_2; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, z2000EACC, z2000EACC_2);
    uint z2000EAD4 = c.A0; c.A0 = c.A0 & 0x3Fu; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0x3F, c.A0, z2000EAD4);
    // RA is loaded with the return address expected in the CPU state during the call. It is
    // overwritten again by the restore at the end.
    c.RA = 0x80058F6Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // The callee may change any caller-saved register. The index and both levels are kept in S3,
    // S1 and S2, so nothing after this call depends on A0-A3 or V0-V1 from before it.
    SpuSetNoiseClock(c, m);
    // S0 = index & 0xFF. It addresses a 16-byte slot at 0x8006E5B0 + 16*index and a byte at
    // 0x8006E590 + index.
    uint z2000EADC = c.S3; c.S0 = c.S3 & 0xFFu; if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 19, 0xFF, c.S0, z2000EADC);
    uint z2000EAE4 = c.S0; c.V1 = c.S0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 4, c.V1, z2000EAE4);
    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    uint z2000EAEC = c.At; uint z2000EAEC_2 = c.V1; c.At = z2000EAEC + z2000EAEC_2; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, z2000EAEC, z2000EAEC_2);
    // Stores S1 truncated to 16 bits at slot offset +2.
    mem.WriteU16((uint)(c.At + 0xFFFFE5B2u), (ushort)(c.S1)); if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.At + 0xFFFFE5B2u, c.S1);
    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    uint z2000EAF4 = c.At; uint z2000EAF4_2 = c.S0; c.At = z2000EAF4 + z2000EAF4_2; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 16, c.At, z2000EAF4, z2000EAF4_2);
    // Reads the index's flag byte. Bits 0 and 1 are set further on while the other bits are kept.
    c.V0 = mem.ReadU8((uint)(c.At + 0xFFFFE590u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    uint z2000EAFC = c.At; uint z2000EAFC_2 = c.V1; c.At = z2000EAFC + z2000EAFC_2; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, z2000EAFC, z2000EAFC_2);
    // Stores S2 truncated to 16 bits at slot offset +0.
    mem.WriteU16((uint)(c.At + 0xFFFFE5B0u), (ushort)(c.S2)); if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.At + 0xFFFFE5B0u, c.S2);
    uint z2000EB04 = c.V0; c.V0 = c.V0 | 0x3u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x3, c.V0, z2000EB04);
    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    uint z2000EB0C = c.At; uint z2000EB0C_2 = c.S0; c.At = z2000EB0C + z2000EB0C_2; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 16, c.At, z2000EB0C, z2000EB0C_2);
    mem.WriteU8((uint)(c.At + 0xFFFFE590u), (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0xFFFFE590u, c.V0);
    // Builds a one-bit mask split over two halfwords. Below 16: A1 = 1 << index and A3 = 0.
    // Otherwise: A1 = 0 and A3 = 1 << (index - 16). For example, index 3 gives A1=8, and index 18
    // gives A3=4.
    uint z2000EB14 = c.S0; c.V0 = (uint)(c.S0 < 0x10u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 16, 0x10, c.V0, z2000EB14);
    bool _branch_7 = c.V0 == 0;
    if (_branch_7) {
    c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    } else {
    c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // The shift amount is masked to 31, as MIPS sllv uses only the low five bits.
    uint z2000EB1C = c.S0; uint z2000EB1C_2 = c.V0; c.A1 = z2000EB1C_2 << ((int)z2000EB1C & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, (int)z2000EB1C & 31, c.A1, z2000EB1C_2);
    c.A3 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
    }
    if (_branch_7) {
    c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
    uint z2000EB24 = c.S0; c.V1 = c.S0 - 0x10u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, unchecked((short)(int)(0xFFFFFFF0u)), c.V1, z2000EB24);
    uint z2000EB2C = c.V1; uint z2000EB2C_2 = c.V0; c.A3 = z2000EB2C_2 << ((int)z2000EB2C & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 2, (int)z2000EB2C & 31, c.A3, z2000EB2C_2);
    }
    // Computes 54*index as (8x - x)*4 - x, then *2. For example, index 2 gives 7*2 = 14, 14*4 =
    // 56, 56 - 2 = 54, then 108.
    uint z2000EB34 = c.S3; c.V1 = c.S3 & 0xFFu; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 19, 0xFF, c.V1, z2000EB34);
    uint z2000EB3C = c.V1; c.V0 = c.V1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, z2000EB3C);
    uint z2000EB44 = c.V0; uint z2000EB44_2 = c.V1; c.V0 = z2000EB44 - z2000EB44_2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, z2000EB44, z2000EB44_2);
    uint z2000EB4C = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, z2000EB4C);
    uint z2000EB54 = c.V0; uint z2000EB54_2 = c.V1; c.V0 = z2000EB54 - z2000EB54_2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, z2000EB54, z2000EB54_2);
    uint z2000EB5C = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, z2000EB5C);
    c.A0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    // The byte at 0x8006E874 is the number of 54-byte entries the loop below walks.
    c.A0 = mem.ReadU8((uint)(c.A0 + 0xFFFFE874u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
    c.V1 = 0xAu; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    uint z2000EB64 = c.At; uint z2000EB64_2 = c.V0; c.At = z2000EB64 + z2000EB64_2; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, z2000EB64, z2000EB64_2);
    // Writes the halfword 10 into the selected entry at 0x8006E084 + 54*index.
    mem.WriteU16((uint)(c.At + 0xFFFFE084u), (ushort)(c.V1)); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At + 0xFFFFE084u, c.V1);
    // A count of zero skips the loop. Otherwise the body runs at least once, with the test at the
    // bottom.
    if (c.A0 == 0) {
    c.A2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
    } else {
    c.A2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
    // The counter is carried shifted into the upper 16 bits and brought back with an arithmetic
    // shift, so it behaves as a signed 16-bit value.
    uint z2000EB6C = c.A2; c.V1 = c.A2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 16, c.V1, z2000EB6C);
    while (true) {
    // Interrupts.Poll runs once per pass so pending interrupts can be serviced while the loop
    // runs.
    Interrupts.Poll(c, m);uint z2000EB74 = c.V1; c.V1 = (uint)((int)c.V1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, z2000EB74);
    uint z2000EB7C = c.V1; c.V0 = c.V1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, z2000EB7C);
    // Recomputes 54*i for the current entry, using the same shift-and-subtract steps as for the
    // index.
    uint z2000EB84 = c.V0; uint z2000EB84_2 = c.V1; c.V0 = z2000EB84 - z2000EB84_2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, z2000EB84, z2000EB84_2);
    uint z2000EB8C = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, z2000EB8C);
    uint z2000EB94 = c.V0; uint z2000EB94_2 = c.V1; c.V0 = z2000EB94 - z2000EB94_2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, z2000EB94, z2000EB94_2);
    uint z2000EB9C = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, z2000EB9C);
    uint z2000EBA4 = c.A2; c.V1 = c.A2 + 0x1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, unchecked((short)(int)(0x1u)), c.V1, z2000EBA4);
    c.A2 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    uint z2000EBAC = c.At; uint z2000EBAC_2 = c.V0; c.At = z2000EBAC + z2000EBAC_2; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, z2000EBAC, z2000EBAC_2);
    // Each entry's byte at 0x8006E09D + 54*i (25 bytes past the halfword set above) is reduced to
    // its bit 0.
    c.A0 = mem.ReadU8((uint)(c.At + 0xFFFFE09Du)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
    uint z2000EBB4 = c.V1; c.V1 = c.V1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, z2000EBB4);
    uint z2000EBBC = c.A0; c.A0 = c.A0 & 0x1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0x1, c.A0, z2000EBBC);
    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    uint z2000EBC4 = c.At; uint z2000EBC4_2 = c.V0; c.At = z2000EBC4 + z2000EBC4_2; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, z2000EBC4, z2000EBC4_2);
    mem.WriteU8((uint)(c.At + 0xFFFFE09Du), (byte)(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0xFFFFE09Du, c.A0);
    c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // The bound is reread from 0x8006E874 on every pass, so a change to that byte during the loop
    // alters how many entries are visited.
    c.V0 = mem.ReadU8((uint)(c.V0 + 0xFFFFE874u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    uint z2000EBCC = c.V1; c.V1 = (uint)((int)c.V1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, z2000EBCC);
    // Signed test of i+1 < count. For example, a count of 3 visits i = 0, 1 and 2, then exits.
    uint z2000EBD4 = c.V1; uint z2000EBD4_2 = c.V0; c.V1 = (uint)((int)z2000EBD4 < (int)z2000EBD4_2 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, z2000EBD4, z2000EBD4_2);
    if (c.V1 == 0) break;
    uint z2000EBC4_3 = c.A2; c.V1 = c.A2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 16, c.V1, z2000EBC4_3);
    }
    uint z2000EBDC = c.A2; c.V1 = c.A2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 16, c.V1, z2000EBDC);
    }
    // V0 was reused in the loop, so 54*index is rebuilt from S3.
    uint z2000EBE4 = c.S3; c.V1 = c.S3 & 0xFFu; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 19, 0xFF, c.V1, z2000EBE4);
    uint z2000EBEC = c.V1; c.V0 = c.V1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, z2000EBEC);
    uint z2000EBF4 = c.V0; uint z2000EBF4_2 = c.V1; c.V0 = z2000EBF4 - z2000EBF4_2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, z2000EBF4, z2000EBF4_2);
    uint z2000EBFC = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, z2000EBFC);
    uint z2000EC04 = c.V0; uint z2000EC04_2 = c.V1; c.V0 = z2000EC04 - z2000EC04_2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, z2000EC04, z2000EC04_2);
    uint z2000EC0C = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, z2000EC0C);
    c.V1 = 0x2u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    uint z2000EC14 = c.At; uint z2000EC14_2 = c.V0; c.At = z2000EC14 + z2000EC14_2; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, z2000EC14, z2000EC14_2);
    // Sets the selected entry's byte to exactly 2. This comes after the loop, so it replaces
    // whatever bit 0 the loop left there.
    mem.WriteU8((uint)(c.At + 0xFFFFE09Du), (byte)(c.V1)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0xFFFFE09Du, c.V1);
    c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    // Loads the mask pair at 0x8006E078/0x8006E07A and the halfword at 0x8006E778. The pair gains
    // the index's bit.
    c.V1 = mem.ReadU16((uint)(c.V1 + 0xFFFFE078u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 0xFFFFE078u, c.V1);
    c.A0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    c.A0 = mem.ReadU16((uint)(c.A0 + 0xFFFFE07Au)); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 + 0xFFFFE07Au, c.A0);
    c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V0 = mem.ReadU16((uint)(c.V0 + 0xFFFFE778u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 0xFFFFE778u, c.V0);
    // ORs the index's bit into the low halfword. For example, 0x0001 with A1=8 becomes 0x0009.
    uint z2000EC1C = c.V1; uint z2000EC1C_2 = c.A1; c.V1 = z2000EC1C | z2000EC1C_2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 5, c.V1, z2000EC1C, z2000EC1C_2);
    uint z2000EC24 = c.A0; uint z2000EC24_2 = c.A3; c.A0 = z2000EC24 | z2000EC24_2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 7, c.A0, z2000EC24, z2000EC24_2);
    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    mem.WriteU16((uint)(c.At + 0xFFFFE078u), (ushort)(c.V1)); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At + 0xFFFFE078u, c.V1);
    uint z2000EC2C = 0u; uint z2000EC2C_2 = c.V1; c.V1 = ~(z2000EC2C | z2000EC2C_2); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 0, 3, c.V1, z2000EC2C, z2000EC2C_2);
    // 0x8006E778 loses every bit set in the updated 0x8006E078. For example, 0x000F & ~0x0009 =
    // 0x0006.
    uint z2000EC34 = c.V0; uint z2000EC34_2 = c.V1; c.V0 = z2000EC34 & z2000EC34_2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, z2000EC34, z2000EC34_2);
    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    mem.WriteU16((uint)(c.At + 0xFFFFE07Au), (ushort)(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.At + 0xFFFFE07Au, c.A0);
    // A0 becomes the complement of the updated high mask. It clears the matching bits in
    // 0x8006E77A just below.
    uint z2000EC3C = 0u; uint z2000EC3C_2 = c.A0; c.A0 = ~(z2000EC3C | z2000EC3C_2); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 0, 4, c.A0, z2000EC3C, z2000EC3C_2);
    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    mem.WriteU16((uint)(c.At + 0xFFFFE778u), (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 0xFFFFE778u, c.V0);
    c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V0 = mem.ReadU16((uint)(c.V0 + 0xFFFFE77Au)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 0xFFFFE77Au, c.V0);
    c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    // Bit 2 of the byte at 0x8006E88C chooses whether the index's bit is cleared from or set into
    // the pair at 0x8006E07C/0x8006E07E.
    c.V1 = mem.ReadU8((uint)(c.V1 + 0xFFFFE88Cu)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    uint z2000EC44 = c.V0; uint z2000EC44_2 = c.A0; c.V0 = z2000EC44 & z2000EC44_2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, z2000EC44, z2000EC44_2);
    uint z2000EC4C = c.V1; c.V1 = c.V1 & 0x4u; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0x4, c.V1, z2000EC4C);
    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    mem.WriteU16((uint)(c.At + 0xFFFFE77Au), (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 0xFFFFE77Au, c.V0);
    bool _branch_9 = c.V1 == 0;
    if (_branch_9) {
    // Bit-2-clear path: V1 = ~A1, used next to remove the low bit from 0x8006E07C.
    uint z2000EC54 = 0u; uint z2000EC54_2 = c.A1; c.V1 = ~(z2000EC54 | z2000EC54_2); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 0, 5, c.V1, z2000EC54, z2000EC54_2);
    } else {
    uint z2000EC54_3 = 0u; uint z2000EC54_4 = c.A1; c.V1 = ~(z2000EC54_3 | z2000EC54_4); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 0, 5, c.V1, z2000EC54_3, z2000EC54_4);
    c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V0 = mem.ReadU16((uint)(c.V0 + 0xFFFFE07Cu)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 0xFFFFE07Cu, c.V0);
    c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    c.V1 = mem.ReadU16((uint)(c.V1 + 0xFFFFE07Eu)); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 0xFFFFE07Eu, c.V1);
    // Bit-2-set path: the index's bit is ORed into both 0x8006E07C and 0x8006E07E.
    uint z2000EC5C = c.V0; uint z2000EC5C_2 = c.A1; c.V0 = z2000EC5C | z2000EC5C_2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, z2000EC5C, z2000EC5C_2);
    uint z2000EC64 = c.V1; uint z2000EC64_2 = c.A3; c.V1 = z2000EC64 | z2000EC64_2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 7, c.V1, z2000EC64, z2000EC64_2);
    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    mem.WriteU16((uint)(c.At + 0xFFFFE07Cu), (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 0xFFFFE07Cu, c.V0);
    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    mem.WriteU16((uint)(c.At + 0xFFFFE07Eu), (ushort)(c.V1)); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At + 0xFFFFE07Eu, c.V1);
    // Both arms set A0 = 1, the first argument passed to SpuSetNoiseVoice.
    c.A0 = 0x1u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
    }
    if (_branch_9) {
    c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V0 = mem.ReadU16((uint)(c.V0 + 0xFFFFE07Cu)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 0xFFFFE07Cu, c.V0);
    // Clears the low-mask bit from 0x8006E07C.
    uint z2000EC6C = c.V0; uint z2000EC6C_2 = c.V1; c.V0 = z2000EC6C & z2000EC6C_2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, z2000EC6C, z2000EC6C_2);
    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    mem.WriteU16((uint)(c.At + 0xFFFFE07Cu), (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 0xFFFFE07Cu, c.V0);
    c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V0 = mem.ReadU16((uint)(c.V0 + 0xFFFFE07Eu)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 0xFFFFE07Eu, c.V0);
    // Builds ~A3 to clear the high-mask bit from 0x8006E07E.
    uint z2000EC74 = 0u; uint z2000EC74_2 = c.A3; c.V1 = ~(z2000EC74 | z2000EC74_2); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 0, 7, c.V1, z2000EC74, z2000EC74_2);
    uint z2000EC7C = c.V0; uint z2000EC7C_2 = c.V1; c.V0 = z2000EC7C & z2000EC7C_2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, z2000EC7C, z2000EC7C_2);
    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    mem.WriteU16((uint)(c.At + 0xFFFFE07Eu), (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 0xFFFFE07Eu, c.V0);
    c.A0 = 0x1u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
    }
    // Builds the second argument for SpuSetNoiseVoice. The low byte of the high mask goes into
    // bits 16-23 and is ORed with the low mask sign-extended from 16 bits. For example, index 18
    // gives 0x00040000.
    uint z2000EC84 = c.A3; c.V0 = c.A3 & 0xFFu; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 7, 0xFF, c.V0, z2000EC84);
    uint z2000EC8C = c.V0; c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, z2000EC8C);
    uint z2000EC94 = c.A1; c.A1 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, z2000EC94);
    uint z2000EC9C = c.A1; c.A1 = (uint)((int)c.A1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, z2000EC9C);
    uint z2000ECA4 = c.V0; uint z2000ECA4_2 = c.A1; c.A1 = z2000ECA4 | z2000ECA4_2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 2, 5, c.A1, z2000ECA4, z2000ECA4_2);
    // The return address is set for the call, just as for SpuSetNoiseClock.
    c.RA = 0x80059170u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    SpuSetNoiseVoice(c, m);
    // Restores RA and S0-S3 from the frame. This must happen before SP is raised, because the
    // loads are addressed from SP.
    c.RA = mem.ReadU32((uint)(c.SP + 0x28)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x28, c.RA);
    c.S3 = mem.ReadU32((uint)(c.SP + 0x24)); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x24, c.S3);
    c.S2 = mem.ReadU32((uint)(c.SP + 0x20)); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x20, c.S2);
    c.S1 = mem.ReadU32((uint)(c.SP + 0x1C)); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x1C, c.S1);
    c.S0 = mem.ReadU32((uint)(c.SP + 0x18)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x18, c.S0);
    // Releases the 0x30-byte frame, returning SP to its value on entry.
    uint z2000ECB4 = c.SP; c.SP += 0x30; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(int)(0x30u)), c.SP, z2000ECB4);
    return;
}
}
