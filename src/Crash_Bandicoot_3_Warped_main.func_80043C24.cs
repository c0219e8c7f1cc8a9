/*
 * Projects or reuses one vertex for the record at T8 + V1 and returns a shade pair in T8 and T9.
 * The halfword at offset 294, ANDed with the mask in A1, picks the path. If any masked bit is set,
 * the screen XY and depth saved at offsets 488 and 684 are pushed into the GTE screen FIFOs, and
 * the words saved at 96 and 292 are reloaded. Otherwise the vertex is built, projected with RTPS,
 * shaded by its distance, saved into the record, and the flag is set to 0xFFFF.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80043C24(CpuContext c, IMemory m)
    {
        // The cast assumes the memory passed in is always a PSMemory; any other IMemory throws
        // here.
        PSMemory ms = (PSMemory)m;
        uint t8 = c.T8;
        uint v1 = c.V1;
        // S6 is the record base for every later access at offsets 96, 292, 294, 488 and 684, so T8
        // and V1 must already address the record.
        c.S6 = t8 + v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(22, 24, 3, c.S6, t8, v1);
        // The flag is sign-extended, so a stored 0xFFFF becomes 0xFFFFFFFF and matches any nonzero
        // mask in A1.
        c.A0 = ((uint)(short)ms.ReadU16(c.S6 + 294u));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S6 + 294u, c.A0);
        uint v03 = c.T8;
        // T8 is shifted before it is advanced by T0 below, so the X term in A2 uses the incoming
        // T8.
        c.A2 = c.T8 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 24, 8, c.A2, v03);
        uint v04 = c.A0;
        uint v05 = c.A1;
        c.A0 = v04 & v05;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 5, c.A0, v04, v05);
        // A nonzero result means the record already holds a projected vertex, and control jumps to
        // the restore code at the end.
        if (c.A0 != 0u)
        {
            uint v07 = c.T9;
            c.A3 = c.T9 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 25, 2, c.A3, v07);
        }
        else
        {
            uint v09 = c.T9;
            c.A3 = c.T9 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 25, 2, c.A3, v09);
            uint v010 = c.A2;
            uint v011 = c.T4;
            // A2 becomes the signed X offset and A3 the signed Z offset; both are used again for
            // the distance estimate after projection.
            c.A2 = v010 + v011;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 12, c.A2, v010, v011);
            uint v012 = c.A3;
            uint v013 = c.T5;
            c.A3 = v012 + v013;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 13, c.A3, v012, v013);
            // GTE register 1 is VZ0, so the Z offset is in place before RTPS runs.
            Gte.Write(1, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 7, c.A3);
            uint v014 = c.T8;
            uint v015 = c.T0;
            c.T8 = v014 + v015;
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 8, c.T8, v014, v015);
            uint v016 = c.T9;
            uint v017 = c.T2;
            c.T9 = v016 + v017;
            if (Pgxp.CpuTracking) PgxpCpu.Add(25, 25, 10, c.T9, v016, v017);
            uint v018 = c.T8;
            // The masks 0xFC and 0x3F00 keep the two advanced counters word-aligned and in range,
            // so T8 | T9 below indexes a table of 16384 words starting at T3.
            c.T8 = c.T8 & 252u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 252, c.T8, v018);
            uint v019 = c.T9;
            c.T9 = c.T9 & 16128u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, 16128, c.T9, v019);
            c.A1 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // Marks the record as computed before the work is finished; the next call with any
            // nonzero mask restores from the saved offsets instead.
            ms.WriteU16(c.S6 + 294u, ((ushort)c.A1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.S6 + 294u, c.A1);
            uint v020 = c.T8;
            uint v021 = c.T9;
            c.T8 = v020 | v021;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, v020, v021);
            uint v022 = c.T8;
            uint v023 = c.T3;
            c.A0 = v022 + v023;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 24, 11, c.A0, v022, v023);
            c.A0 = ms.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
            uint v024 = c.A2;
            c.T9 = c.A2 & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 6, 65535, c.T9, v024);
            uint v025 = c.A0;
            // Bits 24 to 31 of the table word are moved to bits 2 to 9. They are offset by T1 and
            // placed in the upper halfword by the shift of 17 as a Y value. The lower 24 bits are
            // kept for the color below.
            c.T8 = c.A0 >> 22;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 4, 22, c.T8, v025);
            uint v026 = c.T8;
            c.T8 = c.T8 & 1020u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 1020, c.T8, v026);
            uint v027 = c.T8;
            uint v028 = c.T1;
            c.T8 = v027 + v028;
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 9, c.T8, v027, v028);
            uint v029 = c.T8;
            c.T8 = c.T8 << 17;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 17, c.T8, v029);
            uint v030 = c.T9;
            uint v031 = c.T8;
            c.T9 = v030 | v031;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 24, c.T9, v030, v031);
            // Both branches write VXY0, and the negative case also replaces A3 with its absolute
            // value for the distance estimate.
            if ((int)c.A3 >= 0)
            {
                // VXY0 gets X in the low halfword and the table-derived Y in the high halfword;
                // only the low 16 bits of A2 are used.
                Gte.Write(0, c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 25, c.T9);
            }
            else
            {
                Gte.Write(0, c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 25, c.T9);
                uint v034 = 0u;
                uint v035 = c.A3;
                c.A3 = v034 - v035;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 0, 7, c.A3, v034, v035);
            }
            // A0 is shifted left here and right again after RTPS, which clears the top byte, so
            // only the 24-bit color reaches the GTE. A2 is made absolute as A3 was.
            if ((int)c.A2 >= 0)
            {
                uint v038 = c.A0;
                c.A0 = c.A0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, v038);
            }
            else
            {
                uint v040 = c.A0;
                c.A0 = c.A0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, v040);
                uint v041 = 0u;
                uint v042 = c.A2;
                c.A2 = v041 - v042;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 0, 6, c.A2, v041, v042);
            }
            // RTPS pushes the new screen XY and depth into SXY2 and SZ3, shifting the older
            // entries, and the code below saves exactly those two registers.
            Gte.Rtps(12, false);
            uint v044 = c.A0;
            c.A0 = c.A0 >> 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 8, c.A0, v044);
            // The color goes to RGBC for DPCS and to RGB2, which is read back as-is when no depth
            // cueing runs.
            Gte.Write(6, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(6, 4, c.A0);
            Gte.Write(22, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(22, 4, c.A0);
            uint v045 = c.A2;
            uint v046 = c.A3;
            c.A0 = v045 - v046;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 6, 7, c.A0, v045, v046);
            // This picks the larger and smaller of |X| and |Z|, so A2 ends as max + min/4. For
            // example, 8000 and 4000 give 8000 + 1000 = 9000.
            if ((int)c.A0 >= 0)
            {
                uint v048 = c.A3;
                c.A0 = ((uint)((int)c.A3 >> 2));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 7, 2, c.A0, v048);
            }
            else
            {
                uint v050 = c.A3;
                c.A0 = ((uint)((int)c.A3 >> 2));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 7, 2, c.A0, v050);
                uint v051 = c.A2;
                c.A0 = ((uint)((int)c.A2 >> 2));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 6, 2, c.A0, v051);
                c.A2 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 7, c.A2);
            }
            uint v053 = c.A2;
            uint v054 = c.A0;
            c.A2 = v053 + v054;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 4, c.A2, v053, v054);
            uint v055 = c.A2;
            // The distance is offset by 16384. Below zero the shade stays full, 0 to 4095 blends,
            // and 4096 or more clears both outputs.
            c.A2 = c.A2 - 16384u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -16384, c.A2, v055);
            bool clearShade = false;
            if ((int)c.A2 < 0)
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            else
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                uint v058 = c.A2;
                c.T8 = c.A2 - 4096u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 6, -4096, c.T8, v058);
                // At 4096 or above, T8 and T9 are both zeroed instead of computed.
                if ((int)c.T8 >= 0)
                {
                    c.A0 = c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
                    clearShade = true;
                }
                else
                {
                    c.A0 = c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
                    c.T8 = Gte.Read(12);
                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 12, c.T8);
                    Gte.Write(8, c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 6, c.A2);
                    // IR0 holds the 0 to 4095 blend amount, and DPCS writes the depth-cued color
                    // into RGB2, which is read below.
                    Gte.Dpcs(12, false);
                }
            }
            if (!clearShade)
            {
                // For the near case A0 is 0, so 4096 >> 5 gives 128 (0x80) and T9 = 0x808080.
                c.A3 = 4096u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                uint v062 = c.A3;
                uint v063 = c.A0;
                c.A0 = v062 - v063;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 7, 4, c.A0, v062, v063);
                uint v064 = c.A0;
                // The factor (4096 - A0) >> 5 falls from 128 to 1 as the distance grows. For
                // example, A0 = 2048 gives 64, which is copied into three bytes as 0x404040.
                c.A2 = c.A0 >> 5;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 4, 5, c.A2, v064);
                uint v065 = c.A2;
                c.A0 = c.A2 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 8, c.A0, v065);
                uint v066 = c.A2;
                uint v067 = c.A0;
                c.T9 = v066 | v067;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 6, 4, c.T9, v066, v067);
                uint v068 = c.A0;
                c.A0 = c.A0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, v068);
                uint v069 = c.T9;
                uint v070 = c.A0;
                c.T9 = v069 | v070;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 4, c.T9, v069, v070);
                c.T8 = Gte.Read(22);
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 22, c.T8);
            }
            else
            {
                c.T8 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);
                c.T9 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(25, c.T9);
            }
            // Saves SXY2 and SZ3 from RTPS so the restore path can push the same vertex without
            // projecting again.
            uint v073 = Gte.Read(14);
            ms.WriteU32(c.S6 + 488u, v073);
            PgxpCpu.Swc2(14, c.S6 + 488u, v073);
            uint v074 = Gte.Read(19);
            ms.WriteU32(c.S6 + 684u, v074);
            PgxpCpu.Swc2(19, c.S6 + 684u, v074);
            ms.WriteU32(c.S6 + 96u, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S6 + 96u, c.T8);
            // Only the low 16 bits are stored, such as 0x4040. The restore path rebuilds the third
            // byte by OR-ing the halfword with itself shifted by 8.
            ms.WriteU16(c.S6 + 292u, ((ushort)c.T9));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(25, c.S6 + 292u, c.T9);
            return;
        }
        // This copies SXY1 to SXY0, SXY2 to SXY1, SZ2 to SZ1 and SZ3 to SZ2, the same shift RTPS
        // performs, before the saved vertex is written into SXY2 and SZ3.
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
        // Restores the shade pair saved by the computing path; T8 is either a 24-bit color or 0.
        c.T9 = ms.ReadU16(c.S6 + 292u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(25, c.S6 + 292u, c.T9);
        c.T8 = ms.ReadU32(c.S6 + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.S6 + 96u, c.T8);
        uint v075 = c.T9;
        // Rebuilds the three-byte value, so 0x4040 becomes 0x404040, and 0 stays 0.
        c.A0 = c.T9 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 25, 8, c.A0, v075);
        uint v076 = c.T9;
        uint v077 = c.A0;
        c.T9 = v076 | v077;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 4, c.T9, v076, v077);
        // Writing SXY2 and SZ3 last leaves the GTE holding the vertex exactly as it stood after
        // the original RTPS.
        uint v078 = ms.ReadU32(c.S6 + 488u);
        Gte.Write(14, v078);
        PgxpCpu.Lwc2(14, c.S6 + 488u, v078);
        uint v079 = ms.ReadU32(c.S6 + 684u);
        Gte.Write(19, v079);
        PgxpCpu.Lwc2(19, c.S6 + 684u, v079);
    }
}
