/*
 * Four routines share one CpuContext register file and one PSMemory view, and each ends by
 * tail-calling another routine instead of returning a value. func_800429E4 reads words relative to
 * V1, then handles up to four vertices: GTE registers 0–5 and the V0/A2 pair. For each vertex it
 * uses bits 18 and 19 of a flag word to decide whether to call func_80041B7C, and stores that
 * call's T9 result at V1+0x190 to 0x19c. func_80042ADC reads those four words back as the GTE IR0
 * factor and, where bit 19 of a flag is clear, depth-cues the matching colour. func_80042B4C
 * builds a distance budget in A2 for func_80042D2C, and func_80042B44 passes that routine a zero
 * budget. When Pgxp.CpuTracking is on, every register or memory step is also reported to PgxpCpu
 * using the MIPS numbers of the registers it touches.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Takes its inputs in registers. V1 points at a record, At, A3, T0 and A0 are the four
    /// per-vertex flag words, and GTE registers 0–5 plus V0/A2 hold the vertices. A vertex's call
    /// to func_80041B7C is skipped only when bit 18 is clear and bit 19 is set. Example: flag
    /// 0x00080000 (bit 19 only) skips the call, while 0x000C0000 runs it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800429E4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        bool transform;

        // S4, T8, S6 and T2 are loaded before any call, so func_80041B7C and the tail-jump target
        // find them in the shared context. T2 is also added to each vertex's Z word below.
        c.S4 = mem.ReadU32(c.V1 + 0x001c);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.V1 + 0x001c, c.S4); }
        c.T8 = mem.ReadU32(c.V1 + 0x00f0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.V1 + 0x00f0, c.T8); }
        c.S6 = mem.ReadU32(c.V1 + 0x0060);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.V1 + 0x0060, c.S6); }
        c.T2 = mem.ReadU32(c.V1 + 0x00cc);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.V1 + 0x00cc, c.T2); }
        {
            uint _lhs = c.T8;
            uint _rhs = c.S4;
            // Arithmetic shift by the low five bits of the word at 0xf0, as MIPS SRAV does. For
            // example, S4 = 0xFFFF0000 with T8 = 4 gives 0xFFFFF000, keeping the sign.
            c.S4 = (uint)((int)_rhs >> (int)(_lhs & 31));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(20, 20, (int)(_lhs) & 31, c.S4, _rhs); }
        }
        {
            uint _rhs = c.At;
            // Shifting left by 13 moves bit 18 of At into the sign bit, so the signed test below
            // reads that one flag bit.
            c.T8 = c.At << 13;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 1, 13, c.T8, _rhs); }
        }
        if ((int)c.T8 < 0)
        {
            // T3 is saved at V1+0x78 on both paths before any call, and the final reload takes it
            // from there.
            mem.WriteU32(c.V1 + 0x0078, c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.V1 + 0x0078, c.T3); }
            transform = true;
        }
        else
        {
            mem.WriteU32(c.V1 + 0x0078, c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.V1 + 0x0078, c.T3); }
            {
                uint _rhs = c.At;
                // Bit 19 is tested only when bit 18 is clear. With bit 19 set the call is skipped
                // and V1+0x190 is not written.
                c.T8 = c.At << 12;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 1, 12, c.T8, _rhs); }
            }
            transform = (int)c.T8 >= 0;
            if (!transform)
            {
                c.S3 = Gte.Read(0);
                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(19, 0, c.S3); }
            }
        }
        if (transform)
        {
            // GTE data registers 0 and 1 are the first vertex's XY and Z words. They are kept in
            // S3 and GP so they can be written back after the call.
            c.S3 = Gte.Read(0);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(19, 0, c.S3); }
            c.GP = Gte.Read(1);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(28, 1, c.GP); }
            {
                uint _lhs = c.GP;
                uint _rhs = c.T2;
                // T8 hands func_80041B7C the Z word plus the 0xcc value; for example, Z 0x100 with
                // T2 0x40 gives 0x140.
                c.T8 = _lhs + _rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(24, 28, 10, c.T8, _lhs, _rhs); }
            }
            // RA holds the return address a jal would leave, kept in the shared context for the
            // callee.
            c.RA = 0x80042A1C;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80041B7C(c, m);  // jal 0x80041B7C
            {
                uint _rhs = c.At;
                c.T8 = c.At << 13;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 1, 13, c.T8, _rhs); }
            }
            // Bit 18 is read again from At after the call; when it is clear, only the T9 result is
            // stored.
            if ((int)c.T8 >= 0)
            {
                mem.WriteU32(c.V1 + 0x0190, c.T9);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(25, c.V1 + 0x0190, c.T9); }
            }
            else
            {
                // With bit 18 set, the saved vertex words go back into GTE registers 0 and 1 after
                // T9 is stored, so those registers end with their pre-call values.
                mem.WriteU32(c.V1 + 0x0190, c.T9);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(25, c.V1 + 0x0190, c.T9); }
                Gte.Write(0, c.S3);
                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 19, c.S3); }
                Gte.Write(1, c.GP);
                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 28, c.GP); }
            }
        }

        {
            // Second vertex, same scheme: flag word A3, GTE registers 2 and 3, result slot
            // V1+0x194.
            uint _rhs = c.A3;
            c.T8 = c.A3 << 13;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 7, 13, c.T8, _rhs); }
        }
        if ((int)c.T8 < 0)
        {
            {
                uint _rhs = c.A3;
                c.T8 = c.A3 << 12;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 7, 12, c.T8, _rhs); }
            }
            transform = true;
        }
        else
        {
            {
                uint _rhs = c.A3;
                c.T8 = c.A3 << 12;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 7, 12, c.T8, _rhs); }
            }
            transform = (int)c.T8 >= 0;
            if (!transform)
            {
                c.S3 = Gte.Read(2);
                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(19, 2, c.S3); }
            }
        }
        if (transform)
        {
            c.S3 = Gte.Read(2);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(19, 2, c.S3); }
            c.GP = Gte.Read(3);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(28, 3, c.GP); }
            {
                uint _lhs = c.GP;
                uint _rhs = c.T2;
                c.T8 = _lhs + _rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(24, 28, 10, c.T8, _lhs, _rhs); }
            }
            c.RA = 0x80042A50;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80041B7C(c, m);  // jal 0x80041B7C
            {
                uint _rhs = c.A3;
                c.T8 = c.A3 << 13;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 7, 13, c.T8, _rhs); }
            }
            if ((int)c.T8 >= 0)
            {
                mem.WriteU32(c.V1 + 0x0194, c.T9);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(25, c.V1 + 0x0194, c.T9); }
            }
            else
            {
                mem.WriteU32(c.V1 + 0x0194, c.T9);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(25, c.V1 + 0x0194, c.T9); }
                Gte.Write(2, c.S3);
                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(2, 19, c.S3); }
                Gte.Write(3, c.GP);
                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(3, 28, c.GP); }
            }
        }

        {
            // Third vertex: flag T0, GTE registers 4 and 5, result slot V1+0x198.
            uint _rhs = c.T0;
            c.T8 = c.T0 << 13;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 8, 13, c.T8, _rhs); }
        }
        if ((int)c.T8 < 0)
        {
            {
                uint _rhs = c.T0;
                c.T8 = c.T0 << 12;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 8, 12, c.T8, _rhs); }
            }
            transform = true;
        }
        else
        {
            {
                uint _rhs = c.T0;
                c.T8 = c.T0 << 12;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 8, 12, c.T8, _rhs); }
            }
            transform = (int)c.T8 >= 0;
            if (!transform)
            {
                c.S3 = Gte.Read(4);
                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(19, 4, c.S3); }
            }
        }
        if (transform)
        {
            c.S3 = Gte.Read(4);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(19, 4, c.S3); }
            c.GP = Gte.Read(5);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(28, 5, c.GP); }
            {
                uint _lhs = c.GP;
                uint _rhs = c.T2;
                c.T8 = _lhs + _rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(24, 28, 10, c.T8, _lhs, _rhs); }
            }
            c.RA = 0x80042A84;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80041B7C(c, m);  // jal 0x80041B7C
            {
                uint _rhs = c.T0;
                c.T8 = c.T0 << 13;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 8, 13, c.T8, _rhs); }
            }
            if ((int)c.T8 >= 0)
            {
                mem.WriteU32(c.V1 + 0x0198, c.T9);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(25, c.V1 + 0x0198, c.T9); }
            }
            else
            {
                mem.WriteU32(c.V1 + 0x0198, c.T9);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(25, c.V1 + 0x0198, c.T9); }
                Gte.Write(4, c.S3);
                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(4, 19, c.S3); }
                Gte.Write(5, c.GP);
                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(5, 28, c.GP); }
            }
        }

        {
            // The fourth vertex sits in CPU registers V0 and A2 rather than in the GTE, with flag
            // A0 and result slot V1+0x19c.
            uint _rhs = c.A0;
            c.T8 = c.A0 << 13;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 4, 13, c.T8, _rhs); }
        }
        if ((int)c.T8 < 0)
        {
            {
                uint _rhs = c.A0;
                c.T8 = c.A0 << 12;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 4, 12, c.T8, _rhs); }
            }
            transform = true;
        }
        else
        {
            {
                uint _rhs = c.A0;
                c.T8 = c.A0 << 12;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 4, 12, c.T8, _rhs); }
            }
            transform = (int)c.T8 >= 0;
            if (!transform)
            {
                c.S3 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 2, c.S3); }
            }
        }
        if (transform)
        {
            c.S3 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 2, c.S3); }
            c.GP = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(28, 6, c.GP); }
            {
                uint _lhs = c.GP;
                uint _rhs = c.T2;
                c.T8 = _lhs + _rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(24, 28, 10, c.T8, _lhs, _rhs); }
            }
            c.RA = 0x80042AB8;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80041B7C(c, m);  // jal 0x80041B7C
            {
                uint _rhs = c.A0;
                c.T8 = c.A0 << 13;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 4, 13, c.T8, _rhs); }
            }
            if ((int)c.T8 >= 0)
            {
                mem.WriteU32(c.V1 + 0x019c, c.T9);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(25, c.V1 + 0x019c, c.T9); }
            }
            else
            {
                mem.WriteU32(c.V1 + 0x019c, c.T9);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(25, c.V1 + 0x019c, c.T9); }
                // With bit 18 set, V0 and A2 are restored from S3 and GP after the call, matching
                // the GTE write-backs for the first three vertices.
                c.V0 = c.S3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 19, c.V0); }
                c.A2 = c.GP;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 28, c.A2); }
            }
        }

        // T3 comes back from the slot saved at entry. S6 and T2 are replaced by the words at 0x1d8
        // and 0x1dc before control passes to func_800418CC.
        c.T3 = mem.ReadU32(c.V1 + 0x0078);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.V1 + 0x0078, c.T3); }
        c.S6 = mem.ReadU32(c.V1 + 0x01d8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.V1 + 0x01d8, c.S6); }
        c.T2 = mem.ReadU32(c.V1 + 0x01dc);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.V1 + 0x01dc, c.T2); }
        func_800418CC(c, m);  // j 0x800418CC
    }

    /// <summary>
    /// For each of four vertices, loads its stored word into GTE register 8 (IR0) and its colour
    /// (T5, T6, T7, A1) into register 6 (RGBC). When bit 19 of that vertex's flag is clear,
    /// Gte.Dpcs depth-cues the colour by IR0, and the result is read from register 22 (RGB2) into
    /// the same CPU register. A slot's IR0 word is used only when bit 19 is clear, the case in
    /// which func_800429E4 ran the call and wrote that slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80042ADC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        {
            // This load into GTE register 8 is reported to PgxpCpu every time, not only when
            // Pgxp.CpuTracking is on.
            uint _val = mem.ReadU32(c.V1 + 0x0190);
            Gte.Write(8, _val);
            PgxpCpu.Lwc2(8, c.V1 + 0x0190, _val);
        }
        Gte.Write(6, c.T5);
        if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(6, 13, c.T5); }
        {
            uint _rhs = c.At;
            // At is shifted in place and keeps the shifted value after this routine ends; A3, T0
            // and A0 are treated the same way below.
            c.At = c.At << 12;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(1, 1, 12, c.At, _rhs); }
        }
        if ((int)c.At < 0)
        {
            uint _rhs = c.A3;
            // A3 is shifted on both paths so its bit 19 sits in the sign bit for the second
            // vertex's test. For example, 0x00080000 becomes 0x80000000, which is negative and
            // skips depth cueing.
            c.A3 = c.A3 << 12;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 7, 12, c.A3, _rhs); }
        }
        else
        {
            {
                uint _rhs = c.A3;
                c.A3 = c.A3 << 12;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 7, 12, c.A3, _rhs); }
            }
            Gte.Dpcs(12, false);
            c.T5 = Gte.Read(22);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(13, 22, c.T5); }
        }

        {
            uint _val = mem.ReadU32(c.V1 + 0x0194);
            Gte.Write(8, _val);
            PgxpCpu.Lwc2(8, c.V1 + 0x0194, _val);
        }
        Gte.Write(6, c.T6);
        if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(6, 14, c.T6); }
        // This test uses A3 as shifted in the first step, so the second colour follows A3's bit
        // 19.
        if ((int)c.A3 < 0)
        {
            uint _rhs = c.T0;
            c.T0 = c.T0 << 12;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(8, 8, 12, c.T0, _rhs); }
        }
        else
        {
            {
                uint _rhs = c.T0;
                c.T0 = c.T0 << 12;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(8, 8, 12, c.T0, _rhs); }
            }
            Gte.Dpcs(12, false);
            c.T6 = Gte.Read(22);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(14, 22, c.T6); }
        }

        {
            uint _val = mem.ReadU32(c.V1 + 0x0198);
            Gte.Write(8, _val);
            PgxpCpu.Lwc2(8, c.V1 + 0x0198, _val);
        }
        Gte.Write(6, c.T7);
        if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(6, 15, c.T7); }
        if ((int)c.T0 < 0)
        {
            uint _rhs = c.A0;
            c.A0 = c.A0 << 12;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 12, c.A0, _rhs); }
        }
        else
        {
            {
                uint _rhs = c.A0;
                c.A0 = c.A0 << 12;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 12, c.A0, _rhs); }
            }
            Gte.Dpcs(12, false);
            c.T7 = Gte.Read(22);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(15, 22, c.T7); }
        }

        {
            uint _val = mem.ReadU32(c.V1 + 0x019c);
            Gte.Write(8, _val);
            PgxpCpu.Lwc2(8, c.V1 + 0x019c, _val);
        }
        Gte.Write(6, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(6, 5, c.A1); }
        // No further shift is needed, because A0 was shifted during the third step.
        if ((int)c.A0 >= 0)
        {
            Gte.Dpcs(12, false);
            c.A1 = Gte.Read(22);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(5, 22, c.A1); }
        }
        // func_80041A3C continues with the updated colour registers in place of a return.
        func_80041A3C(c, m);  // j 0x80041A3C
    }

    /// <summary>
    /// Sets the A2 argument to zero and continues in func_80042D2C, the same outcome func_80042B4C
    /// gives when its budget runs out.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80042B44(CpuContext c, IMemory m)
    {
        c.A2 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, 0x00000000); }
        func_80042D2C(c, m);  // j 0x80042D2C
    }

    /// <summary>
    /// Computes A2 = 1300 (0x514) minus three absolute values: A0 − T0, and the upper and lower
    /// signed 16-bit halves of the 32-bit difference T8 − T3, held in S6. If the running value goes
    /// negative it stops and passes A2 = 0; otherwise it passes the remainder. Example: A0 − T0 =
    /// −100, T8 = 0x00050040 and T3 = 0x00020010 give S6 = 0x00030030, with halves 3 and 48, so A2
    /// = 1300 − 100 − 3 − 48 = 1149.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80042B4C(CpuContext c, IMemory m)
    {
        {
            uint _lhs = c.A0;
            uint _rhs = c.T0;
            c.A0 = _lhs - _rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 8, c.A0, _lhs, _rhs); }
        }
        c.A2 = 0x0514;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, 0x0514); }
        // S6 is computed on both paths; on the negative path A0 is then negated to its absolute
        // value.
        if ((int)c.A0 >= 0)
        {
            uint _lhs = c.T8;
            uint _rhs = c.T3;
            c.S6 = _lhs - _rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(22, 24, 11, c.S6, _lhs, _rhs); }
        }
        else
        {
            {
                uint _lhs = c.T8;
                uint _rhs = c.T3;
                c.S6 = _lhs - _rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(22, 24, 11, c.S6, _lhs, _rhs); }
            }
            {
                uint _lhs = 0;
                uint _rhs = c.A0;
                c.A0 = _lhs - _rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 0, 4, c.A0, _lhs, _rhs); }
            }
        }
        {
            uint _lhs = c.A2;
            uint _rhs = c.A0;
            c.A2 = _lhs - _rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(6, 6, 4, c.A2, _lhs, _rhs); }
        }
        // A negative A2 here ends the sum. A0 still receives the upper half of S6 before A2 is
        // zeroed at the end.
        if ((int)c.A2 < 0)
        {
            uint _rhs = c.S6;
            c.A0 = (uint)((int)_rhs >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 22, 16, c.A0, _rhs); }
        }
        else
        {
            {
                uint _rhs = c.S6;
                // Arithmetic shift right by 16 takes the upper half of the difference with its
                // sign. Shifting S6 left by 16 next moves the lower half up, so the same shift
                // extracts it later.
                c.A0 = (uint)((int)_rhs >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 22, 16, c.A0, _rhs); }
            }
            if ((int)c.A0 >= 0)
            {
                uint _rhs = c.S6;
                c.S6 = c.S6 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(22, 22, 16, c.S6, _rhs); }
            }
            else
            {
                {
                    uint _rhs = c.S6;
                    c.S6 = c.S6 << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(22, 22, 16, c.S6, _rhs); }
                }
                {
                    uint _lhs = 0;
                    uint _rhs = c.A0;
                    c.A0 = _lhs - _rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 0, 4, c.A0, _lhs, _rhs); }
                }
            }
            {
                uint _lhs = c.A2;
                uint _rhs = c.A0;
                c.A2 = _lhs - _rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(6, 6, 4, c.A2, _lhs, _rhs); }
            }
            if ((int)c.A2 < 0)
            {
                uint _rhs = c.S6;
                c.A0 = (uint)((int)_rhs >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 22, 16, c.A0, _rhs); }
            }
            else
            {
                {
                    uint _rhs = c.S6;
                    c.A0 = (uint)((int)_rhs >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 22, 16, c.A0, _rhs); }
                }
                // The lower half is made absolute; for example, S6 = 0xFFE00000 gives A0 = −32,
                // which is negated to 32.
                if ((int)c.A0 < 0)
                {
                    uint _lhs = 0;
                    uint _rhs = c.A0;
                    c.A0 = _lhs - _rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 0, 4, c.A0, _lhs, _rhs); }
                }
                {
                    uint _lhs = c.A2;
                    uint _rhs = c.A0;
                    c.A2 = _lhs - _rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(6, 6, 4, c.A2, _lhs, _rhs); }
                }
                // A non-negative budget goes to func_80042D2C as A2, and the return keeps the
                // fall-through below from zeroing it.
                if ((int)c.A2 >= 0)
                {
                    func_80042D2C(c, m);  // j 0x80042D2C
                    return;
                }
            }
        }
        // Reached whenever a subtraction drove A2 below zero, so the callee receives 0 rather than
        // a negative value.
        c.A2 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, 0x00000000); }
        func_80042D2C(c, m);  // j 0x80042D2C
    }
}
