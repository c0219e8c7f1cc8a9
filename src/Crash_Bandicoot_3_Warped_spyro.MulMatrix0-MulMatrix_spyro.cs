/*
 * Multiplies two 3×3 matrices of 16-bit elements on the geometry coprocessor (the Gte class) and
 * stores the product as packed halfwords in guest memory. Both methods load the left matrix's five
 * words from A0 into GTE control registers 0–4. They then feed the right matrix at A1 through the
 * coprocessor one column at a time: each column is packed into data registers 0 and 1, MvmvaOp
 * runs, and three results come back from data registers 9–11. The nine results are repacked in
 * pairs and written so that output row i holds component i of every column product. MulMatrix0
 * writes to A2 and returns A2 in V0, while MulMatrix_spyro overwrites the matrix at A0 and returns
 * A0. When Pgxp.CpuTracking is on, each guest-register change is mirrored to PgxpCpu using MIPS
 * register numbers (1 for At, 2 for V0, 8–15 for T0–T7, 24 for T8).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Writes the product of the matrix at A0 and the matrix at A1 into the 20 bytes at A2,
        /// with element (row, col) at byte offset 2*(3*row+col). All reads of A0 and A1 happen
        /// before the first store to A2, so the order of the stores never feeds back into the
        /// inputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MulMatrix0(CpuContext c, IMemory m)
        {
            // The cast requires the memory object to be a PSMemory; any other IMemory makes it
            // throw InvalidCastException before anything is read or written.
            PSMemory _mem = (PSMemory)m;
            c.T0 = _mem.ReadU32(c.A0);
            // Each mirror call records the load for the guest register it filled (here 8, T0) with
            // its address and value, so tracking can follow the value through the later ORs and
            // coprocessor moves.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.A0, c.T0); }
            c.T1 = _mem.ReadU32(c.A0 + 0x00000004);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.A0 + 0x00000004, c.T1); }
            c.T2 = _mem.ReadU32(c.A0 + 0x00000008);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.A0 + 0x00000008, c.T2); }
            c.T3 = _mem.ReadU32(c.A0 + 0x0000000C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.A0 + 0x0000000C, c.T3); }
            c.T4 = _mem.ReadU32(c.A0 + 0x00000010);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.A0 + 0x00000010, c.T4); }
            // The five words go into control registers 0–4 unchanged, two left-hand elements per
            // word. The fifth word also carries whatever sits at offsets 0x12–0x13 in its upper
            // half.
            Gte.WriteControl(0, c.T0);
            Gte.WriteControl(1, c.T1);
            Gte.WriteControl(2, c.T2);
            Gte.WriteControl(3, c.T3);
            Gte.WriteControl(4, c.T4);
            // Column 0 of the right matrix is the elements at offsets 0, 6 and 0xC. Example:
            // halfword at +0 = 0x1000 and word at +4 = 0x2000_0300 give T1 = 0x2000_0000 after the
            // mask and T0 = 0x2000_1000. Register 0 therefore gets 0x1000 low and the element at
            // +6 high. ReadU16 zero-extends, so the low half never spills into the upper bits
            // before the OR.
            c.T0 = _mem.ReadU16(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.A1, c.T0); }
            c.T1 = _mem.ReadU32(c.A1 + 0x00000004);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.A1 + 0x00000004, c.T1); }
            c.T2 = _mem.ReadU32(c.A1 + 0x0000000C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.A1 + 0x0000000C, c.T2); }
            c.At = 0xFFFF0000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            uint andLeft1 = c.T1;
            uint andRight1 = c.At;
            c.T1 = andLeft1 & andRight1;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(9, 9, 1, c.T1, andLeft1, andRight1); }
            uint orLeft1 = c.T0;
            uint orRight1 = c.T1;
            c.T0 = orLeft1 | orRight1;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 8, 9, c.T0, orLeft1, orRight1); }
            Gte.Write(0, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 8, c.T0); }
            Gte.Write(1, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 10, c.T2); }
            // Starts the product for column 0. Its results are read only after the next column's
            // inputs have been fetched from memory, but before the next MvmvaOp replaces them.
            Gte.MvmvaOp(0xC, false, 0, 0, 3);
            // Column 1 is offsets 2, 8 and 0xE. The low half of the word at +8 is shifted up to
            // become the high half, and the element at +0xE is sign-extended into T2.
            c.T0 = _mem.ReadU16(c.A1 + 0x00000002);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.A1 + 0x00000002, c.T0); }
            c.T1 = _mem.ReadU32(c.A1 + 0x00000008);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.A1 + 0x00000008, c.T1); }
            c.T2 = (uint)(short)(_mem.ReadU16(c.A1 + 0x0000000E));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(10, c.A1 + 0x0000000E, c.T2); }
            uint shiftIn1 = c.T1;
            c.T1 = c.T1 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 9, 16, c.T1, shiftIn1); }
            uint orLeft2 = c.T0;
            uint orRight2 = c.T1;
            c.T0 = orLeft2 | orRight2;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 8, 9, c.T0, orLeft2, orRight2); }
            // Column 0's three results are saved in T3, T4 and T5 here. This must stay ahead of
            // the next MvmvaOp, which would overwrite data registers 9–11.
            c.T3 = Gte.Read(9);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(11, 9, c.T3); }
            c.T4 = Gte.Read(10);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(12, 10, c.T4); }
            c.T5 = Gte.Read(11);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(13, 11, c.T5); }
            Gte.Write(0, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 8, c.T0); }
            Gte.Write(1, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 10, c.T2); }
            Gte.MvmvaOp(0xC, false, 0, 0, 3);
            // Column 2 is offsets 4, 0xA and 0x10. The mask keeps the upper half of the word at
            // +8, which is the element at +0xA, and T2 takes the whole word at +0x10.
            c.T0 = _mem.ReadU16(c.A1 + 0x00000004);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.A1 + 0x00000004, c.T0); }
            c.T1 = _mem.ReadU32(c.A1 + 0x00000008);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.A1 + 0x00000008, c.T1); }
            c.T2 = _mem.ReadU32(c.A1 + 0x00000010);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.A1 + 0x00000010, c.T2); }
            c.At = 0xFFFF0000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            uint andLeft2 = c.T1;
            uint andRight2 = c.At;
            c.T1 = andLeft2 & andRight2;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(9, 9, 1, c.T1, andLeft2, andRight2); }
            uint orLeft3 = c.T0;
            uint orRight3 = c.T1;
            c.T0 = orLeft3 | orRight3;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 8, 9, c.T0, orLeft3, orRight3); }
            // Column 1's results go into T6, T7 and T8, leaving T3–T5 holding column 0.
            c.T6 = Gte.Read(9);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(14, 9, c.T6); }
            c.T7 = Gte.Read(10);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(15, 10, c.T7); }
            c.T8 = Gte.Read(11);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(24, 11, c.T8); }
            Gte.Write(0, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 8, c.T0); }
            Gte.Write(1, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 10, c.T2); }
            // The last product's results stay in the coprocessor until after the first two output
            // words are stored.
            Gte.MvmvaOp(0xC, false, 0, 0, 3);
            // The word at +0 pairs component 0 of column 0 (offset 0) with component 0 of column 1
            // (offset 2). The mask is needed because the read is 32-bit: T3 = 0xFFFF_F000 and T6 =
            // 0x0000_0800 give 0x0800_F000, but without the mask the OR would yield 0xFFFF_F000.
            uint andiIn1 = c.T3;
            c.T3 = c.T3 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(11, 11, 65535, c.T3, andiIn1); }
            uint shiftIn2 = c.T6;
            c.T6 = c.T6 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(14, 14, 16, c.T6, shiftIn2); }
            uint orLeft4 = c.T6;
            uint orRight4 = c.T3;
            c.T6 = orLeft4 | orRight4;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(14, 14, 11, c.T6, orLeft4, orRight4); }
            _mem.WriteU32(c.A2, c.T6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(14, c.A2, c.T6); }
            // The word at +0xC pairs component 2 of column 0 (offset 0xC) with component 2 of
            // column 1 (offset 0xE), built the same way.
            uint andiIn2 = c.T5;
            c.T5 = c.T5 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(13, 13, 65535, c.T5, andiIn2); }
            uint shiftIn3 = c.T8;
            c.T8 = c.T8 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 24, 16, c.T8, shiftIn3); }
            uint orLeft5 = c.T8;
            uint orRight5 = c.T5;
            c.T8 = orLeft5 | orRight5;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 24, 13, c.T8, orLeft5, orRight5); }
            _mem.WriteU32(c.A2 + 0x0000000C, c.T8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.A2 + 0x0000000C, c.T8); }
            // Column 2's first two components are read only now, into the freed T0 and T1.
            // Shifting T4 up places column 0's component 1 at offset 6, next to column 2's
            // component 0 at offset 4.
            c.T0 = Gte.Read(9);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(8, 9, c.T0); }
            c.T1 = Gte.Read(10);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(9, 10, c.T1); }
            uint andiIn3 = c.T0;
            c.T0 = c.T0 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(8, 8, 65535, c.T0, andiIn3); }
            uint shiftIn4 = c.T4;
            c.T4 = c.T4 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(12, 12, 16, c.T4, shiftIn4); }
            uint orLeft6 = c.T0;
            uint orRight6 = c.T4;
            c.T0 = orLeft6 | orRight6;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 8, 12, c.T0, orLeft6, orRight6); }
            _mem.WriteU32(c.A2 + 0x00000004, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.A2 + 0x00000004, c.T0); }
            // The word at +8 holds column 1's component 1 at offset 8 and column 2's component 1
            // at offset 0xA.
            uint andiIn4 = c.T7;
            c.T7 = c.T7 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(15, 15, 65535, c.T7, andiIn4); }
            uint shiftIn5 = c.T1;
            c.T1 = c.T1 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 9, 16, c.T1, shiftIn5); }
            uint orLeft7 = c.T1;
            uint orRight7 = c.T7;
            c.T1 = orLeft7 | orRight7;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(9, 9, 15, c.T1, orLeft7, orRight7); }
            _mem.WriteU32(c.A2 + 0x00000008, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.A2 + 0x00000008, c.T1); }
            // Column 2's last component is stored as a full word straight from register 11, so
            // offsets 0x12–0x13 receive the upper 16 bits of that register value. Unlike the other
            // mirror calls, PgxpCpu.Swc2 runs whether or not tracking is on.
            uint storedValue = Gte.Read(11);
            _mem.WriteU32(c.A2 + 0x00000010, storedValue);
            PgxpCpu.Swc2(11, c.A2 + 0x00000010, storedValue);
            // The result is the destination address, mirrored as a move from register 6 (A2) to
            // register 2.
            c.V0 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 6, c.V0); }
        }

        /// <summary>
        /// Does the same steps as MulMatrix0, but the product replaces the left matrix at A0 and A0
        /// is returned. This works because all five words at A0 are copied into control registers
        /// 0–4 before the first store. The later stores therefore cannot change the multiplier.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MulMatrix_spyro(CpuContext c, IMemory m)
        {
            PSMemory _mem = (PSMemory)m;
            c.T0 = _mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.A0, c.T0); }
            c.T1 = _mem.ReadU32(c.A0 + 0x00000004);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.A0 + 0x00000004, c.T1); }
            c.T2 = _mem.ReadU32(c.A0 + 0x00000008);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.A0 + 0x00000008, c.T2); }
            c.T3 = _mem.ReadU32(c.A0 + 0x0000000C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.A0 + 0x0000000C, c.T3); }
            c.T4 = _mem.ReadU32(c.A0 + 0x00000010);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.A0 + 0x00000010, c.T4); }
            Gte.WriteControl(0, c.T0);
            Gte.WriteControl(1, c.T1);
            Gte.WriteControl(2, c.T2);
            Gte.WriteControl(3, c.T3);
            Gte.WriteControl(4, c.T4);
            // The right matrix at A1 is gathered column by column exactly as in MulMatrix0. The
            // same masks and shifts pack each column into data registers 0 and 1.
            c.T0 = _mem.ReadU16(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.A1, c.T0); }
            c.T1 = _mem.ReadU32(c.A1 + 0x00000004);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.A1 + 0x00000004, c.T1); }
            c.T2 = _mem.ReadU32(c.A1 + 0x0000000C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.A1 + 0x0000000C, c.T2); }
            c.At = 0xFFFF0000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            uint andLeft1 = c.T1;
            uint andRight1 = c.At;
            c.T1 = andLeft1 & andRight1;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(9, 9, 1, c.T1, andLeft1, andRight1); }
            uint orLeft1 = c.T0;
            uint orRight1 = c.T1;
            c.T0 = orLeft1 | orRight1;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 8, 9, c.T0, orLeft1, orRight1); }
            Gte.Write(0, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 8, c.T0); }
            Gte.Write(1, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 10, c.T2); }
            Gte.MvmvaOp(0xC, false, 0, 0, 3);
            c.T0 = _mem.ReadU16(c.A1 + 0x00000002);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.A1 + 0x00000002, c.T0); }
            c.T1 = _mem.ReadU32(c.A1 + 0x00000008);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.A1 + 0x00000008, c.T1); }
            c.T2 = (uint)(short)(_mem.ReadU16(c.A1 + 0x0000000E));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(10, c.A1 + 0x0000000E, c.T2); }
            uint shiftIn1 = c.T1;
            c.T1 = c.T1 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 9, 16, c.T1, shiftIn1); }
            uint orLeft2 = c.T0;
            uint orRight2 = c.T1;
            c.T0 = orLeft2 | orRight2;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 8, 9, c.T0, orLeft2, orRight2); }
            c.T3 = Gte.Read(9);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(11, 9, c.T3); }
            c.T4 = Gte.Read(10);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(12, 10, c.T4); }
            c.T5 = Gte.Read(11);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(13, 11, c.T5); }
            Gte.Write(0, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 8, c.T0); }
            Gte.Write(1, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 10, c.T2); }
            Gte.MvmvaOp(0xC, false, 0, 0, 3);
            c.T0 = _mem.ReadU16(c.A1 + 0x00000004);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.A1 + 0x00000004, c.T0); }
            c.T1 = _mem.ReadU32(c.A1 + 0x00000008);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.A1 + 0x00000008, c.T1); }
            c.T2 = _mem.ReadU32(c.A1 + 0x00000010);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.A1 + 0x00000010, c.T2); }
            c.At = 0xFFFF0000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            uint andLeft2 = c.T1;
            uint andRight2 = c.At;
            c.T1 = andLeft2 & andRight2;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(9, 9, 1, c.T1, andLeft2, andRight2); }
            uint orLeft3 = c.T0;
            uint orRight3 = c.T1;
            c.T0 = orLeft3 | orRight3;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 8, 9, c.T0, orLeft3, orRight3); }
            c.T6 = Gte.Read(9);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(14, 9, c.T6); }
            c.T7 = Gte.Read(10);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(15, 10, c.T7); }
            c.T8 = Gte.Read(11);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(24, 11, c.T8); }
            Gte.Write(0, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 8, c.T0); }
            Gte.Write(1, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 10, c.T2); }
            Gte.MvmvaOp(0xC, false, 0, 0, 3);
            uint andiIn1 = c.T3;
            c.T3 = c.T3 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(11, 11, 65535, c.T3, andiIn1); }
            uint shiftIn2 = c.T6;
            c.T6 = c.T6 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(14, 14, 16, c.T6, shiftIn2); }
            uint orLeft4 = c.T6;
            uint orRight4 = c.T3;
            c.T6 = orLeft4 | orRight4;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(14, 14, 11, c.T6, orLeft4, orRight4); }
            // This first store overwrites A0's first two left-hand elements. From here on, the
            // left matrix survives only in the coprocessor's control registers.
            _mem.WriteU32(c.A0, c.T6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(14, c.A0, c.T6); }
            uint andiIn2 = c.T5;
            c.T5 = c.T5 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(13, 13, 65535, c.T5, andiIn2); }
            uint shiftIn3 = c.T8;
            c.T8 = c.T8 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 24, 16, c.T8, shiftIn3); }
            uint orLeft5 = c.T8;
            uint orRight5 = c.T5;
            c.T8 = orLeft5 | orRight5;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 24, 13, c.T8, orLeft5, orRight5); }
            _mem.WriteU32(c.A0 + 0x0000000C, c.T8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.A0 + 0x0000000C, c.T8); }
            c.T0 = Gte.Read(9);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(8, 9, c.T0); }
            c.T1 = Gte.Read(10);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(9, 10, c.T1); }
            uint andiIn3 = c.T0;
            c.T0 = c.T0 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(8, 8, 65535, c.T0, andiIn3); }
            uint shiftIn4 = c.T4;
            c.T4 = c.T4 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(12, 12, 16, c.T4, shiftIn4); }
            uint orLeft6 = c.T0;
            uint orRight6 = c.T4;
            c.T0 = orLeft6 | orRight6;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 8, 12, c.T0, orLeft6, orRight6); }
            _mem.WriteU32(c.A0 + 0x00000004, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.A0 + 0x00000004, c.T0); }
            uint andiIn4 = c.T7;
            c.T7 = c.T7 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(15, 15, 65535, c.T7, andiIn4); }
            uint shiftIn5 = c.T1;
            c.T1 = c.T1 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 9, 16, c.T1, shiftIn5); }
            uint orLeft7 = c.T1;
            uint orRight7 = c.T7;
            c.T1 = orLeft7 | orRight7;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(9, 9, 15, c.T1, orLeft7, orRight7); }
            _mem.WriteU32(c.A0 + 0x00000008, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.A0 + 0x00000008, c.T1); }
            // The final full-word store also rewrites offsets 0x12–0x13 of the A0 block, which
            // were copied into control register 4 at the start.
            uint storedValue = Gte.Read(11);
            _mem.WriteU32(c.A0 + 0x00000010, storedValue);
            PgxpCpu.Swc2(11, c.A0 + 0x00000010, storedValue);
            // Returns the same address that was passed in A0, mirrored as a move from register 4.
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
        }

    }
}
