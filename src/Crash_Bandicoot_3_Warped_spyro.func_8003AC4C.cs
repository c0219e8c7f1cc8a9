/*
 * Updates a group of globals around 0x80074D70, or hands off to func_8003AB70 when the word at
 * 0x80074D70 is 23 or more. In the main path it reads the word at 0x80074DDC and passes it to
 * func_800162AC and func_80016254. Those results are combined with the words at 0x80074D64,
 * 0x80074D68 and 0x80074D6C in 12-bit fixed-point products to form stack values, which are then
 * fed through func_80017034 and func_800160B0. The negated results are offset by the words at
 * 0x80074DE4 and 0x80074DE0, wrapped, and low-pass filtered into 0x80074F18 and 0x80074F1C, and
 * those filters in turn step 0x80074DE4 and 0x80074DE0. Only when both bytes at 0x80074CCC and
 * 0x80074CCD lie outside 32..224 does it build a three-word stack vector and pass it, with the
 * 0x80074CC0, 0x80074CCC and 0x80074CF4 regions, to func_80016328, func_80016644 and
 * func_80016D54.
 */
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Callers pass the emulated register state in c and the address space in m; results are left
    /// in memory and registers, not returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003AC4C(CpuContext c, IMemory m)
    {
        // m must be a PSMemory, or the cast throws; the typed reference serves the reads and
        // writes here, while callees still receive the original m.
        PSMemory psMemory = (PSMemory)m;
        // old keeps a register's previous value for the tracker calls that follow each operation.
        uint old;
        // Opens a 64-byte frame: words 48..60 hold the saved S0, S1, S2 and RA, and words 16..36
        // are scratch locals, so every path must reach the matching restore at the end.
        c.SP = c.SP - 64;
        // Each Pgxp call mirrors the preceding register operation into the PGXP tracker, passing
        // MIPS register numbers (29 is SP) with the new and old values; it is skipped when CPU
        // tracking is off.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, c.SP + 64);
        // S2 is saved before it is overwritten below; the restore at the end reloads it from this
        // slot.
        psMemory.WriteU32(c.SP + 56, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 56, c.S2);
        // S2 becomes the base 0x80074D70 (0x80070000 + 19824) and stays fixed for the rest of the
        // function; later byte reads and pointer arguments are derived from it by negative
        // offsets.
        c.S2 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        old = c.S2;
        c.S2 = c.S2 + 19824;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 19824, c.S2, old);
        psMemory.WriteU32(c.SP + 60, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 60, c.RA);
        psMemory.WriteU32(c.SP + 52, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 52, c.S1);
        psMemory.WriteU32(c.SP + 48, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48, c.S0);
        // The word at 0x80074D70 is compared as signed, so negative values and 0..22 run the
        // update below, while 23 and up go to func_8003AB70 alone.
        c.V0 = psMemory.ReadU32(c.S2 + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0, c.V0);
        old = c.V0;
        c.V0 = (uint)((int)c.V0 < 23 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 23, c.V0, old);
        if (c.V0 == 0)
        {
            // RA is loaded with the address after the call site, as a MIPS jal would set it, so
            // the callee sees that register value; control itself returns through the C# call.
            c.RA = 0x8003AC84;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // On this path nothing else is updated, and func_8003AB70 gets the registers as
            // received apart from S2, V0 and RA.
            func_8003AB70(c, m);
        }
        else
        {
            // The word at 0x80074DDC is reloaded into A0 before each call, because argument
            // registers are not kept across calls under the MIPS convention.
            c.A0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = psMemory.ReadU32(c.A0 + 19932);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 19932, c.A0);
            c.RA = 0x8003AC9C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800162AC(c, m);
            c.A0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = psMemory.ReadU32(c.A0 + 19932);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 19932, c.A0);
            // The func_800162AC result is parked in S0 so it survives the func_80016254 call,
            // whose result arrives in V0.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x8003ACAC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016254(c, m);
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = psMemory.ReadU32(c.V1 + 19812);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19812, c.V1);
            {
                // Emulates the MIPS signed mult: the 64-bit product is split into LO (low word)
                // and HI (high word); only LO is read afterwards, so products must fit in 32 bits
                // to stay exact.
                uint t1 = c.V1;
                uint t2 = c.S0;
                long result = (long)(int)t1 * (long)(int)t2;
                c.LO = (uint)(result);
                c.HI = (uint)((ulong)result >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 16, c.HI, c.LO, t1, t2, true);
            }
            // A1 = word 0x80074D64 times the func_800162AC result.
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = psMemory.ReadU32(c.V1 + 19816);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19816, c.V1);
            {
                uint t1 = c.V1;
                uint t2 = c.V0;
                long result = (long)(int)t1 * (long)(int)t2;
                c.LO = (uint)(result);
                c.HI = (uint)((ulong)result >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, t1, t2, true);
            }
            c.A0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = psMemory.ReadU32(c.A0 + 19932);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 19932, c.A0);
            // V1 = word 0x80074D68 times the func_80016254 result.
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            {
                uint t1_old = c.A1;
                uint t2_old = c.V1;
                c.V0 = c.A1 + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 3, c.V0, t1_old, t2_old);
            }
            old = c.V0;
            // The sum is divided by 4096 with an arithmetic shift, so it rounds toward minus
            // infinity; e.g. 8192 + 4096 gives 3, and -1 gives -1. Call this result p.
            c.V0 = (uint)((int)c.V0 >> 12);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 12, c.V0, old);
            // p is kept at SP+16 because V0 and V1 are reused by the calls that follow.
            psMemory.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.RA = 0x8003ACEC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The same two calls are repeated on the same input word to give a fresh pair of
            // results for the cross term below.
            func_800162AC(c, m);
            c.A0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = psMemory.ReadU32(c.A0 + 19932);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 19932, c.A0);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x8003ACFC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016254(c, m);
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = psMemory.ReadU32(c.V1 + 19816);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19816, c.V1);
            {
                uint t1 = c.V1;
                uint t2 = c.S0;
                long result = (long)(int)t1 * (long)(int)t2;
                c.LO = (uint)(result);
                c.HI = (uint)((ulong)result >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 16, c.HI, c.LO, t1, t2, true);
            }
            // A3 = word 0x80074D68 times the new func_800162AC result; the product of word
            // 0x80074D64 and the func_80016254 result is subtracted from it below.
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
            c.V1 = psMemory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 16, c.V1);
            {
                uint t1 = c.V1;
                uint t2 = c.V1;
                long result = (long)(int)t1 * (long)(int)t2;
                c.LO = (uint)(result);
                c.HI = (uint)((ulong)result >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 3, c.HI, c.LO, t1, t2, true);
            }
            // A2 = p squared, reloaded from SP+16.
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = psMemory.ReadU32(c.V1 + 19820);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19820, c.V1);
            {
                uint t1 = c.V1;
                uint t2 = c.V1;
                long result = (long)(int)t1 * (long)(int)t2;
                c.LO = (uint)(result);
                c.HI = (uint)((ulong)result >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 3, c.HI, c.LO, t1, t2, true);
            }
            // A1 = word 0x80074D6C squared; together with p squared it forms func_80017034's
            // argument.
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
            c.A0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = psMemory.ReadU32(c.A0 + 19812);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 19812, c.A0);
            {
                uint t1 = c.A0;
                uint t2 = c.V0;
                long result = (long)(int)t1 * (long)(int)t2;
                c.LO = (uint)(result);
                c.HI = (uint)((ulong)result >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, t1, t2, true);
            }
            // The raw word 0x80074D6C is stashed at SP+24 because V1 is reused; it later becomes
            // the first argument of the second func_800160B0 call.
            psMemory.WriteU32(c.SP + 24, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 24, c.V1);
            {
                uint t1_old = c.A2;
                uint t2_old = c.A1;
                // A0 = p² + (word 0x80074D6C)² is set here and left untouched until func_80017034
                // takes it as its argument.
                c.A0 = c.A2 + c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 6, 5, c.A0, t1_old, t2_old);
            }
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
            {
                uint t1_old = c.A3;
                uint t2_old = c.T1;
                // V0 = (0x80074D68·r1 − 0x80074D64·r2) >> 12, stored at SP+20; e.g. 4096·4096 − 0
                // gives 4096.
                c.V0 = c.A3 - c.T1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 9, c.V0, t1_old, t2_old);
            }
            old = c.V0;
            c.V0 = (uint)((int)c.V0 >> 12);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 12, c.V0, old);
            psMemory.WriteU32(c.SP + 20, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
            c.RA = 0x8003AD60;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80017034(c, m);
            // func_80017034's result becomes A0 for func_800160B0, with the SP+20 value as A1 and
            // the constant 1 as A2.
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.A1 = psMemory.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20, c.A1);
            c.A2 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 0x8003AD70;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800160B0(c, m);
            // A2 is set to 1 again for the second func_800160B0 call, which receives the saved
            // word 0x80074D6C and p.
            c.A2 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A0 = psMemory.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24, c.A0);
            c.A1 = psMemory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 16, c.A1);
            {
                uint t1_old = 0u;
                uint t2_old = c.V0;
                // The first func_800160B0 result is negated and parked at SP+32 so it survives the
                // next call.
                c.V0 = 0u - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, t1_old, t2_old);
            }
            psMemory.WriteU32(c.SP + 32, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
            c.RA = 0x8003AD88;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800160B0(c, m);
            c.V1 = psMemory.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 32, c.V1);
            c.A2 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            // Word 0x80074DE4 is loaded into A2 and stays there until the step update, which adds
            // to this loaded copy.
            c.A2 = psMemory.ReadU32(c.A2 + 19940);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 19940, c.A2);
            {
                uint t1_old = 0u;
                uint t2_old = c.V0;
                // The second func_800160B0 result is negated into A0 and also saved at SP+36.
                c.A0 = 0u - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 2, c.A0, t1_old, t2_old);
            }
            psMemory.WriteU32(c.SP + 36, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 36, c.A0);
            {
                uint t1_old = c.V1;
                uint t2_old = c.A2;
                // d1 = −first result − word 0x80074DE4 is reduced modulo 4096 by the mask, then
                // mapped to −2047..2048: masked values up to 2048 stay, and larger ones drop by
                // 4096. For example, 3000 becomes −1096, and −100 masks to 3996 and comes back as
                // −100.
                c.V1 = c.V1 - c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 6, c.V1, t1_old, t2_old);
            }
            old = c.V1;
            c.V1 = c.V1 & 4095;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 4095, c.V1, old);
            old = c.V1;
            c.V0 = (uint)((int)c.V1 < 2049 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2049, c.V0, old);
            if (c.V0 != 0)
            {
                // Both branches store the masked value first; only the else branch then overwrites
                // it with the value minus 4096.
                psMemory.WriteU32(c.SP + 32, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 32, c.V1);
            }
            else
            {
                psMemory.WriteU32(c.SP + 32, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 32, c.V1);
                old = c.V1;
                c.V0 = c.V1 - 4096;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -4096, c.V0, old);
                psMemory.WriteU32(c.SP + 32, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
            }
            c.A3 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            // Word 0x80074DE0 stays in A3 until the final update of that same word.
            c.A3 = psMemory.ReadU32(c.A3 + 19936);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + 19936, c.A3);
            {
                uint t1_old = c.A0;
                uint t2_old = c.A3;
                // d2 = −second result − word 0x80074DE0, wrapped into SP+36 the same way as d1.
                c.V0 = c.A0 - c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 7, c.V0, t1_old, t2_old);
            }
            old = c.V0;
            c.V1 = c.V0 & 4095;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 4095, c.V1, old);
            old = c.V1;
            c.V0 = (uint)((int)c.V1 < 2049 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2049, c.V0, old);
            if (c.V0 != 0)
            {
                psMemory.WriteU32(c.SP + 36, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 36, c.V1);
            }
            else
            {
                psMemory.WriteU32(c.SP + 36, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 36, c.V1);
                old = c.V1;
                c.V0 = c.V1 - 4096;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -4096, c.V0, old);
                psMemory.WriteU32(c.SP + 36, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36, c.V0);
            }
            c.V1 = psMemory.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 32, c.V1);
            c.A1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            // Loads the word at 0x80074F18, the stored state of the first filter.
            c.A1 = psMemory.ReadU32(c.A1 + 20248);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 20248, c.A1);
            c.A0 = psMemory.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 36, c.A0);
            {
                uint t1 = c.V1;
                // Shifting left by 2 and then arithmetically right by 4 yields d1 >> 2 for the
                // wrapped range, because the two bits dropped are only sign copies.
                c.V1 = (uint)((int)c.V1) << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t1);
            }
            old = c.V1;
            c.V1 = (uint)((int)c.V1 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, old);
            {
                uint t1 = c.A1;
                // Shifting left by 4 and then right by 6 gives state >> 2, but it discards the top
                // four bits first, so it matches a plain divide-by-four only while the state fits
                // in 28 signed bits.
                c.V0 = (uint)((int)c.A1) << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 4, c.V0, t1);
            }
            old = c.V0;
            c.V0 = (uint)((int)c.V0 >> 6);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, old);
            {
                uint t1_old = c.V1;
                uint t2_old = c.V0;
                c.V1 = c.V1 - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t1_old, t2_old);
            }
            {
                uint t1_old = c.A1;
                uint t2_old = c.V1;
                // New state = state + d1/4 − state/4, i.e. three quarters of the old value plus a
                // quarter of d1; e.g. state 400 and d1 800 give 400 + 200 − 100 = 500.
                c.A1 = c.A1 + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, t1_old, t2_old);
            }
            {
                uint t1 = c.A0;
                // d2 goes through the same shift pair to become d2 >> 2, and the word at
                // 0x80074F1C is then filtered the same way.
                c.A0 = (uint)((int)c.A0) << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, t1);
            }
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = psMemory.ReadU32(c.V1 + 20252);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20252, c.V1);
            {
                uint t1 = c.A0;
                c.A0 = (uint)((int)c.A0 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 4, c.A0, t1);
            }
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // The new first state is written back to 0x80074F18 before A1 is used for the step.
            psMemory.WriteU32(c.At + 20248, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At + 20248, c.A1);
            {
                uint t1 = c.V1;
                c.V0 = (uint)((int)c.V1) << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, t1);
            }
            old = c.V0;
            c.V0 = (uint)((int)c.V0 >> 6);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, old);
            {
                uint t1_old = c.A0;
                uint t2_old = c.V0;
                c.A0 = c.A0 - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, t1_old, t2_old);
            }
            {
                uint t1_old = c.V1;
                uint t2_old = c.A0;
                c.V1 = c.V1 + c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t1_old, t2_old);
            }
            {
                uint t1 = c.A1;
                // The step for word 0x80074DE4 is the new first state >> 2, saved at SP+32; the
                // new second state >> 2 is the step for 0x80074DE0, saved at SP+36.
                c.A0 = (uint)((int)c.A1 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 5, 2, c.A0, t1);
            }
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Writes the filtered second state back to 0x80074F1C.
            psMemory.WriteU32(c.At + 20252, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 20252, c.V1);
            {
                uint t1 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, t1);
            }
            {
                uint t1_old = c.A2;
                uint t2_old = c.A0;
                c.V0 = c.A2 + c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 4, c.V0, t1_old, t2_old);
            }
            old = c.V0;
            // Word 0x80074DE4 plus its step is masked to 0..4095 and stored; if the result is
            // above 2048 it is stored again minus 4096, which keeps the word in −2047..2048.
            c.A2 = c.V0 & 4095;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 2, 4095, c.A2, old);
            old = c.A2;
            c.V0 = (uint)((int)c.A2 < 2049 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, 2049, c.V0, old);
            psMemory.WriteU32(c.SP + 32, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 32, c.A0);
            psMemory.WriteU32(c.SP + 36, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 36, c.V1);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psMemory.WriteU32(c.At + 19940, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.At + 19940, c.A2);
            // V0 = word 0x80074DE0 plus its step in both branches; the else branch borrows V0 for
            // the wrapped store and then recomputes the sum.
            if (c.V0 != 0)
            {
                c.V0 = c.A3 + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 3, c.V0, c.A3, c.V1);
            }
            else
            {
                c.V0 = c.A3 + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 3, c.V0, c.A3, c.V1);
                c.V0 = c.A2 - 4096;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, -4096, c.V0, c.A2);
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psMemory.WriteU32(c.At + 19940, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19940, c.V0);
                c.V0 = c.A3 + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 3, c.V0, c.A3, c.V1);
            }
            old = c.V0;
            // The sum is masked and stored at 0x80074DE0, then rewritten minus 4096 when above
            // 2048, the same wrap as before.
            c.V1 = c.V0 & 4095;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 4095, c.V1, old);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psMemory.WriteU32(c.At + 19936, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 19936, c.V1);
            old = c.V1;
            c.V0 = (uint)((int)c.V1 < 2049 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2049, c.V0, old);
            if (c.V0 != 0)
            {
                old = c.V1;
                c.V0 = c.V1 - 4096;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -4096, c.V0, old);
            }
            else
            {
                old = c.V1;
                c.V0 = c.V1 - 4096;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -4096, c.V0, old);
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psMemory.WriteU32(c.At + 19936, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19936, c.V0);
            }
            // Reads the byte at 0x80074CCC (S2 − 164). Subtracting 32 and masking to 8 bits turns
            // the unsigned test against 193 into a range check for 32..224: byte 10 gives 234 and
            // fails, and byte 100 gives 68 and passes.
            c.V0 = psMemory.ReadU8(c.S2 - 164u);
            // A byte load is not mirrored; the tracker entry for register 2 is invalidated
            // instead.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            old = c.V0;
            c.V0 = c.V0 - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -32, c.V0, old);
            old = c.V0;
            c.V0 = c.V0 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, old);
            old = c.V0;
            c.V0 = (uint)(c.V0 < 193 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 193, c.V0, old);
            // If the first byte is in range, only S1 is set and the function returns; everything
            // below runs only when both bytes fall below 32 or above 224.
            if (c.V0 != 0)
            {
                old = c.S2;
                // S1 = 0x80074CCC in both branches; it later becomes func_80016328's first
                // argument.
                c.S1 = c.S2 - 164;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, -164, c.S1, old);
            }
            else
            {
                old = c.S2;
                c.S1 = c.S2 - 164;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, -164, c.S1, old);
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The byte at 0x80074CCD gets the same 32..224 range test.
                c.V0 = psMemory.ReadU8(c.V0 + 19661);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                old = c.V0;
                c.V0 = c.V0 - 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -32, c.V0, old);
                old = c.V0;
                c.V0 = c.V0 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, old);
                old = c.V0;
                c.V0 = (uint)(c.V0 < 193 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 193, c.V0, old);
                if (c.V0 == 0)
                {
                    c.RA = 0x8003AED8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // A0 still holds the first filter step from SP+32, so this call works on that
                    // value.
                    func_80016254(c, m);
                    {
                        uint t1_old = 0u;
                        uint t2_old = c.V0;
                        // Negating, then computing ·3, ·32 − ·3 and ·4, builds −r·372 from shifts
                        // and adds; after >> 12 the result goes to SP+20, e.g. r = 4096 gives
                        // −372.
                        c.V0 = 0u - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, t1_old, t2_old);
                    }
                    old = c.V0;
                    c.V1 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, old);
                    {
                        uint t1_old = c.V1;
                        uint t2_old = c.V0;
                        c.V1 = c.V1 + c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t1_old, t2_old);
                    }
                    old = c.V1;
                    c.V0 = c.V1 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5, c.V0, old);
                    {
                        uint t1_old = c.V0;
                        uint t2_old = c.V1;
                        c.V0 = c.V0 - c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t1_old, t2_old);
                    }
                    old = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old);
                    // A0 is reloaded with the second step from SP+36 as the argument of the next
                    // call.
                    c.A0 = psMemory.ReadU32(c.SP + 36);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 36, c.A0);
                    old = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 12, c.V0, old);
                    psMemory.WriteU32(c.SP + 20, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                    c.RA = 0x8003AF00;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The second step's func_80016254 result, scaled the same way, fills SP+16, so
                    // the vector at SP+16..24 now has its first two words.
                    func_80016254(c, m);
                    {
                        uint t1_old = 0u;
                        uint t2_old = c.V0;
                        c.V0 = 0u - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, t1_old, t2_old);
                    }
                    old = c.V0;
                    c.V1 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, old);
                    {
                        uint t1_old = c.V1;
                        uint t2_old = c.V0;
                        c.V1 = c.V1 + c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t1_old, t2_old);
                    }
                    old = c.V1;
                    c.V0 = c.V1 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5, c.V0, old);
                    {
                        uint t1_old = c.V0;
                        uint t2_old = c.V1;
                        c.V0 = c.V0 - c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t1_old, t2_old);
                    }
                    old = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old);
                    c.A0 = psMemory.ReadU32(c.SP + 36);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 36, c.A0);
                    old = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 12, c.V0, old);
                    psMemory.WriteU32(c.SP + 16, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    c.RA = 0x8003AF28;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_800162AC is called on the second step and then on the first; its
                    // results are held in S0 and V0.
                    func_800162AC(c, m);
                    c.A0 = psMemory.ReadU32(c.SP + 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 32, c.A0);
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                    c.RA = 0x8003AF34;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800162AC(c, m);
                    // A0 gets the old S1 (0x80074CCC) before S1 is reassigned to 0x80074CF4, which
                    // also goes into A1; A2 = 0 for func_80016328.
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    old = c.S2;
                    c.S1 = c.S2 - 124;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, -124, c.S1, old);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    // V1 = 8192 − both func_800162AC results, then ×372 >> 12 gives the vector's
                    // third word at SP+24. For example, results of 0 and 0 give 744, and 4096 and
                    // 4096 give 0.
                    c.V1 = 8192;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    {
                        uint t1_old = c.V1;
                        uint t2_old = c.S0;
                        c.V1 = c.V1 - c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 16, c.V1, t1_old, t2_old);
                    }
                    {
                        uint t1_old = c.V1;
                        uint t2_old = c.V0;
                        c.V1 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t1_old, t2_old);
                    }
                    old = c.V1;
                    c.A3 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 3, 1, c.A3, old);
                    {
                        uint t1_old = c.A3;
                        uint t2_old = c.V1;
                        c.A3 = c.A3 + c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 3, c.A3, t1_old, t2_old);
                    }
                    old = c.A3;
                    c.V0 = c.A3 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 5, c.V0, old);
                    {
                        uint t1_old = c.V0;
                        uint t2_old = c.A3;
                        c.V0 = c.V0 - c.A3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, t1_old, t2_old);
                    }
                    old = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old);
                    old = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 12, c.V0, old);
                    psMemory.WriteU32(c.SP + 24, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
                    c.RA = 0x8003AF70;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016328(c, m);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    // func_80016644 gets 0x80074CF4 in A0 and the stack vector's address twice, as
                    // both A1 and A2.
                    c.A1 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
                    c.A2 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                    c.RA = 0x8003AF80;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016644(c, m);
                    old = c.S2;
                    // func_80016D54 gets 0x80074CC0 in both A0 and A1 and the vector's address in
                    // A2; the frame is released only after this call, so SP+16 is still valid.
                    c.A0 = c.S2 - 176;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, -176, c.A0, old);
                    c.A1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                    c.A2 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, c.SP);
                    c.RA = 0x8003AF90;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016D54(c, m);
                }
            }
        }
        // Every path joins here: the saved registers are reloaded from the frame and the 64 bytes
        // released, so callers see S0, S1, S2 and RA as they were on entry.
        c.RA = psMemory.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60, c.RA);
        c.S2 = psMemory.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56, c.S2);
        c.S1 = psMemory.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52, c.S1);
        c.S0 = psMemory.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48, c.S0);
        c.SP = c.SP + 64;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, c.SP - 64);
    }
}
