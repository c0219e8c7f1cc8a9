/*
 * Ages the eight 24-byte records at 0x80073370 by the step count passed in A0. For each record
 * still alive, it projects the record's position through the GTE and appends two linked 16-byte
 * packets at the cursor held in 0x8006F7C4. The matrix read from 0x80073038 goes into both GTE
 * matrix banks. Each accepted record overwrites the first bank to project a square, then copies it
 * back from the second before the next record. Packets are written only if depth and screen
 * position pass range checks, and each pair is chained into an 8-byte depth slot in the table
 * whose base is read from 0x8006F838. The cursor is stored back after the loop, so it moves 32
 * bytes per accepted record, and each CPU step is mirrored to the Pgxp tracker when tracking is
 * on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Gte;
using static RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800556D0(CpuContext c, IMemory m)
        {
        PSMemory memory = (PSMemory)m;
        // T7 keeps the step count for the whole loop, because A0 is reused as scratch a few lines
        // below.
        c.T7 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 4, (short)0, c.T7, c.A0);
        // A2 = 0x80073038, which holds five matrix words at +0..+16 and a reference position at
        // +40, +44 and +48.
        c.A2 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        {uint pgxp_s0 = c.A2;
        c.A2 = c.A2 + 12344;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)12344, c.A2, pgxp_s0);}
        c.At = memory.ReadU32(c.A2 + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.A2, c.At);
        c.V0 = memory.ReadU32(c.A2 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 4, c.V0);
        c.V1 = memory.ReadU32(c.A2 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 8, c.V1);
        c.A0 = memory.ReadU32(c.A2 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 12, c.A0);
        c.A1 = memory.ReadU32(c.A2 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 16, c.A1);
        // The same five words go into control registers 0-4 and 8-12. Registers 0-4 are
        // overwritten for each accepted record's square and restored from 8-12 afterwards, so both
        // copies must match here.
        RecompOne.Runtime.Gte.WriteControl(0, c.At);
        RecompOne.Runtime.Gte.WriteControl(1, c.V0);
        RecompOne.Runtime.Gte.WriteControl(2, c.V1);
        RecompOne.Runtime.Gte.WriteControl(3, c.A0);
        RecompOne.Runtime.Gte.WriteControl(4, c.A1);
        RecompOne.Runtime.Gte.WriteControl(8, c.At);
        RecompOne.Runtime.Gte.WriteControl(9, c.V0);
        RecompOne.Runtime.Gte.WriteControl(10, c.V1);
        RecompOne.Runtime.Gte.WriteControl(11, c.A0);
        RecompOne.Runtime.Gte.WriteControl(12, c.A1);
        // With a zero translation, the first Rtps for a record gives its offset from the reference
        // position under the matrix alone.
        RecompOne.Runtime.Gte.WriteControl(5, 0);
        RecompOne.Runtime.Gte.WriteControl(6, 0);
        RecompOne.Runtime.Gte.WriteControl(7, 0);
        // Control registers 27 and 28 are set once here and are not touched again in the loop.
        RecompOne.Runtime.Gte.WriteControl(28, 0);
        c.At = 256;
        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
        RecompOne.Runtime.Gte.WriteControl(27, c.At);
        // T1 = 0x80066A88, a table of signed halfwords indexed by each record's byte 14. The two
        // values used for one index sit 128 bytes apart.
        c.T1 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
        {uint pgxp_s0 = c.T1;
        c.T1 = c.T1 + 27272;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)27272, c.T1, pgxp_s0);}
        // T2 is the packet cursor loaded from 0x8006F7C4. It advances 32 bytes per accepted record
        // and is written back after the loop.
        c.T2 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
        {uint pgxp_s0 = c.T2;
        c.T2 = c.T2 - 2108;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, (short)-2108, c.T2, pgxp_s0);}
        c.T2 = memory.ReadU32(c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T2, c.T2);
        // T3 is the base of the 8-byte depth slots, loaded from 0x8006F838.
        c.T3 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
        {uint pgxp_s0 = c.T3;
        c.T3 = c.T3 - 1992;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, (short)-1992, c.T3, pgxp_s0);}
        c.T3 = memory.ReadU32(c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.T3, c.T3);
        // T4, T5 and T6 hold the reference X, Y and Z that every record's position is measured
        // against.
        c.T4 = memory.ReadU32(c.A2 + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.A2 + 40, c.T4);
        c.T5 = memory.ReadU32(c.A2 + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.A2 + 44, c.T5);
        c.T6 = memory.ReadU32(c.A2 + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.A2 + 48, c.T6);
        // T8 starts one record before 0x80073370, and T9 is 192 bytes on. Because the test runs
        // before the step, the loop ends after the record at 0x80073370 + 168, so exactly eight
        // records are visited.
        c.T8 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        {uint pgxp_s0 = c.T8;
        c.T8 = c.T8 + 13168;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, (short)13168, c.T8, pgxp_s0);}
        {uint pgxp_s0 = c.T8;
        c.T8 = c.T8 - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, (short)-24, c.T8, pgxp_s0);}
        {uint pgxp_s0 = c.T8;
        c.T9 = c.T8 + 192;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 24, (short)192, c.T9, pgxp_s0);}
        while (true) {
        // Interrupts are polled once per record.
        Interrupts.Poll(c,m);
        if (c.T8 == c.T9)
        {
        {uint pgxp_s0 = c.T8;
        c.T8 = c.T8 + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, (short)24, c.T8, pgxp_s0);}
            break;
        }
        {uint pgxp_s0 = c.T8;
        c.T8 = c.T8 + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, (short)24, c.T8, pgxp_s0);}
        // Word +12 packs four bytes: +12 remaining life, +13 starting life, +14 table index, +15
        // signed step rate. The life byte is reduced by the step count.
        c.At = memory.ReadU32(c.T8 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T8 + 12, c.At);
        {uint pgxp_s0 = c.At;
        c.V1 = (c.At & 0xFF);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 1, (ushort)255, c.V1, pgxp_s0);}
        {uint pgxp_s0 = c.V1;
        uint pgxp_s1 = c.T7;
        c.V1 = pgxp_s0 - pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 15, c.V1, pgxp_s0, pgxp_s1);}
        {uint pgxp_s0 = c.At;
        // The arithmetic shift keeps the sign of byte 15, so the index can step backwards.
        c.V0 = (uint)((int)c.At >> 24);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 1, 24, c.V0, pgxp_s0);}
        // Once life reaches zero or below, the life byte is cleared and the record is skipped.
        // Example: life 3 with T7 = 5 gives -2, so byte 12 becomes 0. The rate product is formed
        // on both paths, but only the live path reads it.
        if ((int)(c.V1) > 0)
        {
        {uint pgxp_s0 = c.V0;
        uint pgxp_s1 = c.T7;
        ulong result = (ulong)((long)(int)pgxp_s0 * (long)(int)pgxp_s1);
        c.LO = (uint)result;
        c.HI = (uint)(result >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 15, c.HI, c.LO, pgxp_s0, pgxp_s1, true);}
        }
        else
        {
        {uint pgxp_s0 = c.V0;
        uint pgxp_s1 = c.T7;
        ulong result = (ulong)((long)(int)pgxp_s0 * (long)(int)pgxp_s1);
        c.LO = (uint)result;
        c.HI = (uint)(result >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 15, c.HI, c.LO, pgxp_s0, pgxp_s1, true);}
        memory.WriteU8(c.T8 + 12, (byte)(0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T8 + 12, 0);
        continue;
        }
        memory.WriteU8(c.T8 + 12, (byte)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T8 + 12, c.V1);
        {uint pgxp_s0 = c.At;
        c.A0 = c.At >> 8;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 1, 8, c.A0, pgxp_s0);}
        {uint pgxp_s0 = c.A0;
        c.A0 = (c.A0 & 0xFF);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)255, c.A0, pgxp_s0);}
        {uint pgxp_s0 = c.A0;
        uint pgxp_s1 = c.V1;
        c.V1 = pgxp_s0 - pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 3, c.V1, pgxp_s0, pgxp_s1);}
        // A negative difference, with life above its start, is shifted and then negated, which
        // gives the same magnitude.
        if ((int)(c.V1) >= 0)
        {
        {uint pgxp_s0 = c.V1;
        c.V1 = c.V1 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, pgxp_s0);}
        }
        else
        {
        {uint pgxp_s0 = c.V1;
        c.V1 = c.V1 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, pgxp_s0);}
        {uint pgxp_s0 = 0;
        uint pgxp_s1 = c.V1;
        c.V1 = pgxp_s0 - pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, pgxp_s0, pgxp_s1);}
        }
        {uint pgxp_s0 = c.At;
        c.At = c.At >> 16;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 1, 16, c.At, pgxp_s0);}
        {uint pgxp_s0 = c.At;
        c.At = (c.At & 0xFF);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 1, (ushort)255, c.At, pgxp_s0);}
        // V0 is the rate times the step count from the earlier multiply. Adding it to byte 14 and
        // masking wraps the index mod 256, e.g. 250 + 3 × 2 = 256 becomes 0.
        c.V0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
        {uint pgxp_s0 = c.At;
        uint pgxp_s1 = c.V0;
        c.At = pgxp_s0 + pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, pgxp_s0, pgxp_s1);}
        {uint pgxp_s0 = c.At;
        c.At = (c.At & 0xFF);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 1, (ushort)255, c.At, pgxp_s0);}
        memory.WriteU8(c.T8 + 14, (byte)(c.At));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T8 + 14, c.At);
        {uint pgxp_s0 = c.V1;
        // The quotient, elapsed × 256 / start, stays in LO through the GTE work below and is read
        // when the weight is formed. With a dividend of 2560 and a start of 40 it is 64.
        uint pgxp_s1 = c.A0;
        // A zero starting life gives the hardware's result, LO all ones (1 for a negative
        // dividend) and HI the dividend. That LO is then used as the fade.
        if (pgxp_s1 != 0) { if (pgxp_s0 == 0x80000000 && pgxp_s1 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)pgxp_s0 / (int)pgxp_s1); c.HI = (uint)((int)pgxp_s0 % (int)pgxp_s1); } }
        else { c.LO = (int)pgxp_s0 < 0 ? 1 : 0xFFFFFFFF; c.HI = pgxp_s0; }
        if (Pgxp.CpuTracking) PgxpCpu.Div(3, 4, c.HI, c.LO, pgxp_s0, pgxp_s1, true);}
        // Words +0, +4 and +8 are the record's X, Y and Z.
        c.V0 = memory.ReadU32(c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T8, c.V0);
        c.V1 = memory.ReadU32(c.T8 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T8 + 4, c.V1);
        c.A0 = memory.ReadU32(c.T8 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T8 + 8, c.A0);
        {uint pgxp_s0 = c.V0;
        uint pgxp_s1 = c.T4;
        c.V0 = pgxp_s0 - pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 12, c.V0, pgxp_s0, pgxp_s1);}
        {uint pgxp_s0 = c.T5;
        uint pgxp_s1 = c.V1;
        // Y and Z are taken as reference minus entry, the other way round from X, as in
        // func_800545D4, func_80055300 and func_80056C54. All three deltas are divided by 4
        // before being packed as 16-bit GTE vector halves.
        c.V1 = pgxp_s0 - pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 13, 3, c.V1, pgxp_s0, pgxp_s1);}
        {uint pgxp_s0 = c.T6;
        uint pgxp_s1 = c.A0;
        c.A0 = pgxp_s0 - pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 14, 4, c.A0, pgxp_s0, pgxp_s1);}
        {uint pgxp_s0 = c.V0;
        // Example: entry X 1200 with reference X 400 gives 800, then 200 after the shift.
        c.V0 = (uint)((int)pgxp_s0 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, pgxp_s0);}
        {uint pgxp_s0 = c.V1;
        c.V1 = (uint)((int)pgxp_s0 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, pgxp_s0);}
        {uint pgxp_s0 = c.A0;
        c.A0 = (uint)((int)pgxp_s0 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 2, c.A0, pgxp_s0);}
        {uint pgxp_s0 = c.A0;
        // The Y delta goes into the low half of data 0 and the Z delta into its high half, while
        // the X delta sits alone in data 1.
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, pgxp_s0);}
        {uint pgxp_s0 = c.V1;
        c.V1 = (c.V1 & 0xFFFF);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, pgxp_s0);}
        {uint pgxp_s0 = c.V1;
        uint pgxp_s1 = c.A0;
        c.V1 = pgxp_s0 | pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, pgxp_s0, pgxp_s1);}
        RecompOne.Runtime.Gte.Write(0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 3, c.V1);
        RecompOne.Runtime.Gte.Write(1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 2, c.V0);
        {uint pgxp_s0 = c.At;
        // At becomes T1 + 2 × byte 14, the address of the halfword pair read after the checks
        // pass.
        c.At = c.At << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 1, c.At, pgxp_s0);}
        {uint pgxp_s0 = c.At;
        uint pgxp_s1 = c.T1;
        c.At = pgxp_s0 + pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 9, c.At, pgxp_s0, pgxp_s1);}
        // After this projection, data 19 holds the depth and data 14 the packed screen position,
        // with Y in the high half and X in the low half.
        Gte.Rtps(12, false);
        // In word +20, the low byte is a weight for the fade and bits 8-15 are a depth limit in
        // units of 256. Word +16 is copied into both packets.
        c.A0 = memory.ReadU32(c.T8 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T8 + 20, c.A0);
        c.V1 = memory.ReadU32(c.T8 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T8 + 16, c.V1);
        {uint pgxp_s0 = c.A0;
        c.A1 = (c.A0 & 0xFF00);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 4, (ushort)65280, c.A1, pgxp_s0);}
        {uint pgxp_s0 = c.A0;
        c.A0 = (c.A0 & 0xFF);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)255, c.A0, pgxp_s0);}
        c.A2 = RecompOne.Runtime.Gte.Read(19);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(6, 19, c.A2);
        c.A3 = RecompOne.Runtime.Gte.Read(14);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(7, 14, c.A3);
        {uint pgxp_s0 = c.A1;
        uint pgxp_s1 = c.A2;
        c.A1 = pgxp_s0 - pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 6, c.A1, pgxp_s0, pgxp_s1);}
        if ((int)(c.A1) <= 0)
        {
        {uint pgxp_s0 = c.A2;
        c.A1 = c.A2 - 128;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 6, (short)-128, c.A1, pgxp_s0);}
        }
        else
        {
        {uint pgxp_s0 = c.A2;
        // The depth must also be above 128.
        c.A1 = c.A2 - 128;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 6, (short)-128, c.A1, pgxp_s0);}
        if ((int)(c.A1) <= 0)
        {
        c.T0 = 589824;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        }
        else
        {
        c.T0 = 589824;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        {uint pgxp_s0 = c.A3;
        // The packed screen word is compared whole as a signed number against 9 << 16 and then 232
        // << 16. So Y must be 10..231, and Y = 9 passes only when the X half is nonzero.
        uint pgxp_s1 = c.T0;
        c.A1 = pgxp_s0 - pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 7, 8, c.A1, pgxp_s0, pgxp_s1);}
        if ((int)(c.A1) <= 0)
        {
        c.T0 = 15204352;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        }
        else
        {
        c.T0 = 15204352;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        {uint pgxp_s0 = c.A3;
        uint pgxp_s1 = c.T0;
        c.A1 = pgxp_s0 - pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 7, 8, c.A1, pgxp_s0, pgxp_s1);}
        if ((int)(c.A1) >= 0)
        {
        {uint pgxp_s0 = c.A3;
        // Shifting X into the top half makes the next two checks require 0 < X < 512.
        c.A1 = c.A3 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 7, 16, c.A1, pgxp_s0);}
        }
        else
        {
        {uint pgxp_s0 = c.A3;
        c.A1 = c.A3 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 7, 16, c.A1, pgxp_s0);}
        if ((int)(c.A1) <= 0)
        {
        c.T0 = 33554432;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        }
        else
        {
        c.T0 = 33554432;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        {uint pgxp_s0 = c.A1;
        uint pgxp_s1 = c.T0;
        c.A1 = pgxp_s0 - pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 8, c.A1, pgxp_s0, pgxp_s1);}
        if ((int)(c.A1) >= 0)
        {
        c.A1 = 1073741824;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        }
        else
        {
        c.A1 = 1073741824;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        {uint pgxp_s0 = c.V1;
        uint pgxp_s1 = c.A1;
        // Both packets get word +16 with bit 30 set, at T2+4 and T2+20.
        c.V1 = pgxp_s0 | pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 5, c.V1, pgxp_s0, pgxp_s1);}
        memory.WriteU32(c.T2 + 4, (uint)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T2 + 4, c.V1);
        memory.WriteU32(c.T2 + 20, (uint)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T2 + 20, c.V1);
        // LO still holds the quotient from the division. 256 minus it, times the weight byte, is
        // written to data 8. Example: quotient 64 and weight 200 give 192 × 200 = 38400.
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
        c.V0 = 256;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        {uint pgxp_s0 = c.V0;
        uint pgxp_s1 = c.V1;
        c.V1 = pgxp_s0 - pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 3, c.V1, pgxp_s0, pgxp_s1);}
        {uint pgxp_s0 = c.V1;
        uint pgxp_s1 = c.A0;
        ulong result = (ulong)((long)(int)pgxp_s0 * (long)(int)pgxp_s1);
        c.LO = (uint)result;
        c.HI = (uint)(result >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 4, c.HI, c.LO, pgxp_s0, pgxp_s1, true);}
        // The halfword at the table index and the one 128 bytes further on go to data 10 and data
        // 9.
        c.V0 = (uint)(short)memory.ReadU16(c.At + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At, c.V0);
        c.At = (uint)(short)memory.ReadU16(c.At + 128);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(1, c.At + 128, c.At);
        c.A0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
        RecompOne.Runtime.Gte.Write(8, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 4, c.A0);
        RecompOne.Runtime.Gte.Write(10, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 2, c.V0);
        RecompOne.Runtime.Gte.Write(9, c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 1, c.At);
        // MAC 1-3 are read before Gpf replaces them, so they still hold the offset from the
        // record's Rtps. Doubled, they become the translation for the square.
        c.At = RecompOne.Runtime.Gte.Read(25);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(1, 25, c.At);
        c.V0 = RecompOne.Runtime.Gte.Read(26);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 26, c.V0);
        c.V1 = RecompOne.Runtime.Gte.Read(27);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 27, c.V1);
        Gte.Gpf(0, false);
        {uint pgxp_s0 = c.V1;
        // A3 is MAC3 raised to at least 4096 and becomes the square's matrix diagonal. Example:
        // 3000 gives 4096, while 6000 stays 6000.
        c.A3 = c.V1 - 4096;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 3, (short)-4096, c.A3, pgxp_s0);}
        if ((int)(c.A3) < 0)
        {
        c.A3 = 4096;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        }
        else
        {
        c.A3 = 4096;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        {uint pgxp_s0 = c.V1;
        c.A3 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 3, (short)0, c.A3, pgxp_s0);}
        }
        {uint pgxp_s0 = c.At;
        // Example: MAC1 = 150 becomes a translation of 300.
        c.At = c.At << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 1, c.At, pgxp_s0);}
        {uint pgxp_s0 = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, pgxp_s0);}
        {uint pgxp_s0 = c.V1;
        c.V1 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, pgxp_s0);}
        RecompOne.Runtime.Gte.WriteControl(5, c.At);
        RecompOne.Runtime.Gte.WriteControl(6, c.V0);
        RecompOne.Runtime.Gte.WriteControl(7, c.V1);
        // After Gpf, MAC1 and MAC2 hold products of data 8 with the two table values. Shifting
        // right by 19 gives the half-extents a and b, e.g. 0x00A00000 gives 20.
        c.At = RecompOne.Runtime.Gte.Read(25);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(1, 25, c.At);
        c.V0 = RecompOne.Runtime.Gte.Read(26);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 26, c.V0);
        {uint pgxp_s0 = c.At;
        c.At = (uint)((int)pgxp_s0 >> 19);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 1, 19, c.At, pgxp_s0);}
        {uint pgxp_s0 = c.V0;
        c.V0 = (uint)((int)pgxp_s0 >> 19);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 19, c.V0, pgxp_s0);}
        // Three corners go into data 0-5 with zero Z: (-a, -b), (b, -a) and (-b, a). The fourth,
        // (a, b), is built after Rtpt. The four points are (a, b) turned by quarter turns, so
        // together they form a square centred on the offset.
        RecompOne.Runtime.Gte.Write(1, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 0, 0);
        {uint pgxp_s0 = 0;
        uint pgxp_s1 = c.At;
        c.V1 = pgxp_s0 - pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 1, c.V1, pgxp_s0, pgxp_s1);}
        {uint pgxp_s0 = 0;
        uint pgxp_s1 = c.V0;
        c.A0 = pgxp_s0 - pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 2, c.A0, pgxp_s0, pgxp_s1);}
        {uint pgxp_s0 = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, pgxp_s0);}
        {uint pgxp_s0 = c.V1;
        c.V1 = (c.V1 & 0xFFFF);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, pgxp_s0);}
        {uint pgxp_s0 = c.V1;
        uint pgxp_s1 = c.A0;
        c.V1 = pgxp_s0 + pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, pgxp_s0, pgxp_s1);}
        RecompOne.Runtime.Gte.Write(0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 3, c.V1);
        RecompOne.Runtime.Gte.Write(3, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(3, 0, 0);
        {uint pgxp_s0 = 0;
        uint pgxp_s1 = c.At;
        c.A0 = pgxp_s0 - pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 1, c.A0, pgxp_s0, pgxp_s1);}
        {uint pgxp_s0 = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, pgxp_s0);}
        {uint pgxp_s0 = c.V0;
        c.V1 = (c.V0 & 0xFFFF);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)65535, c.V1, pgxp_s0);}
        {uint pgxp_s0 = c.V1;
        uint pgxp_s1 = c.A0;
        c.V1 = pgxp_s0 + pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, pgxp_s0, pgxp_s1);}
        RecompOne.Runtime.Gte.Write(2, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(2, 3, c.V1);
        RecompOne.Runtime.Gte.Write(5, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(5, 0, 0);
        {uint pgxp_s0 = 0;
        uint pgxp_s1 = c.V0;
        c.V1 = pgxp_s0 - pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 2, c.V1, pgxp_s0, pgxp_s1);}
        {uint pgxp_s0 = c.At;
        c.A0 = c.At << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 1, 16, c.A0, pgxp_s0);}
        {uint pgxp_s0 = c.V1;
        c.V1 = (c.V1 & 0xFFFF);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, pgxp_s0);}
        {uint pgxp_s0 = c.V1;
        uint pgxp_s1 = c.A0;
        c.V1 = pgxp_s0 + pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, pgxp_s0, pgxp_s1);}
        RecompOne.Runtime.Gte.Write(4, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(4, 3, c.V1);
        // Clearing controls 1 and 3 and writing A3 to 0, 2 and 4 places A3's low half on the
        // matrix diagonal.
        RecompOne.Runtime.Gte.WriteControl(1, 0);
        RecompOne.Runtime.Gte.WriteControl(3, 0);
        RecompOne.Runtime.Gte.WriteControl(0, c.A3);
        RecompOne.Runtime.Gte.WriteControl(2, c.A3);
        RecompOne.Runtime.Gte.WriteControl(4, c.A3);
        {uint pgxp_s0 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, pgxp_s0);}
        {uint pgxp_s0 = c.At;
        c.At = (c.At & 0xFFFF);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 1, (ushort)65535, c.At, pgxp_s0);}
        // Rtpt projects the three corners into data 12-14. Data 12 is read before data 0 takes the
        // fourth corner, and 13 and 14 are read before the Rtps that refills data 14.
        Gte.Rtpt(12, false);
        {uint pgxp_s0 = c.V0;
        uint pgxp_s1 = c.At;
        c.V0 = pgxp_s0 + pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 1, c.V0, pgxp_s0, pgxp_s1);}
        c.At = RecompOne.Runtime.Gte.Read(12);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(1, 12, c.At);
        RecompOne.Runtime.Gte.Write(0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 2, c.V0);
        RecompOne.Runtime.Gte.Write(1, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 0, 0);
        c.V0 = RecompOne.Runtime.Gte.Read(13);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 13, c.V0);
        c.V1 = RecompOne.Runtime.Gte.Read(14);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 14, c.V1);
        Gte.Rtps(12, false);
        // The first three screen points go to T2+8, T2+24 and T2+28. The fourth goes to T2+12
        // below.
        memory.WriteU32(c.T2 + 8, (uint)(c.At));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T2 + 8, c.At);
        memory.WriteU32(c.T2 + 24, (uint)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T2 + 24, c.V0);
        memory.WriteU32(c.T2 + 28, (uint)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T2 + 28, c.V1);
        {uint pgxp_s0 = c.A2;
        // The slot index is the record's depth from the first Rtps, shifted right by 5, minus 6,
        // floored at 0. Indices above 256 get 70 added. Example: depth 1000 gives 31 − 6 = 25, so
        // the slot is at T3 + 200.
        c.A2 = c.A2 >> 5;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 6, 5, c.A2, pgxp_s0);}
        {uint pgxp_s0 = c.A2;
        c.A2 = c.A2 - 6;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)-6, c.A2, pgxp_s0);}
        if ((int)(c.A2) >= 0)
        {
        // T2+0 gets 0x03000000. Its low 24 bits stay zero unless a later record placed in the same
        // slot sets them.
        c.At = 50331648;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        }
        else
        {
        c.At = 50331648;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        }
        {uint pgxp_s0 = c.A2;
        c.A1 = c.A2 - 256;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 6, (short)-256, c.A1, pgxp_s0);}
        if ((int)(c.A1) <= 0)
        {
        memory.WriteU32(c.T2, (uint)(c.At));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T2, c.At);
        }
        else
        {
        memory.WriteU32(c.T2, (uint)(c.At));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T2, c.At);
        {uint pgxp_s0 = c.A2;
        c.A2 = c.A2 + 70;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)70, c.A2, pgxp_s0);}
        }
        // T2+16 = T2 XOR 0x83000000. With T2 = 0x800A1000 the word is 0x030A1000, so the second
        // packet's low 24 bits hold the first packet's address.
        c.At = 2197815296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        {uint pgxp_s0 = c.At;
        uint pgxp_s1 = c.T2;
        c.At = pgxp_s0 ^ pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 1, 10, c.At, pgxp_s0, pgxp_s1);}
        memory.WriteU32(c.T2 + 16, (uint)(c.At));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T2 + 16, c.At);
        {uint pgxp_s0 = c.A2;
        c.A2 = c.A2 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 3, c.A2, pgxp_s0);}
        c.At = RecompOne.Runtime.Gte.Read(14);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(1, 14, c.At);
        {uint pgxp_s0 = c.A2;
        uint pgxp_s1 = c.T3;
        c.A2 = pgxp_s0 + pgxp_s1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 11, c.A2, pgxp_s0, pgxp_s1);}
        memory.WriteU32(c.T2 + 12, (uint)(c.At));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T2 + 12, c.At);
        // Copying 8-12 back into 0-4 and clearing the translation restores the state that the next
        // record's first Rtps needs.
        c.At = RecompOne.Runtime.Gte.ReadControl(8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(1);
        c.V0 = RecompOne.Runtime.Gte.ReadControl(9);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = RecompOne.Runtime.Gte.ReadControl(10);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.A0 = RecompOne.Runtime.Gte.ReadControl(11);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.A1 = RecompOne.Runtime.Gte.ReadControl(12);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        RecompOne.Runtime.Gte.WriteControl(0, c.At);
        RecompOne.Runtime.Gte.WriteControl(1, c.V0);
        RecompOne.Runtime.Gte.WriteControl(2, c.V1);
        RecompOne.Runtime.Gte.WriteControl(3, c.A0);
        RecompOne.Runtime.Gte.WriteControl(4, c.A1);
        RecompOne.Runtime.Gte.WriteControl(5, 0);
        RecompOne.Runtime.Gte.WriteControl(6, 0);
        RecompOne.Runtime.Gte.WriteControl(7, 0);
        // Slot word 0 is the first packet most recently added to this slot, and T2 replaces it. An
        // empty slot (0) stores T2+16 at slot+4 as where its chain begins. Otherwise, the previous
        // first packet's low 24 bits, written as a halfword plus byte 2 so its top byte is kept,
        // are set to T2+16. Order: slot+4 → … → previous → T2+16 → T2.
        c.At = memory.ReadU32(c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.A2, c.At);
        memory.WriteU32(c.A2, (uint)(c.T2));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A2, c.T2);
        if (c.At == 0)
        {
        {uint pgxp_s0 = c.T2;
        c.V0 = c.T2 + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 10, (short)16, c.V0, pgxp_s0);}
        memory.WriteU32(c.A2 + 4, (uint)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 4, c.V0);
        {uint pgxp_s0 = c.T2;
        // One accepted record uses two 16-byte packets.
        c.T2 = c.T2 + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, (short)32, c.T2, pgxp_s0);}
        }
        else
        {
        {uint pgxp_s0 = c.T2;
        c.V0 = c.T2 + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 10, (short)16, c.V0, pgxp_s0);}
        {uint pgxp_s0 = c.V0;
        c.V1 = c.V0 >> 16;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 16, c.V1, pgxp_s0);}
        memory.WriteU16(c.At + 0, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At, c.V0);
        memory.WriteU8(c.At + 2, (byte)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 2, c.V1);
        {uint pgxp_s0 = c.T2;
        c.T2 = c.T2 + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, (short)32, c.T2, pgxp_s0);}
        }
        continue;
        }
        }
        }
        }
        }
        }
        // This is reached from any failed depth or screen check. The life byte is cleared, so
        // later calls with a non-negative step count skip the record.
        memory.WriteU8(c.T8 + 12, (byte)(0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T8 + 12, 0);
        }
            // The advanced cursor goes back to 0x8006F7C4. If no record was accepted, it is
            // unchanged.
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            {uint pgxp_s0 = c.At;
            c.At = c.At - 2108;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)-2108, c.At, pgxp_s0);}
            memory.WriteU32(c.At, (uint)(c.T2));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.At, c.T2);
        }
    }
}
