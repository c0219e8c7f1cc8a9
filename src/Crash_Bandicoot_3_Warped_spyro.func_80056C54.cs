/*
 * Builds sixteen 40-byte packets around a projected centre point and links them into a bucket
 * table, reading every input from fixed memory blocks. It first rotates and projects the
 * difference of two stored positions with the GTE, and that rotated difference becomes the GTE
 * translation. A pair of table values then rewrites the first and third columns of the rotation
 * matrix. Next it copies or blends 8-byte records into a working buffer at 528482304, expands them
 * into 16 unsigned and 16 signed bytes, and projects 16 points built from those bytes and a table
 * of signed factor pairs. A final pass fills one packet per neighbouring point pair, links it by a
 * depth key and saves the advanced packet pointer. The GTE registers and the buffer carry all
 * state between these stages, so they must run in this order.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80056C54(CpuContext c, IMemory m)
    {
        // Every register in c serves as scratch and nothing is returned. The results are the GTE
        // register state, the working buffer, the packets and the stored packet pointer. Each
        // PgxpCpu call mirrors the operation just before it for the precision tracker, and only
        // while Pgxp.CpuTracking is set.
        var M = (PSMemory)m;

        // Three bases share one upper half. T8 (+19648) is read only for bytes and halfwords that
        // pick table entries and a blend weight. T9 (+12344) supplies a matrix and a position. T7
        // (+27576) supplies a second position and a gating word.
        c.T8 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
        uint tmp_0 = c.T8;
        c.T8 = c.T8 + 19648u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(24, 24, (short)19648, c.T8, tmp_0); }
        c.T9 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(25, c.T9); }
        uint tmp_1 = c.T9;
        c.T9 = c.T9 + 12344u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(25, 25, (short)12344, c.T9, tmp_1); }
        c.T7 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(15, c.T7); }
        uint tmp_2 = c.T7;
        c.T7 = c.T7 + 27576u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(15, 15, (short)27576, c.T7, tmp_2); }
        // The word at T7+36 gates the rest of the method. Words 16, 20 and 24 of T7 and words 40,
        // 44 and 48 of T9 are the two three-component positions that get subtracted.
        c.A3 = M.ReadU32(c.T7 + 36u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.T7 + 36u, c.A3); }
        c.At = M.ReadU32(c.T7 + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(1, c.T7 + 16u, c.At); }
        c.V0 = M.ReadU32(c.T7 + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T7 + 20u, c.V0); }
        c.V1 = M.ReadU32(c.T7 + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T7 + 24u, c.V1); }
        c.A0 = M.ReadU32(c.T9 + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T9 + 40u, c.A0); }
        c.A1 = M.ReadU32(c.T9 + 44u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.T9 + 44u, c.A1); }
        c.A2 = M.ReadU32(c.T9 + 48u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.T9 + 48u, c.A2); }
        // The comparison is signed, so only a positive gate word takes this path; zero and
        // negative values go on to the full work. This path computes just the first difference
        // into At and returns without touching any GTE register, the buffer or a packet.
        if ((int)c.A3 > 0)
        {
            uint tmp_300 = c.At;
            uint tmp_301 = c.A0;
            c.At = tmp_300 - tmp_301;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(1, 1, 4, c.At, tmp_300, tmp_301); }
            return;
        }
        // The subtraction order is mixed: At is T7[16] minus T9[40], while V0 and V1 are T9 minus
        // T7. For example, T7[16]=500 and T9[40]=200 give At=300.
        uint tmp_3 = c.At;
        uint tmp_4 = c.A0;
        c.At = tmp_3 - tmp_4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(1, 1, 4, c.At, tmp_3, tmp_4); }
        uint tmp_5 = c.A1;
        uint tmp_6 = c.V0;
        c.V0 = tmp_5 - tmp_6;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 5, 2, c.V0, tmp_5, tmp_6); }
        uint tmp_7 = c.A2;
        uint tmp_8 = c.V1;
        c.V1 = tmp_7 - tmp_8;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 6, 3, c.V1, tmp_7, tmp_8); }
        // The five words at T9 go into the GTE rotation matrix (control registers 0-4). The
        // translation (control registers 5-7) is zeroed, so the RTPS below yields the plain
        // rotated difference.
        c.A3 = M.ReadU32(c.T9 + 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.T9 + 0u, c.A3); }
        c.T0 = M.ReadU32(c.T9 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T9 + 4u, c.T0); }
        c.T1 = M.ReadU32(c.T9 + 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T9 + 8u, c.T1); }
        c.T2 = M.ReadU32(c.T9 + 12u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T9 + 12u, c.T2); }
        c.T3 = M.ReadU32(c.T9 + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.T9 + 16u, c.T3); }
        Gte.WriteControl(0, c.A3);
        Gte.WriteControl(1, c.T0);
        Gte.WriteControl(2, c.T1);
        Gte.WriteControl(3, c.T2);
        Gte.WriteControl(4, c.T3);
        Gte.WriteControl(5, 0u);
        Gte.WriteControl(6, 0u);
        Gte.WriteControl(7, 0u);
        Gte.Write(1, c.At);
        if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 1, c.At); }
        // The V0 difference goes into the low half of data register 0 and the V1 difference into
        // the high half, with At in register 1. Only the low 16 bits of each component are used,
        // so differences outside -32768..32767 wrap.
        uint tmp_14 = c.V1;
        c.V1 = c.V1 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, tmp_14); }
        uint tmp_15 = c.V0;
        c.V0 = c.V0 & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, tmp_15); }
        uint tmp_16 = c.V0;
        uint tmp_17 = c.V1;
        c.V0 = tmp_16 + tmp_17;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, tmp_16, tmp_17); }
        Gte.Write(0, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 2, c.V0); }
        // RTPS with shift 12 leaves the screen XY in data register 14 and the depth in 19. It also
        // leaves the rotated difference in MAC1-3 (registers 25-27).
        Gte.Rtps(12, false);
        // The byte at T8+14 indexes two halfword tables that lie 128 bytes apart. Doubling the
        // byte turns it into a byte offset: index 5 reads base+27272+10 and base+27400+10.
        c.V1 = M.ReadU8(c.T8 + 14u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        c.At = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        uint tmp_24 = c.At;
        c.At = c.At + 27272u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, (short)27272, c.At, tmp_24); }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint tmp_25 = c.V0;
        c.V0 = c.V0 + 27400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)27400, c.V0, tmp_25); }
        uint tmp_26 = c.V1;
        c.V1 = c.V1 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, tmp_26); }
        uint tmp_27 = c.At;
        uint tmp_28 = c.V1;
        c.At = tmp_27 + tmp_28;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, tmp_27, tmp_28); }
        uint tmp_29 = c.V0;
        uint tmp_30 = c.V1;
        c.V0 = tmp_29 + tmp_30;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, tmp_29, tmp_30); }
        // T6 (screen XY) and T7 (depth) are not written again until the packet pass. There they
        // become the centre corner shared by every packet and a term of each depth key.
        c.T6 = Gte.Read(14);
        if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(14, 14, c.T6); }
        c.T7 = Gte.Read(19);
        if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(15, 19, c.T7); }
        c.A1 = Gte.Read(27);
        if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(5, 27, c.A1); }
        c.A0 = Gte.Read(26);
        if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(4, 26, c.A0); }
        c.V1 = Gte.Read(25);
        if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(3, 25, c.V1); }
        // The rotated difference becomes the translation (control 7 gets MAC3, 6 gets MAC2, 5 gets
        // MAC1), so every later RTPS projects points relative to it.
        Gte.WriteControl(7, c.A1);
        Gte.WriteControl(6, c.A0);
        Gte.WriteControl(5, c.V1);
        // ReadU16 zero-extends, so a (the +27272 entry, in At) and b (the +27400 entry, in V0)
        // range over 0..65535. GTE register halves are signed 16-bit, so values above 32767 act as
        // negative.
        c.V0 = M.ReadU16(c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0, c.V0); }
        c.At = M.ReadU16(c.At);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(1, c.At, c.At); }
        uint tmp_43 = c.V0;
        c.V0 = c.V0 & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, tmp_43); }
        // The first MVMVA multiplies the rotation matrix by vector 0, which is (b, 0, a). Its
        // IR1-3 results are then read into A0-A2.
        Gte.Write(0, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 2, c.V0); }
        Gte.Write(1, c.At);
        if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 1, c.At); }
        Gte.MvmvaOp(12, false, 0, 0, 3);
        // -a is masked to 16 bits so it fills only the X half of data register 0. Y stays zero,
        // which makes the second vector (-a, 0, b).
        uint tmp_46 = 0u;
        uint tmp_47 = c.At;
        c.At = tmp_46 - tmp_47;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(1, 0, 1, c.At, tmp_46, tmp_47); }
        uint tmp_48 = c.At;
        c.At = c.At & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(1, 1, (ushort)65535, c.At, tmp_48); }
        c.A0 = Gte.Read(9);
        if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(4, 9, c.A0); }
        c.A1 = Gte.Read(10);
        if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(5, 10, c.A1); }
        c.A2 = Gte.Read(11);
        if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(6, 11, c.A2); }
        Gte.Write(0, c.At);
        if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 1, c.At); }
        Gte.Write(1, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 2, c.V0); }
        // The mask 0xFFFF0000 keeps the upper halves of the old control 0 and control 3 words,
        // which hold R12 and R32 in the GTE matrix layout.
        c.V1 = 4294901760u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        Gte.MvmvaOp(12, false, 0, 0, 3);
        // The matrix is rebuilt with the first product as its first column and the second product
        // as its third column, while the middle column (R12, R22, R32) stays. This equals
        // multiplying the old matrix on the right by the matrix with columns (b,0,a), (0,4096,0)
        // and (-a,0,b), scaled by 1/4096. For example, a=0 and b=4096 leave the matrix unchanged.
        uint tmp_66 = c.A3;
        uint tmp_67 = c.V1;
        c.A3 = tmp_66 & tmp_67;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(7, 7, 3, c.A3, tmp_66, tmp_67); }
        uint tmp_68 = c.A0;
        c.A0 = c.A0 & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, tmp_68); }
        uint tmp_69 = c.A3;
        uint tmp_70 = c.A0;
        c.A3 = tmp_69 + tmp_70;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 4, c.A3, tmp_69, tmp_70); }
        uint tmp_71 = c.T2;
        uint tmp_72 = c.V1;
        c.T2 = tmp_71 & tmp_72;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(10, 10, 3, c.T2, tmp_71, tmp_72); }
        uint tmp_73 = c.A2;
        c.A2 = c.A2 & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(6, 6, (ushort)65535, c.A2, tmp_73); }
        uint tmp_74 = c.T2;
        uint tmp_75 = c.A2;
        c.T2 = tmp_74 + tmp_75;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(10, 10, 6, c.T2, tmp_74, tmp_75); }
        uint tmp_76 = c.A1;
        c.A1 = c.A1 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 16, c.A1, tmp_76); }
        uint tmp_77 = c.T1;
        c.T1 = c.T1 & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(9, 9, (ushort)65535, c.T1, tmp_77); }
        c.At = Gte.Read(9);
        if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(1, 9, c.At); }
        c.V0 = Gte.Read(10);
        if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(2, 10, c.V0); }
        c.V1 = Gte.Read(11);
        if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(3, 11, c.V1); }
        uint tmp_82 = c.At;
        c.At = c.At & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(1, 1, (ushort)65535, c.At, tmp_82); }
        uint tmp_83 = c.At;
        uint tmp_84 = c.A1;
        c.T0 = tmp_83 + tmp_84;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(8, 1, 5, c.T0, tmp_83, tmp_84); }
        uint tmp_85 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, tmp_85); }
        uint tmp_86 = c.T1;
        uint tmp_87 = c.V0;
        c.T1 = tmp_86 + tmp_87;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(9, 9, 2, c.T1, tmp_86, tmp_87); }
        uint tmp_88 = c.V1;
        c.T3 = c.V1 & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(11, 3, (ushort)65535, c.T3, tmp_88); }
        Gte.WriteControl(0, c.A3);
        Gte.WriteControl(1, c.T0);
        Gte.WriteControl(2, c.T1);
        Gte.WriteControl(3, c.T2);
        Gte.WriteControl(4, c.T3);
        // The byte at T8+36 is a blend weight t. When t is zero one record is copied; any other
        // value blends two records with weights 16-t and t. V0 points at a word that holds a table
        // pointer.
        c.A3 = M.ReadU8(c.T8 + 36u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint tmp_89 = c.V0;
        c.V0 = c.V0 + 9760u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)9760, c.V0, tmp_89); }
        if (c.A3 == 0u)
        {
            // The lookup has two levels. Entry T8[24] (times 4, at offset 56) of the table at that
            // pointer gives a second table. Entry T8[30] of that table (times 4, at offset 36)
            // gives the record word.
            c.V0 = M.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
            c.V1 = M.ReadU8(c.T8 + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.A0 = M.ReadU8(c.T8 + 30u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            uint tmp_310 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, tmp_310); }
            uint tmp_311 = c.V0;
            uint tmp_312 = c.V1;
            c.V0 = tmp_311 + tmp_312;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, tmp_311, tmp_312); }
            c.V0 = M.ReadU32(c.V0 + 56u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 56u, c.V0); }
            uint tmp_313 = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, tmp_313); }
            uint tmp_314 = c.V0;
            uint tmp_315 = c.A0;
            c.V0 = tmp_314 + tmp_315;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, tmp_314, tmp_315); }
            c.V0 = M.ReadU32(c.V0 + 36u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 36u, c.V0); }
            c.At = 528482304u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            uint tmp_316 = c.V0;
            // Shifting left by 11 and then logically right by 10 keeps the low 21 bits and doubles
            // them; 0x00100003 becomes 0x00200006. The result is used below as the record's
            // address.
            c.V0 = c.V0 << 11;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 11, c.V0, tmp_316); }
            uint tmp_317 = c.V0;
            c.V0 = c.V0 >> 10;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 10, c.V0, tmp_317); }
        }
        else
        {
            c.V0 = M.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
            // Each halfword holds two indices, at both lookup levels: the low byte selects the
            // first record and the high byte the second. For T8[24]=0x0302, the low index 2 and
            // the high index 3 give table byte offsets 8 and 12.
            c.V1 = M.ReadU16(c.T8 + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.T8 + 24u, c.V1); }
            c.A0 = M.ReadU16(c.T8 + 30u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.T8 + 30u, c.A0); }
            uint tmp_93 = c.V1;
            c.A1 = c.V1 >> 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 3, 8, c.A1, tmp_93); }
            uint tmp_94 = c.V1;
            c.V1 = c.V1 & 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)255, c.V1, tmp_94); }
            uint tmp_95 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, tmp_95); }
            uint tmp_96 = c.V1;
            uint tmp_97 = c.V0;
            c.V1 = tmp_96 + tmp_97;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, tmp_96, tmp_97); }
            uint tmp_98 = c.A1;
            c.A1 = c.A1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 2, c.A1, tmp_98); }
            uint tmp_99 = c.A1;
            uint tmp_100 = c.V0;
            c.A1 = tmp_99 + tmp_100;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, tmp_99, tmp_100); }
            c.V1 = M.ReadU32(c.V1 + 56u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 56u, c.V1); }
            c.A1 = M.ReadU32(c.A1 + 56u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 + 56u, c.A1); }
            uint tmp_102 = c.A0;
            c.A2 = c.A0 >> 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(6, 4, 8, c.A2, tmp_102); }
            uint tmp_103 = c.A0;
            c.A0 = c.A0 & 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, (ushort)255, c.A0, tmp_103); }
            uint tmp_104 = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, tmp_104); }
            uint tmp_105 = c.A2;
            c.A2 = c.A2 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 2, c.A2, tmp_105); }
            uint tmp_106 = c.V1;
            uint tmp_107 = c.A0;
            c.V1 = tmp_106 + tmp_107;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, tmp_106, tmp_107); }
            uint tmp_108 = c.A1;
            uint tmp_109 = c.A2;
            c.A1 = tmp_108 + tmp_109;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 6, c.A1, tmp_108, tmp_109); }
            c.V1 = M.ReadU32(c.V1 + 36u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 36u, c.V1); }
            c.A1 = M.ReadU32(c.A1 + 36u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 + 36u, c.A1); }
            c.At = 528482304u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            uint tmp_112 = c.V1;
            c.V1 = c.V1 << 11;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 11, c.V1, tmp_112); }
            uint tmp_113 = c.V1;
            c.V1 = c.V1 >> 10;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 10, c.V1, tmp_113); }
            uint tmp_114 = c.A1;
            c.A1 = c.A1 << 11;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 11, c.A1, tmp_114); }
            uint tmp_115 = c.A1;
            c.A1 = c.A1 >> 10;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 5, 10, c.A1, tmp_115); }
            c.V0 = M.ReadU32(c.V1 + 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 0u, c.V0); }
            c.V1 = M.ReadU32(c.V1 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 4u, c.V1); }
            c.A0 = M.ReadU32(c.A1 + 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A1 + 0u, c.A0); }
            c.A1 = M.ReadU32(c.A1 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 + 4u, c.A1); }
            // The two 8-byte records are placed back to back at buffer offsets 0 and 8.
            M.WriteU32(c.At + 0u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 0u, c.V0); }
            M.WriteU32(c.At + 4u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.At + 4u, c.V1); }
            M.WriteU32(c.At + 8u, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.At + 8u, c.A0); }
            M.WriteU32(c.At + 12u, c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.At + 12u, c.A1); }
            // V0 = 16 - t and V1 = t are the two IR0 weights. A0 counts three passes of three
            // bytes each, so nine bytes at the buffer start are blended in place. For example, t=4
            // gives weights 12 and 4.
            uint tmp_320 = c.A3;
            c.V1 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 7, (short)0, c.V1, tmp_320); }
            c.V0 = 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            uint tmp_321 = c.V0;
            uint tmp_322 = c.V1;
            c.V0 = tmp_321 - tmp_322;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, tmp_321, tmp_322); }
            c.A0 = 3u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A1 = M.ReadU8(c.At + 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
                c.A2 = M.ReadU8(c.At + 1u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
                c.A3 = M.ReadU8(c.At + 2u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
                // GPF puts the first set of three bytes, times 16-t, into MAC1-3. GPL then adds t
                // times the bytes 8 further on. Shifting the sums right by 4 divides by 16: with
                // t=4, a=200 and b=40, (12*200 + 4*40) >> 4 = 160.
                Gte.Write(8, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(8, 2, c.V0); }
                Gte.Write(9, c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(9, 5, c.A1); }
                Gte.Write(10, c.A2);
                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(10, 6, c.A2); }
                Gte.Write(11, c.A3);
                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(11, 7, c.A3); }
                c.A1 = M.ReadU8(c.At + 8u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
                c.A2 = M.ReadU8(c.At + 9u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
                Gte.Gpf(0, false);
                c.A3 = M.ReadU8(c.At + 10u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
                Gte.Write(8, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(8, 3, c.V1); }
                Gte.Write(9, c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(9, 5, c.A1); }
                Gte.Write(10, c.A2);
                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(10, 6, c.A2); }
                Gte.Write(11, c.A3);
                if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(11, 7, c.A3); }
                // At advances by 3 before the stores, which is why the stores use offsets -3 to
                // -1.
                uint tmp_323 = c.A0;
                c.A0 = c.A0 - 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)-1, c.A0, tmp_323); }
                uint tmp_324 = c.At;
                c.At = c.At + 3u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, (short)3, c.At, tmp_324); }
                Gte.Gpl(0, false);
                c.A1 = Gte.Read(25);
                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(5, 25, c.A1); }
                c.A2 = Gte.Read(26);
                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(6, 26, c.A2); }
                c.A3 = Gte.Read(27);
                if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(7, 27, c.A3); }
                uint tmp_325 = c.A1;
                c.A1 = c.A1 >> 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 5, 4, c.A1, tmp_325); }
                uint tmp_326 = c.A2;
                c.A2 = c.A2 >> 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(6, 6, 4, c.A2, tmp_326); }
                uint tmp_327 = c.A3;
                c.A3 = c.A3 >> 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(7, 7, 4, c.A3, tmp_327); }
                M.WriteU8(c.At - 3u, (byte)c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At - 3u, c.A1); }
                M.WriteU8(c.At - 2u, (byte)c.A2);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At - 2u, c.A2); }
                // The third byte is stored inside the loop on non-final passes and once more after
                // the loop exits, so every pass, the last included, writes all three bytes.
                if ((int)c.A0 <= 0) break;
                M.WriteU8(c.At - 1u, (byte)c.A3);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At - 1u, c.A3); }
            }
            M.WriteU8(c.At - 1u, (byte)c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At - 1u, c.A3); }
            // At and V0 now both point at the buffer, so the copy below reads the blended bytes.
            // On the zero-weight path, V0 instead points at the single record.
            c.At = 528482304u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            c.V0 = 528482304u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        // Copies the 8 record bytes to buffer offsets 0-7 and repeats the first word at offset 8.
        // This lets the expansion loop read one byte past the eighth and wrap back to the first.
        c.V1 = M.ReadU32(c.V0 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 4u, c.V1); }
        c.V0 = M.ReadU32(c.V0 + 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0u, c.V0); }
        M.WriteU32(c.At + 4u, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.At + 4u, c.V1); }
        M.WriteU32(c.At + 0u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 0u, c.V0); }
        M.WriteU32(c.At + 8u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 8u, c.V0); }
        // Words 0 and 4 of the T7 block form a second 8-byte set, stored at offsets 12-19 with its
        // first word repeated at 20 for the same wrap. Words 8 and 12 only set the flag T0.
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint tmp_127 = c.V0;
        c.V0 = c.V0 + 27576u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)27576, c.V0, tmp_127); }
        c.A1 = M.ReadU32(c.V0 + 12u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + 12u, c.A1); }
        c.A0 = M.ReadU32(c.V0 + 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 8u, c.A0); }
        c.V1 = M.ReadU32(c.V0 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 4u, c.V1); }
        c.V0 = M.ReadU32(c.V0 + 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0u, c.V0); }
        uint tmp_132 = c.A0;
        uint tmp_133 = c.A1;
        c.A0 = tmp_132 | tmp_133;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 5, c.A0, tmp_132, tmp_133); }
        // T0 becomes 1 when the word at +8 or the word at +12 is non-zero. A set T0 scales all
        // four bytes read in each step of the loop below to 3/4.
        if (c.A0 == 0u)
        {
            c.T0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
        }
        else
        {
            c.T0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
            c.T0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
        }
        M.WriteU32(c.At + 16u, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.At + 16u, c.V1); }
        M.WriteU32(c.At + 12u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 12u, c.V0); }
        M.WriteU32(c.At + 20u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 20u, c.V0); }
        uint tmp_142 = c.At;
        // The loop runs 8 times, until At reaches buffer+8, and each step writes two outputs. The
        // 8 unsigned bytes become 16 at +128..+143, and the 8 signed bytes become 16 at
        // +144..+159.
        c.V0 = c.At + 8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 1, (short)8, c.V0, tmp_142); }
        uint tmp_143 = c.At;
        c.V1 = c.At + 128u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 1, (short)128, c.V1, tmp_143); }
        while (true)
        {
            Interrupts.Poll(c, m);
            c.A0 = M.ReadU8(c.At + 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            c.A1 = M.ReadU8(c.At + 1u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
            c.A2 = (uint)(sbyte)M.ReadU8(c.At + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
            c.A3 = (uint)(sbyte)M.ReadU8(c.At + 13u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
            // The 3/4 scale is x + 2x followed by an arithmetic shift right by 2. For example, 200
            // gives 600>>2 = 150, and -8 gives -24>>2 = -6.
            if (c.T0 == 0u)
            {
                uint tmp_150 = c.A0;
                c.T1 = c.A0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 4, 1, c.T1, tmp_150); }
            }
            else
            {
                uint tmp_151 = c.A0;
                c.T1 = c.A0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 4, 1, c.T1, tmp_151); }
                uint tmp_152 = c.A0;
                uint tmp_153 = c.T1;
                c.A0 = tmp_152 + tmp_153;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 9, c.A0, tmp_152, tmp_153); }
                uint tmp_154 = c.A0;
                c.A0 = (uint)((int)c.A0 >> 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 2, c.A0, tmp_154); }
                uint tmp_155 = c.A1;
                c.T1 = c.A1 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 5, 1, c.T1, tmp_155); }
                uint tmp_156 = c.A1;
                uint tmp_157 = c.T1;
                c.A1 = tmp_156 + tmp_157;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 9, c.A1, tmp_156, tmp_157); }
                uint tmp_158 = c.A1;
                c.A1 = (uint)((int)c.A1 >> 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 2, c.A1, tmp_158); }
                uint tmp_159 = c.A2;
                c.T1 = c.A2 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 6, 1, c.T1, tmp_159); }
                uint tmp_160 = c.A2;
                uint tmp_161 = c.T1;
                c.A2 = tmp_160 + tmp_161;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 9, c.A2, tmp_160, tmp_161); }
                uint tmp_162 = c.A2;
                c.A2 = (uint)((int)c.A2 >> 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 2, c.A2, tmp_162); }
                uint tmp_163 = c.A3;
                c.T1 = c.A3 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 7, 1, c.T1, tmp_163); }
                uint tmp_164 = c.A3;
                uint tmp_165 = c.T1;
                c.A3 = tmp_164 + tmp_165;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 9, c.A3, tmp_164, tmp_165); }
                uint tmp_166 = c.A3;
                c.A3 = (uint)((int)c.A3 >> 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(7, 7, 2, c.A3, tmp_166); }
            }
            // Each input byte is followed by the average of itself and the next byte, and the last
            // step averages byte 7 with the repeated byte 0. Unsigned values use a logical shift
            // and signed values an arithmetic one. For example, bytes 10 and 20 give 10, 15, and
            // signed -4 and 2 give -4, -1.
            M.WriteU8(c.V1 + 0u, (byte)c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 0u, c.A0); }
            uint tmp_167 = c.A0;
            uint tmp_168 = c.A1;
            c.A0 = tmp_167 + tmp_168;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 5, c.A0, tmp_167, tmp_168); }
            uint tmp_169 = c.A0;
            c.A0 = c.A0 >> 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 4, 1, c.A0, tmp_169); }
            M.WriteU8(c.V1 + 1u, (byte)c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 1u, c.A0); }
            M.WriteU8(c.V1 + 16u, (byte)c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 16u, c.A2); }
            uint tmp_170 = c.A2;
            uint tmp_171 = c.A3;
            c.A2 = tmp_170 + tmp_171;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 7, c.A2, tmp_170, tmp_171); }
            uint tmp_172 = c.A2;
            c.A2 = (uint)((int)c.A2 >> 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 1, c.A2, tmp_172); }
            M.WriteU8(c.V1 + 17u, (byte)c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 17u, c.A2); }
            uint tmp_173 = c.At;
            c.At = c.At + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, (short)1, c.At, tmp_173); }
            if (c.At == c.V0) break;
            uint tmp_174 = c.V1;
            c.V1 = c.V1 + 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)2, c.V1, tmp_174); }
        }
        uint tmp_175 = c.V1;
        c.V1 = c.V1 + 2u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)2, c.V1, tmp_175); }
        // These pointers set up 16 projections. V0 walks the unsigned list at +128, At the signed
        // list at +144, and V1 a table of words that each hold two signed 16-bit factors. A0 walks
        // the 8-byte output slots from the buffer start to buffer+120, which overwrite the
        // already-used records.
        c.V0 = 528482304u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint tmp_176 = c.V0;
        c.V0 = c.V0 + 128u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)128, c.V0, tmp_176); }
        uint tmp_177 = c.V0;
        c.At = c.V0 + 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 2, (short)16, c.At, tmp_177); }
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        uint tmp_178 = c.V1;
        c.V1 = c.V1 - 32520u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)-32520, c.V1, tmp_178); }
        c.A0 = 528482304u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        uint tmp_179 = c.A0;
        c.A1 = c.A0 + 120u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 4, (short)120, c.A1, tmp_179); }
        // The first factor pair and first unsigned byte are loaded before the loop. Each pass
        // loads the next pair and byte after issuing RTPS, so the final pass reads one entry
        // beyond the sixteenth.
        c.T0 = M.ReadU32(c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.V1, c.T0); }
        c.A3 = M.ReadU8(c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
        uint tmp_180 = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, tmp_180); }
        uint tmp_181 = c.V1;
        c.V1 = c.V1 + 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)4, c.V1, tmp_181); }
        uint tmp_182 = c.T0;
        // Both halves are sign-extended: T1 gets the high half and T0 the low half, each in
        // -32768..32767.
        c.T1 = (uint)((int)c.T0 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(9, 8, 16, c.T1, tmp_182); }
        uint tmp_183 = c.T0;
        c.T0 = c.T0 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(8, 8, 16, c.T0, tmp_183); }
        uint tmp_184 = c.T0;
        c.T0 = (uint)((int)c.T0 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(8, 8, 16, c.T0, tmp_184); }
        while (true)
        {
            Interrupts.Poll(c, m);
            uint tmp_185 = c.A3;
            uint tmp_186 = c.T0;
            // The point's Z is (r * low factor) >> 10 and its X is (r * high factor) >> 10. Its Y
            // is the signed byte times 4, because the byte is shifted to bit 18 of the XY word.
            // For example, r=100 with factor 1024 gives 100, and byte -3 gives Y = -12.
            long tmp_187 = (long)(int)tmp_185 * (long)(int)tmp_186;
            c.LO = (uint)tmp_187;
            c.HI = (uint)(tmp_187 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(7, 8, c.HI, c.LO, tmp_185, tmp_186, true); }
            c.A2 = (uint)(sbyte)M.ReadU8(c.At + 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
            uint tmp_191 = c.T0;
            c.T0 = (uint)((int)c.T0 >> 10);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(8, 8, 10, c.T0, tmp_191); }
            Gte.Write(1, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 8, c.T0); }
            uint tmp_192 = c.A3;
            uint tmp_193 = c.T1;
            long tmp_194 = (long)(int)tmp_192 * (long)(int)tmp_193;
            c.LO = (uint)tmp_194;
            c.HI = (uint)(tmp_194 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(7, 9, c.HI, c.LO, tmp_192, tmp_193, true); }
            uint tmp_195 = c.A2;
            c.A2 = c.A2 << 18;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 18, c.A2, tmp_195); }
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(9, c.T1, c.LO); }
            uint tmp_196 = c.T1;
            c.T1 = (uint)((int)c.T1 >> 10);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(9, 9, 10, c.T1, tmp_196); }
            uint tmp_197 = c.T1;
            c.T1 = c.T1 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(9, 9, (ushort)65535, c.T1, tmp_197); }
            uint tmp_198 = c.T1;
            uint tmp_199 = c.A2;
            c.T1 = tmp_198 + tmp_199;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(9, 9, 6, c.T1, tmp_198, tmp_199); }
            Gte.Write(0, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 9, c.T1); }
            uint tmp_200 = c.At;
            c.At = c.At + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, (short)1, c.At, tmp_200); }
            uint tmp_201 = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, tmp_201); }
            // RTPS uses the modified matrix and the translation set earlier. SXY2 and SZ3 are
            // stored as one 8-byte pair per point.
            Gte.Rtps(12, false);
            c.T0 = M.ReadU32(c.V1 + 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.V1 + 0u, c.T0); }
            c.A3 = M.ReadU8(c.V0 - 1u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
            uint tmp_205 = c.V1;
            c.V1 = c.V1 + 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)4, c.V1, tmp_205); }
            uint tmp_206 = c.T0;
            c.T1 = (uint)((int)c.T0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(9, 8, 16, c.T1, tmp_206); }
            uint tmp_207 = c.T0;
            c.T0 = c.T0 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(8, 8, 16, c.T0, tmp_207); }
            uint tmp_208 = c.T0;
            c.T0 = (uint)((int)c.T0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(8, 8, 16, c.T0, tmp_208); }
            c.T2 = Gte.Read(14);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(10, 14, c.T2); }
            c.T3 = Gte.Read(19);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(11, 19, c.T3); }
            M.WriteU32(c.A0 + 0u, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.A0 + 0u, c.T2); }
            M.WriteU32(c.A0 + 4u, c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.A0 + 4u, c.T3); }
            // The loop stops after writing the slot at buffer+120, which is the sixteenth point.
            if (c.A0 == c.A1) break;
            uint tmp_219 = c.A0;
            c.A0 = c.A0 + 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)8, c.A0, tmp_219); }
        }
        uint tmp_220 = c.A0;
        c.A0 = c.A0 + 8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)8, c.A0, tmp_220); }
        // In the packet pass, A3 gets a bucket table pointer and T0 the current packet write
        // pointer, each from a stored word. V1 and A0 take the centre XY and depth saved after the
        // first RTPS, and T1 takes a depth bias from the T7 block at +28. A1 is the fixed word
        // placed at packet offset 16.
        c.At = 528482304u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        uint tmp_221 = c.At;
        c.V0 = c.At + 128u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 1, (short)128, c.V0, tmp_221); }
        c.A3 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
        uint tmp_222 = c.A3;
        c.A3 = c.A3 - 1992u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, (short)-1992, c.A3, tmp_222); }
        c.A3 = M.ReadU32(c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.A3, c.A3); }
        c.T0 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
        uint tmp_223 = c.T0;
        c.T0 = c.T0 - 2108u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, (short)-2108, c.T0, tmp_223); }
        c.T0 = M.ReadU32(c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T0, c.T0); }
        uint tmp_224 = c.T6;
        c.V1 = c.T6;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 14, (short)0, c.V1, tmp_224); }
        uint tmp_225 = c.T7;
        c.A0 = c.T7;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 15, (short)0, c.A0, tmp_225); }
        c.T1 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
        uint tmp_226 = c.T1;
        c.T1 = c.T1 + 27576u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, (short)27576, c.T1, tmp_226); }
        c.T1 = M.ReadU32(c.T1 + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T1 + 28u, c.T1); }
        c.A1 = 845152256u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        uint tmp_227 = c.A1;
        c.A1 = c.A1 | 32896u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, (ushort)32896, c.A1, tmp_227); }
        c.A2 = 524288u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        uint tmp_228 = c.A2;
        c.A2 = c.A2 | 2056u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(6, 6, (ushort)2056, c.A2, tmp_228); }
        // Copies point 0 to buffer+128, so the sixteenth packet joins point 15 back to point 0.
        c.T4 = M.ReadU32(c.At + 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.At + 0u, c.T4); }
        c.T5 = M.ReadU32(c.At + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.At + 4u, c.T5); }
        M.WriteU32(c.V0 + 0u, c.T4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.V0 + 0u, c.T4); }
        M.WriteU32(c.V0 + 4u, c.T5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(13, c.V0 + 4u, c.T5); }
        while (true)
        {
            Interrupts.Poll(c, m);
            // The loop ends when At reaches buffer+128, after 16 point pairs.
            if (c.At == c.V0)
            {
                c.T4 = M.ReadU32(c.At + 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.At + 0u, c.T4); }
                break;
            }
            // Each pass reads point i and point i+1 (their XY and depth words) and then advances
            // by one point.
            c.T4 = M.ReadU32(c.At + 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.At + 0u, c.T4); }
            c.T5 = M.ReadU32(c.At + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.At + 4u, c.T5); }
            c.T6 = M.ReadU32(c.At + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(14, c.At + 8u, c.T6); }
            c.T7 = M.ReadU32(c.At + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(15, c.At + 12u, c.T7); }
            uint tmp_249 = c.At;
            c.At = c.At + 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, (short)8, c.At, tmp_249); }
            // Fills a 40-byte packet. Offset 16 gets the fixed word, 20 the centre XY, and 28 and
            // 36 the two point XY words. Offsets 8, 24 and 32 get zero and 4 and 12 get fixed
            // words. Offset 0 gets the packet address XOR 2181038080, plus 12.
            M.WriteU32(c.T0 + 16u, c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.T0 + 16u, c.A1); }
            M.WriteU32(c.T0 + 20u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.T0 + 20u, c.V1); }
            M.WriteU32(c.T0 + 24u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.T0 + 24u, 0u); }
            M.WriteU32(c.T0 + 28u, c.T4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.T0 + 28u, c.T4); }
            // The depth key is (1.5 * (z_i + z_i+1) + centre z) >> 9, minus the bias. With all
            // three depths at 1024: 2048 + 1024 + 1024 = 4096, and >> 9 gives 8, so a bias of 2
            // gives key 6. The sum is unsigned, so the halving uses a logical shift.
            uint tmp_250 = c.T5;
            uint tmp_251 = c.T7;
            c.T5 = tmp_250 + tmp_251;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(13, 13, 15, c.T5, tmp_250, tmp_251); }
            uint tmp_252 = c.T5;
            c.T7 = c.T5 >> 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(15, 13, 1, c.T7, tmp_252); }
            uint tmp_253 = c.T5;
            uint tmp_254 = c.T7;
            c.T5 = tmp_253 + tmp_254;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(13, 13, 15, c.T5, tmp_253, tmp_254); }
            uint tmp_255 = c.T5;
            uint tmp_256 = c.A0;
            c.T5 = tmp_255 + tmp_256;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(13, 13, 4, c.T5, tmp_255, tmp_256); }
            uint tmp_257 = c.T5;
            c.T5 = c.T5 >> 9;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(13, 13, 9, c.T5, tmp_257); }
            M.WriteU32(c.T0 + 32u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.T0 + 32u, 0u); }
            M.WriteU32(c.T0 + 36u, c.T6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(14, c.T0 + 36u, c.T6); }
            M.WriteU32(c.T0 + 8u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.T0 + 8u, 0u); }
            c.T6 = 3774873600u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(14, c.T6); }
            uint tmp_258 = c.T6;
            c.T6 = c.T6 | 1600u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(14, 14, (ushort)1600, c.T6, tmp_258); }
            M.WriteU32(c.T0 + 4u, c.T6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(14, c.T0 + 4u, c.T6); }
            c.T6 = 2181038080u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(14, c.T6); }
            uint tmp_259 = c.T6;
            uint tmp_260 = c.T0;
            c.T6 = tmp_259 ^ tmp_260;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(14, 14, 8, c.T6, tmp_259, tmp_260); }
            uint tmp_261 = c.T6;
            c.T6 = c.T6 + 12u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(14, 14, (short)12, c.T6, tmp_261); }
            M.WriteU32(c.T0 + 0u, c.T6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(14, c.T0 + 0u, c.T6); }
            c.T6 = 100663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(14, c.T6); }
            M.WriteU32(c.T0 + 12u, c.T6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(14, c.T0 + 12u, c.T6); }
            uint tmp_262 = c.T5;
            uint tmp_263 = c.T1;
            c.T5 = tmp_262 - tmp_263;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(13, 13, 9, c.T5, tmp_262, tmp_263); }
            // A negative key drops the packet: it is not linked and T0 does not advance, so the
            // next packet reuses the same 40 bytes.
            if ((int)c.T5 < 0)
            {
                uint tmp_264 = c.T5;
                c.T5 = c.T5 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(13, 13, 3, c.T5, tmp_264); }
            }
            else
            {
                // Buckets are 8 bytes each, indexed by the key. The bucket's first word is
                // replaced by the address of this packet's offset 12, and its old value is kept in
                // T6.
                uint tmp_265 = c.T5;
                c.T5 = c.T5 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(13, 13, 3, c.T5, tmp_265); }
                uint tmp_266 = c.T5;
                uint tmp_267 = c.A3;
                c.T5 = tmp_266 + tmp_267;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(13, 13, 7, c.T5, tmp_266, tmp_267); }
                c.T6 = M.ReadU32(c.T5);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(14, c.T5, c.T6); }
                uint tmp_268 = c.T0;
                c.T7 = c.T0 + 12u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(15, 8, (short)12, c.T7, tmp_268); }
                M.WriteU32(c.T5, c.T7);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(15, c.T5, c.T7); }
                // An empty bucket (old first word zero) gets this packet's start address in its
                // second word. Otherwise, the low 24 bits of the start address are written as a
                // halfword and a byte into the first three bytes at the old first word, leaving
                // its fourth byte unchanged.
                if (c.T6 == 0u)
                {
                    uint tmp_269 = c.T0;
                    c.T7 = c.T0 >> 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(15, 8, 16, c.T7, tmp_269); }
                    M.WriteU32(c.T5 + 4u, c.T0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.T5 + 4u, c.T0); }
                }
                else
                {
                    uint tmp_270 = c.T0;
                    c.T7 = c.T0 >> 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(15, 8, 16, c.T7, tmp_270); }
                    M.WriteU16(c.T6 + 0u, (ushort)c.T0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, c.T6 + 0u, c.T0); }
                    M.WriteU8(c.T6 + 2u, (byte)c.T7);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T6 + 2u, c.T7); }
                }
                // Only linked packets use space, 40 bytes each.
                uint tmp_271 = c.T0;
                c.T0 = c.T0 + 40u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, (short)40, c.T0, tmp_271); }
            }
        }
        // Stores the advanced packet pointer back into the word it was read from, so the next
        // writer continues after the packets written here.
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        uint tmp_272 = c.At;
        c.At = c.At - 2108u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, (short)-2108, c.At, tmp_272); }
        M.WriteU32(c.At + 0u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.At + 0u, c.T0); }
        return;
    }
}
