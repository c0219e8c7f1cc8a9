/*
 * Emulates a set of CD-library routines on a shared CpuContext and IMemory. Arguments arrive in
 * A0/A1 and results leave in V0, following the MIPS register convention. Two lookup routines mask
 * A0 to a byte. When that byte is in range they read a 32-bit word from a table of 4-byte entries
 * indexed by it; otherwise they return one fixed address. CdIntToPos turns a sector count into
 * three BCD bytes written through the pointer in A1, using reciprocal multiplications in place of
 * division. Every other method forwards the context and memory to LibCd, and whenever
 * Pgxp.CpuTracking is set each register or memory step is also reported to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Returns in V0 a word from the table at 0x8006EC88 when the masked command byte is below
    /// 0x1C, and the fixed address 0x80011BB8 otherwise. The table base is 0x80070000 plus the
    /// sign-extended offset 0xFFFFEC88, with 32-bit wraparound. Example: A0 = 0x102 masks to 2, so
    /// V0 is the word at 0x8006EC90. A0 is left holding the masked value for the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void CdComstr_spyro(CpuContext c, IMemory m)
    {
        // m must be a PSMemory; the cast throws InvalidCastException otherwise, before any
        // register is changed.
        var ps = (PSMemory)m;
        // 004b9754: andi
        uint n4b9754_r4_in = c.A0;
        // Only the low 8 bits of A0 count, so the range check and the index below both work on
        // 0..255.
        c.A0 = c.A0 & 0xFFu;
        // With tracking on, PgxpCpu receives the destination and source register numbers (4 is A0,
        // 2 is V0, 1 is At), the immediate and the new and old values so its shadow state follows
        // this step; the same pattern follows every step in this file.
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFF, c.A0, n4b9754_r4_in);
        // 004b9758: sltiu
        uint n4b9758_r4_in = c.A0;
        // Unsigned compare: 0x1B is the last in-range index, and 0x1C and above take the else
        // path.
        c.V0 = (uint)((c.A0 < (uint)0x1Cu) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 4, 0x1C, c.V0, n4b9758_r4_in);
        if (c.V0 != 0)
        {
            // 004b9778: sll
            uint n4b9778_r4_in = c.A0;
            // Scale the index to a byte offset, since each table entry is a 32-bit word.
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, n4b9778_r4_in);
            // 004b989c: lui
            c.At = 0x8007u << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // 004b98b4: addu
            uint n4b98b4_r1_in = c.At;
            uint n4b98b4_r2_in = c.V0;
            c.At = n4b98b4_r1_in + n4b98b4_r2_in;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, n4b98b4_r1_in, n4b98b4_r2_in);
            // 004b98b8: lw
            c.V0 = ps.ReadU32(c.At + 0xFFFFEC88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 0xFFFFEC88u, c.V0);
        }
        else
        {
            // 004b97f0: sll
            uint n4b97f0_r4_in = c.A0;
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, n4b97f0_r4_in);
            // 004b9780: lui
            c.V0 = 0x8001u << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 004b9780: addiu
            uint n4b9780_r2_in = c.V0;
            c.V0 = c.V0 + 0x1BB8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x1BB8), c.V0, n4b9780_r2_in);
        }
    }

    /// <summary>
    /// Same shape as CdComstr_spyro with a smaller table. Bytes 0..6 index words at 0x8006ED08,
    /// which is 0x80070000 plus the sign-extended 0xFFFFED08. Any other byte yields 0x80011BB8.
    /// Example: A0 = 6 reads the word at 0x8006ED20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void CdIntstr_spyro(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        // 004b98e8: andi
        uint n4b98e8_r4_in = c.A0;
        c.A0 = c.A0 & 0xFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFF, c.A0, n4b98e8_r4_in);
        // 004b98ec: sltiu
        uint n4b98ec_r4_in = c.A0;
        // Limit 7: index 6 is the last table entry; 7..255 fall through to the fixed address.
        c.V0 = (uint)((c.A0 < (uint)0x7u) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 4, 0x7, c.V0, n4b98ec_r4_in);
        if (c.V0 != 0)
        {
            // 004b990c: sll
            uint n4b990c_r4_in = c.A0;
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, n4b990c_r4_in);
            // 004b9a2c: lui
            c.At = 0x8007u << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // 004b9a44: addu
            uint n4b9a44_r1_in = c.At;
            uint n4b9a44_r2_in = c.V0;
            c.At = n4b9a44_r1_in + n4b9a44_r2_in;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, n4b9a44_r1_in, n4b9a44_r2_in);
            // 004b9a48: lw
            c.V0 = ps.ReadU32(c.At + 0xFFFFED08u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 0xFFFFED08u, c.V0);
        }
        else
        {
            // 004b9968: sll
            uint n4b9968_r4_in = c.A0;
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, n4b9968_r4_in);
            // 004b990c: lui
            c.V0 = 0x8001u << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 004b990c: addiu
            uint n4b990c_r2_in = c.V0;
            c.V0 = c.V0 + 0x1BB8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x1BB8), c.V0, n4b990c_r2_in);
        }
    }

    /// <summary>
    /// Each forwarder passes the caller's context and memory unchanged to the LibCd routine, so
    /// arguments and results travel through whatever registers and memory LibCd reads and writes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void CdSync_spyro(CpuContext c, IMemory m)
    {
        LibCd.CdSync(c, m);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void CdReady_spyro(CpuContext c, IMemory m)
    {
        LibCd.CdReady(c, m);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void CdSyncCallback_spyro(CpuContext c, IMemory m)
    {
        LibCd.CdSyncCallback(c, m);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void CdReadyCallback_spyro(CpuContext c, IMemory m)
    {
        LibCd.CdReadyCallback(c, m);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void CdControl_spyro(CpuContext c, IMemory m)
    {
        LibCd.CdControl(c, m);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void CdControlF_spyro(CpuContext c, IMemory m)
    {
        LibCd.CdControlF(c, m);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void CdControlB_spyro(CpuContext c, IMemory m)
    {
        LibCd.CdControlB(c, m);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void CdMix_spyro(CpuContext c, IMemory m)
    {
        LibCd.CdMix(c, m);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void CdGetSector_spyro(CpuContext c, IMemory m)
    {
        LibCd.CdGetSector(c, m);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void CdGetSector2_spyro(CpuContext c, IMemory m)
    {
        // Calls LibCd.CdGetSector, the same routine as CdGetSector_spyro, so both entry points
        // behave alike.
        LibCd.CdGetSector(c, m);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void CdDataCallback_spyro(CpuContext c, IMemory m)
    {
        LibCd.CdDataCallback(c, m);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void CdDataSync_spyro(CpuContext c, IMemory m)
    {
        LibCd.CdDataSync(c, m);
        return;
    }
    /// <summary>
    /// Converts the sector number in A0 to minute/second/sector form. It stores three BCD bytes at
    /// the address in A1: minutes at +0, seconds at +1 and sectors at +2, leaving any following
    /// byte untouched. V0 returns that address. Example: A0 = 1000 becomes 1150; 1150/75 is 15
    /// seconds with 25 sectors left, and 15/60 is 0 minutes, so the bytes are 0x00, 0x15, 0x25.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void CdIntToPos_spyro(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        // 004b99ec: lui
        c.V1 = 0x1B4Eu << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // 004b99f4: ori
        uint n4b99f4_r3_in = c.V1;
        c.V1 = c.V1 | 0x81B5u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0x81B5, c.V1, n4b99f4_r3_in);
        // 004b99fc: addiu
        uint n4b99fc_r4_in = c.A0;
        // Adds 150 first, so sector 0 comes out as 00:02:00, because 150 is two seconds of 75
        // sectors.
        c.A0 = c.A0 + (uint)unchecked((short)0x96u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x96u), c.A0, n4b99fc_r4_in);
        // 004b9a00: mult
        uint n4b9a00_r4_in = c.A0;
        uint n4b9a00_r3_in = c.V1;
        {
            // Signed 64-bit product with the upper half in HI. 0x1B4E81B5 is 2^35/75 rounded up,
            // so HI >> 3 below is the quotient by 75.
            long n4b9a00_full = (long)(int)n4b9a00_r4_in * (long)(int)n4b9a00_r3_in;
            c.LO = (uint)n4b9a00_full;
            c.HI = (uint)(n4b9a00_full >> 32);
        }
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, n4b9a00_r4_in, n4b9a00_r3_in, true);
        // 004b9a04: move
        c.V0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
        // 004b9a08: lui
        c.A1 = 0x8888u << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        // 004b9a14: ori
        uint n4b9a14_r5_in = c.A1;
        c.A1 = c.A1 | 0x8889u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 0x8889, c.A1, n4b9a14_r5_in);
        // 004b9a18: mfhi
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        // 004b9a20: sra
        uint n4b9a20_r3_in = c.V1;
        // A3 becomes the whole-second count, total / 75, for a non-negative total.
        c.A3 = (uint)((int)n4b9a20_r3_in >> 3);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 3, 3, c.A3, n4b9a20_r3_in);
        // 004b9a20: sra
        uint n4b9a20_r4_in = c.A0;
        // Sign word: 0 for a non-negative total, all ones for a negative one. Subtracting it adds
        // one to a negative quotient, so the result truncates toward zero like signed division.
        // The same correction follows each reciprocal multiply below.
        c.V1 = (uint)((int)n4b9a20_r4_in >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 31, c.V1, n4b9a20_r4_in);
        // 004b9a2c: subu
        uint n4b9a2c_r7_in = c.A3;
        uint n4b9a2c_r3_in = c.V1;
        c.A3 = n4b9a2c_r7_in - n4b9a2c_r3_in;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 3, c.A3, n4b9a2c_r7_in, n4b9a2c_r3_in);
        // 004b9a30: mult
        uint n4b9a30_r7_in = c.A3;
        uint n4b9a30_r5_in = c.A1;
        {
            // Starts seconds / 60. Read as an int, 0x88888889 is negative, so the quotient needs
            // HI + A3 before the shift, which the T0 steps below do.
            long n4b9a30_full = (long)(int)n4b9a30_r7_in * (long)(int)n4b9a30_r5_in;
            c.LO = (uint)n4b9a30_full;
            c.HI = (uint)(n4b9a30_full >> 32);
        }
        if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 5, c.HI, c.LO, n4b9a30_r7_in, n4b9a30_r5_in, true);
        // 004b9a3c: lui
        c.T1 = 0x6666u << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
        // 004b9a48: ori
        uint n4b9a48_r9_in = c.T1;
        // T1 = 0x66666667 is reused for every divide by 10; the HI word shifted right by 2 gives
        // the quotient.
        c.T1 = c.T1 | 0x6667u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, 0x6667, c.T1, n4b9a48_r9_in);
        // 004b9a54: sll
        uint n4b9a54_r7_in = c.A3;
        // A1 = 5*A3 and then V1 = 16*A1 - A1 = 75*A3, so A0 becomes total mod 75, the sector part
        // 0..74 for non-negative input.
        c.A1 = c.A3 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 7, 2, c.A1, n4b9a54_r7_in);
        // 004b9a50: addu
        uint n4b9a50_r5_in = c.A1;
        uint n4b9a50_r7_in = c.A3;
        c.A1 = n4b9a50_r5_in + n4b9a50_r7_in;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 7, c.A1, n4b9a50_r5_in, n4b9a50_r7_in);
        // 004b9a54: sll
        uint n4b9a54_r5_in = c.A1;
        c.V1 = c.A1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 4, c.V1, n4b9a54_r5_in);
        // 004b9a58: mfhi
        c.A2 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, c.A2, c.HI);
        // 004b9a60: subu
        uint n4b9a60_r3_in = c.V1;
        uint n4b9a60_r5_in = c.A1;
        c.V1 = n4b9a60_r3_in - n4b9a60_r5_in;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, n4b9a60_r3_in, n4b9a60_r5_in);
        // 004b9a64: subu
        uint n4b9a64_r4_in = c.A0;
        uint n4b9a64_r3_in = c.V1;
        c.A0 = n4b9a64_r4_in - n4b9a64_r3_in;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, n4b9a64_r4_in, n4b9a64_r3_in);
        // 004b9a68: mult
        uint n4b9a68_r4_in = c.A0;
        uint n4b9a68_r9_in = c.T1;
        {
            // Sector part / 10 gives the BCD tens digit of the last byte.
            long n4b9a68_full = (long)(int)n4b9a68_r4_in * (long)(int)n4b9a68_r9_in;
            c.LO = (uint)n4b9a68_full;
            c.HI = (uint)(n4b9a68_full >> 32);
        }
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 9, c.HI, c.LO, n4b9a68_r4_in, n4b9a68_r9_in, true);
        // 004b9a70: sra
        uint n4b9a70_r7_in = c.A3;
        c.V1 = (uint)((int)n4b9a70_r7_in >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 31, c.V1, n4b9a70_r7_in);
        // 004b9a78: addu
        uint n4b9a78_r6_in = c.A2;
        uint n4b9a78_r7_in = c.A3;
        // T0 = (HI + A3) >> 5, minus the sign word, equals A3 / 60, the minutes. Example: A3 = 62
        // gives T0 = 1.
        c.T0 = n4b9a78_r6_in + n4b9a78_r7_in;
        if (Pgxp.CpuTracking) PgxpCpu.Add(8, 6, 7, c.T0, n4b9a78_r6_in, n4b9a78_r7_in);
        // 004b9a7c: sra
        uint n4b9a7c_r8_in = c.T0;
        c.T0 = (uint)((int)n4b9a7c_r8_in >> 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 8, 5, c.T0, n4b9a7c_r8_in);
        // 004b9a84: subu
        uint n4b9a84_r8_in = c.T0;
        uint n4b9a84_r3_in = c.V1;
        c.T0 = n4b9a84_r8_in - n4b9a84_r3_in;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 8, 3, c.T0, n4b9a84_r8_in, n4b9a84_r3_in);
        // 004b9a8c: sll
        uint n4b9a8c_r8_in = c.T0;
        // V1 = 16*T0 - T0 = 15*T0, and the shift by 2 below makes it 60*T0, so A3 becomes seconds
        // mod 60. Example: 62 becomes 2.
        c.V1 = c.T0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 8, 4, c.V1, n4b9a8c_r8_in);
        // 004b9a88: subu
        uint n4b9a88_r3_in = c.V1;
        uint n4b9a88_r8_in = c.T0;
        c.V1 = n4b9a88_r3_in - n4b9a88_r8_in;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 8, c.V1, n4b9a88_r3_in, n4b9a88_r8_in);
        // 004b9a90: mfhi
        c.A1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(5, c.A1, c.HI);
        // 004b9a94: sll
        uint n4b9a94_r3_in = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, n4b9a94_r3_in);
        // 004b9a8c: subu
        uint n4b9a8c_r7_in = c.A3;
        uint n4b9a8c_r3_in = c.V1;
        c.A3 = n4b9a8c_r7_in - n4b9a8c_r3_in;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 3, c.A3, n4b9a8c_r7_in, n4b9a8c_r3_in);
        // 004b9a94: mult
        uint n4b9a94_r7_in = c.A3;
        uint n4b9a94_r9_in = c.T1;
        {
            // Seconds / 10 gives the tens digit of the middle byte.
            long n4b9a94_full = (long)(int)n4b9a94_r7_in * (long)(int)n4b9a94_r9_in;
            c.LO = (uint)n4b9a94_full;
            c.HI = (uint)(n4b9a94_full >> 32);
        }
        if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 9, c.HI, c.LO, n4b9a94_r7_in, n4b9a94_r9_in, true);
        // 004b9a9c: sra
        uint n4b9a9c_r4_in = c.A0;
        c.V1 = (uint)((int)n4b9a9c_r4_in >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 31, c.V1, n4b9a9c_r4_in);
        // 004b9aa0: sra
        uint n4b9aa0_r5_in = c.A1;
        c.A1 = (uint)((int)n4b9aa0_r5_in >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 2, c.A1, n4b9aa0_r5_in);
        // 004b9aa4: subu
        uint n4b9aa4_r5_in = c.A1;
        uint n4b9aa4_r3_in = c.V1;
        c.A1 = n4b9aa4_r5_in - n4b9aa4_r3_in;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, n4b9aa4_r5_in, n4b9aa4_r3_in);
        // 004b9aac: sll
        uint n4b9aac_r5_in = c.A1;
        // BCD packing: A2 = tens*16 and V1 = tens*10, built as 5*tens doubled. Subtracting V1
        // leaves A0 as the ones digit, and A2 + A0 is the packed byte. Example: 25 sectors gives
        // tens 2, ones 5, byte 0x25.
        c.A2 = c.A1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 5, 4, c.A2, n4b9aac_r5_in);
        // 004b9ab0: sll
        uint n4b9ab0_r5_in = c.A1;
        c.V1 = c.A1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 2, c.V1, n4b9ab0_r5_in);
        // 004b9ab4: addu
        uint n4b9ab4_r3_in = c.V1;
        uint n4b9ab4_r5_in = c.A1;
        c.V1 = n4b9ab4_r3_in + n4b9ab4_r5_in;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, n4b9ab4_r3_in, n4b9ab4_r5_in);
        // 004b9ab8: sll
        uint n4b9ab8_r3_in = c.V1;
        c.V1 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, n4b9ab8_r3_in);
        // 004b9abc: subu
        uint n4b9abc_r4_in = c.A0;
        uint n4b9abc_r3_in = c.V1;
        c.A0 = n4b9abc_r4_in - n4b9abc_r3_in;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, n4b9abc_r4_in, n4b9abc_r3_in);
        // 004b9ac0: mfhi
        c.T3 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(11, c.T3, c.HI);
        // 004b9ac4: addu
        uint n4b9ac4_r6_in = c.A2;
        uint n4b9ac4_r4_in = c.A0;
        c.A2 = n4b9ac4_r6_in + n4b9ac4_r4_in;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 4, c.A2, n4b9ac4_r6_in, n4b9ac4_r4_in);
        // 004b9ad0: sra
        uint n4b9ad0_r7_in = c.A3;
        c.V1 = (uint)((int)n4b9ad0_r7_in >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 31, c.V1, n4b9ad0_r7_in);
        // 004b9ad4: mult
        uint n4b9ad4_r8_in = c.T0;
        uint n4b9ad4_r9_in = c.T1;
        {
            // Minutes / 10 is issued here so its HI is ready after the seconds byte.
            long n4b9ad4_full = (long)(int)n4b9ad4_r8_in * (long)(int)n4b9ad4_r9_in;
            c.LO = (uint)n4b9ad4_full;
            c.HI = (uint)(n4b9ad4_full >> 32);
        }
        if (Pgxp.CpuTracking) PgxpCpu.Mult(8, 9, c.HI, c.LO, n4b9ad4_r8_in, n4b9ad4_r9_in, true);
        // 004b9adc: sb
        ps.WriteU8(c.V0 + (uint)unchecked((short)0x2u), (byte)c.A2);
        // Byte stores report the written address to PgxpCpu.InvalidateMem instead of a register
        // step.
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + (uint)unchecked((short)0x2u), c.A2);
        // 004b9ae4: sra
        uint n4b9ae4_r11_in = c.T3;
        // Same tens/ones packing for the seconds, starting from the HI word saved in T3.
        c.A0 = (uint)((int)n4b9ae4_r11_in >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 11, 2, c.A0, n4b9ae4_r11_in);
        // 004b9ae8: subu
        uint n4b9ae8_r4_in = c.A0;
        uint n4b9ae8_r3_in = c.V1;
        c.A0 = n4b9ae8_r4_in - n4b9ae8_r3_in;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, n4b9ae8_r4_in, n4b9ae8_r3_in);
        // 004b9aec: sll
        uint n4b9aec_r4_in = c.A0;
        c.A1 = c.A0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 4, 4, c.A1, n4b9aec_r4_in);
        // 004b9af0: sll
        uint n4b9af0_r4_in = c.A0;
        c.V1 = c.A0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, n4b9af0_r4_in);
        // 004b9af4: addu
        uint n4b9af4_r3_in = c.V1;
        uint n4b9af4_r4_in = c.A0;
        c.V1 = n4b9af4_r3_in + n4b9af4_r4_in;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, n4b9af4_r3_in, n4b9af4_r4_in);
        // 004b9af8: sll
        uint n4b9af8_r3_in = c.V1;
        c.V1 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, n4b9af8_r3_in);
        // 004b9afc: subu
        uint n4b9afc_r7_in = c.A3;
        uint n4b9afc_r3_in = c.V1;
        c.A3 = n4b9afc_r7_in - n4b9afc_r3_in;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 3, c.A3, n4b9afc_r7_in, n4b9afc_r3_in);
        // 004b9b00: addu
        uint n4b9b00_r5_in = c.A1;
        uint n4b9b00_r7_in = c.A3;
        c.A1 = n4b9b00_r5_in + n4b9b00_r7_in;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 7, c.A1, n4b9b00_r5_in, n4b9b00_r7_in);
        // 004b9b10: sra
        uint n4b9b10_r8_in = c.T0;
        c.V1 = (uint)((int)n4b9b10_r8_in >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 31, c.V1, n4b9b10_r8_in);
        // 004b9b1c: sb
        ps.WriteU8(c.V0 + (uint)unchecked((short)0x1u), (byte)c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + (uint)unchecked((short)0x1u), c.A1);
        // 004b9b20: mfhi
        c.T1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
        // 004b9b24: sra
        uint n4b9b24_r9_in = c.T1;
        // Minutes tens digit. For 100 or more minutes this value exceeds 9, so the high nibble of
        // the packed byte is no longer a decimal digit, and the byte cast keeps only the low 8
        // bits.
        c.A0 = (uint)((int)n4b9b24_r9_in >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 9, 2, c.A0, n4b9b24_r9_in);
        // 004b9b28: subu
        uint n4b9b28_r4_in = c.A0;
        uint n4b9b28_r3_in = c.V1;
        c.A0 = n4b9b28_r4_in - n4b9b28_r3_in;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, n4b9b28_r4_in, n4b9b28_r3_in);
        // 004b9b2c: sll
        uint n4b9b2c_r4_in = c.A0;
        c.A1 = c.A0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 4, 4, c.A1, n4b9b2c_r4_in);
        // 004b9b30: sll
        uint n4b9b30_r4_in = c.A0;
        c.V1 = c.A0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, n4b9b30_r4_in);
        // 004b9b34: addu
        uint n4b9b34_r3_in = c.V1;
        uint n4b9b34_r4_in = c.A0;
        c.V1 = n4b9b34_r3_in + n4b9b34_r4_in;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, n4b9b34_r3_in, n4b9b34_r4_in);
        // 004b9b38: sll
        uint n4b9b38_r3_in = c.V1;
        c.V1 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, n4b9b38_r3_in);
        // 004b9b3c: subu
        uint n4b9b3c_r8_in = c.T0;
        uint n4b9b3c_r3_in = c.V1;
        c.T0 = n4b9b3c_r8_in - n4b9b3c_r3_in;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 8, 3, c.T0, n4b9b3c_r8_in, n4b9b3c_r3_in);
        // 004b9b40: addu
        uint n4b9b40_r5_in = c.A1;
        uint n4b9b40_r8_in = c.T0;
        c.A1 = n4b9b40_r5_in + n4b9b40_r8_in;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 8, c.A1, n4b9b40_r5_in, n4b9b40_r8_in);
        // 004b9b50: sb
        ps.WriteU8(c.V0 + (uint)unchecked((short)0x0), (byte)c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + (uint)unchecked((short)0x0), c.A1);
    }
}
