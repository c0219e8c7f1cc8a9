/*
 * These two routines push and pop a three-word frame through a block addressed by A0. Offset 188
 * of that block holds the top pointer, 196 the current frame start, and 192 a value saved with
 * each frame. func_8001D588 stores A2, the old 192 value and a packed word of two 16-bit offsets,
 * both relative to A0+64, then sets V0 to 0xFFFFFF01. func_8001D5E8 reads that frame back from
 * 196, restores 192, 188 and 196, and can copy A2's low halfword into the word at A1. When
 * Pgxp.CpuTracking is on, every step is mirrored to PgxpCpu using MIPS register numbers.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Pushes the frame at the current top and makes it the current frame; it must be paired with
    /// func_8001D5E8, which decodes the packed third word.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001D588(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        uint t;
        t = c.A1;
        // A1 becomes a byte count of whole words, which is later subtracted from the frame start.
        c.A1 = c.A1 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(5, 5, 2, c.A1, t);
        }
        // A3 is the current top, and it becomes the address of the new frame.
        c.A3 = ram.ReadU32(c.A0 + 188u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(7, c.A0 + 188u, c.A3);
        }
        // T0 is the previous frame start, which is kept so the pop can restore it.
        c.T0 = ram.ReadU32(c.A0 + 196u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(8, c.A0 + 196u, c.T0);
        }
        c.V1 = c.A3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(3, 7, c.V1);
        }
        ram.WriteU32(c.A0 + 196u, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.A0 + 196u, c.V1);
        }
        // The frame's first word is A2, which the pop reloads into A2.
        ram.WriteU32(c.A3, c.A2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(6, c.A3, c.A2);
        }
        uint t0;
        t0 = c.A3;
        c.A3 = c.A3 + 4u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(7, 7, 4, c.A3, t0);
        }
        uint t1;
        t1 = c.V1;
        uint t2;
        t2 = c.A1;
        // The low half is oldTop - 4*A1 - 64 - A0, the top the pop will restore. With
        // A0=0x80100000, top=0x80100200 and A1=3, this gives 0x1B4.
        c.V1 = t1 - t2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(3, 3, 5, c.V1, t1, t2);
        }
        uint t3;
        t3 = c.V1;
        c.V1 = c.V1 - 64u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, -64, c.V1, t3);
        }
        uint t4;
        t4 = c.V1;
        uint t5;
        t5 = c.A0;
        c.V1 = t4 - t5;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(3, 3, 4, c.V1, t4, t5);
        }
        uint t6;
        t6 = c.T0;
        // The high half is oldFrame - 64 - A0, shifted up. With frame=0x80100100 this gives 0xC0,
        // so the packed word is 0x00C001B4. A zero high half makes the pop stop early.
        c.T0 = c.T0 - 64u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(8, 8, -64, c.T0, t6);
        }
        uint t7;
        t7 = c.T0;
        uint t8;
        t8 = c.A0;
        c.T0 = t7 - t8;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(8, 8, 4, c.T0, t7, t8);
        }
        uint t9;
        t9 = c.T0;
        c.T0 = c.T0 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(8, 8, 16, c.T0, t9);
        }
        c.V0 = ram.ReadU32(c.A0 + 192u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A0 + 192u, c.V0);
        }
        uint ta;
        ta = c.V1;
        uint tb;
        tb = c.T0;
        // OR joins the halves, so the low offset must fit in 16 bits or it spills into the
        // previous-frame field.
        c.V1 = ta | tb;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(3, 3, 8, c.V1, ta, tb);
        }
        ram.WriteU32(c.A0 + 188u, c.A3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(7, c.A0 + 188u, c.A3);
        }
        // The second word is the value read from offset 192.
        ram.WriteU32(c.A3, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A3, c.V0);
        }
        uint tc;
        tc = c.A3;
        c.V0 = c.A3 + 4u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 7, 4, c.V0, tc);
        }
        // This store of frame+8 is overwritten at the end by frame+12.
        ram.WriteU32(c.A0 + 188u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A0 + 188u, c.V0);
        }
        ram.WriteU32(c.A3 + 4u, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.A3 + 4u, c.V1);
        }
        uint td;
        td = c.A3;
        c.A3 = c.A3 + 8u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(7, 7, 8, c.A3, td);
        }
        // V0 is set to 0xFFFFFF01; the pop sets the same value on its normal path.
        c.V0 = 0xFFFFFF01;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        ram.WriteU32(c.A0 + 188u, c.A3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(7, c.A0 + 188u, c.A3);
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001D5E8(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        // V1 is frame start F, which was written by the push.
        c.V1 = ram.ReadU32(c.A0 + 196u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A0 + 196u, c.V1);
        }
        uint te;
        te = c.V1;
        c.V0 = c.V1 + 8u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 3, 8, c.V0, te);
        }
        // Offset 188 is set to F+8 first, and it stays there if the early return below is taken.
        ram.WriteU32(c.A0 + 188u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A0 + 188u, c.V0);
        }
        c.A3 = ram.ReadU32(c.V1 + 8u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(7, c.V1 + 8u, c.A3);
        }
        uint tf;
        tf = c.A3;
        // T0 is the saved previous-frame offset from the packed word's high half.
        c.T0 = c.A3 >> 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(8, 7, 16, c.T0, tf);
        }
        uint t10;
        t10 = c.V1;
        c.V0 = c.V1 + 4u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 3, 4, c.V0, t10);
        }
        // A zero offset returns 0xFFFFFFE7 without restoring offsets 192 and 196.
        if (c.T0 == 0)
        {
            c.V0 = 0xFFFFFFE7;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            return;
        }
        ram.WriteU32(c.A0 + 188u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A0 + 188u, c.V0);
        }
        c.V0 = ram.ReadU32(c.V1 + 4u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
        }
        c.V1 = ram.ReadU32(c.A0 + 188u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A0 + 188u, c.V1);
        }
        // The value saved at F+4 is restored to offset 192.
        ram.WriteU32(c.A0 + 192u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A0 + 192u, c.V0);
        }
        uint t11;
        t11 = c.V1;
        c.V0 = c.V1 - 4u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 3, -4, c.V0, t11);
        }
        ram.WriteU32(c.A0 + 188u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A0 + 188u, c.V0);
        }
        // A2 is the frame's first word, the value the push took from A2.
        c.A2 = ram.ReadU32(c.V1 - 4u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(6, c.V1 - 4u, c.A2);
        }
        // If A1 is nonzero, only the low halfword of the word at A1 is replaced with A2's low
        // halfword, and its high halfword is kept.
        if (c.A1 != 0)
        {
            c.V1 = 0xFFFF0000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V0 = ram.ReadU32(c.A1 + 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A1, c.V0);
            }
            uint t12;
            t12 = c.V0;
            uint t13;
            t13 = c.V1;
            c.V0 = t12 & t13;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(2, 2, 3, c.V0, t12, t13);
            }
            uint t14;
            t14 = c.A2;
            c.V1 = c.A2 & 0xFFFFu;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(3, 6, 0xFFFF, c.V1, t14);
            }
            uint t15;
            t15 = c.V0;
            uint t16;
            t16 = c.V1;
            c.V0 = t15 | t16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(2, 2, 3, c.V0, t15, t16);
            }
            ram.WriteU32(c.A1 + 0u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.A1, c.V0);
            }
        }
        else
        {
            // V1 gets the same mask value as the other branch, so the register state matches on
            // both paths.
            c.V1 = 0xFFFF0000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
        }
        c.V0 = 0xFFFFFF01;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        uint t17;
        t17 = c.A3;
        // The restored top is A0 + 64 + low offset. For 0x1B4 with A0=0x80100000 this is
        // 0x801001F4, which is the pushed-from top minus 12.
        c.V1 = c.A3 & 0xFFFFu;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(3, 7, 0xFFFF, c.V1, t17);
        }
        uint t18;
        t18 = c.V1;
        c.V1 = c.V1 + 64u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, 64, c.V1, t18);
        }
        uint t19;
        t19 = c.V1;
        uint t1a;
        t1a = c.A0;
        c.V1 = t19 + t1a;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 3, 4, c.V1, t19, t1a);
        }
        ram.WriteU32(c.A0 + 188u, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.A0 + 188u, c.V1);
        }
        uint t1b;
        t1b = c.T0;
        // The restored frame start is A0 + 64 + high offset. For 0xC0 this is 0x80100100 again.
        c.V1 = c.T0 + 64u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 8, 64, c.V1, t1b);
        }
        uint t1c;
        t1c = c.V1;
        uint t1d;
        t1d = c.A0;
        c.V1 = t1c + t1d;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 3, 4, c.V1, t1c, t1d);
        }
        ram.WriteU32(c.A0 + 196u, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.A0 + 196u, c.V1);
        }
    }
}
