/*
 * Scans a table of sixteen 44-byte entries based at 0x80060D70 for a usable slot and releases one
 * when needed. func_8001395C walks the table from entry 15 down to 0 in up to three passes. It
 * looks first for an entry whose halfword at +4 is 1, then for one equal to 21, then for one equal
 * to 20 or 21 whose signed byte at +15 is zero, and returns the first index found in V0. In the
 * third case it passes the index to func_80013A30, which resets that entry's halfword to 1. When
 * no pass matches, -12 is returned.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001395C(CpuContext c, IMemory m_)
    {
        // Both methods cast to PSMemory, so any other IMemory implementation throws
        // InvalidCastException here.
        var m = (PSMemory)m_;

        uint t_7;
        uint t_9;
        uint t_3;
        uint t_8;
        uint t_2;
        uint t_11;
        uint t_1;
        uint t_4;
        uint t_10;
        uint t_12;
        uint t_5;
        uint t_6;
        uint t_13;
        uint t_14;
        uint t_15;
        uint t_16;
        uint t_17;
        uint t_18;
        // Opens a 24-byte frame with S0 saved at SP+16 and RA at SP+20; Leave restores both on
        // every return path.
        t_7 = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, t_7);
        m.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 is the index under test, counting down from 15, and A0 holds the value sought in the
        // first pass.
        c.S0 = 15;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        c.A0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        // 0x80060000 + 3440 = 0x80060D70 is the table base; adding 660 = 15*44 points V1 at the
        // last entry.
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t_9 = c.V0;
        c.V0 = c.V0 + 3440;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3440, c.V0, t_9);
        t_3 = c.V0;
        c.V1 = c.V0 + 660;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)660, c.V1, t_3);
        m.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        while (true)
        {
            // Pending interrupts are polled on each iteration of the scan.
            Interrupts.Poll(c, m);
            // The halfword at entry+4 is sign-extended before it is compared with A0.
            c.V0 = (uint)(short)m.ReadU16(c.V1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 4, c.V0);
            if (c.V0 == c.A0)
            {
                // On a match, the current index is returned in V0.
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                Leave(c, m);
                return;
            }
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            t_11 = c.S0;
            c.S0 = c.S0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-1), c.S0, t_11);
            // After index 0 has been tested, S0 becomes -1 and the pass ends; V1 steps back one
            // 44-byte entry only while entries remain.
            if ((int)c.S0 < 0) break;
            t_12 = c.V1;
            c.V1 = c.V1 - 44;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-44), c.V1, t_12);
        }
        // This step leaves V1 below the table, but the next pass reloads it from the base.
        t_8 = c.V1;
        c.V1 = c.V1 - 44;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-44), c.V1, t_8);
        // The second pass repeats the scan from index 15, this time looking for the value 21.
        c.S0 = 15;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        c.A0 = 21;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t_2 = c.V0;
        c.V0 = c.V0 + 3440;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3440, c.V0, t_2);
        t_1 = c.V0;
        c.V1 = c.V0 + 660;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)660, c.V1, t_1);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = (uint)(short)m.ReadU16(c.V1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 4, c.V0);
            if (c.V0 == c.A0)
            {
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                Leave(c, m);
                return;
            }
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            t_4 = c.S0;
            c.S0 = c.S0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-1), c.S0, t_4);
            if ((int)c.S0 < 0) break;
            t_10 = c.V1;
            c.V1 = c.V1 - 44;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-44), c.V1, t_10);
        }
        t_5 = c.V1;
        c.V1 = c.V1 - 44;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-44), c.V1, t_5);
        // The third pass leaves A0 free for the call argument; it accepts 20 or 21 and requires
        // the byte at +15 to be zero.
        c.S0 = 15;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t_6 = c.V0;
        c.V0 = c.V0 + 3440;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3440, c.V0, t_6);
        t_13 = c.V0;
        c.V1 = c.V0 + 660;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)660, c.V1, t_13);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = m.ReadU16(c.V1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 4, c.V0);
            t_14 = c.V0;
            // Subtracting 20 and testing unsigned < 2 accepts exactly 20 and 21: 19 wraps to
            // 0xFFFFFFFF and 22 gives 2, and both are rejected.
            c.V0 = c.V0 - 20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-20), c.V0, t_14);
            t_15 = c.V0;
            c.V0 = (c.V0) < 2 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, t_15);
            if (c.V0 != 0)
            {
                // The byte at entry+15 is sign-extended, and V0's PGXP tracking is invalidated
                // instead of recording a load.
                c.V0 = (uint)((sbyte)m.ReadU8(c.V1 + 15));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0)
                {
                    // The index goes to func_80013A30 in A0, and RA is set to the return address
                    // of the call. S0 survives because the callee saves and restores it, so this
                    // method returns the index, not the callee's -14.
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 0x80013a08;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80013A30(c, m);
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                    Leave(c, m);
                    return;
                }
            }
            t_16 = c.S0;
            c.S0 = c.S0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-1), c.S0, t_16);
            if ((int)c.S0 < 0) break;
            t_17 = c.V1;
            c.V1 = c.V1 - 44;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-44), c.V1, t_17);
        }
        t_18 = c.V1;
        c.V1 = c.V1 - 44;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-44), c.V1, t_18);
        // No entry matched in any of the three passes, so 0xFFFFFFF4 (-12) is returned.
        c.V0 = 0xfffffff4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        Leave(c, m);

        // Epilogue shared by every exit: it restores RA and S0 from the frame and releases its 24
        // bytes. V0 must already hold the result when this runs.
        static void Leave(CpuContext c, PSMemory m)
        {
            uint t_19;
            c.RA = m.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = m.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            t_19 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, t_19);
        }
    }

    /// <summary>
    /// Takes an entry index in A0 and changes that entry's halfword at +4 to 1 when it is 20 or 21.
    /// For 20 it first calls func_800181E0 with the entry's word at +24 and 0, copies the word at
    /// +20 to the address stored at +32, and writes -18 into a slot of the array whose pointer is
    /// kept at 0x80061A6C. Any other value leaves the entry unchanged. Every path returns -14 in
    /// V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013A30(CpuContext c, IMemory m_)
    {
        var m = (PSMemory)m_;

        uint t_57;
        uint t_30;
        uint t_36;
        uint t_27;
        uint t_39;
        uint t_51;
        uint t_62;
        uint t_31;
        uint t_4;
        uint t_5;
        uint t_7;
        uint t_12;
        uint t_13;
        uint t_11;
        uint t_19;
        uint t_21;
        uint t_24;
        uint t_43;
        uint t_44;
        uint t_45;
        uint t_48;
        uint t_55;
        uint t_59;
        uint t_60;
        uint t_64;
        // Opens a 32-byte frame with S0 saved at +16, S1 at +20 and RA at +24.
        t_21 = c.SP;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, t_21);
        m.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // S1 keeps the index across the call because A0 is reused for arguments.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t_57 = c.V0;
        c.V0 = c.V0 + 3440;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3440, c.V0, t_57);
        // Computes 44*i without a multiply as ((2i + i)*4 - i)*4; for i = 3 the steps give 9, 36,
        // 33 and 132 = 3*44.
        t_59 = c.S1;
        c.V1 = c.S1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 1, c.V1, t_59);
        t_39 = c.V1;
        t_43 = c.S1;
        c.V1 = t_39 + t_43;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, t_39, t_43);
        t_55 = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t_55);
        t_60 = c.V1;
        t_11 = c.S1;
        c.V1 = t_60 - t_11;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 17, c.V1, t_60, t_11);
        t_44 = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t_44);
        m.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        t_24 = c.V1;
        t_19 = c.V0;
        // S0 now points at entry i.
        c.S0 = t_24 + t_19;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, t_24, t_19);
        m.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        c.V1 = (uint)(short)m.ReadU16(c.S0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 4, c.V1);
        c.V0 = 20;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // markState stays true for the value 20; otherwise it becomes whether the value is 21.
        // Only when it is true is the halfword reset.
        bool markState = true;
        if (c.V1 == c.V0)
        {
            c.V0 = 21;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = m.ReadU32(c.S0 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 24, c.A0);
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.RA = 0x80013a90;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800181E0(c, m);
            c.V1 = m.ReadU32(c.S0 + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 32, c.V1);
            c.V0 = m.ReadU32(c.S0 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20, c.V0);
            // Stores the entry's word at +20 through the pointer held at +32.
            m.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = m.ReadU32(c.S0 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20, c.V0);
            // Loads the array pointer stored at 0x80060000 + 6764 = 0x80061A6C.
            c.V1 = m.ReadU32(c.V1 + 6764);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 6764, c.V1);
            t_62 = c.V0;
            // (w >> 1) << 2 turns half of the word at +20 into a 4-byte slot offset; for w = 7
            // this gives 3 and then offset 12. The shift is arithmetic, so a negative w stays
            // negative.
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t_62);
            t_7 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t_7);
            t_12 = c.V0;
            t_36 = c.V1;
            c.V0 = t_12 + t_36;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t_12, t_36);
            // 0xFFFFFFEE is -18.
            c.V1 = 0xffffffee;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            m.WriteU32(c.V0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
            // V0 is reloaded with 0x80060000 on both paths because the block below adds 3440 to it
            // to rebuild the table base.
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 21;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            markState = c.V1 == c.V0;
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        if (markState)
        {
            // Recomputes base + 44*i, the same address held in S0, and stores 1 into its halfword
            // at +4.
            t_51 = c.V0;
            c.V0 = c.V0 + 3440;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3440, c.V0, t_51);
            t_4 = c.S1;
            c.V1 = c.S1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 1, c.V1, t_4);
            t_48 = c.V1;
            t_64 = c.S1;
            c.V1 = t_48 + t_64;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, t_48, t_64);
            t_59 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t_59);
            t_60 = c.V1;
            t_5 = c.S1;
            c.V1 = t_60 - t_5;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 17, c.V1, t_60, t_5);
            t_45 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t_45);
            t_31 = c.V1;
            t_27 = c.V0;
            c.V1 = t_31 + t_27;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t_31, t_27);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            m.WriteU16(c.V1 + 4, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 4, c.V0);
        }
        // Restores RA, S1 and S0 from the frame before releasing it.
        c.RA = m.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = m.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = m.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        // 0xFFFFFFF2 (-14) is returned whether or not the entry was changed.
        c.V0 = 0xfffffff2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        t_13 = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, t_13);
    }
}
