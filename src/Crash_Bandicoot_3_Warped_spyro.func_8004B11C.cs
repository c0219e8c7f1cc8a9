/*
 * Finds, for a point given as three words at A0, the greatest surface height below it on the third
 * axis, using a three-level cell tree of packed triangles, and returns that height times 16 in V0.
 * Cells are tried from the point's own third-axis cell downward until one holds a hit or index 0
 * is passed. Each listed triangle must pass bounding, facing and point-in-triangle tests, and its
 * plane height must lie below the point and above the best so far. A hit also stores the
 * triangle's normal and an attribute byte; a miss stores −1 there and returns 0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        /// <summary>
        /// Takes its input pointer in A0 and returns in V0; A0–A3, V1, At, T0–T9, HI and LO are
        /// left changed, while S0–S7, GP, SP, FP and RA come back as they were, because they are
        /// saved at entry and reloaded at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004B11C(CpuContext c, IMemory m) {
            // m must be a PSMemory; the explicit cast throws InvalidCastException for any other
            // IMemory implementation.
            var ps = (PSMemory)m;
            // 0x80000000 + 7·65536 = 0x80070000, and adding 16448 gives 0x80074040, a fixed save
            // area of twelve words holding S0–S7, GP, SP, FP and RA at offsets 0 to 44; the
            // restore at the end reads the same offsets, so the two must stay in step.
            c.At = (uint)(0x80000000 + 65536 * 7);
            // PgxpCpu calls, here and below, only report each step while tracking is on; nothing
            // this method computes reads a value back from them.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            var ___ta000_0 = c.At;
            c.At = c.At + 16448;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)16448), c.At, ___ta000_0);
            ps.WriteU32(c.At, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At, c.S0);
            ps.WriteU32(c.At+4, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At+4, c.S1);
            ps.WriteU32(c.At+8, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.At+8, c.S2);
            ps.WriteU32(c.At+12, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.At+12, c.S3);
            ps.WriteU32(c.At+16, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.At+16, c.S4);
            ps.WriteU32(c.At+20, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.At+20, c.S5);
            ps.WriteU32(c.At+24, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.At+24, c.S6);
            ps.WriteU32(c.At+28, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.At+28, c.S7);
            ps.WriteU32(c.At+32, c.GP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(28, c.At+32, c.GP);
            ps.WriteU32(c.At+36, c.SP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(29, c.At+36, c.SP);
            ps.WriteU32(c.At+40, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.At+40, c.FP);
            ps.WriteU32(c.At+44, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.At+44, c.RA);
            // The point is three words: the one at +8 goes to T9, the one at +4 to T8 and the one
            // at +0 to S7, and these three registers keep the point for the whole search.
            c.T9 = ps.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A0+8, c.T9);
            c.T8 = ps.ReadU32(c.A0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A0+4, c.T8);
            c.S7 = ps.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.A0, c.S7);
            var ___te000_0 = c.T9;
            var ___te001_0 = c.T8;
            // ORing all three words leaves the sign bit set if any of them is negative as a signed
            // int, so one test rejects the point; S6 then stays 0 and control drops to the no-hit
            // path, which returns 0 and stores −1.
            c.At = ___te000_0 | ___te001_0;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 25, 24, c.At, ___te000_0, ___te001_0);
            var ___te002_0 = c.At;
            var ___te003_0 = c.S7;
            c.At = ___te002_0 | ___te003_0;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(1, 1, 23, c.At, ___te002_0, ___te003_0);
            if ((int)c.At < 0) {
                c.S6 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
            }
            else {
                // S6 holds the best height found so far; starting it at 0 means only heights above
                // 0 can ever be recorded.
                c.S6 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
                var ___ta002_0 = c.T9;
                // Shifting each word right by 4 gives the coordinate that triangle bases are
                // compared with, e.g. 0x5230 becomes 0x523.
                c.T9 = c.T9 >> 4;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 25, 4, c.T9, ___ta002_0);
                var ___ta003_0 = c.T8;
                c.T8 = c.T8 >> 4;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 4, c.T8, ___ta003_0);
                var ___ta004_0 = c.S7;
                c.S7 = c.S7 >> 4;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(23, 23, 4, c.S7, ___ta004_0);
                // 0x80070000 + 18448 = 0x80074810; the word at +44 there points to a header whose
                // fields at +8, +12, +16 and +20 give the cell tree, the index lists, the triangle
                // records and the attribute bytes.
                c.At = (uint)(0x80000000 + 65536 * 7);
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                var ___ta005_0 = c.At;
                c.At = c.At + 18448;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)18448), c.At, ___ta005_0);
                c.At = ps.ReadU32(c.At + 44);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At+44, c.At);
                var ___ta006_0 = c.S7;
                // A further shift by 8 gives each axis's cell index, e.g. 0x523 >> 8 = 5. GP, SP
                // and FP serve as plain work registers from here on, which is why they were saved.
                c.GP = c.S7 >> 8;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(28, 23, 8, c.GP, ___ta006_0);
                var ___ta007_0 = c.T8;
                c.SP = c.T8 >> 8;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(29, 24, 8, c.SP, ___ta007_0);
                var ___ta008_0 = c.T9;
                c.FP = c.T9 >> 8;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(30, 25, 8, c.FP, ___ta008_0);
                // RA = −1 is the stop value for the cell walk: FP is compared with it before each
                // use and decremented after.
                c.RA = unchecked((uint)(0 + -1));
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // S5 is the base of the 12-byte triangle records that list entries index into.
                c.S5 = ps.ReadU32(c.At + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.At+16, c.S5);

// Each pass of this outer loop checks one cell, taking its third-axis index from FP; Poll gives
// pending interrupts a chance to run on every pass.
label_8004b170:
                RecompOne.Runtime.Interrupts.Poll(c, m);

                // A0 is reused for the header pointer once the coordinates are in registers; it is
                // rebuilt on every pass because the entry loop overwrites A0 with a triangle
                // offset.
                c.A0 = (uint)(0x80000000 + 65536 * 7);
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                var ___tg000_0 = c.A0;
                c.A0 = c.A0 + 18448;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)18448), c.A0, ___tg000_0);
                // Once any pass has recorded a hit (S6 > 0), the next arrival here ends the walk,
                // so lower cells are searched only while nothing has been found; the hit cell's
                // own list is still finished first.
                if ((int)c.S6 > 0) {
                    c.A0 = ps.ReadU32(c.A0 + 44);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0+44, c.A0);
                }
                else {
                c.A0 = ps.ReadU32(c.A0 + 44);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0+44, c.A0);
                // FP equal to −1 means every cell from the starting index down to 0 has been
                // tried, and the walk ends with whatever S6 holds. For example, a start index of 5
                // checks cells 5, 4, 3, 2, 1 and 0.
                if (c.FP == c.RA) {
                var ___tb000_0 = c.FP;
                c.At = c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 30, unchecked((short)0), c.At, ___tb000_0);
                }
                else {
                var ___tb001_0 = c.FP;
                c.At = c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 30, unchecked((short)0), c.At, ___tb001_0);
                var ___tb002_0 = c.FP;
                c.FP = c.FP - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, unchecked((short)-1), c.FP, ___tb002_0);
                var ___tb003_0 = 0u;
                // 0xFFFF marks an empty child; the halfwords below are read without sign
                // extension, so a stored 0xFFFF compares equal to it.
                c.A3 = 65535;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 0, unchecked((ushort)65535), c.A3, ___tb003_0);
                // Each tree level is a halfword count followed by one halfword offset per index,
                // counted in bytes from the tree base A1. Index At reads the offset at byte 2 +
                // 2·At and is valid only while count − At > 0; e.g. a count of 3 with At = 5 gives
                // V1 = −2, so the cell is skipped.
                c.A1 = ps.ReadU32(c.A0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0+8, c.A1);
                var ___tb004_0 = c.At;
                c.V0 = c.At << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 1, 1, c.V0, ___tb004_0);
                c.V1 = ps.ReadU16(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1+0, c.V1);
                var ___td000_0 = c.A1;
                var ___td001_0 = c.V0;
                c.A2 = ___td000_0 + ___td001_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 5, 2, c.A2, ___td000_0, ___td001_0);
                c.A2 = ps.ReadU16(c.A2 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A2+2, c.A2);
                var ___td002_0 = c.V1;
                var ___td003_0 = c.At;
                c.V1 = ___td002_0 - ___td003_0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 1, c.V1, ___td002_0, ___td003_0);
                // An empty child or an out-of-range index moves on to the next lower third-axis
                // cell; the second and first indices stay fixed for the whole walk.
                if (c.A2 == c.A3) {
                var ___td004_0 = c.A2;
                var ___td005_0 = c.A1;
                c.A2 = ___td004_0 + ___td005_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 5, c.A2, ___td004_0, ___td005_0);
                goto label_8004b170;
                }
                var ___td006_0 = c.A2;
                var ___td007_0 = c.A1;
                c.A2 = ___td006_0 + ___td007_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 5, c.A2, ___td006_0, ___td007_0);
                if ((int)c.V1 <= 0) {
                    goto label_8004b170;
                }
                // Second level: the same count-and-offset layout, indexed by the second
                // coordinate's cell in SP.
                c.V1 = ps.ReadU16(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2+0, c.V1);
                if ((int)c.SP < 0) {
                var ___tf000_0 = c.SP;
                c.V0 = c.SP << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 29, 1, c.V0, ___tf000_0);
                goto label_8004b170;
                }
                var ___tf001_0 = c.SP;
                c.V0 = c.SP << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 29, 1, c.V0, ___tf001_0);
                var ___tf002_0 = c.A2;
                var ___tf003_0 = c.V0;
                c.A2 = ___tf002_0 + ___tf003_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, ___tf002_0, ___tf003_0);
                c.A2 = ps.ReadU16(c.A2 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A2+2, c.A2);
                var ___tf004_0 = c.V1;
                var ___tf005_0 = c.SP;
                c.V1 = ___tf004_0 - ___tf005_0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 29, c.V1, ___tf004_0, ___tf005_0);
                if (c.A2 == c.A3) {
                var ___tf006_0 = c.A2;
                var ___tf007_0 = c.A1;
                c.A2 = ___tf006_0 + ___tf007_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 5, c.A2, ___tf006_0, ___tf007_0);
                goto label_8004b170;
                }
                var ___tf008_0 = c.A2;
                var ___tf009_0 = c.A1;
                c.A2 = ___tf008_0 + ___tf009_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 5, c.A2, ___tf008_0, ___tf009_0);
                if ((int)c.V1 <= 0) {
                    goto label_8004b170;
                }
                // Third level, indexed by the first coordinate's cell in GP; here the count is
                // checked before the empty marker, the reverse of the two levels above.
                c.V1 = ps.ReadU16(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2+0, c.V1);
                if ((int)c.GP < 0) {
                var ___tg006_0 = c.GP;
                c.V0 = c.GP << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 28, 1, c.V0, ___tg006_0);
                goto label_8004b170;
                }
                var ___tg001_0 = c.GP;
                c.V0 = c.GP << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 28, 1, c.V0, ___tg001_0);
                var ___tg002_0 = c.A2;
                var ___tg003_0 = c.V0;
                c.A2 = ___tg002_0 + ___tg003_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, ___tg002_0, ___tg003_0);
                c.A2 = ps.ReadU16(c.A2 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A2+2, c.A2);
                var ___tg004_0 = c.V1;
                var ___tg005_0 = c.GP;
                c.V1 = ___tg004_0 - ___tg005_0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 28, c.V1, ___tg004_0, ___tg005_0);
                if ((int)c.V1 <= 0) {
                c.S4 = ps.ReadU32(c.A0 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.A0+12, c.S4);
                goto label_8004b170;
                }
                // S4 is the base of the index lists, loaded on both paths so it is set whenever
                // the list below is reached.
                c.S4 = ps.ReadU32(c.A0 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.A0+12, c.S4);
                // An empty third-level child also returns to the cell walk; otherwise its value
                // picks where the cell's list starts.
                if (c.A2 == c.A3) {
                var ___th000_0 = c.A2;
                // The child value at this level counts halfwords into the lists, so it is doubled
                // to a byte offset, e.g. 7 becomes 14.
                c.A2 = c.A2 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 1, c.A2, ___th000_0);
                goto label_8004b170;
                }
                var ___th001_0 = c.A2;
                c.A2 = c.A2 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 1, c.A2, ___th001_0);
                var ___th003_0 = c.S4;
                var ___th004_0 = c.A2;
                c.S4 = ___th003_0 + ___th004_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(20, 20, 6, c.S4, ___th003_0, ___th004_0);
                // The first entry has bit 15 cleared, so it is always processed; later entries are
                // sign-extended at label_8004b244, and one with bit 15 set ends the list
                // unprocessed. E.g. entries 0x8003, 0x0005, 0x8007 process triangles 3 and 5 only.
                c.S3 = ps.ReadU16(c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(19, c.S4+0, c.S3);
                var ___th005_0 = c.S3;
                c.S3 = c.S3 & 32767u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(19, 19, unchecked((ushort)32767), c.S3, ___th005_0);
                goto label_8004b23c;
// Each pass handles one list entry; every rejected triangle comes back here for the next one.
label_8004b244:
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.S3 = unchecked((uint)(short)ps.ReadU16(c.S4));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(19, c.S4+0, c.S3);
label_8004b23c:
                var ___tj000_0 = c.S4;
                c.S4 = c.S4 + 2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)2), c.S4, ___tj000_0);
                // A negative entry ends this cell's list and returns to the cell walk, which also
                // checks whether a hit was recorded.
                if ((int)c.S3 < 0) {
                var ___tk000_0 = c.S3;
                c.At = c.S3 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 19, 2, c.At, ___tk000_0);
                goto label_8004b170;
                }
                // Records are 12 bytes: S3·4 + S3·8 = 12·S3, so entry 5 starts 60 bytes into the
                // table at S5.
                var ___tk001_0 = c.S3;
                c.At = c.S3 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 19, 2, c.At, ___tk001_0);
                var ___tk002_0 = c.S3;
                c.V0 = c.S3 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 3, c.V0, ___tk002_0);
                var ___tk003_0 = c.At;
                var ___tk004_0 = c.V0;
                c.At = ___tk003_0 + ___tk004_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, ___tk003_0, ___tk004_0);
                var ___tk005_0 = c.At;
                var ___tk006_0 = c.S5;
                c.T2 = ___tk005_0 + ___tk006_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(10, 1, 21, c.T2, ___tk005_0, ___tk006_0);
                // Each of the first two record words packs a 14-bit base coordinate in bits 0–13
                // and two signed 9-bit offsets, bits 23–31 (arithmetic shift by 23) and bits 14–22
                // (shift left 9, then arithmetic shift right 23); base plus each offset gives the
                // other two corners on that axis.
                c.A3 = ps.ReadU32(c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T2+0, c.A3);
                var ___tk007_0 = c.A3;
                c.At = (uint)((int)c.A3 >> 23);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 7, 23, c.At, ___tk007_0);
                var ___tk008_0 = c.A3;
                c.A0 = c.A3 << 9;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 7, 9, c.A0, ___tk008_0);
                var ___tk009_0 = c.A0;
                c.A0 = (uint)((int)c.A0 >> 23);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 23, c.A0, ___tk009_0);
                var ___tk010_0 = c.A3;
                c.A3 = c.A3 & 16383u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, unchecked((ushort)16383), c.A3, ___tk010_0);
                // Bounding test on the first axis, with T3 as base minus point: the triangle is
                // dropped only when the base and both corners (T3 + At, T3 + A0) are all below or
                // all above the point, and a base exactly at the point passes. E.g. base 100,
                // point 110, offsets −5 and 20: −10 and −15 are negative but 10 is not, so it is
                // kept.
                if (c.A3 == c.S7) {
                var ___tk011_0 = c.A3;
                var ___tk012_0 = c.S7;
                c.T3 = ___tk011_0 - ___tk012_0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 7, 23, c.T3, ___tk011_0, ___tk012_0);
                }
                else {
                var ___tk013_0 = c.A3;
                var ___tk014_0 = c.S7;
                c.T3 = ___tk013_0 - ___tk014_0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 7, 23, c.T3, ___tk013_0, ___tk014_0);
                if ((int)c.T3 < 0) {
                var ___tk015_0 = c.T3;
                var ___tk016_0 = c.At;
                c.T4 = ___tk015_0 + ___tk016_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 1, c.T4, ___tk015_0, ___tk016_0);
                if ((int)c.T4 >= 0) {
                var ___tl000_0 = c.T3;
                var ___tl001_0 = c.A0;
                c.T4 = ___tl000_0 + ___tl001_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 4, c.T4, ___tl000_0, ___tl001_0);
                }
                else {
                var ___tl002_0 = c.T3;
                var ___tl003_0 = c.A0;
                c.T4 = ___tl002_0 + ___tl003_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 4, c.T4, ___tl002_0, ___tl003_0);
                if ((int)c.T4 < 0) {
                    goto label_8004b244;
                }
                }
                }
                else {
                var ___tk017_0 = c.T3;
                var ___tk018_0 = c.At;
                c.T4 = ___tk017_0 + ___tk018_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 1, c.T4, ___tk017_0, ___tk018_0);
                if ((int)c.T4 <= 0) {
                var ___tk019_0 = c.T3;
                var ___tk020_0 = c.A0;
                c.T4 = ___tk019_0 + ___tk020_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 4, c.T4, ___tk019_0, ___tk020_0);
                }
                else {
                var ___tk021_0 = c.T3;
                var ___tk022_0 = c.A0;
                c.T4 = ___tk021_0 + ___tk022_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 4, c.T4, ___tk021_0, ___tk022_0);
                if ((int)c.T4 > 0) {
                    goto label_8004b244;
                }
                }
                }
                }
                // The same bounding test on the second axis, against T8; V0 and A1 take this
                // word's two offsets, which the edge tests below also use.
                c.T0 = ps.ReadU32(c.T2 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T2+4, c.T0);
                var ___tm004_0 = c.T0;
                c.V0 = (uint)((int)c.T0 >> 23);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 23, c.V0, ___tm004_0);
                var ___tm005_0 = c.T0;
                c.A1 = c.T0 << 9;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, 9, c.A1, ___tm005_0);
                var ___tm006_0 = c.A1;
                c.A1 = (uint)((int)c.A1 >> 23);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 23, c.A1, ___tm006_0);
                var ___tm007_0 = c.T0;
                c.T0 = c.T0 & 16383u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 8, unchecked((ushort)16383), c.T0, ___tm007_0);
                if (c.T0 == c.T8) {
                var ___tm008_0 = c.T0;
                var ___tm009_0 = c.T8;
                c.T3 = ___tm008_0 - ___tm009_0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 8, 24, c.T3, ___tm008_0, ___tm009_0);
                }
                else {
                var ___tm010_0 = c.T0;
                var ___tm011_0 = c.T8;
                c.T3 = ___tm010_0 - ___tm011_0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 8, 24, c.T3, ___tm010_0, ___tm011_0);
                if ((int)c.T3 < 0) {
                var ___tm012_0 = c.T3;
                var ___tm013_0 = c.V0;
                c.T4 = ___tm012_0 + ___tm013_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 2, c.T4, ___tm012_0, ___tm013_0);
                if ((int)c.T4 >= 0) {
                var ___to000_0 = c.T3;
                var ___to001_0 = c.A1;
                c.T4 = ___to000_0 + ___to001_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 5, c.T4, ___to000_0, ___to001_0);
                }
                else {
                var ___to002_0 = c.T3;
                var ___to003_0 = c.A1;
                c.T4 = ___to002_0 + ___to003_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 5, c.T4, ___to002_0, ___to003_0);
                if ((int)c.T4 < 0) {
                    goto label_8004b244;
                }
                }
                }
                else {
                var ___tm014_0 = c.T3;
                var ___tm015_0 = c.V0;
                c.T4 = ___tm014_0 + ___tm015_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 2, c.T4, ___tm014_0, ___tm015_0);
                if ((int)c.T4 <= 0) {
                var ___tm016_0 = c.T3;
                var ___tm017_0 = c.A1;
                c.T4 = ___tm016_0 + ___tm017_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 5, c.T4, ___tm016_0, ___tm017_0);
                }
                else {
                var ___tm018_0 = c.T3;
                var ___tm019_0 = c.A1;
                c.T4 = ___tm018_0 + ___tm019_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 5, c.T4, ___tm018_0, ___tm019_0);
                if ((int)c.T4 > 0) {
                    goto label_8004b244;
                }
                }
                }
                }
                // The third word holds a 14-bit base in bits 0–13 and two unsigned 8-bit offsets
                // in bits 24–31 and 16–23. As the offsets can't be negative, a base above the
                // point's third coordinate puts every corner above it, so the triangle is dropped.
                c.T2 = ps.ReadU32(c.T2 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T2+8, c.T2);
                var ___tp000_0 = c.T2;
                c.T1 = c.T2 & 16383u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(9, 10, unchecked((ushort)16383), c.T1, ___tp000_0);
                var ___tp001_0 = c.T1;
                var ___tp002_0 = c.T9;
                c.T3 = ___tp001_0 - ___tp002_0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 9, 25, c.T3, ___tp001_0, ___tp002_0);
                if ((int)c.T3 > 0) {
                var ___tp003_0 = c.T2;
                c.V1 = c.T2 >> 24;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 10, 24, c.V1, ___tp003_0);
                goto label_8004b244;
                }
                var ___tp004_0 = c.T2;
                c.V1 = c.T2 >> 24;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 10, 24, c.V1, ___tp004_0);
                var ___tp005_0 = c.T2;
                c.A2 = c.T2 >> 16;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 10, 16, c.A2, ___tp005_0);
                var ___tp007_0 = c.A2;
                c.A2 = c.A2 & 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, unchecked((ushort)255), c.A2, ___tp007_0);
                // Drops triangles that cannot beat the best so far: the OR of S6 − base − V1 and
                // S6 − base − A2 is positive only when both are zero or more and not both zero.
                // E.g. S6 = 50, base 40, offsets 5 and 8 gives 5 | 2 = 7, so it is dropped.
                var ___tp008_0 = c.S6;
                var ___tp009_0 = c.T1;
                c.T3 = ___tp008_0 - ___tp009_0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 22, 9, c.T3, ___tp008_0, ___tp009_0);
                var ___tp010_0 = c.T3;
                var ___tp011_0 = c.V1;
                c.T4 = ___tp010_0 - ___tp011_0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(12, 11, 3, c.T4, ___tp010_0, ___tp011_0);
                var ___tp012_0 = c.T3;
                var ___tp013_0 = c.A2;
                c.T3 = ___tp012_0 - ___tp013_0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 11, 6, c.T3, ___tp012_0, ___tp013_0);
                var ___tp014_0 = c.T3;
                var ___tp015_0 = c.T4;
                c.T3 = ___tp014_0 | ___tp015_0;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(11, 11, 12, c.T3, ___tp014_0, ___tp015_0);
                if ((int)c.T3 > 0) {
                    goto label_8004b244;
                }
                // Edge vectors from the base corner: (At, V0, V1) go to control registers 0, 2 and
                // 4, the rotation diagonal, and (A0, A1, A2) to IR1–IR3. The GTE outer product
                // then leaves their cross product in registers 25–27, read into T5, T6 and T7 as
                // the triangle's normal.
                Gte.Write(9, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 4, c.A0);
                Gte.Write(10, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 5, c.A1);
                Gte.Write(11, c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 6, c.A2);
                // Only the low halves of control registers 0 and 2 take part in the outer product,
                // and the sign-extended 9-bit offsets fit there unchanged.
                Gte.WriteControl(0, c.At);
                Gte.WriteControl(2, c.V0);
                Gte.WriteControl(4, c.V1);
                // T3 and T4 are the point's offset from the base corner on the first two axes,
                // used by the edge tests and the height formula below.
                var ___tp016_0 = c.S7;
                var ___tp017_0 = c.A3;
                c.T3 = ___tp016_0 - ___tp017_0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 23, 7, c.T3, ___tp016_0, ___tp017_0);
                var ___tp018_0 = c.T8;
                var ___tp019_0 = c.T0;
                c.T4 = ___tp018_0 - ___tp019_0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(12, 24, 8, c.T4, ___tp018_0, ___tp019_0);
                Gte.Cross(0, false);
                c.T7 = Gte.Read(27);
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(15, 27, c.T7);
                c.T6 = Gte.Read(26);
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 26, c.T6);
                c.T5 = Gte.Read(25);
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 25, c.T5);
                // Only faces whose third normal component is positive count as ground. The divisor
                // below can still be zero, as the component is scaled down first.
                if ((int)c.T7 <= 0) {
                var ___tq000_0 = c.T5;
                c.T5 = (uint)((int)c.T5 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(13, 13, 2, c.T5, ___tq000_0);
                goto label_8004b244;
                }
                // Each normal component is divided by 4 with an arithmetic shift, which rounds
                // toward negative infinity, e.g. −7 >> 2 = −2.
                var ___tq001_0 = c.T5;
                c.T5 = (uint)((int)c.T5 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(13, 13, 2, c.T5, ___tq001_0);
                var ___tq002_0 = c.T6;
                c.T6 = (uint)((int)c.T6 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(14, 14, 2, c.T6, ___tq002_0);
                var ___tq003_0 = c.T7;
                c.T7 = (uint)((int)c.T7 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(15, 15, 2, c.T7, ___tq003_0);
                // Three 2D edge tests follow, each using only the third cross-product component,
                // D1·IR2 − D2·IR1. This first one puts edge (At, V0) against the point offset (T3,
                // T4); a negative value drops the triangle, while zero passes, so points on an
                // edge count as inside.
                Gte.Write(9, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 11, c.T3);
                Gte.Write(10, c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 12, c.T4);
                Gte.WriteControl(0, c.At);
                Gte.WriteControl(2, c.V0);
                Gte.Cross(0, false);
                c.T2 = Gte.Read(27);
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(10, 27, c.T2);
                if ((int)c.T2 < 0) {
                    goto label_8004b244;
                }
                // Second test: point offset (T3, T4) against edge (A0, A1), giving T3·A1 − T4·A0.
                Gte.Write(9, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 4, c.A0);
                Gte.Write(10, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 5, c.A1);
                Gte.WriteControl(0, c.T3);
                Gte.WriteControl(2, c.T4);
                Gte.Cross(0, false);
                c.T2 = Gte.Read(27);
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(10, 27, c.T2);
                if ((int)c.T2 < 0) {
                    goto label_8004b244;
                }
                // Third test: the edge from corner (At, V0) to corner (A0, A1) against the point
                // measured from that same corner. Passing all three puts the point inside the
                // triangle or on its border.
                var ___tr000_0 = c.T3;
                var ___tr001_0 = c.At;
                c.S0 = ___tr000_0 - ___tr001_0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 11, 1, c.S0, ___tr000_0, ___tr001_0);
                var ___tr002_0 = c.T4;
                var ___tr003_0 = c.V0;
                c.S1 = ___tr002_0 - ___tr003_0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 12, 2, c.S1, ___tr002_0, ___tr003_0);
                Gte.Write(9, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 16, c.S0);
                Gte.Write(10, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 17, c.S1);
                var ___tr004_0 = c.A0;
                var ___tr005_0 = c.At;
                c.S0 = ___tr004_0 - ___tr005_0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 4, 1, c.S0, ___tr004_0, ___tr005_0);
                var ___tr006_0 = c.A1;
                var ___tr007_0 = c.V0;
                c.S1 = ___tr006_0 - ___tr007_0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 5, 2, c.S1, ___tr006_0, ___tr007_0);
                Gte.WriteControl(0, c.S0);
                Gte.WriteControl(2, c.S1);
                Gte.Cross(0, false);
                c.T2 = Gte.Read(27);
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(10, 27, c.T2);
                if ((int)c.T2 < 0) {
                    goto label_8004b244;
                }
                // Plane height at the point: base + (((−(T3·T5) − T4·T6)·16 / T7) >> 4), with the
                // division truncating and the shift rounding down. E.g. T3 = 4, T5 = 8, T4 = 2, T6
                // = −4, T7 = 16: −32 + 8 = −24, ·16 = −384, /16 = −24, >> 4 = −2, so the height is
                // base − 2.
                var ___tr008_0 = c.T3;
                var ___tr009_0 = c.T5;
                { var _p = (long)(int)___tr008_0 * (long)(int)___tr009_0; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); }
                if (Pgxp.CpuTracking) PgxpCpu.Mult(11, 13, c.HI, c.LO, ___tr008_0, ___tr009_0, true);
                c.S0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                var ___tr010_0 = 0u;
                var ___tr011_0 = c.S0;
                c.S0 = ___tr010_0 - ___tr011_0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, ___tr010_0, ___tr011_0);
                var ___tr012_0 = c.T4;
                var ___tr013_0 = c.T6;
                { var _p = (long)(int)___tr012_0 * (long)(int)___tr013_0; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); }
                if (Pgxp.CpuTracking) PgxpCpu.Mult(12, 14, c.HI, c.LO, ___tr012_0, ___tr013_0, true);
                c.S1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(17, c.S1, c.LO);
                var ___tr014_0 = c.S0;
                var ___tr015_0 = c.S1;
                c.S0 = ___tr014_0 - ___tr015_0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 17, c.S0, ___tr014_0, ___tr015_0);
                var ___tr016_0 = c.S0;
                c.S0 = c.S0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 4, c.S0, ___tr016_0);
                var ___tr017_0 = c.S0;
                var ___tr018_0 = c.T7;
                // The two special cases give MIPS DIV results: the one overflowing quotient yields
                // 0x80000000, and a zero divisor yields 1 or −1 in LO by the numerator's sign,
                // with the numerator in HI.
                if (___tr018_0 != 0) {
                        if (___tr017_0 == 0x80000000U && ___tr018_0 == 0xFFFFFFFF) { c.LO = 0x80000000U; c.HI = 0; }
                        else { c.LO = unchecked((uint)((int)___tr017_0 / (int)___tr018_0)); c.HI = unchecked((uint)((int)___tr017_0 % (int)___tr018_0)); }
                } else { c.LO = (int)___tr017_0 < 0 ? 1U : 0xFFFFFFFFU; c.HI = ___tr017_0; }
                if (Pgxp.CpuTracking) PgxpCpu.Div(16, 15, c.HI, c.LO, ___tr017_0, ___tr018_0, true);
                c.S0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                var ___tr019_0 = c.S0;
                c.S0 = (uint)((int)c.S0 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 4, c.S0, ___tr019_0);
                var ___tr020_0 = c.T1;
                var ___tr021_0 = c.S0;
                c.T1 = ___tr020_0 + ___tr021_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(9, 9, 16, c.T1, ___tr020_0, ___tr021_0);
                // The surface must be strictly below the point's third coordinate (T9 − T1 > 0)
                // and strictly above the best so far (S6 − T1 < 0); failing either moves on to the
                // next entry.
                var ___tr022_0 = c.T9;
                var ___tr023_0 = c.T1;
                c.S0 = ___tr022_0 - ___tr023_0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 25, 9, c.S0, ___tr022_0, ___tr023_0);
                if ((int)c.S0 <= 0) {
                var ___tr024_0 = c.S6;
                var ___tr025_0 = c.T1;
                c.S0 = ___tr024_0 - ___tr025_0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 22, 9, c.S0, ___tr024_0, ___tr025_0);
                goto label_8004b244;
                }
                var ___tr026_0 = c.S6;
                var ___tr027_0 = c.T1;
                c.S0 = ___tr026_0 - ___tr027_0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 22, 9, c.S0, ___tr026_0, ___tr027_0);
                if ((int)c.S0 >= 0) {
                    goto label_8004b244;
                }
                // A new best: S6 takes the height, the scaled normal goes to three words at
                // 0x800735D0, and the attribute byte at header +20 indexed by entry number S3 is
                // stored as a word at 0x80070000 − 1956 = 0x8006F85C. A later hit in the same list
                // overwrites all three.
                var ___tr028_0 = c.T1;
                c.S6 = c.T1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 9, unchecked((short)0), c.S6, ___tr028_0);
                c.At = (uint)(0x80000000 + 65536 * 7);
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                var ___tr029_0 = c.At;
                c.At = c.At + 13776;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)13776), c.At, ___tr029_0);
                ps.WriteU32(c.At, c.T5);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.At, c.T5);
                ps.WriteU32(c.At+4, c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.At+4, c.T6);
                ps.WriteU32(c.At+8, c.T7);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.At+8, c.T7);
                c.At = (uint)(0x80000000 + 65536 * 7);
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                var ___tr030_0 = c.At;
                c.At = c.At + 18448;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)18448), c.At, ___tr030_0);
                c.At = ps.ReadU32(c.At + 44);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At+44, c.At);
                c.At = ps.ReadU32(c.At + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At+20, c.At);
                var ___tr031_0 = c.At;
                var ___tr032_0 = c.S3;
                c.At = ___tr031_0 + ___tr032_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 19, c.At, ___tr031_0, ___tr032_0);
                c.At = ps.ReadU8(c.At);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(1);
                c.V0 = (uint)(0x80000000 + 65536 * 7);
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                var ___tr033_0 = c.V0;
                c.V0 = c.V0 - 1956;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-1956), c.V0, ___tr033_0);
                ps.WriteU32(c.V0, c.At);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.V0, c.At);
                // Continues with the next entry, so the whole list is scanned; the cell walk stops
                // at its next check of S6.
                goto label_8004b244;
                }
                }
            }
            // S6 > 0 means at least one hit, and V0 = S6·16 undoes the shift by 4 taken at the
            // start, e.g. a best height of 0x52 returns 0x520.
            if ((int)c.S6 > 0) {
                var ___ts000_0 = c.S6;
                c.V0 = c.S6 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 4, c.V0, ___ts000_0);
            }
            else {
                // With no hit, the attribute slot is set to −1 and V0 ends as 0; the normal slot
                // is not written on this path.
                var ___ts001_0 = c.S6;
                c.V0 = c.S6 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 4, c.V0, ___ts001_0);
                c.V0 = unchecked((uint)(0 + -1));
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = (uint)(0x80000000 + 65536 * 7);
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                var ___ts002_0 = c.At;
                c.At = c.At - 1956;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)(-1956)), c.At, ___ts002_0);
                ps.WriteU32(c.At, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At, c.V0);
                c.V0 = unchecked((uint)(0 + 0));
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // Reloads the twelve registers from the save area written at entry, so the caller gets
            // S0–S7, GP, SP, FP and RA back even though the search used them as work registers.
            c.At = (uint)(0x80000000 + 65536 * 7);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            var ___tu000_0 = c.At;
            c.At = c.At + 16448;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)16448), c.At, ___tu000_0);
            c.RA = ps.ReadU32(c.At + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.At+44, c.RA);
            c.FP = ps.ReadU32(c.At + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.At+40, c.FP);
            c.SP = ps.ReadU32(c.At + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.At+36, c.SP);
            c.GP = ps.ReadU32(c.At + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.At+32, c.GP);
            c.S7 = ps.ReadU32(c.At + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.At+28, c.S7);
            c.S6 = ps.ReadU32(c.At + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.At+24, c.S6);
            c.S5 = ps.ReadU32(c.At + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.At+20, c.S5);
            c.S4 = ps.ReadU32(c.At + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.At+16, c.S4);
            c.S3 = ps.ReadU32(c.At + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.At+12, c.S3);
            c.S2 = ps.ReadU32(c.At + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.At+8, c.S2);
            c.S1 = ps.ReadU32(c.At + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.At+4, c.S1);
            c.S0 = ps.ReadU32(c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.At+0, c.S0);
        }
    }
}
