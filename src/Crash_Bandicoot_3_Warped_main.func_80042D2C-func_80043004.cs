/*
 * Runs staged GTE computations over groups of three or four vertices, plus one routine that loads
 * GTE control registers from a record. Registers live in CpuContext and GTE state is global, so
 * each step depends on what the step before it left there. Each register operation is mirrored
 * into the Pgxp tracker when CpuTracking is on. V1 points at a shared work block. The group
 * routines save caller registers and RA there, put each stage's input word at V1+220 before the
 * stage runs, and collect that stage's result from GTE data register 22. At the end they restore
 * S6, T2 and RA from the block and continue in a follow-up routine.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Puts a result into GTE data register 22, chosen by bits 19 and 18 of T9 and by A2 scaled by
    /// 4, and reads its input word from V1+220.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80042D2C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint prevA2 = c.A2;
        // A2 is scaled by 4 first, so an input of 100 becomes 400.
        c.A2 = (uint)(c.A2 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, prevA2);
        uint prevT9 = c.T9;
        // Shifting left by 12 moves bit 19 of T9 into the sign bit, so the test below checks bit
        // 19.
        c.T8 = (uint)(c.T9 << 12);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 25, 12, c.T8, prevT9);
        if ((int)(c.T8) < 0)
        {
            prevT9 = c.T9;
            // On this path T8 is recomputed but never tested. A2 gains 409 and then 818, 1227 in
            // total, so 400 becomes 1627.
            c.T8 = (uint)(c.T9 << 13);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 25, 13, c.T8, prevT9);
            prevA2 = c.A2;
            c.A2 = (uint)((int)(c.A2) + 409);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)409, c.A2, prevA2);
            prevT9 = c.T9;
            c.T8 = (uint)(c.T9 << 13);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 25, 13, c.T8, prevT9);
            prevA2 = c.A2;
            c.A2 = (uint)((int)(c.A2) + 818);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)818, c.A2, prevA2);
        }
        else
        {
            prevT9 = c.T9;
            c.T8 = (uint)(c.T9 << 13);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 25, 13, c.T8, prevT9);
            // Bit 19 is clear and bit 18 is set, so the input word goes into register 22 unchanged
            // and the rest is skipped.
            if ((int)(c.T8) < 0)
            {
                uint loaded = mem.ReadU32(c.V1 + 220);
                Gte.Write(22, loaded);
                PgxpCpu.Lwc2(22, c.V1 + 220, loaded);
                return;
            }
        }

        c.T8 = (uint)(0x1000);
        if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);
        // A2 can only be zero here when the input was zero and bit 19 was clear. Register 22 then
        // gets 0 rather than the input word.
        if (c.A2 == 0)
        {
            Gte.Write(22, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(22, 0, 0u);
            return;
        }

        uint minuend = c.T8;
        uint subtrahend = c.A2;
        // The difference from 0x1000 is worked out here: 400 gives 3696, 1627 gives 2469, and a
        // scaled 4096 gives 0.
        c.A2 = (uint)(minuend - subtrahend);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 24, 6, c.A2, minuend, subtrahend);
        // The difference goes to data register 8 and the input word to register 6, the operands
        // Dpcs works on.
        Gte.Write(8, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 6, c.A2);
        uint color = mem.ReadU32(c.V1 + 220);
        Gte.Write(6, color);
        PgxpCpu.Lwc2(6, c.V1 + 220, color);
        // Only a positive difference runs Dpcs with shift 12. Zero or negative, meaning a scaled
        // A2 of 0x1000 or more, falls through and copies the input word into register 22 as is.
        if ((int)(c.A2) > 0) { Gte.Dpcs(12, false); return; }
        color = mem.ReadU32(c.V1 + 220);
        Gte.Write(22, color);
        PgxpCpu.Lwc2(22, c.V1 + 220, color);
    }

    /// <summary>
    /// Three-stage group. Each stage takes T8/A0 from GTE pairs 0/1, 2/3 and 4/5, and takes T9 from
    /// the words saved from At, A3 and T0. T5, T6 and T7 go in turn to V1+220, and the stage
    /// results replace T5, T6 and T7.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80042EF8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // At, A3 and T0 are parked at V1+176..184 so that each stage can reload its own value into
        // T9. T3 and RA are saved as well.
        mem.WriteU32((c.V1 + 176), c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.V1 + 176, c.At);
        mem.WriteU32((c.V1 + 180), c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1 + 180, c.A3);
        mem.WriteU32((c.V1 + 184), c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1 + 184, c.T0);
        mem.WriteU32((c.V1 + 120), c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V1 + 120, c.T3);
        mem.WriteU32((c.V1 + 392), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.V1 + 392, c.RA);
        // T2 is 0 here, whereas func_80042F70 sets it to 1; the later stages dispatch through T2.
        c.T2 = (uint)(0x0);
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T8 = Gte.Read(0);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 0, c.T8);
        c.A0 = Gte.Read(1);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 1, c.A0);
        c.T9 = mem.ReadU32((c.V1 + 176));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 176, c.T9);
        mem.WriteU32((c.V1 + 220), c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.V1 + 220, c.T5);
        // RA is set to the address that follows the call. If func_80042C58 leaves any other value
        // (2147757860 is the same number), control has gone elsewhere and this routine stops.
        c.RA = (uint)(0x80042F24);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80042C58(c, m);
        if (c.RA != 2147757860) return;
        c.T8 = Gte.Read(2);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 2, c.T8);
        c.A0 = Gte.Read(3);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 3, c.A0);
        // The first stage's result is taken from register 22 into T5 before T6 overwrites the
        // input slot at V1+220.
        c.T5 = Gte.Read(22);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 22, c.T5);
        c.T9 = mem.ReadU32((c.V1 + 180));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 180, c.T9);
        mem.WriteU32((c.V1 + 220), c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.V1 + 220, c.T6);
        c.RA = (uint)(0x80042F3C);
        Dispatcher.Call(c, m, (uint)(c.T2));
        c.T8 = Gte.Read(4);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 4, c.T8);
        c.A0 = Gte.Read(5);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 5, c.A0);
        c.T6 = Gte.Read(22);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 22, c.T6);
        c.T9 = mem.ReadU32((c.V1 + 184));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 184, c.T9);
        mem.WriteU32((c.V1 + 220), c.T7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.V1 + 220, c.T7);
        c.RA = (uint)(0x80042F54);
        Dispatcher.Call(c, m, (uint)(c.T2));
        // The third result lands in T7, which is now free because its input word was already
        // stored at V1+220.
        c.T7 = Gte.Read(22);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(15, 22, c.T7);
        c.T3 = mem.ReadU32((c.V1 + 120));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 120, c.T3);
        // S6 and T2 are reloaded from V1+472/476 and RA from its saved slot before control moves
        // on to func_80041768.
        c.S6 = mem.ReadU32((c.V1 + 472));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.V1 + 472, c.S6);
        c.T2 = mem.ReadU32((c.V1 + 476));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 476, c.T2);
        c.RA = mem.ReadU32((c.V1 + 392));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1 + 392, c.RA);
        func_80041768(c, m);
    }

    /// <summary>
    /// Four-stage form of the same staging with T2 set to 1. The first stage reads T8/A0 from
    /// V1+436/440 instead of from GTE registers. A fourth stage uses GTE pair 0/1, the word saved
    /// from A0 and A1 as input, and returns its result in A1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80042F70(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        mem.WriteU32((c.V1 + 176), c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.V1 + 176, c.At);
        mem.WriteU32((c.V1 + 180), c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1 + 180, c.A3);
        mem.WriteU32((c.V1 + 184), c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1 + 184, c.T0);
        // A0 is saved at V1+188 to serve as the fourth stage's T9, because A0 is reused below to
        // carry GTE and memory values.
        mem.WriteU32((c.V1 + 188), c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 188, c.A0);
        mem.WriteU32((c.V1 + 120), c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V1 + 120, c.T3);
        mem.WriteU32((c.V1 + 392), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.V1 + 392, c.RA);
        c.T2 = (uint)(0x1);
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T8 = mem.ReadU32((c.V1 + 436));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 436, c.T8);
        c.A0 = mem.ReadU32((c.V1 + 440));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 440, c.A0);
        c.T9 = mem.ReadU32((c.V1 + 176));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 176, c.T9);
        mem.WriteU32((c.V1 + 220), c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.V1 + 220, c.T5);
        c.RA = (uint)(0x80042FA0);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80042C58(c, m);
        // 2147757984 is 0x80042FA0, the RA that was set just before the call, so any other value
        // ends this routine here.
        if (c.RA != 2147757984) return;
        c.T8 = Gte.Read(2);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 2, c.T8);
        c.A0 = Gte.Read(3);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 3, c.A0);
        c.T5 = Gte.Read(22);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 22, c.T5);
        c.T9 = mem.ReadU32((c.V1 + 180));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 180, c.T9);
        mem.WriteU32((c.V1 + 220), c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.V1 + 220, c.T6);
        c.RA = (uint)(0x80042FB8);
        Dispatcher.Call(c, m, (uint)(c.T2));
        c.T8 = Gte.Read(4);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 4, c.T8);
        c.A0 = Gte.Read(5);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 5, c.A0);
        c.T6 = Gte.Read(22);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 22, c.T6);
        c.T9 = mem.ReadU32((c.V1 + 184));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 184, c.T9);
        mem.WriteU32((c.V1 + 220), c.T7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.V1 + 220, c.T7);
        c.RA = (uint)(0x80042FD0);
        Dispatcher.Call(c, m, (uint)(c.T2));
        // The fourth stage reuses GTE pair 0/1 and stores A1 as its input word.
        c.T8 = Gte.Read(0);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 0, c.T8);
        c.A0 = Gte.Read(1);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 1, c.A0);
        c.T7 = Gte.Read(22);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(15, 22, c.T7);
        c.T9 = mem.ReadU32((c.V1 + 188));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 188, c.T9);
        mem.WriteU32((c.V1 + 220), c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1 + 220, c.A1);
        c.RA = (uint)(0x80042FE8);
        Dispatcher.Call(c, m, (uint)(c.T2));
        c.A1 = Gte.Read(22);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 22, c.A1);
        c.T3 = mem.ReadU32((c.V1 + 120));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 120, c.T3);
        // T3 is restored here, and func_80042FF0 restores the remaining registers.
        func_80042FF0(c, m);
    }

    /// <summary>
    /// Reloads S6 and T2 from V1+472/476 and RA from V1+392, then continues in func_80041A3C. V1
    /// must still point at the block the caller saved into.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80042FF0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.S6 = mem.ReadU32((c.V1 + 472));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.V1 + 472, c.S6);
        c.T2 = mem.ReadU32((c.V1 + 476));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 476, c.T2);
        c.RA = mem.ReadU32((c.V1 + 392));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1 + 392, c.RA);
        func_80041A3C(c, m);
    }

    /// <summary>
    /// Fills slots in the V1 block from the record at A2 and loads GTE control registers 21 to 23
    /// from one word of that record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80043004(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.T8 = mem.ReadU32((c.V1 + 192));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 192, c.T8);
        c.T9 = mem.ReadU32((c.V1 + 200));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 200, c.T9);
        c.A0 = mem.ReadU32((c.A2 + 64));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 64, c.A0);
        uint addendA = c.T8;
        uint addendB = c.T9;
        // The words at V1+192 and V1+200 are added with wraparound and shifted right
        // arithmetically by 2, which keeps the sign. 100 + 300 stores 100, and -8 + 0 stores -2.
        c.T8 = (uint)(addendA + addendB);
        if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 25, c.T8, addendA, addendB);
        uint prevT8 = c.T8;
        c.T8 = (uint)((int)c.T8 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 24, 2, c.T8, prevT8);
        mem.WriteU32((c.V1 + 204), c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 204, c.T8);
        c.T8 = mem.ReadU32((c.A2 + 864));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A2 + 864, c.T8);
        mem.WriteU32((c.V1 + 240), c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 240, c.A0);
        prevT8 = c.T8;
        // Three 8-bit fields of the word at A2+864, from bits 20-27, 12-19 and 4-11, each end up
        // at bits 4-11, that is scaled by 16. 0x00123456 yields 0x010, 0x230 and 0x450.
        c.T9 = (uint)(c.T8 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 24, 16, c.T9, prevT8);
        prevT8 = c.T8;
        c.A0 = (uint)(c.T8 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 24, 8, c.A0, prevT8);
        uint prevT9 = c.T9;
        c.T9 = (uint)((c.T9) & ((uint)(0xff0)));
        if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, (ushort)(0xff0), c.T9, prevT9);
        uint prevA0 = c.A0;
        c.A0 = (uint)((c.A0) & ((uint)(0xff0)));
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)(0xff0), c.A0, prevA0);
        prevT8 = c.T8;
        c.T8 = (uint)((c.T8) & ((uint)(0xff0)));
        if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, (ushort)(0xff0), c.T8, prevT8);
        // The highest field goes to control register 21, the middle one to 22 and the lowest to
        // 23.
        Gte.WriteControl(21, c.T9);
        Gte.WriteControl(22, c.A0);
        Gte.WriteControl(23, c.T8);
        // The word at A2+68 is copied to V1+96, next to the A2+64 word already stored at V1+240.
        c.T9 = mem.ReadU32((c.A2 + 68));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A2 + 68, c.T9);
        mem.WriteU32((c.V1 + 96), c.T9);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 96, c.T9);
    }
}
