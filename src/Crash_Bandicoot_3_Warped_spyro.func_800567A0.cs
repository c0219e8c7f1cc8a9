/*
 * Copies a fixed-layout record, whose address arrives in A0, into global memory around 0x80070000
 * and returns a 0-or-1 flag in V0. Single bytes and one word become word-sized globals, and two
 * values are derived from byte 1 by divide-by-multiply sequences. Longer runs are handed to
 * func_80015F54 as (global address, record address, length) triples, and loops unpack a 5x5 byte
 * table and three 36-entry arrays while keeping running totals. It calls func_80058E18 partway
 * through and func_80056778 at the end, and compares the latter's V0 with the record's word at
 * offset 1420.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Reads the record through S0 at offsets 0 to 1423, sets V0 to 1 or 0, and restores S0, S1, RA
    /// and SP from its 32-byte frame on the normal path. The record's groups sit back to back:
    /// 16+20=36, 36+25=61, 64+36=100, 100+36=136, 136+36=172, 172+72=244, 244+18=262, 262+6=268 and
    /// 268+1152=1420.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800567A0(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException unless m is a PSMemory.
        PSMemory mem = (PSMemory)m;
        uint prev;
        uint lhs;
        uint rhs;
        long product;

        // Lowers SP by 32 and saves S0 at SP+16, S1 at SP+20 and RA at SP+24. S0 then keeps the
        // record pointer across calls that may overwrite A0. The PgxpCpu lines repeat each step's
        // register numbers and values only while CpuTracking is set.
        prev = c.SP;
        c.SP = c.SP - 32u;
        if (CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, prev);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A0;
        if (CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 24u, c.RA);
        if (CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        mem.WriteU32(c.SP + 20u, c.S1);
        if (CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);

        // Record byte 0, zero-extended, goes to the word at 0x80070000-1676.
        c.V0 = mem.ReadU8(c.S0);
        if (CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = 0x66660000u;
        if (CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.At = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 1676u, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.At - 1676u, c.V0);
        c.A3 = mem.ReadU8(c.S0 + 1u);
        if (CpuTracking) PgxpCpu.Invalidate(7);
        prev = c.V1;
        // V1 becomes 0x66666667, the multiplier used by the signed divide-by-10 that follows.
        c.V1 = c.V1 | 26215u;
        if (CpuTracking) PgxpCpu.Ori(3, 3, (ushort)26215, c.V1, prev);
        prev = c.A3;
        // (A3 << 14) - A3 is A3 * 16383, and a byte value keeps it at most 255*16383 = 4,177,665.
        c.V0 = c.A3 << 14;
        if (CpuTracking) PgxpCpu.Sll(2, 7, 14, c.V0, prev);
        lhs = c.V0;
        rhs = c.A3;
        c.V0 = lhs - rhs;
        if (CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, lhs, rhs);
        lhs = c.V0;
        rhs = c.V1;
        product = (long)(int)lhs * (long)(int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
        c.A0 = 0x80020000u;
        if (CpuTracking) PgxpCpu.Lui(4, c.A0);
        prev = c.A0;
        // A0 becomes 0x80020009. Taking HI of the product with it, adding the dividend, shifting
        // right by 13 and subtracting the sign gives truncating division by 16383.
        c.A0 = c.A0 | 9u;
        if (CpuTracking) PgxpCpu.Ori(4, 4, (ushort)9, c.A0, prev);
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 31);
        if (CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, prev);
        c.T4 = c.HI;
        if (CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
        prev = c.T4;
        c.A1 = (uint)((int)c.T4 >> 2);
        if (CpuTracking) PgxpCpu.Sra(5, 12, 2, c.A1, prev);
        lhs = c.A1;
        rhs = c.V0;
        c.A1 = lhs - rhs;
        if (CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, lhs, rhs);
        prev = c.A1;
        // A1 * 4096 is at most 417,766 * 4096 = 1,711,169,536, so it stays positive in signed 32
        // bits.
        c.V1 = c.A1 << 12;
        if (CpuTracking) PgxpCpu.Sll(3, 5, 12, c.V1, prev);
        lhs = c.V1;
        rhs = c.A0;
        product = (long)(int)lhs * (long)(int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (CpuTracking) PgxpCpu.Mult(3, 4, c.HI, c.LO, lhs, rhs, true);
        // A2 = 0x80070000+9424 receives the quotient by 10. A2-800 is also the base of the block
        // later built and passed to func_80058E18.
        c.A2 = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(6, c.A2);
        prev = c.A2;
        c.A2 = c.A2 + 9424u;
        if (CpuTracking) PgxpCpu.Addi(6, 6, (short)9424, c.A2, prev);
        c.At = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(1, c.At);
        // The raw byte 1 is kept at 0x80070000-2200.
        mem.WriteU32(c.At - 2200u, c.A3);
        if (CpuTracking) PgxpCpu.Sw(7, c.At - 2200u, c.A3);
        mem.WriteU32(c.A2, c.A1);
        if (CpuTracking) PgxpCpu.Sw(5, c.A2, c.A1);
        c.T4 = c.HI;
        if (CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
        lhs = c.T4;
        rhs = c.V1;
        // This completes (A1 * 4096) / 16383. For A1 = 8191, 33,550,336 / 16383 = 2047.875, which
        // truncates to 2047 and is stored at +9428.
        c.V0 = lhs + rhs;
        if (CpuTracking) PgxpCpu.Add(2, 12, 3, c.V0, lhs, rhs);
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 13);
        if (CpuTracking) PgxpCpu.Sra(2, 2, 13, c.V0, prev);
        prev = c.V1;
        c.V1 = (uint)((int)c.V1 >> 31);
        if (CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, prev);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        c.At = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 9428u, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.At + 9428u, c.V0);

        // Record byte 2 is stored raw at -2212 and shifted left by 11 into +9420. The word at
        // A2-800 gets 192.
        c.V0 = mem.ReadU8(c.S0 + 2u);
        if (CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = 192u;
        if (CpuTracking) PgxpCpu.Const(3, c.V1);
        mem.WriteU32(c.A2 - 800u, c.V1);
        if (CpuTracking) PgxpCpu.Sw(3, c.A2 - 800u, c.V1);
        c.At = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 2212u, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.At - 2212u, c.V0);
        prev = c.V0;
        c.V0 = c.V0 << 11;
        if (CpuTracking) PgxpCpu.Sll(2, 2, 11, c.V0, prev);
        c.At = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 9420u, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.At + 9420u, c.V0);
        c.At = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(1, c.At);
        // Only the low 16 bits of byte2 << 11 reach the halfwords at +8640 and +8642, which lie 16
        // and 18 bytes into the A2-800 block. For byte 40, 81920 = 0x14000 leaves 0x4000 in each.
        mem.WriteU16(c.At + 8640u, (ushort)c.V0);
        if (CpuTracking) PgxpCpu.Sh(2, c.At + 8640u, c.V0);
        c.At = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU16(c.At + 8642u, (ushort)c.V0);
        if (CpuTracking) PgxpCpu.Sh(2, c.At + 8642u, c.V0);
        prev = c.A2;
        // Passes the A2-800 block to func_80058E18, with RA holding the address this method
        // expects back.
        c.A0 = c.A2 - 800u;
        if (CpuTracking) PgxpCpu.Addi(4, 6, (short)(-800), c.A0, prev);
        c.RA = 0x80056860u;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80058E18(c, m);
        // If RA differs after the call, the method returns immediately. SP stays lowered, S0, S1
        // and RA are not reloaded, and nothing past record byte 2 is read.
        if (c.RA != 0x80056860u)
        {
            return;
        }

        // Byte 3 goes to -2120 and the word at record+4 goes to -1756.
        c.V0 = mem.ReadU8(c.S0 + 3u);
        if (CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = mem.ReadU32(c.S0 + 4u);
        if (CpuTracking) PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
        c.At = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 2120u, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.At - 2120u, c.V0);
        c.At = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 1756u, c.V1);
        if (CpuTracking) PgxpCpu.Sw(3, c.At - 1756u, c.V1);
        // Bytes 8, 9, 10 and 11 go to +9448, -1968, -1964 and -1980.
        c.V0 = mem.ReadU8(c.S0 + 8u);
        if (CpuTracking) PgxpCpu.Invalidate(2);
        c.At = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 9448u, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.At + 9448u, c.V0);
        c.V0 = mem.ReadU8(c.S0 + 9u);
        if (CpuTracking) PgxpCpu.Invalidate(2);
        c.At = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 1968u, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.At - 1968u, c.V0);
        c.V0 = mem.ReadU8(c.S0 + 10u);
        if (CpuTracking) PgxpCpu.Invalidate(2);
        c.At = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 1964u, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.At - 1964u, c.V0);
        c.V0 = mem.ReadU8(c.S0 + 11u);
        if (CpuTracking) PgxpCpu.Invalidate(2);
        c.At = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 1980u, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.At - 1980u, c.V0);
        prev = c.V0;
        // Byte 11 is 0 to 255, so the signed test only catches 0 to 3. Those values are replaced
        // by 4 at -1980, and larger ones are kept.
        c.V0 = (uint)((int)c.V0 < 4 ? 1 : 0);
        if (CpuTracking) PgxpCpu.Slti(2, 2, (short)4, c.V0, prev);
        // S1 keeps a second copy of the record pointer, which is later passed to func_80056778.
        c.S1 = c.S0;
        if (CpuTracking) PgxpCpu.Move(17, 16, c.S1);
        if (c.V0 != 0u)
        {
            c.V0 = 4u;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 0x80070000u;
            if (CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 1980u, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.At - 1980u, c.V0);
        }

        // Calls func_80015F54 with A0 = 0x80070000+18560, A1 = record+16 and A2 = 20.
        c.A0 = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(4, c.A0);
        prev = c.A0;
        c.A0 = c.A0 + 18560u;
        if (CpuTracking) PgxpCpu.Addi(4, 4, (short)18560, c.A0, prev);
        prev = c.S0;
        c.A1 = c.S0 + 16u;
        if (CpuTracking) PgxpCpu.Addi(5, 16, (short)16, c.A1, prev);
        c.A2 = 20u;
        if (CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x800568D4u;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80015F54(c, m);

        // Copies record bytes 36 to 60 into the 25 bytes from 0x80070000+18664 as five rows of
        // five. T0 counts rows, while A3 and A1 step 5 bytes through the record and the
        // destination.
        c.T0 = 0u;
        if (CpuTracking) PgxpCpu.Move(8, 0, c.T0);
        c.A3 = c.S0;
        if (CpuTracking) PgxpCpu.Move(7, 16, c.A3);
        c.A1 = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(5, c.A1);
        prev = c.A1;
        c.A1 = c.A1 + 18664u;
        if (CpuTracking) PgxpCpu.Addi(5, 5, (short)18664, c.A1, prev);
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V1 = c.A1;
            if (CpuTracking) PgxpCpu.Move(3, 5, c.V1);
            prev = c.A3;
            c.A0 = c.A3 + 36u;
            if (CpuTracking) PgxpCpu.Addi(4, 7, (short)36, c.A0, prev);
            prev = c.A1;
            // A2 marks the end of the destination row, and the inner loop stops once V1 reaches
            // it. Both addresses have the top bit set, so the signed compare orders them
            // correctly.
            c.A2 = c.A1 + 5u;
            if (CpuTracking) PgxpCpu.Addi(6, 5, (short)5, c.A2, prev);
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU8(c.A0);
                if (CpuTracking) PgxpCpu.Invalidate(2);
                mem.WriteU8(c.V1, (byte)c.V0);
                if (CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                prev = c.V1;
                c.V1 = c.V1 + 1u;
                if (CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, prev);
                lhs = c.V1;
                rhs = c.A2;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (CpuTracking) PgxpCpu.Slt(2, 3, 6, c.V0, lhs, rhs);
                if (c.V0 == 0u)
                {
                    break;
                }
                prev = c.A0;
                c.A0 = c.A0 + 1u;
                if (CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, prev);
            }
            prev = c.A0;
            c.A0 = c.A0 + 1u;
            if (CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, prev);
            prev = c.A3;
            c.A3 = c.A3 + 5u;
            if (CpuTracking) PgxpCpu.Addi(7, 7, (short)5, c.A3, prev);
            prev = c.T0;
            c.T0 = c.T0 + 1u;
            if (CpuTracking) PgxpCpu.Addi(8, 8, (short)1, c.T0, prev);
            prev = c.T0;
            c.V0 = (uint)((int)c.T0 < 5 ? 1 : 0);
            if (CpuTracking) PgxpCpu.Slti(2, 8, (short)5, c.V0, prev);
            if (c.V0 == 0u)
            {
                break;
            }
            prev = c.A1;
            c.A1 = c.A1 + 5u;
            if (CpuTracking) PgxpCpu.Addi(5, 5, (short)5, c.A1, prev);
        }
        prev = c.A1;
        c.A1 = c.A1 + 5u;
        if (CpuTracking) PgxpCpu.Addi(5, 5, (short)5, c.A1, prev);

        // The same call is made for two 36-byte runs: record+64 with +20704, then record+100 with
        // +26896.
        c.A0 = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(4, c.A0);
        prev = c.A0;
        c.A0 = c.A0 + 20704u;
        if (CpuTracking) PgxpCpu.Addi(4, 4, (short)20704, c.A0, prev);
        prev = c.S0;
        c.A1 = c.S0 + 64u;
        if (CpuTracking) PgxpCpu.Addi(5, 16, (short)64, c.A1, prev);
        c.A2 = 36u;
        if (CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x80056934u;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80015F54(c, m);

        c.A0 = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(4, c.A0);
        prev = c.A0;
        c.A0 = c.A0 + 26896u;
        if (CpuTracking) PgxpCpu.Addi(4, 4, (short)26896, c.A0, prev);
        prev = c.S0;
        c.A1 = c.S0 + 100u;
        if (CpuTracking) PgxpCpu.Addi(5, 16, (short)100, c.A1, prev);
        c.A2 = 36u;
        if (CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x80056948u;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80015F54(c, m);

        // For i from 0 to 35, T0, T2 and T3 walk word arrays at +13632, +13960 and +12880, and T1
        // walks the record in 2-byte steps. The totals at -2204, -1928 and -2008 are zeroed first
        // because each pass adds into them through memory.
        c.A2 = 0u;
        if (CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.T3 = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(11, c.T3);
        prev = c.T3;
        c.T3 = c.T3 + 12880u;
        if (CpuTracking) PgxpCpu.Addi(11, 11, (short)12880, c.T3, prev);
        c.T2 = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(10, c.T2);
        prev = c.T2;
        c.T2 = c.T2 + 13960u;
        if (CpuTracking) PgxpCpu.Addi(10, 10, (short)13960, c.T2, prev);
        c.T1 = c.S0;
        if (CpuTracking) PgxpCpu.Move(9, 16, c.T1);
        c.T0 = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(8, c.T0);
        prev = c.T0;
        c.T0 = c.T0 + 13632u;
        if (CpuTracking) PgxpCpu.Addi(8, 8, (short)13632, c.T0, prev);
        c.At = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 2204u, 0u);
        if (CpuTracking) PgxpCpu.Sw(0, c.At - 2204u, 0u);
        c.At = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 1928u, 0u);
        if (CpuTracking) PgxpCpu.Sw(0, c.At - 1928u, 0u);
        c.At = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 2008u, 0u);
        if (CpuTracking) PgxpCpu.Sw(0, c.At - 2008u, 0u);
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            lhs = c.S0;
            rhs = c.A2;
            c.A3 = lhs + rhs;
            if (CpuTracking) PgxpCpu.Add(7, 16, 6, c.A3, lhs, rhs);
            // Byte record+136+i is stored as a word at T0 and added to the -2204 total.
            c.A0 = mem.ReadU8(c.A3 + 136u);
            if (CpuTracking) PgxpCpu.Invalidate(4);
            c.V0 = 0x80070000u;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 2204u);
            if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 2204u, c.V0);
            c.V1 = 0x80070000u;
            if (CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 - 1928u);
            if (CpuTracking) PgxpCpu.Lw(3, c.V1 - 1928u, c.V1);
            mem.WriteU32(c.T0, c.A0);
            if (CpuTracking) PgxpCpu.Sw(4, c.T0, c.A0);
            // The halfword at record+172+2i is sign-extended, so 0xFFFE counts as -2 and can lower
            // the -1928 total. It is stored at T2 as well.
            c.A1 = (uint)(short)mem.ReadU16(c.T1 + 172u);
            if (CpuTracking) PgxpCpu.Lh(5, c.T1 + 172u, c.A1);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs + rhs;
            if (CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            c.At = 0x80070000u;
            if (CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 2204u, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.At - 2204u, c.V0);
            prev = c.A2;
            // Only for i < 18, byte record+244+i goes to T3 and into the -2008 total. T3 still
            // advances on every pass, so its slots 18 to 35 are left unwritten.
            c.V0 = (uint)((int)c.A2 < 18 ? 1 : 0);
            if (CpuTracking) PgxpCpu.Slti(2, 6, (short)18, c.V0, prev);
            lhs = c.V1;
            rhs = c.A1;
            c.V1 = lhs + rhs;
            if (CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, lhs, rhs);
            mem.WriteU32(c.T2, c.A1);
            if (CpuTracking) PgxpCpu.Sw(5, c.T2, c.A1);
            c.At = 0x80070000u;
            if (CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 1928u, c.V1);
            if (CpuTracking) PgxpCpu.Sw(3, c.At - 1928u, c.V1);
            if (c.V0 != 0u)
            {
                c.V1 = mem.ReadU8(c.A3 + 244u);
                if (CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 0x80070000u;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 2008u);
                if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 2008u, c.V0);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                mem.WriteU32(c.T3, c.V1);
                if (CpuTracking) PgxpCpu.Sw(3, c.T3, c.V1);
                c.At = 0x80070000u;
                if (CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At - 2008u, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.At - 2008u, c.V0);
            }
            prev = c.T3;
            c.T3 = c.T3 + 4u;
            if (CpuTracking) PgxpCpu.Addi(11, 11, (short)4, c.T3, prev);
            prev = c.T2;
            c.T2 = c.T2 + 4u;
            if (CpuTracking) PgxpCpu.Addi(10, 10, (short)4, c.T2, prev);
            prev = c.T1;
            c.T1 = c.T1 + 2u;
            if (CpuTracking) PgxpCpu.Addi(9, 9, (short)2, c.T1, prev);
            prev = c.A2;
            c.A2 = c.A2 + 1u;
            if (CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, prev);
            prev = c.A2;
            c.V0 = (uint)((int)c.A2 < 36 ? 1 : 0);
            if (CpuTracking) PgxpCpu.Slti(2, 6, (short)36, c.V0, prev);
            if (c.V0 == 0u)
            {
                break;
            }
            prev = c.T0;
            c.T0 = c.T0 + 4u;
            if (CpuTracking) PgxpCpu.Addi(8, 8, (short)4, c.T0, prev);
        }
        prev = c.T0;
        c.T0 = c.T0 + 4u;
        if (CpuTracking) PgxpCpu.Addi(8, 8, (short)4, c.T0, prev);

        // Copies the six bytes at record+262 to 267 into the bytes starting at 0x80070000-1816,
        // one byte per pass.
        c.A2 = 0u;
        if (CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        lhs = c.S0;
        rhs = c.A2;
        c.V0 = lhs + rhs;
        if (CpuTracking) PgxpCpu.Add(2, 16, 6, c.V0, lhs, rhs);
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = mem.ReadU8(c.V0 + 262u);
            if (CpuTracking) PgxpCpu.Invalidate(2);
            c.At = 0x80070000u;
            if (CpuTracking) PgxpCpu.Lui(1, c.At);
            lhs = c.At;
            rhs = c.A2;
            c.At = lhs + rhs;
            if (CpuTracking) PgxpCpu.Add(1, 1, 6, c.At, lhs, rhs);
            mem.WriteU8(c.At - 1816u, (byte)c.V0);
            if (CpuTracking) PgxpCpu.InvalidateMem(c.At - 1816u, c.V0);
            prev = c.A2;
            c.A2 = c.A2 + 1u;
            if (CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, prev);
            prev = c.A2;
            c.V0 = (uint)((int)c.A2 < 6 ? 1 : 0);
            if (CpuTracking) PgxpCpu.Slti(2, 6, (short)6, c.V0, prev);
            if (c.V0 == 0u)
            {
                break;
            }
            lhs = c.S0;
            rhs = c.A2;
            c.V0 = lhs + rhs;
            if (CpuTracking) PgxpCpu.Add(2, 16, 6, c.V0, lhs, rhs);
        }
        lhs = c.S0;
        rhs = c.A2;
        c.V0 = lhs + rhs;
        if (CpuTracking) PgxpCpu.Add(2, 16, 6, c.V0, lhs, rhs);

        // The last run, 1152 bytes from record+268, goes to +15216 and ends just before record
        // offset 1420.
        c.A0 = 0x80070000u;
        if (CpuTracking) PgxpCpu.Lui(4, c.A0);
        prev = c.A0;
        c.A0 = c.A0 + 15216u;
        if (CpuTracking) PgxpCpu.Addi(4, 4, (short)15216, c.A0, prev);
        prev = c.S0;
        c.A1 = c.S0 + 268u;
        if (CpuTracking) PgxpCpu.Addi(5, 16, (short)268, c.A1, prev);
        c.A2 = 1152u;
        if (CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x80056A40u;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80015F54(c, m);

        // func_80056778 receives the record through S1, since A0 is free to change during the
        // earlier calls.
        c.A0 = c.S1;
        if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x80056A48u;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80056778(c, m);

        c.V1 = mem.ReadU32(c.S0 + 1420u);
        if (CpuTracking) PgxpCpu.Lw(3, c.S0 + 1420u, c.V1);
        lhs = c.V1;
        rhs = c.V0;
        // The XOR is zero only when the word at record+1420 equals the V0 returned by
        // func_80056778. Unsigned "< 1" then yields 1 for a match and 0 otherwise.
        c.V1 = lhs ^ rhs;
        if (CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
        prev = c.V1;
        c.V0 = (uint)(c.V1 < 1u ? 1 : 0);
        if (CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)1, c.V0, prev);

        // Restores RA, S1 and S0 from the frame and releases the 32 bytes, leaving V0 as the
        // result.
        c.RA = mem.ReadU32(c.SP + 24u);
        if (CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        prev = c.SP;
        c.SP = c.SP + 32u;
        if (CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, prev);
    }
}
