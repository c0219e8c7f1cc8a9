/*
 * Four leaf routines take their inputs in the A0–A3 registers of the CpuContext and return either
 * a value in V0 or three words written to memory at A0. When Pgxp.CpuTracking is on, each register
 * operation is repeated to PgxpCpu with the MIPS register numbers involved. func_80016FEC steps an
 * 8-bit value around a 256-step circle toward a target. func_80017034 normalizes a number with the
 * GTE leading-bit counter and scales a 16-bit table entry. The last two routines reload the GTE
 * rotation matrix from a block at 0x80083038 and clear the translation on every call, so they need
 * no prior GTE setup; they then project a point given relative to an origin in that block.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Returns in V0 the byte A1 moved by A2 toward A0 on a 256-step circle, but only when the
    /// circular distance is at least A3; otherwise it returns A1 &amp; 0xff. For example, A0=0x10,
    /// A1=0xF0, A2=4, A3=8 gives a forward distance of 0x20, and 32 ≥ 8, so the result is
    /// (0xF0+4)&amp;0xff = 0xF4. With A0=0xF0 and A1=0x10 the distance is 0xE0, which is backward
    /// by 32, so the result is (0x10-4)&amp;0xff = 0x0C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016FEC(CpuContext c, IMemory m)
    {
        uint a0 = c.A0;
        uint a1 = c.A1;
        // The difference is masked to 0..255, so it is the forward distance from A1 to A0 with
        // wrap-around.
        c.At = (a0 - a1);
        if (Pgxp.CpuTracking)
        {
            // The numeric arguments are MIPS register numbers: 1=at, 2=v0, 3=v1, 4..7=a0..a3,
            // 8=t0, 9=t1. They are followed by the result value and the source values.
            PgxpCpu.Sub(1, 4, 5, c.At, a0, a1);
        }
        uint tmp471187 = c.At;
        c.At &= 0xff;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(1, 1, 0xff, c.At, tmp471187);
        }
        uint tmp47118c = c.At;
        c.V0 = (c.At - 0x80);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 1, -0x80, c.V0, tmp47118c);
        }
        // A distance of 0..128 counts as forward, so an exact half turn (128) steps upward. A
        // distance of 129..255 is handled as backward.
        if ((int)c.V0 <= (int)0x0)
        {
            uint tmp541194 = c.At;
            uint a3 = c.A3;
            c.V0 = (tmp541194 - a3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 1, 7, c.V0, tmp541194, a3);
            }
            // When the forward distance is below the A3 threshold, the value is not stepped.
            if ((int)c.V0 < (int)0x0)
            {
                uint tmp6d11a8 = c.A1;
                uint a2 = c.A2;
                // This sum does not survive: control falls through to the final statement, which
                // overwrites V0 with A1 & 0xff.
                c.V0 = (tmp6d11a8 + a2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 5, 6, c.V0, tmp6d11a8, a2);
                }
            }
            else
            {
                uint tmp221189 = c.A1;
                uint tmp3d1189 = c.A2;
                // The step is wrapped to a byte, so 0xFE + 4 gives 0x02.
                c.V0 = (tmp221189 + tmp3d1189);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 5, 6, c.V0, tmp221189, tmp3d1189);
                }
                uint tmp591196 = c.V0;
                c.V0 &= 0xff;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, 0xff, c.V0, tmp591196);
                }
                return;
            }
        }
        else
        {
            uint tmp7b118f = c.At;
            // Subtracting 0x100 turns the distance into a negative backward distance; 0xE0 becomes
            // -32.
            c.V0 = (c.At - 0x100);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 1, -0x100, c.V0, tmp7b118f);
            }
            uint tmp7b1191 = c.V0;
            uint tmp7b1192 = c.A3;
            c.V0 = (tmp7b1191 + tmp7b1192);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 7, c.V0, tmp7b1191, tmp7b1192);
            }
            // A positive sum means the backward distance is smaller than A3, so the code takes the
            // unchanged A1 & 0xff path below. Equality still steps.
            if ((int)c.V0 > (int)0x0)
            {
                uint tmp851195 = c.A1;
                uint tmp491195 = c.A2;
                c.V0 = (tmp851195 - tmp491195);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 5, 6, c.V0, tmp851195, tmp491195);
                }
            }
            else
            {
                uint tmp861196 = c.A1;
                uint tmp4c1196 = c.A2;
                c.V0 = (tmp861196 - tmp4c1196);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 5, 6, c.V0, tmp861196, tmp4c1196);
                }
                uint tmp891197 = c.V0;
                // The subtraction is wrapped to a byte, so 0x02 - 4 gives 0xFE.
                c.V0 &= 0xff;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, 0xff, c.V0, tmp891197);
                }
                return;
            }
        }
        uint tmp991197 = c.A1;
        // This is the shared exit for both within-threshold cases, and the result is A1 truncated
        // to a byte.
        c.V0 = c.A1 & 0xff;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 5, 0xff, c.V0, tmp991197);
        }
    }

    /// <summary>
    /// Returns in V0 a value built from A0: a 16-bit signed table entry picked by the top bits of
    /// A0, shifted left by half of A0's bit length, then shifted right by 12. An input of zero
    /// skips everything and returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017034(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // GTE data register 30 (LZCS) takes the value, and register 31 (LZCR) then yields the
        // count of leading bits equal to its sign bit.
        Gte.Write(30, c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mtc2(30, 4, c.A0);
        }
        if (c.A0 != 0x0)
        {
            c.T0 = 0x0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(8, c.T0);
            }
            c.V0 = Gte.Read(31);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mfc2(2, 31, c.V0);
            }
            // Clearing bit 0 rounds the leading-bit count down to an even number. This keeps both
            // the normalization shift and the half-exponent below consistent.
            c.A1 = 0xfffffffe;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            uint tmp4a11a7 = c.V0;
            uint tmp4d11a7 = c.A1;
            c.A1 = tmp4a11a7 & tmp4d11a7;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(5, 2, 5, c.A1, tmp4a11a7, tmp4d11a7);
            }
            c.At = 0x1f;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(1, c.At);
            }
            uint tmp201199 = c.At;
            uint tmp531199 = c.A1;
            c.At = tmp201199 - tmp531199;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(1, 1, 5, c.At, tmp201199, tmp531199);
            }
            uint tmp75119b = c.At;
            // For a positive nonzero input the even count lies in 0..30, so (31 - count) >> 1 lies
            // in 0..15. This is the final left shift.
            c.At = (uint)((int)tmp75119b >> 1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(1, 1, 1, c.At, tmp75119b);
            }
            uint tmp7a119b = c.A1;
            c.A2 = (c.A1 - 0x18);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 5, -0x18, c.A2, tmp7a119b);
            }
            // For a positive input these shifts leave the value with 24 or 25 leading zeros, which
            // places it in 0x40..0xFF. A count of 24 or more shifts left; a smaller count shifts
            // right.
            if ((int)c.A2 >= (int)0x0)
            {
                uint tmp711195 = c.A2;
                uint tmp741195 = c.A0;
                // For example, A0=0x40 has 25 leading zeros, giving an even count of 24. That is a
                // shift of 0 and an exponent of (31-24)>>1 = 3.
                c.A3 = tmp741195 << ((int)tmp711195 & 31);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(7, 4, (int)tmp711195 & 31, c.A3, tmp741195);
                }
                c.A2 = 0x18;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }
            }
            else
            {
                c.A2 = 0x18;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }
                uint tmp75118c = c.A2;
                uint tmp5d118c = c.A1;
                c.A2 = tmp75118c - tmp5d118c;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(6, 6, 5, c.A2, tmp75118c, tmp5d118c);
                }
                uint tmp5e118f = c.A2;
                uint tmp431190 = c.A0;
                // For example, A0=0x10000 has 15 leading zeros, giving an even count of 14. It is
                // shifted right by 10 to 0x40, with an exponent of (31-14)>>1 = 8.
                c.A3 = (uint)((int)tmp431190 >> ((int)tmp5e118f & 31));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(7, 4, (int)tmp5e118f & 31, c.A3, tmp431190);
                }
            }
            uint tmp561190 = c.A3;
            c.A3 = (c.A3 - 0x40);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 7, -0x40, c.A3, tmp561190);
            }
            uint tmp561191 = c.A3;
            // Subtracting 0x40 and doubling gives the byte offset of a halfword entry, 0..0x17E,
            // for the 0x40..0xFF range.
            c.A3 = (tmp561191 << 1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(7, 7, 1, c.A3, tmp561191);
            }
            c.T0 = 0x80080000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(8, c.T0);
            }
            uint tmp301193 = c.T0;
            // The table base is 0x80080000 - 0x1650 = 0x8007E9B0. An index of 0x40 reads the first
            // entry there.
            c.T0 = (tmp301193 - 0x1650);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(8, 8, -0x1650, c.T0, tmp301193);
            }
            uint tmp301196 = c.T0;
            uint tmp4b1196 = c.A3;
            c.T0 = tmp301196 + tmp4b1196;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(8, 8, 7, c.T0, tmp301196, tmp4b1196);
            }
            uint tmp3d1197 = c.T0;
            // The halfword is sign-extended, as a MIPS lh instruction does.
            c.T0 = (uint)(short)mem.ReadU16((uint)((int)tmp3d1197));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(8, c.T0, c.T0);
            }
            uint tmp4c1197 = c.At;
            uint tmp501197 = c.T0;
            c.T0 = tmp501197 << ((int)tmp4c1197 & 31);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(8, 8, (int)tmp4c1197 & 31, c.T0, tmp501197);
            }
        }
        else
        {
            c.T0 = 0x0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(8, c.T0);
            }
        }
        uint tmp651197 = c.T0;
        // The logical shift by 12 drops 12 fractional bits. In the 0x10000 example the result is
        // (entry << 8) >> 12.
        c.V0 = c.T0 >> 12;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(2, 8, 12, c.V0, tmp651197);
        }
    }

    /// <summary>
    /// Projects a point through the GTE using the rotation matrix stored at 0x80083038. It writes
    /// to A0: screen X at +0, screen Y at +4 (both sign-extended) and IR3 at +8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800170A0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A3 = 0x80080000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(7, c.A3);
        }
        uint tmp761199 = c.A3;
        // The block at 0x80083038 holds five matrix words at +0x00..+0x10 and three origin words
        // at +0x28, +0x2C and +0x30.
        c.A3 = (c.A3 + 0x3038);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(7, 7, 0x3038, c.A3, tmp761199);
        }
        c.At = mem.ReadU32(c.A3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(1, c.A3, c.At);
        }
        c.V0 = mem.ReadU32((uint)(c.A3 + 0x4));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A3 + 0x4, c.V0);
        }
        c.V1 = mem.ReadU32((uint)(c.A3 + 0x8));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A3 + 0x8, c.V1);
        }
        c.A2 = mem.ReadU32((uint)(c.A3 + 0xc));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(6, c.A3 + 0xc, c.A2);
        }
        c.T0 = mem.ReadU32((uint)(c.A3 + 0x10));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(8, c.A3 + 0x10, c.T0);
        }
        // Control registers 0–4 hold the 3x3 rotation matrix as packed 16-bit pairs. Registers 5–7
        // (the translation) are zeroed, so only the difference vector built below is rotated.
        Gte.WriteControl(0, c.At);
        Gte.WriteControl(1, c.V0);
        Gte.WriteControl(2, c.V1);
        Gte.WriteControl(3, c.A2);
        Gte.WriteControl(4, c.T0);
        Gte.WriteControl(5, 0x0);
        Gte.WriteControl(6, 0x0);
        Gte.WriteControl(7, 0x0);
        c.A2 = mem.ReadU32((uint)(c.A3 + 0x28));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(6, c.A3 + 0x28, c.A2);
        }
        c.T0 = mem.ReadU32((uint)(c.A3 + 0x30));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(8, c.A3 + 0x30, c.T0);
        }
        // This read comes last because it replaces the block base that A3 has held for the earlier
        // loads.
        c.A3 = mem.ReadU32((uint)(c.A3 + 0x2c));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(7, c.A3 + 0x2c, c.A3);
        }
        // The point at A1 is three 32-bit words. The three differences are built with mixed
        // operand order and axes.
        c.At = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(1, c.A1, c.At);
        }
        c.V0 = mem.ReadU32((uint)(c.A1 + 0x4));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A1 + 0x4, c.V0);
        }
        c.V1 = mem.ReadU32((uint)(c.A1 + 0x8));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A1 + 0x8, c.V1);
        }
        uint tmp771190 = c.At;
        uint tmp791190 = c.A2;
        c.At = (tmp771190 - tmp791190);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(1, 1, 6, c.At, tmp771190, tmp791190);
        }
        // The first point word minus origin +0x28 goes to data register 1 (VZ0). The GTE takes
        // only its low 16 bits.
        Gte.Write(1, c.At);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mtc2(1, 1, c.At);
        }
        uint tmp561191 = c.A3;
        uint tmp261191 = c.V0;
        c.V0 = (tmp561191 - tmp261191);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(2, 7, 2, c.V0, tmp561191, tmp261191);
        }
        uint tmp461191 = c.T0;
        uint tmp381191 = c.V1;
        c.V1 = (tmp461191 - tmp381191);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(3, 8, 3, c.V1, tmp461191, tmp381191);
        }
        uint tmp381192 = c.V1;
        c.V1 = (tmp381192 << 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(3, 3, 16, c.V1, tmp381192);
        }
        uint tmp521192 = c.V0;
        // VX0 sits in the low half of data register 0 and VY0 in the high half. Masking stops a
        // negative X from sign-filling the Y half.
        c.V0 &= 0xffff;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, 0xffff, c.V0, tmp521192);
        }
        uint tmp521193 = c.V0;
        uint tmp5f1193 = c.V1;
        c.V0 = tmp521193 | tmp5f1193;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 3, c.V0, tmp521193, tmp5f1193);
        }
        Gte.Write(0, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mtc2(0, 2, c.V0);
        }
        // RTPS rotates vector 0 by the loaded matrix and perspective-projects it. SXY2 (data
        // register 14) then holds packed screen X/Y, and IR3 (register 27) holds the rotated third
        // component.
        Gte.Rtps(12, false);
        c.At = Gte.Read(14);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mfc2(1, 14, c.At);
        }
        c.V1 = Gte.Read(27);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mfc2(3, 27, c.V1);
        }
        uint tmp6f1195 = c.At;
        // Shifting left 16 and then arithmetically right 16 sign-extends the low halfword. For
        // example, 0x0001FFF6 gives X = -10 and Y = 1.
        c.V0 = (c.At << 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 1, 16, c.V0, tmp6f1195);
        }
        uint tmp6f1196 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 2, 16, c.V0, tmp6f1196);
        }
        uint tmp721196 = c.At;
        c.At = (uint)((int)c.At >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(1, 1, 16, c.At, tmp721196);
        }
        mem.WriteU32(c.A0, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A0, c.V0);
        }
        mem.WriteU32((uint)(c.A0 + 0x4), c.At);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(1, c.A0 + 0x4, c.At);
        }
        mem.WriteU32((uint)(c.A0 + 0x8), c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.A0 + 0x8, c.V1);
        }
    }

    /// <summary>
    /// Does the same as func_800170A0, but each difference is arithmetically shifted right by A2
    /// (masked to 0..31) before loading into the GTE. The stored IR3 is shifted left by A2 again,
    /// while screen X/Y are stored as projected. This lets offsets wider than 16 bits fit the GTE
    /// inputs: with A2=2, a difference of 0x12345 becomes 0x48D1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017144(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A3 = 0x80080000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(7, c.A3);
        }
        uint tmp4d1199 = c.A3;
        c.A3 = (c.A3 + 0x3038);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(7, 7, 0x3038, c.A3, tmp4d1199);
        }
        c.At = mem.ReadU32(c.A3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(1, c.A3, c.At);
        }
        c.V0 = mem.ReadU32((uint)(c.A3 + 0x4));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A3 + 0x4, c.V0);
        }
        c.V1 = mem.ReadU32((uint)(c.A3 + 0x8));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A3 + 0x8, c.V1);
        }
        c.T0 = mem.ReadU32((uint)(c.A3 + 0xc));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(8, c.A3 + 0xc, c.T0);
        }
        c.T1 = mem.ReadU32((uint)(c.A3 + 0x10));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(9, c.A3 + 0x10, c.T1);
        }
        Gte.WriteControl(0, c.At);
        Gte.WriteControl(1, c.V0);
        Gte.WriteControl(2, c.V1);
        Gte.WriteControl(3, c.T0);
        Gte.WriteControl(4, c.T1);
        Gte.WriteControl(5, 0x0);
        Gte.WriteControl(6, 0x0);
        Gte.WriteControl(7, 0x0);
        c.T1 = mem.ReadU32((uint)(c.A3 + 0x28));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(9, c.A3 + 0x28, c.T1);
        }
        c.T0 = mem.ReadU32((uint)(c.A3 + 0x30));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(8, c.A3 + 0x30, c.T0);
        }
        c.A3 = mem.ReadU32((uint)(c.A3 + 0x2c));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(7, c.A3 + 0x2c, c.A3);
        }
        c.At = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(1, c.A1, c.At);
        }
        c.V0 = mem.ReadU32((uint)(c.A1 + 0x4));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A1 + 0x4, c.V0);
        }
        c.V1 = mem.ReadU32((uint)(c.A1 + 0x8));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A1 + 0x8, c.V1);
        }
        uint tmp6f11a4 = c.At;
        uint tmp7011a4 = c.T1;
        c.At = (tmp6f11a4 - tmp7011a4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(1, 1, 9, c.At, tmp6f11a4, tmp7011a4);
        }
        uint tmp7c11a4 = c.A2;
        uint tmp7811a4 = c.At;
        // The shift is applied before the 16-bit truncation done by the GTE load, so the high bits
        // are kept as far as the shift allows.
        c.At = (uint)((int)tmp7811a4 >> ((int)tmp7c11a4 & 31));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(1, 1, (int)tmp7c11a4 & 31, c.At, tmp7811a4);
        }
        Gte.Write(1, c.At);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mtc2(1, 1, c.At);
        }
        uint tmp571191 = c.A3;
        uint tmp281191 = c.V0;
        c.V0 = (tmp571191 - tmp281191);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(2, 7, 2, c.V0, tmp571191, tmp281191);
        }
        uint tmp741191 = c.A2;
        uint tmp701191 = c.V0;
        c.V0 = (uint)((int)tmp701191 >> ((int)tmp741191 & 31));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 2, (int)tmp741191 & 31, c.V0, tmp701191);
        }
        uint tmp481192 = c.T0;
        uint tmp391192 = c.V1;
        c.V1 = (tmp481192 - tmp391192);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(3, 8, 3, c.V1, tmp481192, tmp391192);
        }
        uint tmp3a1193 = c.A2;
        uint tmp3c1193 = c.V1;
        // The third difference is shifted and then moved to the high half for VY0, in the same way
        // as the unscaled routine.
        c.V1 = (uint)((int)tmp3c1193 >> ((int)tmp3a1193 & 31));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(3, 3, (int)tmp3a1193 & 31, c.V1, tmp3c1193);
        }
        uint tmp3c1194 = c.V1;
        c.V1 = (tmp3c1194 << 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(3, 3, 16, c.V1, tmp3c1194);
        }
        uint tmp491195 = c.V0;
        c.V0 &= 0xffff;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, 0xffff, c.V0, tmp491195);
        }
        uint tmp491196 = c.V0;
        uint tmp571196 = c.V1;
        c.V0 = tmp491196 | tmp571196;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 3, c.V0, tmp491196, tmp571196);
        }
        Gte.Write(0, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mtc2(0, 2, c.V0);
        }
        Gte.Rtps(12, false);
        c.At = Gte.Read(14);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mfc2(1, 14, c.At);
        }
        c.V1 = Gte.Read(27);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mfc2(3, 27, c.V1);
        }
        uint tmp661198 = c.At;
        c.V0 = (c.At << 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 1, 16, c.V0, tmp661198);
        }
        uint tmp661199 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 2, 16, c.V0, tmp661199);
        }
        uint tmp671199 = c.At;
        c.At = (uint)((int)c.At >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(1, 1, 16, c.At, tmp671199);
        }
        uint tmp6e1199 = c.A2;
        uint tmp6f1199 = c.V1;
        // Only IR3 is restored to the input scale. Any low bits lost in the right shifts stay
        // lost, so the result is a multiple of 2^A2.
        c.V1 = tmp6f1199 << ((int)tmp6e1199 & 31);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(3, 3, (int)tmp6e1199 & 31, c.V1, tmp6f1199);
        }
        // The output layout is the same as func_800170A0: X, Y and the rescaled IR3 at A0 + 0, 4
        // and 8.
        mem.WriteU32(c.A0, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A0, c.V0);
        }
        mem.WriteU32((uint)(c.A0 + 0x4), c.At);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(1, c.A0 + 0x4, c.At);
        }
        mem.WriteU32((uint)(c.A0 + 0x8), c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.A0 + 0x8, c.V1);
        }
    }
}
