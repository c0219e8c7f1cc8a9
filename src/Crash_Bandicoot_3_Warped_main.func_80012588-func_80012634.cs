/*
 * Two routines that work on guest memory through the guest registers in the CpuContext, and mirror
 * each register write to PgxpCpu when tracking is on. func_80012588 takes a block base in A0 and
 * checks two halfword header fields. It then turns stored offsets into absolute addresses by
 * adding a base: first the entries of a word table at base+16, then the entries of a table inside
 * each record those entries point to, then the word just past the first table. func_80012634 folds
 * A1/4 words, starting at A0, into a rotating 32-bit sum seeded with 0x12345678. Both return their
 * result in V0 and poll interrupts once per loop pass.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012588(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // trk is read once per call, so a change to Pgxp.CpuTracking made during an interrupt poll
        // takes effect only on the next call. The numbers passed to PgxpCpu are MIPS register
        // indices (0x09 is T1, 0x04 is A0) for the registers being written.
        bool trk = Pgxp.CpuTracking;
        c.T1 = c.A0; if (trk) PgxpCpu.Move(0x09, 0x04, c.T1);
        c.V1 = 0x00000001u; if (trk) PgxpCpu.Const(0x03, c.V1);
        // Both header reads happen before any check: the halfword at +2 and the entry count at +8.
        c.V0 = mem.ReadU16(c.T1 + 0x00000002u); if (trk) PgxpCpu.Lh(0x02, c.T1 + 0x00000002u, c.V0);
        c.A0 = mem.ReadU32(c.T1 + 0x00000008u); if (trk) PgxpCpu.Lw(0x04, c.T1 + 0x00000008u, c.A0);
        var t_c = c.V0; var t_z = c.V1;
        // A halfword of exactly 1 at +2 takes the else branch, which returns V0 = 0xFFFFFFE1
        // without writing memory. This is the same value the full pass returns at its end.
        if (t_c != t_z) {
            var __rel = c.T1;
            c.T2 = c.T1 + 0x00000010u;
            if (trk) PgxpCpu.Addi(0x0A, 0x09, 0x0010, c.T2, __rel);
        }
        else {
            var __rel = c.T1;
            c.T2 = c.T1 + 0x00000010u;
            if (trk) PgxpCpu.Addi(0x0A, 0x09, 0x0010, c.T2, __rel);
            c.V0 = 0xFFFFFFE1u; if (trk) PgxpCpu.Const(0x02, c.V0);
            return;
        }
        c.V1 = mem.ReadU16(c.T1 + 0x00000000u); if (trk) PgxpCpu.Lh(0x03, c.T1 + 0x00000000u, c.V1);
        c.V0 = 0x00001234u; if (trk) PgxpCpu.Const(0x02, c.V0);
        var t_e = c.V1; var t_f = c.V0;
        // The halfword at +0 must equal 0x1234. Otherwise the else branch returns V0 = 0xFFFFFFF2,
        // with T0 already set to count-1 and nothing written.
        if (t_e == t_f) {
            var __rel = c.A0;
            c.T0 = c.A0 - 0x00000001u;
            if (trk) PgxpCpu.Addi(0x08, 0x04, unchecked((short)0xFFFF), c.T0, __rel);
        }
        else {
            var __rel = c.A0;
            c.T0 = c.A0 - 0x00000001u;
            if (trk) PgxpCpu.Addi(0x08, 0x04, unchecked((short)0xFFFF), c.T0, __rel);
            c.V0 = 0xFFFFFFF2u; if (trk) PgxpCpu.Const(0x02, c.V0);
            return;
        }
        var t_h = c.T0;
        // A count of 0 makes T0 = 0xFFFFFFFF, which is negative as int. This skips the table loop
        // and goes straight to the trailing word, which is then at T2 itself.
        if (unchecked((int)t_h) < 0) {
            var __rel = c.T0;
            c.V0 = c.T0 << 2;
            if (trk) PgxpCpu.Sll(0x02, 0x08, 0x02, c.V0, __rel);
        }
        else {
            var __rel = c.T0;
            c.V0 = c.T0 << 2;
            if (trk) PgxpCpu.Sll(0x02, 0x08, 0x02, c.V0, __rel);
            // A3 starts at the last entry and walks down: a count of 3 gives T0 = 2 and A3 =
            // T1+16+8.
            var __ra = c.V0; var __rb = c.T2;
            c.A3 = __ra + __rb;
            if (trk) PgxpCpu.Add(0x07, 0x02, 0x0A, c.A3, __ra, __rb);
            while (true) {
                Interrupts.Poll(c, m);
                // Each table word is an offset from the block base. It is overwritten with
                // T1+offset, and A2 keeps that address as the record for the inner walk.
                c.V0 = mem.ReadU32(c.A3); if (trk) PgxpCpu.Lw(0x02, c.A3, c.V0);
                var __rd = c.T1; var __re = c.V0;
                c.A2 = __rd + __re;
                if (trk) PgxpCpu.Add(0x06, 0x09, 0x02, c.A2, __rd, __re);
                mem.WriteU32(c.A3, c.A2); if (trk) PgxpCpu.Sw(0x06, c.A3, c.A2);
                // The word at +12 of the record is used as the last index of the record's own
                // table at +16, not as a count. A1 = 2 rebases the words at A2+24, +20 and +16,
                // which is three entries; a negative A1 skips the inner loop.
                c.A1 = mem.ReadU32(c.A2 + 0x0000000Cu); if (trk) PgxpCpu.Lw(0x05, c.A2 + 0x0000000Cu, c.A1);
                var t_p = c.A1;
                if (unchecked((int)t_p) < 0) {
                    var __rel8 = c.A2;
                    c.V1 = c.A2 + 0x00000010u;
                    if (trk) PgxpCpu.Addi(0x03, 0x06, 0x0010, c.V1, __rel8);
                }
                else {
                    var __rel9 = c.A2;
                    c.V1 = c.A2 + 0x00000010u;
                    if (trk) PgxpCpu.Addi(0x03, 0x06, 0x0010, c.V1, __rel9);
                    var __rel0 = c.A1;
                    c.V0 = c.A1 << 2;
                    if (trk) PgxpCpu.Sll(0x02, 0x05, 0x02, c.V0, __rel0);
                    var __rc = c.V0; var __rh = c.V1;
                    c.V1 = __rc + __rh;
                    if (trk) PgxpCpu.Add(0x03, 0x02, 0x03, c.V1, __rc, __rh);
                    while (true) {
                        Interrupts.Poll(c, m);
                        // Inner entries are rebased on the record address in A2, not on the block
                        // base in T1.
                        c.V0 = mem.ReadU32(c.V1); if (trk) PgxpCpu.Lw(0x02, c.V1, c.V0);
                        var __rel1 = c.A1;
                        c.A1 = c.A1 - 0x00000001u;
                        if (trk) PgxpCpu.Addi(0x05, 0x05, unchecked((short)0xFFFF), c.A1, __rel1);
                        var __rf = c.A2; var __rg = c.V0;
                        c.V0 = __rf + __rg;
                        if (trk) PgxpCpu.Add(0x02, 0x06, 0x02, c.V0, __rf, __rg);
                        mem.WriteU32(c.V1, c.V0); if (trk) PgxpCpu.Sw(0x02, c.V1, c.V0);
                        var t_x = c.A1;
                        // A1 is decremented before this test, so the loop stops right after index
                        // 0 has been written.
                        if (unchecked((int)t_x) < 0) {
                            break;
                        }
                        var __rel2 = c.V1;
                        c.V1 = c.V1 - 0x00000004u;
                        if (trk) PgxpCpu.Addi(0x03, 0x03, unchecked((short)0xFFFC), c.V1, __rel2);
                    }
                    var __rel3 = c.V1;
                    c.V1 = c.V1 - 0x00000004u;
                    if (trk) PgxpCpu.Addi(0x03, 0x03, unchecked((short)0xFFFC), c.V1, __rel3);
                }
                var __rel4 = c.T0;
                c.T0 = c.T0 - 0x00000001u;
                if (trk) PgxpCpu.Addi(0x08, 0x08, unchecked((short)0xFFFF), c.T0, __rel4);
                var t_y = c.T0;
                // The outer loop handles indices count-1 down to 0, so every one of the count
                // entries is rebased exactly once.
                if (unchecked((int)t_y) < 0) {
                    break;
                }
                var __rel5 = c.A3;
                c.A3 = c.A3 - 0x00000004u;
                if (trk) PgxpCpu.Addi(0x07, 0x07, unchecked((short)0xFFFC), c.A3, __rel5);
            }
            var __rel6 = c.A3;
            c.A3 = c.A3 - 0x00000004u;
            if (trk) PgxpCpu.Addi(0x07, 0x07, unchecked((short)0xFFFC), c.A3, __rel6);
        }
        // The word at index count (T1+16+count*4, e.g. T1+28 for count 3) is rebased on T1 as
        // well. This also runs when count is 0.
        var __rel7 = c.A0;
        c.A0 = c.A0 << 2;
        if (trk) PgxpCpu.Sll(0x04, 0x04, 0x02, c.A0, __rel7);
        var __ri = c.A0; var __rj = c.T2;
        c.A0 = __ri + __rj;
        if (trk) PgxpCpu.Add(0x04, 0x04, 0x0A, c.A0, __ri, __rj);
        c.V1 = mem.ReadU32(c.A0); if (trk) PgxpCpu.Lw(0x03, c.A0, c.V1);
        c.V0 = 0xFFFFFFE1u; if (trk) PgxpCpu.Const(0x02, c.V0);
        var __rk = c.T1; var __rl = c.V1;
        c.V1 = __rk + __rl;
        if (trk) PgxpCpu.Add(0x03, 0x09, 0x03, c.V1, __rk, __rl);
        mem.WriteU32(c.A0, c.V1); if (trk) PgxpCpu.Sw(0x03, c.A0, c.V1);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012634(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        bool trk = Pgxp.CpuTracking;
        // T0 walks the source words, A2 holds the running sum seeded with 0x12345678 by the
        // Lui/Ori pair, and A3 counts loop passes.
        c.T0 = c.A0; if (trk) PgxpCpu.Move(0x08, 0x04, c.T0);
        c.A2 = 0x12340000u; if (trk) PgxpCpu.Lui(0x06, c.A2);
        var __rm = c.A2;
        c.A2 = c.A2 | 0x00005678u;
        if (trk) PgxpCpu.Ori(0x06, 0x06, 0x5678, c.A2, __rm);
        c.A3 = 0x00000000u; if (trk) PgxpCpu.Move(0x07, 0x00, c.A3);
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = c.A1; if (trk) PgxpCpu.Move(0x02, 0x05, c.V0);
            var t_q = c.V0;
            // Adding 3 to a negative A1 before the arithmetic shift makes it round toward zero,
            // like signed division by 4. A1 = 10 gives 2 words; A1 = 3 or A1 = -5 (-2>>2 = -1)
            // gives none.
            if (unchecked((int)t_q) < 0) {
                var __rel = c.V0;
                c.V0 = c.V0 + 0x00000003u;
                if (trk) PgxpCpu.Addi(0x02, 0x02, 0x0003, c.V0, __rel);
            }
            var __rel0 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
            if (trk) PgxpCpu.Sra(0x02, 0x02, 0x02, c.V0, __rel0);
            var __rn = c.A3; var __ro = c.V0;
            // The limit is recomputed on every pass, but A1 never changes here. Both exits
            // increment A3, so A3 ends one past the number of words read.
            c.V0 = (uint)((int)__rn < (int)__ro ? 1 : 0);
            if (trk) PgxpCpu.Slt(0x02, 0x07, 0x02, c.V0, __rn, __ro);
            var t_r = c.V0;
            if (t_r == (uint)(0)) {
                var __rel3 = c.A3;
                c.A3 = c.A3 + 0x00000001u;
                if (trk) PgxpCpu.Addi(0x07, 0x07, 0x0001, c.A3, __rel3);
                break;
            }
            var __rel1 = c.A3;
            c.A3 = c.A3 + 0x00000001u;
            if (trk) PgxpCpu.Addi(0x07, 0x07, 0x0001, c.A3, __rel1);
            // T0 advances 4 per word and ends just past the last word read. Any 1 to 3 trailing
            // bytes beyond a multiple of 4 are never read.
            c.A0 = mem.ReadU32(c.T0); if (trk) PgxpCpu.Lw(0x04, c.T0, c.A0);
            var __rel2 = c.T0;
            c.T0 = c.T0 + 0x00000004u;
            if (trk) PgxpCpu.Addi(0x08, 0x08, 0x0004, c.T0, __rel2);
            var __rp = c.A0;
            // Each byte, lowest first, is added to A2, then A2 is rotated left by 3 (shift left 3
            // OR shift right 29). Example: seed+1 = 0x12345679 rotates to 0x91A2B3C8.
            c.V0 = c.A0 & 0x000000FFu;
            if (trk) PgxpCpu.Andi(0x02, 0x04, 0x00FF, c.V0, __rp);
            var __rq = c.A2; var __rr = c.V0;
            c.A2 = __rq + __rr;
            if (trk) PgxpCpu.Add(0x06, 0x06, 0x02, c.A2, __rq, __rr);
            var __rs = c.A2;
            c.V1 = c.A2 << 3;
            if (trk) PgxpCpu.Sll(0x03, 0x06, 0x03, c.V1, __rs);
            var __rt = c.A2;
            c.V0 = c.A2 >> 29;
            if (trk) PgxpCpu.Srl(0x02, 0x06, 0x1D, c.V0, __rt);
            var __ru = c.V1; var __rv = c.V0;
            c.A2 = __ru | __rv;
            if (trk) PgxpCpu.Bitwise(0x06, 0x03, 0x02, c.A2, __ru, __rv);
            var __rw = c.A0;
            c.V0 = c.A0 >> 8;
            if (trk) PgxpCpu.Srl(0x02, 0x04, 0x08, c.V0, __rw);
            var __rx = c.V0;
            c.V0 = c.V0 & 0x000000FFu;
            if (trk) PgxpCpu.Andi(0x02, 0x02, 0x00FF, c.V0, __rx);
            var __ry = c.A2; var __rz = c.V0;
            c.A2 = __ry + __rz;
            if (trk) PgxpCpu.Add(0x06, 0x06, 0x02, c.A2, __ry, __rz);
            var __sa = c.A2;
            c.V1 = c.A2 << 3;
            if (trk) PgxpCpu.Sll(0x03, 0x06, 0x03, c.V1, __sa);
            var __sb = c.A2;
            c.V0 = c.A2 >> 29;
            if (trk) PgxpCpu.Srl(0x02, 0x06, 0x1D, c.V0, __sb);
            var __sc = c.V1; var __sd = c.V0;
            c.A2 = __sc | __sd;
            if (trk) PgxpCpu.Bitwise(0x06, 0x03, 0x02, c.A2, __sc, __sd);
            var __se = c.A0;
            c.V0 = c.A0 >> 16;
            if (trk) PgxpCpu.Srl(0x02, 0x04, 0x10, c.V0, __se);
            var __sf = c.V0;
            c.V0 = c.V0 & 0x000000FFu;
            if (trk) PgxpCpu.Andi(0x02, 0x02, 0x00FF, c.V0, __sf);
            var __sg = c.A2; var __sh = c.V0;
            c.A2 = __sg + __sh;
            if (trk) PgxpCpu.Add(0x06, 0x06, 0x02, c.A2, __sg, __sh);
            var __si = c.A2;
            c.V1 = c.A2 << 3;
            if (trk) PgxpCpu.Sll(0x03, 0x06, 0x03, c.V1, __si);
            var __sj = c.A2;
            c.V0 = c.A2 >> 29;
            if (trk) PgxpCpu.Srl(0x02, 0x06, 0x1D, c.V0, __sj);
            var __sk = c.V1; var __sl = c.V0;
            c.A2 = __sk | __sl;
            if (trk) PgxpCpu.Bitwise(0x06, 0x03, 0x02, c.A2, __sk, __sl);
            var __sm = c.A0;
            // The top byte needs no mask, since a logical shift right by 24 leaves only 8 bits.
            c.A0 = c.A0 >> 24;
            if (trk) PgxpCpu.Srl(0x04, 0x04, 0x18, c.A0, __sm);
            var __sn = c.A2; var __so = c.A0;
            c.A2 = __sn + __so;
            if (trk) PgxpCpu.Add(0x06, 0x06, 0x04, c.A2, __sn, __so);
            var __sp = c.A2;
            c.V1 = c.A2 << 3;
            if (trk) PgxpCpu.Sll(0x03, 0x06, 0x03, c.V1, __sp);
            var __sq = c.A2;
            c.V0 = c.A2 >> 29;
            if (trk) PgxpCpu.Srl(0x02, 0x06, 0x1D, c.V0, __sq);
            var __sr = c.V1; var __ss = c.V0;
            c.A2 = __sr | __ss;
            if (trk) PgxpCpu.Bitwise(0x06, 0x03, 0x02, c.A2, __sr, __ss);
        }
        // With no words read, the returned sum is the seed 0x12345678.
        c.V0 = c.A2; if (trk) PgxpCpu.Move(0x02, 0x06, c.V0);
    }
}
