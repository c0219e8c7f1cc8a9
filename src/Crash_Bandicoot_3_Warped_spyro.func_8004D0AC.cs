/*
 * Saves twelve registers to a fixed block at 0x80074040, masks a word read through A0, and sets up
 * pointers from fixed globals. It then walks two record tables. The first walk makes exactly two
 * passes over 12-byte records from 0x80066A1C. The second walks 16-byte records from 0x8006A3DC
 * until T3 equals S1. Each pass loads the record's words into registers of the shared CpuContext
 * and calls func_8004D19C, and the routine ends by tail-calling func_8004D400.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004D0AC(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException unless the memory object passed in is a PSMemory.
        var ram = (PSMemory)m;
        c.At = 2147942400;
        if (CpuTracking) Lui(1 /*at*/, c.At);
        {
            uint t = c.At;
            // The lui/addi pair builds At = 0x80070000 + 16448 = 0x80074040, the start of the save
            // block.
            c.At = c.At + 16448;
            if (CpuTracking) Addi(1 /*at*/, 1 /*at*/, (short)16448, c.At, t);
        }
        // Twelve words go to offsets 0 through 44 in the order s0–s7, gp, sp, fp, ra.
        ram.WriteU32(c.At, c.S0);
        if (CpuTracking) Sw(16 /*s0*/, c.At + 0, c.S0);
        ram.WriteU32(c.At + 4, c.S1);
        if (CpuTracking) Sw(17 /*s1*/, c.At + 4, c.S1);
        ram.WriteU32(c.At + 8, c.S2);
        if (CpuTracking) Sw(18 /*s2*/, c.At + 8, c.S2);
        ram.WriteU32(c.At + 12, c.S3);
        if (CpuTracking) Sw(19 /*s3*/, c.At + 12, c.S3);
        ram.WriteU32(c.At + 16, c.S4);
        if (CpuTracking) Sw(20 /*s4*/, c.At + 16, c.S4);
        ram.WriteU32(c.At + 20, c.S5);
        if (CpuTracking) Sw(21 /*s5*/, c.At + 20, c.S5);
        ram.WriteU32(c.At + 24, c.S6);
        if (CpuTracking) Sw(22 /*s6*/, c.At + 24, c.S6);
        ram.WriteU32(c.At + 28, c.S7);
        if (CpuTracking) Sw(23 /*s7*/, c.At + 28, c.S7);
        ram.WriteU32(c.At + 32, c.GP);
        if (CpuTracking) Sw(28 /*gp*/, c.At + 32, c.GP);
        ram.WriteU32(c.At + 36, c.SP);
        if (CpuTracking) Sw(29 /*sp*/, c.At + 36, c.SP);
        ram.WriteU32(c.At + 40, c.FP);
        if (CpuTracking) Sw(30 /*fp*/, c.At + 40, c.FP);
        ram.WriteU32(c.At + 44, c.RA);
        if (CpuTracking) Sw(31 /*ra*/, c.At + 44, c.RA);
        // A0 arrives as a pointer, so its word is read into T1 before A0 is reused.
        c.T1 = ram.ReadU32(c.A0);
        if (CpuTracking) Lw(9 /*t1*/, c.A0, c.T1);
        c.A0 = 536870912;
        if (CpuTracking) Lui(4 /*a0*/, c.A0);
        {
            uint x0 = c.T1;
            // Shifting left and then right by 8 clears the top byte. For example, 0xFF123456
            // becomes 0x00123456, and the OR with 0x20000000 then gives 0x20123456.
            c.T1 = c.T1 << 8;
            if (CpuTracking) Sll(9 /*t1*/, 9 /*t1*/, 8, c.T1, x0);
        }
        {
            uint x0 = c.T1;
            c.T1 = c.T1 >> 8;
            if (CpuTracking) Srl(9 /*t1*/, 9 /*t1*/, 8, c.T1, x0);
        }
        {
            uint x0 = c.T1;
            uint x1 = c.A0;
            c.T1 = x0 | x1;
            if (CpuTracking) Bitwise(9 /*t1*/, 9 /*t1*/, 4 /*a0*/, c.T1, x0, x1);
        }
        uint t8 = 0;
        // T7 counts the passes of the first walk. The t8 value of zero stands for the zero
        // register that Ori reads.
        c.T7 = 2;
        if (CpuTracking) Ori(15 /*t7*/, 0 /*zero*/, 2, c.T7, t8);
        c.T3 = 2147876864;
        if (CpuTracking) Lui(11 /*t3*/, c.T3);
        {
            uint t = c.T3;
            // T3 = 0x80060000 + 27164 = 0x80066A1C, the first record of the first walk.
            c.T3 = c.T3 + 27164;
            if (CpuTracking) Addi(11 /*t3*/, 11 /*t3*/, (short)27164, c.T3, t);
        }
        c.S1 = 2147942400;
        if (CpuTracking) Lui(17 /*s1*/, c.S1);
        {
            uint t = c.S1;
            // S1 = 0x80070000 − 25636 + 2048 = 0x8006A3DC, the bound that the second walk compares
            // against.
            c.S1 = c.S1 - 25636;
            if (CpuTracking) Addi(17 /*s1*/, 17 /*s1*/, (short)-25636, c.S1, t);
        }
        {
            uint t = c.S1;
            c.S1 = c.S1 + 2048;
            if (CpuTracking) Addi(17 /*s1*/, 17 /*s1*/, (short)2048, c.S1, t);
        }
        c.S2 = 2147942400;
        if (CpuTracking) Lui(18 /*s2*/, c.S2);
        {
            uint t = c.S2;
            c.S2 = c.S2 - 2108;
            if (CpuTracking) Addi(18 /*s2*/, 18 /*s2*/, (short)-2108, c.S2, t);
        }
        // S2 ends up holding the word stored at 0x8006F7C4, not that address.
        c.S2 = ram.ReadU32(c.S2);
        if (CpuTracking) Lw(18 /*s2*/, c.S2, c.S2);
        c.A0 = 2147942400;
        if (CpuTracking) Lui(4 /*a0*/, c.A0);
        {
            uint t = c.A0;
            c.A0 = c.A0 - 1728;
            if (CpuTracking) Addi(4 /*a0*/, 4 /*a0*/, (short)-1728, c.A0, t);
        }
        // The index read from 0x8006F940 is scaled by 8 and added to the base read from
        // 0x8006F838. Index 5 gives base + 40, which S3 keeps.
        c.A0 = ram.ReadU32(c.A0);
        if (CpuTracking) Lw(4 /*a0*/, c.A0, c.A0);
        c.S3 = 2147942400;
        if (CpuTracking) Lui(19 /*s3*/, c.S3);
        {
            uint t = c.S3;
            c.S3 = c.S3 - 1992;
            if (CpuTracking) Addi(19 /*s3*/, 19 /*s3*/, (short)-1992, c.S3, t);
        }
        c.S3 = ram.ReadU32(c.S3);
        if (CpuTracking) Lw(19 /*s3*/, c.S3, c.S3);
        {
            uint t = c.A0;
            c.A0 = c.A0 << 3;
            if (CpuTracking) Sll(4 /*a0*/, 4 /*a0*/, 3, c.A0, t);
        }
        {
            uint t = c.S3;
            uint u = c.A0;
            c.S3 = t + u;
            if (CpuTracking) Add(19 /*s3*/, 19 /*s3*/, 4 /*a0*/, c.S3, t, u);
        }
        // S4 = 0x04000000 is not read here; it stays in the context for the callees.
        c.S4 = 67108864;
        if (CpuTracking) Lui(20 /*s4*/, c.S4);
        while (true) {
            Interrupts.Poll(c, m);
            // The signed test stops the walk after T7 drops from 2 to 0. On exit, T4 is still
            // loaded from the record T3 now points at.
            if ((int)c.T7 <= 0) {
                c.T4 = ram.ReadU32(c.T3);
                if (CpuTracking) Lw(12 /*t4*/, c.T3, c.T4);
                break;
            }
            c.T4 = ram.ReadU32(c.T3);
            if (CpuTracking) Lw(12 /*t4*/, c.T3, c.T4);
            c.T5 = ram.ReadU32(c.T3 + 4);
            if (CpuTracking) Lw(13 /*t5*/, c.T3 + 4, c.T5);
            c.T6 = ram.ReadU32(c.T3 + 8);
            if (CpuTracking) Lw(14 /*t6*/, c.T3 + 8, c.T6);
            {
                uint t = c.T3;
                c.T3 = c.T3 + 12;
                if (CpuTracking) Addi(11 /*t3*/, 11 /*t3*/, (short)12, c.T3, t);
            }
            // Every pass resets T2 to 0x80074108, 200 bytes past the save block.
            c.T2 = 2147942400;
            if (CpuTracking) Lui(10 /*t2*/, c.T2);
            {
                uint t = c.T2;
                c.T2 = c.T2 + 16648;
                if (CpuTracking) Addi(10 /*t2*/, 10 /*t2*/, (short)16648, c.T2, t);
            }
            {
                uint t = c.T7;
                c.T7 = c.T7 - 1;
                if (CpuTracking) Addi(15 /*t7*/, 15 /*t7*/, (short)-1, c.T7, t);
            }
            // RA is set to 0x8004D164, 184 bytes past this routine's start, for the callee to see.
            c.RA = 2147799396;
            if (CpuTracking) Const(31 /*ra*/, c.RA);
            func_8004D19C(c, m);
        }
        // The second walk begins at 0x8006A3DC, the same value S1 was set to.
        c.T3 = 2147942400;
        if (CpuTracking) Lui(11 /*t3*/, c.T3);
        {
            uint t = c.T3;
            c.T3 = c.T3 - 25636;
            if (CpuTracking) Addi(11 /*t3*/, 11 /*t3*/, (short)-25636, c.T3, t);
        }
        {
            uint t = c.T3;
            c.T3 = c.T3 + 2048;
            if (CpuTracking) Addi(11 /*t3*/, 11 /*t3*/, (short)2048, c.T3, t);
        }
        while (true) {
            Interrupts.Poll(c, m);
            // The bound is checked before each record is read, so the record at S1 is not passed
            // to func_8004D19C. Its first word is loaded into T4 before the tail call.
            if (c.T3 == c.S1) {
                c.T4 = ram.ReadU32(c.T3);
                if (CpuTracking) Lw(12 /*t4*/, c.T3, c.T4);
                func_8004D400(c, m);
                return;
            }
            c.T4 = ram.ReadU32(c.T3);
            if (CpuTracking) Lw(12 /*t4*/, c.T3, c.T4);
            c.T5 = ram.ReadU32(c.T3 + 4);
            if (CpuTracking) Lw(13 /*t5*/, c.T3 + 4, c.T5);
            c.T6 = ram.ReadU32(c.T3 + 8);
            if (CpuTracking) Lw(14 /*t6*/, c.T3 + 8, c.T6);
            // The fourth record word replaces the fixed T2 pointer used in the first walk.
            c.T2 = ram.ReadU32(c.T3 + 12);
            if (CpuTracking) Lw(10 /*t2*/, c.T3 + 12, c.T2);
            {
                uint t = c.T3;
                c.T3 = c.T3 + 16;
                if (CpuTracking) Addi(11 /*t3*/, 11 /*t3*/, (short)16, c.T3, t);
            }
            // RA = 0x8004D194, 232 bytes past this routine's start.
            c.RA = 2147799444;
            if (CpuTracking) Const(31 /*ra*/, c.RA);
            func_8004D19C(c, m);
        }
    }
}
