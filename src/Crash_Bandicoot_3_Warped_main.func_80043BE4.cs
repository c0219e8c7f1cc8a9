/*
 * Projects one point through the PlayStation GTE and caches the result in a per-entry record at S6
 * = T8 + V1. The halfword at S6+294 is ANDed with the mask in A1 to decide between the paths. On a
 * miss it builds the vertex from T8/T9 and the offsets in T0–T5, projects it with RTPS, picks a
 * colour from a table word and depth-cues it by an approximate distance. It then stores the screen
 * position, depth, colour and a grey level into the record and sets the flag. On a hit it shifts
 * the GTE screen FIFOs and reloads those stored values, so later code sees the same GTE and
 * register state either way. Every step is mirrored into PGXP when CPU tracking is on.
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
    /// Works entirely on the shared CpuContext registers and GTE state. Outputs are left in T8
    /// (colour), T9 (packed grey) and A2, and in the GTE screen FIFOs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80043BE4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint tmp35 = c.T8;
        uint tmp36 = c.V1;
        c.S6 = (uint)(tmp35 + tmp36);
        if (Pgxp.CpuTracking) PgxpCpu.Add(22, 24, 3, c.S6, tmp35, tmp36);
        // Sign-extended cache flag for this entry. Only the bits selected by A1 matter in the test
        // below.
        c.A0 = (uint)((short)(mem.ReadU16((uint)(c.S6 + 294))));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.S6 + 294), c.A0);
        uint tmp43 = c.T8;
        // A3 holds T8 scaled by 256 before T8 is reused. It becomes the vertex Z on the miss path.
        c.A3 = (uint)(c.T8 << 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 24, 8, c.A3, tmp43);
        uint tmp47 = c.A0;
        uint tmp48 = c.A1;
        c.A0 = (uint)(tmp47 & tmp48);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 5, c.A0, tmp47, tmp48);
        // Nonzero means this entry was already computed for the requested mask, so control goes to
        // the cached path after the if block.
        if (c.A0 != 0)
        {
            uint tmp51 = c.T9;
            c.A2 = (uint)(c.T9 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 25, 2, c.A2, tmp51);
        } else
        {
            // Miss path: X = T9*4 + T4 and Z = T8*256 + T5. Z goes into GTE data register 1 (VZ0).
            uint tmp55 = c.T9;
            c.A2 = (uint)(c.T9 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 25, 2, c.A2, tmp55);
            uint tmp59 = c.A2;
            uint tmp60 = c.T4;
            c.A2 = (uint)(tmp59 + tmp60);
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 12, c.A2, tmp59, tmp60);
            uint tmp63 = c.A3;
            uint tmp64 = c.T5;
            c.A3 = (uint)(tmp63 + tmp64);
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 13, c.A3, tmp63, tmp64);
            Gte.Write(1, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 7, c.A3);
            uint tmp68 = c.T8;
            uint tmp69 = c.T2;
            c.T8 = (uint)(tmp68 + tmp69);
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 10, c.T8, tmp68, tmp69);
            uint tmp71 = c.T9;
            uint tmp72 = c.T0;
            c.T9 = (uint)(tmp71 + tmp72);
            if (Pgxp.CpuTracking) PgxpCpu.Add(25, 25, 8, c.T9, tmp71, tmp72);
            // Builds a table index from the offset coordinates. (T8+T2) & 0xFC is shifted left 6
            // and (T9+T0) & 0x3F00 is shifted right 6, giving a word-aligned index into the table
            // at T3.
            uint tmp74 = c.T8;
            c.T8 = (uint)(c.T8 & 252u);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, (ushort)252, c.T8, tmp74);
            uint tmp76 = c.T9;
            c.T9 = (uint)(c.T9 & 16128u);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, (ushort)16128, c.T9, tmp76);
            uint tmp78 = c.T8;
            c.T8 = (uint)(c.T8 << 6);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 6, c.T8, tmp78);
            uint tmp80 = c.T9;
            c.T9 = (uint)(c.T9 >> 6);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 25, 6, c.T9, tmp80);
            // Writing 0xFFFF marks the entry as computed. Any later nonzero mask in A1 then takes
            // the cached path.
            c.A1 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            mem.WriteU16((uint)(c.S6 + 294), (ushort)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, (c.S6 + 294), c.A1);
            uint tmp84 = c.T8;
            uint tmp85 = c.T9;
            c.T8 = (uint)(tmp84 | tmp85);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, tmp84, tmp85);
            uint tmp87 = c.T8;
            uint tmp88 = c.T3;
            c.A0 = (uint)(tmp87 + tmp88);
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 24, 11, c.A0, tmp87, tmp88);
            c.A0 = mem.ReadU32((uint)(c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.A0), c.A0);
            uint tmp94 = c.A2;
            c.T9 = (uint)(c.A2 & 65535u);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 6, (ushort)65535, c.T9, tmp94);
            uint tmp96 = c.A0;
            // Bits 24–31 of the table word, scaled by 4, plus T1 give Y. Shifting it left 17
            // doubles Y and places it in the upper half of VXY0. X occupies the lower half.
            c.T8 = (uint)(c.A0 >> 22);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 4, 22, c.T8, tmp96);
            uint tmp98 = c.T8;
            c.T8 = (uint)(c.T8 & 1020u);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, (ushort)1020, c.T8, tmp98);
            uint tmp100 = c.T8;
            uint tmp101 = c.T1;
            c.T8 = (uint)(tmp100 + tmp101);
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 9, c.T8, tmp100, tmp101);
            uint tmp103 = c.T8;
            c.T8 = (uint)(c.T8 << 17);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 17, c.T8, tmp103);
            uint tmp105 = c.T9;
            uint tmp106 = c.T8;
            c.T9 = (uint)(tmp105 | tmp106);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 24, c.T9, tmp105, tmp106);
            if ((int)c.A3 >= 0)
            {
                Gte.Write(0, c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 25, c.T9);
            } else
            {
                Gte.Write(0, c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 25, c.T9);
                uint tmp113 = 0u;
                uint tmp114 = c.A3;
                c.A3 = (uint)(tmp113 - tmp114);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 0, 7, c.A3, tmp113, tmp114);
            }
            if ((int)c.A2 >= 0)
            {
                uint tmp117 = c.A0;
                c.A0 = (uint)(c.A0 << 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, tmp117);
            } else
            {
                uint tmp119 = c.A0;
                c.A0 = (uint)(c.A0 << 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, tmp119);
                uint tmp121 = 0u;
                uint tmp122 = c.A2;
                c.A2 = (uint)(tmp121 - tmp122);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 0, 6, c.A2, tmp121, tmp122);
            }
            // RTPS projects VXY0/VZ0 with a 12-bit shift. It pushes the new screen XY and depth
            // into the FIFOs read at the end of this path.
            Gte.Rtps(12, false);
            uint tmp125 = c.A0;
            // The earlier shift left by 8 and this shift right by 8 clear the top byte. The low 24
            // bits of the table word become the colour written to RGBC and RGB2.
            c.A0 = (uint)(c.A0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 8, c.A0, tmp125);
            Gte.Write(6, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(6, 4, c.A0);
            Gte.Write(22, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(22, 4, c.A0);
            // Distance estimate: max(|X|,|Z|) + min(|X|,|Z|)/4. For example, |X|=8000 and |Z|=4000
            // give 8000 + 1000 = 9000.
            uint tmp130 = c.A2;
            uint tmp131 = c.A3;
            c.A0 = (uint)(tmp130 - tmp131);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 6, 7, c.A0, tmp130, tmp131);
            if ((int)c.A0 >= 0)
            {
                uint tmp134 = c.A3;
                c.A0 = (uint)((int)c.A3 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 7, 2, c.A0, tmp134);
            } else
            {
                uint tmp136 = c.A3;
                c.A0 = (uint)((int)c.A3 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 7, 2, c.A0, tmp136);
                uint tmp138 = c.A2;
                c.A0 = (uint)((int)c.A2 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 6, 2, c.A0, tmp138);
                c.A2 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 7, c.A2);
            }
            uint tmp141 = c.A2;
            uint tmp142 = c.A0;
            c.A2 = (uint)(tmp141 + tmp142);
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 4, c.A2, tmp141, tmp142);
            uint tmp143 = c.A2;
            // Distances under 16384 get no fog. A2 becomes the fog amount past that point.
            c.A2 = (uint)(c.A2 - 16384);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(-16384), c.A2, tmp143);
            bool depthClamped = false;
            if ((int)c.A2 < 0)
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            } else
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                uint tmp147 = c.A2;
                // At 4096 or more past the threshold the point counts as fully fogged. Colour and
                // grey are both forced to 0 below.
                c.T8 = (uint)(c.A2 - 4096);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 6, (short)(-4096), c.T8, tmp147);
                if ((int)c.T8 >= 0)
                {
                    c.A0 = c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
                    depthClamped = true;
                } else
                {
                    c.A0 = c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
                    c.T8 = Gte.Read(12);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 12, c.T8);
                    Gte.Write(8, c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 6, c.A2);
                    Gte.Dpcs(12, false);
                }
            }
            if (depthClamped)
            {
                c.T8 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);
                c.T9 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(25, c.T9);
            } else
            {
                // Grey level is (4096 - fog) / 32, replicated into three bytes. For example, fog
                // 2048 gives 2048/32 = 64, so T9 = 0x404040. No fog gives 128, so T9 = 0x808080.
                c.A3 = 4096u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                uint tmp154 = c.A3;
                uint tmp155 = c.A0;
                c.A0 = (uint)(tmp154 - tmp155);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 7, 4, c.A0, tmp154, tmp155);
                uint tmp157 = c.A0;
                c.A2 = (uint)(c.A0 >> 5);
                if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 4, 5, c.A2, tmp157);
                uint tmp159 = c.A2;
                c.A0 = (uint)(c.A2 << 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 8, c.A0, tmp159);
                uint tmp162 = c.A2;
                uint tmp163 = c.A0;
                c.T9 = (uint)(tmp162 | tmp163);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 6, 4, c.T9, tmp162, tmp163);
                uint tmp165 = c.A0;
                c.A0 = (uint)(c.A0 << 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, tmp165);
                uint tmp167 = c.T9;
                uint tmp168 = c.A0;
                c.T9 = (uint)(tmp167 | tmp168);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 4, c.T9, tmp167, tmp168);
                c.T8 = Gte.Read(22);
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 22, c.T8);
            }
            // The newest screen XY (SXY2) and depth (SZ3) are saved in the entry for the cached
            // path to restore. These PGXP calls run whatever the tracking flag is.
            uint tmp170 = Gte.Read(14);
            mem.WriteU32((uint)(c.S6 + 488), tmp170);
            PgxpCpu.Swc2(14, (c.S6 + 488), tmp170);
            uint tmp172 = Gte.Read(19);
            mem.WriteU32((uint)(c.S6 + 684), tmp172);
            PgxpCpu.Swc2(19, (c.S6 + 684), tmp172);
            mem.WriteU32((uint)(c.S6 + 96), c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, (c.S6 + 96), c.T8);
            // Only the low 16 bits of the grey triple are stored. Because all three bytes are
            // equal, the cached path can rebuild the full value.
            mem.WriteU16((uint)(c.S6 + 292), (ushort)c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(25, (c.S6 + 292), c.T9);
            return;
        }
        // Cached path: shifts SXY1/SXY2 down to SXY0/SXY1 and SZ2/SZ3 down to SZ1/SZ2. This
        // matches the FIFO advance RTPS would have done.
        c.T8 = Gte.Read(13);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 13, c.T8);
        c.T9 = Gte.Read(18);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 18, c.T9);
        Gte.Write(12, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(12, 24, c.T8);
        Gte.Write(17, c.T9);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(17, 25, c.T9);
        c.T8 = Gte.Read(14);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 14, c.T8);
        c.T9 = Gte.Read(19);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 19, c.T9);
        Gte.Write(13, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(13, 24, c.T8);
        Gte.Write(18, c.T9);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(18, 25, c.T9);
        // Reloads the colour and the 16-bit grey. T9 | (T9 << 8) rebuilds three equal bytes, for
        // example 0x4040 | 0x404000 = 0x404040.
        c.T9 = mem.ReadU16((uint)(c.S6 + 292));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(25, (c.S6 + 292), c.T9);
        c.T8 = mem.ReadU32((uint)(c.S6 + 96));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (c.S6 + 96), c.T8);
        uint tmp179 = c.T9;
        c.A0 = (uint)(c.T9 << 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 25, 8, c.A0, tmp179);
        uint tmp181 = c.T9;
        uint tmp182 = c.A0;
        c.T9 = (uint)(tmp181 | tmp182);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 4, c.T9, tmp181, tmp182);
        // The stored screen XY and depth go straight into SXY2 and SZ3, completing the emulated
        // push.
        uint tmp186 = mem.ReadU32((uint)(c.S6 + 488));
        Gte.Write(14, tmp186);
        PgxpCpu.Lwc2(14, (c.S6 + 488), tmp186);
        uint tmp189 = mem.ReadU32((uint)(c.S6 + 684));
        Gte.Write(19, tmp189);
        PgxpCpu.Lwc2(19, (c.S6 + 684), tmp189);
        return;
    }
}
