/*
 * Descends a tree of signed 16-bit entries stored relative to the A0 block, steering each step by
 * three sign tests of a point read from A1. It returns the final entry in V0 and adjusts one word
 * of the A1 block. S0 to S4 are parked at 0x1F800000 on entry and reloaded from there before
 * returning, so the caller sees them unchanged. Each emulated operation is echoed to PgxpCpu with
 * its register numbers whenever Pgxp.CpuTracking is on, and Interrupts.Poll runs once per loop
 * pass.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// Inputs: A0 points at six words followed by four halfwords, A1 points at three words, and A2
    /// holds flags, of which only bits 0 and 3 are read. Output is V0, plus one word written at
    /// A1+4 or A1+8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003C990(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        // S0 to S4 are used as scratch below, so their caller values go into five consecutive
        // words here and are read back at the end; any other write to these twenty bytes in
        // between would change what the caller gets back.
        c.At = 0x1F800000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At, c.S0);
        ps.WriteU32(c.At + 0x00000004, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At + 0x00000004, c.S1);
        ps.WriteU32(c.At + 0x00000008, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.At + 0x00000008, c.S2);
        ps.WriteU32(c.At + 0x0000000C, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.At + 0x0000000C, c.S3);
        ps.WriteU32(c.At + 0x00000010, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.At + 0x00000010, c.S4);
        // The three A1 words are loaded first because they are subtracted from the first three A0
        // words below.
        c.S1 = ps.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.A1, c.S1);
        c.S2 = ps.ReadU32(c.A1 + 0x00000004);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.A1 + 0x00000004, c.S2);
        c.S3 = ps.ReadU32(c.A1 + 0x00000008);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.A1 + 0x00000008, c.S3);
        // T0 to T2 become per-axis positions, and T3 to T5 the matching extents that are halved as
        // the descent goes deeper.
        c.T0 = ps.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A0, c.T0);
        c.T1 = ps.ReadU32(c.A0 + 0x00000004);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A0 + 0x00000004, c.T1);
        c.T2 = ps.ReadU32(c.A0 + 0x00000008);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A0 + 0x00000008, c.T2);
        c.T3 = ps.ReadU32(c.A0 + 0x0000000C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A0 + 0x0000000C, c.T3);
        c.T4 = ps.ReadU32(c.A0 + 0x00000010);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.A0 + 0x00000010, c.T4);
        c.T5 = ps.ReadU32(c.A0 + 0x00000014);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.A0 + 0x00000014, c.T5);
        // All four halfwords are sign-extended. A3 is the root entry. At, V0 and V1 are the depth
        // limits below which T3, T4 and T5 respectively keep being halved.
        c.A3 = (uint)(int)(short)ps.ReadU16(c.A0 + 0x0000001C);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.A0 + 0x0000001C, c.A3);
        c.At = (uint)(int)(short)ps.ReadU16(c.A0 + 0x0000001E);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(1, c.A0 + 0x0000001E, c.At);
        c.V0 = (uint)(int)(short)ps.ReadU16(c.A0 + 0x00000020);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 0x00000020, c.V0);
        c.V1 = (uint)(int)(short)ps.ReadU16(c.A0 + 0x00000022);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 0x00000022, c.V1);
        // Scaling by 256 is done in 32-bit unsigned arithmetic, so bits pushed past the top are
        // dropped without any error.
        uint v0 = c.T0;
        c.T0 = c.T0 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 8, c.T0, v0);
        uint v1 = c.T1;
        c.T1 = c.T1 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 8, c.T1, v1);
        uint v2 = c.T2;
        c.T2 = c.T2 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 10, 8, c.T2, v2);
        uint v3 = c.T3;
        c.T3 = c.T3 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(11, 11, 8, c.T3, v3);
        uint v4 = c.T4;
        c.T4 = c.T4 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(12, 12, 8, c.T4, v4);
        uint v5 = c.T5;
        c.T5 = c.T5 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(13, 13, 8, c.T5, v5);
        // Each of T0 to T2 becomes the A0 base times 256 minus the A1 coordinate. For example,
        // base 2 and coordinate 600 give 512 - 600 = -88, which is negative because the point lies
        // past the base.
        uint v6 = c.T0;
        uint v7 = c.S1;
        c.T0 = v6 - v7;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 8, 17, c.T0, v6, v7);
        uint v8 = c.T1;
        uint v9 = c.S2;
        c.T1 = v8 - v9;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 9, 18, c.T1, v8, v9);
        uint v10 = c.T2;
        uint v11 = c.S3;
        c.T2 = v10 - v11;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(10, 10, 19, c.T2, v10, v11);
        // S4 counts descent levels from zero and is compared with the three halfword limits on
        // every pass.
        c.S4 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
        bool empty = false;
        while (true) {
            Interrupts.Poll(c, m);
            uint v12 = c.A3;
            c.T7 = c.A3 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(15, 7, 1, c.T7, v12);
            // An entry of zero ends the search with nothing found, and the flag makes V0 zero
            // after the loop.
            if (c.A3 == 0) {
                empty = true;
                break;
            }
            // An odd entry is a leaf and ends the descent. The leaf is returned unless the checks
            // after the loop turn it into an empty result.
            if (c.T7 != 0) {
                uint v13 = c.S4;
                uint v14 = c.At;
                c.T6 = ((int)v13 < (int)v14) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(14, 20, 1, c.T6, v13, v14);
                break;
            }
            // Each flag is 1 while the current depth is still below that axis's limit. For
            // example, with At equal to 2, T3 is halved on levels 0 and 1 and then stays fixed.
            uint v16 = c.S4;
            uint v17 = c.At;
            c.T6 = ((int)v16 < (int)v17) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(14, 20, 1, c.T6, v16, v17);
            uint v18 = c.S4;
            uint v19 = c.V0;
            c.T7 = ((int)v18 < (int)v19) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(15, 20, 2, c.T7, v18, v19);
            uint v20 = c.S4;
            uint v21 = c.V1;
            c.S0 = ((int)v20 < (int)v21) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(16, 20, 3, c.S0, v20, v21);
            // Each shift count is 0 or 1, so an extent is either halved or left unchanged at this
            // level.
            uint v22 = c.T6;
            uint v23 = c.T3;
            c.T3 = v23 >> ((int)v22 & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(11, 11, (int)v22 & 31, c.T3, v23);
            uint v24 = c.T7;
            uint v25 = c.T4;
            c.T4 = v25 >> ((int)v24 & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(12, 12, (int)v24 & 31, c.T4, v25);
            uint v26 = c.S0;
            uint v27 = c.T5;
            c.T5 = v27 >> ((int)v26 & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(13, 13, (int)v26 & 31, c.T5, v27);
            // S1, S2 and S3 become 1 when the position plus the current half-extent is still
            // negative on that axis, meaning the point lies past the midpoint of the current
            // range.
            uint v28 = c.T0;
            uint v29 = c.T3;
            c.S1 = v28 + v29;
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 8, 11, c.S1, v28, v29);
            uint v30 = c.S1;
            uint v31 = 0;
            c.S1 = ((int)v30 < (int)v31) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(17, 17, 0, c.S1, v30, v31);
            uint v32 = c.T1;
            uint v33 = c.T4;
            c.S2 = v32 + v33;
            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 9, 12, c.S2, v32, v33);
            uint v34 = c.S2;
            uint v35 = 0;
            c.S2 = ((int)v34 < (int)v35) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(18, 18, 0, c.S2, v34, v35);
            uint v36 = c.T2;
            uint v37 = c.T5;
            c.S3 = v36 + v37;
            if (Pgxp.CpuTracking) PgxpCpu.Add(19, 10, 13, c.S3, v36, v37);
            uint v38 = c.S3;
            uint v39 = 0;
            c.S3 = ((int)v38 < (int)v39) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(19, 19, 0, c.S3, v38, v39);
            // The three bits form the child index: the first bit is shifted by both the V0 and V1
            // flags, and the second only by the V1 flag. With all flags 1 and bits 1, 0, 1 this
            // gives (1<<1<<1) + (0<<1) + 1 = 5.
            uint v40 = c.T7;
            uint v41 = c.S1;
            c.T7 = v41 << ((int)v40 & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(15, 17, (int)v40 & 31, c.T7, v41);
            uint v42 = c.S0;
            uint v43 = c.T7;
            c.T7 = v43 << ((int)v42 & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(15, 15, (int)v42 & 31, c.T7, v43);
            uint v44 = c.S0;
            uint v45 = c.S2;
            c.T6 = v45 << ((int)v44 & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(14, 18, (int)v44 & 31, c.T6, v45);
            uint v46 = c.T7;
            uint v47 = c.T6;
            c.T7 = v46 + v47;
            if (Pgxp.CpuTracking) PgxpCpu.Add(15, 15, 14, c.T7, v46, v47);
            uint v48 = c.T7;
            uint v49 = c.S3;
            c.T6 = v48 + v49;
            if (Pgxp.CpuTracking) PgxpCpu.Add(14, 15, 19, c.T6, v48, v49);
            // Doubling turns the index into a byte offset among halfword entries, so index 5 reads
            // the entry 10 bytes into the child table.
            uint v50 = c.T6;
            c.T6 = c.T6 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(14, 14, 1, c.T6, v50);
            // Only an axis that passed the midpoint test moves its position up by the half-extent.
            // This keeps each of T0 to T2 equal to the base of the chosen half minus the point.
            if (c.S1 != 0) {
                uint v52 = c.T0;
                uint v53 = c.T3;
                c.T0 = v52 + v53;
                if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 11, c.T0, v52, v53);
            }
            // An even nonzero entry is a byte offset from A0, so the next entry is read at A0 plus
            // that offset plus the child offset. The position updates are interleaved with these
            // additions but do not depend on them.
            uint v54 = c.A3;
            uint v55 = c.A0;
            c.A3 = v54 + v55;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 4, c.A3, v54, v55);
            if (c.S2 != 0) {
                uint v58 = c.T1;
                uint v59 = c.T4;
                c.T1 = v58 + v59;
                if (Pgxp.CpuTracking) PgxpCpu.Add(9, 9, 12, c.T1, v58, v59);
            }
            uint v60 = c.A3;
            uint v61 = c.T6;
            c.A3 = v60 + v61;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 14, c.A3, v60, v61);
            if (c.S3 != 0) {
                uint v64 = c.T2;
                uint v65 = c.T5;
                c.T2 = v64 + v65;
                if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 13, c.T2, v64, v65);
            }
            // The next entry is sign-extended as well, so offsets above 0x7FFF become negative and
            // point before A0.
            c.A3 = (uint)(int)(short)ps.ReadU16(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.A3, c.A3);
            uint v66 = c.S4;
            c.S4 = c.S4 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 1, c.S4, v66);
        }
        // For a leaf, bits 1 to 3 of the entry are tested only when bit 3 of A2 is set. Any T7
        // value left here is replaced by A2 & 1 below.
        if (!empty) {
            uint v67 = c.A3;
            c.T6 = c.A3 & 14;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(14, 7, 14, c.T6, v67);
            uint v68 = c.A2;
            c.T7 = c.A2 & 8;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(15, 6, 8, c.T7, v68);
            // With bit 3 of A2 clear, the leaf is kept as found.
            if (c.T7 == 0) {
                uint v69 = 0;
                c.T7 = 6;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(15, 0, 6, c.T7, v69);
            } else {
                uint v70 = 0;
                c.T7 = 6;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(15, 0, 6, c.T7, v70);
                // Entries whose bits 1 to 3 give 6, such as 7 or 23, are reported as empty.
                if (c.T7 == c.T6) {
                    uint v71 = 0;
                    c.T7 = 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(15, 0, 8, c.T7, v71);
                    empty = true;
                } else {
                    uint v72 = 0;
                    c.T7 = 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(15, 0, 8, c.T7, v72);
                    // Entries whose bits 1 to 3 give 8, such as 9 or 25, are also reported as
                    // empty.
                    if (c.T7 == c.T6) {
                        uint v73 = c.A2;
                        c.T7 = c.A2 & 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(15, 6, 1, c.T7, v73);
                        empty = true;
                    }
                }
            }
        }
        // Bit 0 of A2 picks which A1 word is updated: set writes A1+4, clear writes A1+8, and only
        // one of the two writes happens.
        bool wroteSecond = false;
        uint v74 = c.A2;
        c.T7 = c.A2 & 1;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(15, 6, 1, c.T7, v74);
        // With no entry found, A1+4 becomes its stored value plus T1 minus 1. When A1+4 still
        // holds the coordinate read at the start, that is the A0 base times 256 plus every
        // half-extent added on that axis, less one.
        if (empty) {
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            if (c.T7 != 0) {
                c.T6 = ps.ReadU32(c.A1 + 0x00000004);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.A1 + 0x00000004, c.T6);
                uint v75 = c.T1;
                c.T7 = c.T1 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 9, -1, c.T7, v75);
                uint v76 = c.T7;
                uint v77 = c.T6;
                c.T7 = v76 + v77;
                if (Pgxp.CpuTracking) PgxpCpu.Add(15, 15, 14, c.T7, v76, v77);
                ps.WriteU32(c.A1 + 0x00000004, c.T7);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.A1 + 0x00000004, c.T7);
                wroteSecond = true;
            }
        } else {
            // A leaf returns its entry in V0. With bit 0 set, A1+4 gets the reached lower bound
            // plus the current extent T4, which is the far edge of the range on that axis.
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
            if (c.T7 != 0) {
                c.T6 = ps.ReadU32(c.A1 + 0x00000004);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.A1 + 0x00000004, c.T6);
                uint v78 = c.T1;
                uint v79 = c.T4;
                c.T7 = v78 + v79;
                if (Pgxp.CpuTracking) PgxpCpu.Add(15, 9, 12, c.T7, v78, v79);
                uint v80 = c.T7;
                uint v81 = c.T6;
                c.T7 = v80 + v81;
                if (Pgxp.CpuTracking) PgxpCpu.Add(15, 15, 14, c.T7, v80, v81);
                ps.WriteU32(c.A1 + 0x00000004, c.T7);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.A1 + 0x00000004, c.T7);
                wroteSecond = true;
            }
        }
        // This path runs whenever bit 0 of A2 is clear, whether or not an entry was found. It
        // stores the lower bound on the third axis minus one at A1+8.
        if (!wroteSecond) {
            c.T6 = ps.ReadU32(c.A1 + 0x00000008);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.A1 + 0x00000008, c.T6);
            uint v82 = c.T2;
            c.T7 = c.T2 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 10, -1, c.T7, v82);
            uint v83 = c.T7;
            uint v84 = c.T6;
            c.T7 = v83 + v84;
            if (Pgxp.CpuTracking) PgxpCpu.Add(15, 15, 14, c.T7, v83, v84);
            ps.WriteU32(c.A1 + 0x00000008, c.T7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.A1 + 0x00000008, c.T7);
        }
        // At is reloaded because the loop reused it as a depth limit. The five saved words come
        // back in the order they were stored.
        c.At = 0x1F800000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        c.S0 = ps.ReadU32(c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.At, c.S0);
        c.S1 = ps.ReadU32(c.At + 0x00000004);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.At + 0x00000004, c.S1);
        c.S2 = ps.ReadU32(c.At + 0x00000008);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.At + 0x00000008, c.S2);
        c.S3 = ps.ReadU32(c.At + 0x0000000C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.At + 0x0000000C, c.S3);
        c.S4 = ps.ReadU32(c.At + 0x00000010);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.At + 0x00000010, c.S4);
        return;
    }
}
