namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Recompiled routine for one vertex entry: on first visit it computes a lit, fog-shaded colour
    /// and projected position on the GTE and caches the results in the entry; on a later visit it
    /// reloads those cached values instead. Every register write is mirrored to PGXP only when CPU
    /// tracking is on.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800446B0(CpuContext c, IMemory m)
    {
        // The concrete PSMemory type is required here; a different IMemory implementation makes
        // this cast throw.
        var memory = (PSMemory) m;
        // These locals hold pre-instruction register values so PGXP calls can be given the old
        // operands after a register has been overwritten.
        var local_at = c.At;
        var local_v0 = c.V0;
        var local_v1 = c.V1;
        var local_a0 = c.A0;
        var local_a1 = c.A1;
        var local_a2 = c.A2;
        var local_a3 = c.A3;
        var local_t0 = c.T0;
        var local_t1 = c.T1;
        var local_t2 = c.T2;
        var local_t3 = c.T3;
        var local_t5 = c.T5;
        var local_t6 = c.T6;
        var local_t7 = c.T7;
        var local_t8 = c.T8;
        var local_t9 = c.T9;
        var local_s6 = c.S6;
        uint gteData;
        // 0x800446B0: sll        S6, T8, 2
        c.S6 = c.T8 << 2;
        // Entry stride is four bytes: S6 = T8 * 4 + V1, so index 3 lands at V1 + 12 before the
        // field offsets are added.
        if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 24, 2, c.S6, local_t8);
        // 0x800446B4: addu       S6, S6, V1
        local_s6 = c.S6;
        c.S6 = c.S6 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(22, 22, 3, c.S6, local_s6, local_v1);
        // 0x800446B8: lh         A0, 0x126(S6)
        c.A0 = (uint)(int)(short)memory.ReadU16((uint)(c.S6 + 294));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S6 + 294u, c.A0);
        // 0x800446BC: sll        A2, T8, 8
        c.A2 = c.T8 << 8;
        // A2 = T8 * 256, the index scaled into the high-precision coordinate later offset by T5.
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 24, 8, c.A2, local_t8);
        // 0x800446C0: and        A0, A0, A1
        local_a0 = c.A0;
        c.A0 = c.A0 & c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 5, c.A0, local_a0, local_a1);
        // 0x800446CC: move       A3, T9
        c.A3 = c.T9;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 25, c.A3);
        // Zero after masking means this entry is not yet marked, so the full compute path runs;
        // any set bit takes the reload path below.
        if (c.A0 == 0u)
        {
            // 0x800446D0: addu       A2, A2, T5
            local_a2 = c.A2;
            c.A2 = c.A2 + c.T5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 13, c.A2, local_a2, local_t5);
            // 0x800446D4: addu       A3, A3, T6
            local_a3 = c.A3;
            c.A3 = c.A3 + c.T6;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 14, c.A3, local_a3, local_t6);
            // 0x800446D8: ctc2       A3, H1
            Gte.Write(1, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 7, c.A3);
            // 0x800446DC: addu       T8, T8, T0
            c.T8 = c.T8 + c.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 8, c.T8, local_t8, local_t0);
            // 0x800446E0: addu       T9, T9, T1
            c.T9 = c.T9 + c.T1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(25, 25, 9, c.T9, local_t9, local_t1);
            // 0x800446E8: li         V0, 0x10
            c.V0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // A zero T7 skips the table lookup and V0 keeps the default 16.
            if (c.T7 != 0u)
            {
                // 0x800446F0: andi       T8, T8, 0xFF
                local_t8 = c.T8;
                c.T8 = c.T8 & 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, (ushort)255, c.T8, local_t8);
                // 0x800446F4: andi       T9, T9, 0xFF00
                local_t9 = c.T9;
                c.T9 = c.T9 & 65280u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, (ushort)65280, c.T9, local_t9);
                // 0x800446FC: ori        V0, zero, 0xFF00
                c.V0 = 0u | 65280u;
                // This value is overwritten by the next instruction and has no effect on the
                // result.
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65280, c.V0, 0u);
                // 0x80044704: or         V0, T8, T9
                local_t8 = c.T8;
                local_t9 = c.T9;
                c.V0 = c.T8 | c.T9;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 24, 25, c.V0, local_t8, local_t9);
                // When the high byte of T9 is all ones, only the low byte of the combined index is
                // kept, so the lookup offset stays in 0..255.
                if (65280u == c.T9)
                {
                    // 0x8004470C: andi       V0, V0, 0xFF
                    local_v0 = c.V0;
                    c.V0 = c.V0 & 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)255, c.V0, local_v0);
                }
                // 0x80044710: addu       V0, V0, T7
                local_v0 = c.V0;
                c.V0 = c.V0 + c.T7;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 15, c.V0, local_v0, local_t7);
                // 0x80044714: lbu        V0, 0x0(V0)
                c.V0 = memory.ReadU8(c.V0);
                // The loaded byte has no tracked geometry, so PGXP drops whatever it held for V0.
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // 0x80044718: nop
            }
            // 0x8004471C: li         A1, 0xFFFFFFFF
            c.A1 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // 0x80044720: sh         A1, 0x126(S6)
            memory.WriteU16((uint)(c.S6 + 294), (ushort)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.S6 + 294u, c.A1);
            // 0x80044724: andi       T8, T8, 0x1F
            local_t8 = c.T8;
            // Both coordinates are folded into 5 bits each: index = (T8 & 31) | ((T9 & 0x1F00) >>
            // 3). For T8 = 3 and T9 = 0x0500 the index is 3 | 0xA0 = 0xA3, times 4 gives word
            // offset 0x28C.
            c.T8 = c.T8 & 31u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, (ushort)31, c.T8, local_t8);
            // 0x80044728: andi       T9, T9, 0x1F00
            local_t9 = c.T9;
            c.T9 = c.T9 & 7936u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, (ushort)7936, c.T9, local_t9);
            // 0x8004472C: srl        T9, T9, 3
            local_t9 = c.T9;
            c.T9 = c.T9 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 25, 3, c.T9, local_t9);
            // 0x80044730: or         T8, T8, T9
            local_t8 = c.T8;
            local_t9 = c.T9;
            c.T8 = c.T8 | c.T9;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, local_t8, local_t9);
            // 0x80044734: sll        T8, T8, 2
            local_t8 = c.T8;
            c.T8 = c.T8 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 2, c.T8, local_t8);
            // 0x80044738: addu       A0, T8, T2
            local_t8 = c.T8;
            c.A0 = c.T8 + c.T2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 24, 10, c.A0, local_t8, local_t2);
            // 0x8004473C: addu       A1, T8, T3
            c.A1 = c.T8 + c.T3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 24, 11, c.A1, local_t8, local_t3);
            // 0x80044740: lw         T9, 0x398(V1)
            c.T9 = memory.ReadU32((uint)(c.V1 + 920));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 920u, c.T9);
            // 0x80044744: lw         A0, 0x0(A0)
            c.A0 = memory.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
            // 0x80044748: lw         A1, 0x0(A1)
            c.A1 = memory.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
            // 0x8004474C: mtc2       A0, R6_vec2_xy
            Gte.Write(6, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(6, 4, c.A0);
            // 0x80044750: sll        T8, A1, 4
            local_a1 = c.A1;
            c.T8 = c.A1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 5, 4, c.T8, local_a1);
            // 0x80044754: andi       T8, T8, 0xFF0
            local_t8 = c.T8;
            c.T8 = c.T8 & 4080u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, (ushort)4080, c.T8, local_t8);
            // 0x80044758: mtc2       T8, C2_RBK
            Gte.WriteControl(21, c.T8);
            // 0x8004475C: srl        T8, A1, 4
            c.T8 = c.A1 >> 4;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 5, 4, c.T8, local_a1);
            // 0x80044760: andi       T8, T8, 0xFF0
            local_t8 = c.T8;
            c.T8 = c.T8 & 4080u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, (ushort)4080, c.T8, local_t8);
            // 0x80044764: mtc2       T8, C2_GBK
            Gte.WriteControl(22, c.T8);
            // 0x80044768: srl        T8, A1, 12
            c.T8 = c.A1 >> 12;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 5, 12, c.T8, local_a1);
            // 0x8004476C: andi       T8, T8, 0xFF0
            local_t8 = c.T8;
            c.T8 = c.T8 & 4080u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, (ushort)4080, c.T8, local_t8);
            // 0x80044770: mtc2       T8, C2_BBK
            Gte.WriteControl(23, c.T8);
            // 0x80044774: mtc2       T9, R8_pad2_rgb
            Gte.Write(8, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 25, c.T9);
            // 0x80044778: sra        A0, A0, 24
            local_a0 = c.A0;
            // The top bytes of both table words are sign-extended into A0 and A1 for the height
            // interpolation that follows.
            c.A0 = (uint)((int)c.A0 >> 24);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 24, c.A0, local_a0);
            // 0x8004477C: sra        A1, A1, 24
            local_a1 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 24);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 24, c.A1, local_a1);
            // 0x80044780: dpcs
            Gte.Dpcs(12, false);
            // 0x80044784: subu       T8, A1, A0
            local_a0 = c.A0;
            local_a1 = c.A1;
            c.T8 = c.A1 - c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 5, 4, c.T8, local_a1, local_a0);
            // 0x80044788: mult       T9, T8
            c.LO = (uint)((long)(int)c.T9 * (int)c.T8);
            c.HI = (uint)(((long)(int)c.T9 * (int)c.T8) >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(25, 24, c.HI, c.LO, c.T9, c.T8, true);
            // 0x8004478C: sll        A0, A0, 3
            local_a0 = c.A0;
            c.A0 = c.A0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, local_a0);
            // 0x80044790: mflo       A1
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
            // 0x80044794: sra        A1, A1, 9
            local_a1 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 9);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 9, c.A1, local_a1);
            // 0x80044798: addu       A0, A0, A1
            local_a0 = c.A0;
            local_a1 = c.A1;
            c.A0 = c.A0 + c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 5, c.A0, local_a0, local_a1);
            // 0x8004479C: andi       V0, V0, 0x1F
            local_v0 = c.V0;
            c.V0 = c.V0 & 31u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)31, c.V0, local_v0);
            // 0x800447A0: mult       V0, A0
            c.LO = (uint)((long)(int)c.V0 * (int)c.A0);
            c.HI = (uint)(((long)(int)c.V0 * (int)c.A0) >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, c.V0, c.A0, true);
            // 0x800447A4: cfc2       T8, IR2_otz
            c.T8 = Gte.Read(22);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 22, c.T8);
            // 0x800447A8: lh         T9, 0x374(V1)
            c.T9 = (uint)(int)(short)memory.ReadU16((uint)(c.V1 + 884));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(25, c.V1 + 884u, c.T9);
            // 0x800447AC: srl        A1, T8, 12
            local_t8 = c.T8;
            c.A1 = c.T8 >> 12;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 24, 12, c.A1, local_t8);
            // 0x800447B0: andi       A1, A1, 0xFF0
            local_a1 = c.A1;
            c.A1 = c.A1 & 4080u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, (ushort)4080, c.A1, local_a1);
            // 0x800447B4: addu       T9, T8, T9
            local_t9 = c.T9;
            c.T9 = c.T8 + c.T9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(25, 24, 25, c.T9, local_t8, local_t9);
            // 0x800447B8: mflo       T8
            c.T8 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(24, c.T8, c.LO);
            // 0x800447BC: sra        T8, T8, 7
            local_t8 = c.T8;
            // The scaled height plus AT is shifted into the upper halfword and combined with the
            // low 16 bits of A2 to form the packed XY vertex for RTPS.
            c.T8 = (uint)((int)c.T8 >> 7);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 24, 7, c.T8, local_t8);
            // 0x800447C0: addu       T8, T8, AT
            local_t8 = c.T8;
            c.T8 = c.T8 + c.At;
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 1, c.T8, local_t8, local_at);
            // 0x800447C4: sll        T8, T8, 17
            local_t8 = c.T8;
            c.T8 = c.T8 << 17;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 17, c.T8, local_t8);
            // 0x800447C8: andi       A0, A2, 0xFFFF
            local_a2 = c.A2;
            c.A0 = c.A2 & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 6, (ushort)65535, c.A0, local_a2);
            // 0x800447CC: or         A0, A0, T8
            local_a0 = c.A0;
            local_t8 = c.T8;
            c.A0 = c.A0 | c.T8;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 24, c.A0, local_a0, local_t8);
            // 0x800447D4: mtc2       A0, R0_xy
            Gte.Write(0, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 4, c.A0);
            // Absolute values of both coordinates feed an octagonal distance estimate: max + min /
            // 4.
            if ((int)c.A3 < 0)
            {
                // 0x800447D8: negu       A3, A3
                local_a3 = c.A3;
                c.A3 = 0u - c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 0, 7, c.A3, 0u, local_a3);
            }
            // 0x800447E4: move       T8, A2
            c.T8 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(24, 6, c.T8);
            if ((int)c.A2 < 0)
            {
                // 0x800447E8: negu       T8, A2
                local_a2 = c.A2;
                c.T8 = 0u - c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 0, 6, c.T8, 0u, local_a2);
            }
            // 0x800447F0: rtps
            Gte.Rtps(12, false);
            // 0x800447F4: subu       A0, T8, A3
            local_t8 = c.T8;
            local_a3 = c.A3;
            c.A0 = c.T8 - c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 24, 7, c.A0, local_t8, local_a3);
            // A nonnegative difference means |A2| >= |A3|, so the larger value stays in T8 and a
            // quarter of the smaller is added; otherwise the roles swap.
            if ((int)c.A0 >= 0)
            {
                // 0x800447FC: sra        A0, A3, 2
                c.A0 = (uint)((int)c.A3 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 7, 2, c.A0, local_a3);
            }
            else
            {
                // 0x80044800: sra        A0, A3, 2
                c.A0 = (uint)((int)c.A3 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 7, 2, c.A0, local_a3);
                // 0x80044804: sra        A0, T8, 2
                c.A0 = (uint)((int)c.T8 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 24, 2, c.A0, local_t8);
                // 0x8004480C: move       T8, A3
                c.T8 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(24, 7, c.T8);
            }
            // 0x80044814: addu       T8, T8, A0
            local_t8 = c.T8;
            local_a0 = c.A0;
            c.T8 = c.T8 + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 4, c.T8, local_t8, local_a0);
            // 0x80044818: subu       T8, T8, 2048
            local_t8 = c.T8;
            // Distances at or below 2048 give full fog colour from A1 >> 5; beyond that the factor
            // fades linearly as (4096 - d) * A1 >> 17 and reaches zero at 4096 or more.
            c.T8 = c.T8 - 2048u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, (short)-2048, c.T8, local_t8);
            var packFogColor = true;
            if ((int)c.T8 >= 0)
            {
                // 0x80044824: li         A3, 0x1000
                c.A3 = 4096u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                // 0x80044828: subu       T8, A3, T8
                local_a3 = c.A3;
                local_t8 = c.T8;
                c.T8 = c.A3 - c.T8;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 7, 24, c.T8, local_a3, local_t8);
                // 0x80044830: mult       T8, A1
                c.LO = (uint)((long)(int)c.T8 * (int)c.A1);
                c.HI = (uint)(((long)(int)c.T8 * (int)c.A1) >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(24, 5, c.HI, c.LO, c.T8, c.A1, true);
                if ((int)c.T8 > 0)
                {
                    // 0x80044838: mflo       A1
                    c.A1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                    // 0x80044840: sra        A1, A1, 17
                    local_a1 = c.A1;
                    c.A1 = (uint)((int)c.A1 >> 17);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 17, c.A1, local_a1);
                }
                else
                {
                    // A nonpositive falloff leaves A1 unscaled, so the packed colour is forced to
                    // zero instead.
                    packFogColor = false;
                }
            }
            else
            {
                // 0x80044820: li         A3, 0x1000
                c.A3 = 4096u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                // 0x80044834: sra        A1, A1, 5
                local_a1 = c.A1;
                c.A1 = c.A1 >> 5;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 5, c.A1, local_a1);
            }
            if (packFogColor)
            {
                // 0x80044844: sll        A0, A1, 8
                local_a1 = c.A1;
                c.A0 = c.A1 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 8, c.A0, local_a1);
                // 0x80044848: or         A1, A1, A0
                local_a0 = c.A0;
                c.A1 = c.A1 | c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 4, c.A1, local_a1, local_a0);
                // 0x8004484C: sll        A0, A0, 8
                c.A0 = c.A0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, local_a0);
                // 0x80044850: or         T8, A1, A0
                local_a1 = c.A1;
                local_a0 = c.A0;
                c.T8 = c.A1 | c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 5, 4, c.T8, local_a1, local_a0);
            }
            else
            {
                // 0x80044854: li         T8, 0
                c.T8 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);
            }
            // 0x8004485C: swc2       IR2_odotfc, 0x1E8(S6)
            gteData = Gte.Read(14);
            memory.WriteU32((uint)(c.S6 + 488), gteData);
            // These two PGXP calls run whether or not tracking is enabled, unlike the others.
            PgxpCpu.Swc2(14, c.S6 + 488u, gteData);
            // 0x80044860: swc2       IR2_mac2, 0x2AC(S6)
            gteData = Gte.Read(19);
            memory.WriteU32((uint)(c.S6 + 684), gteData);
            PgxpCpu.Swc2(19, c.S6 + 684u, gteData);
            // 0x80044864: sw         T8, 0x60(S6)
            memory.WriteU32((uint)(c.S6 + 96), c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S6 + 96u, c.T8);
            // 0x80044868: sh         T9, 0x124(S6)
            memory.WriteU16((uint)(c.S6 + 292), (ushort)c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(25, c.S6 + 292u, c.T9);
        }
        else
        {
            // The screen-coordinate FIFO is shifted by one slot so the cached entry lands in the
            // newest position, matching the state a fresh RTPS would leave.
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
            // Cached values come from the same entry offsets the compute path stores to; an entry
            // must have been computed once before its marker is set.
            gteData = memory.ReadU32((uint)(c.S6 + 488));
            Gte.Write(14, gteData);
            PgxpCpu.Lwc2(14, c.S6 + 488u, gteData);
            gteData = memory.ReadU32((uint)(c.S6 + 684));
            Gte.Write(19, gteData);
            PgxpCpu.Lwc2(19, c.S6 + 684u, gteData);
            c.T8 = memory.ReadU32((uint)(c.S6 + 96));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.S6 + 96u, c.T8);
            c.T9 = memory.ReadU16((uint)(c.S6 + 292));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(25, c.S6 + 292u, c.T9);
        }
    }
}
