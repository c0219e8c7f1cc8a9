/*
 * Updates a game object according to the flag bits in A1, with A0 holding the object's base
 * address. Bit 0 refreshes the word at A0+0x8 through a chain of table lookups. Bit 1 moves the
 * object between linked lists kept per grid cell. Bit 2 rebuilds a 3×3 fixed-point matrix from
 * three packed byte indices and stores it at A0+0x20. The parts run in that order and share only
 * the CPU context registers. The matrix part uses the GTE: it starts from an identity matrix, and
 * up to three stages each replace two columns by multiplying the current matrix by two vectors
 * built from table halfwords.
 */
using System.Collections.Concurrent;
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Arguments arrive in CPU context registers: A0 is the object base and A1 the flag mask. V0,
    /// V1, At and A2 serve as scratch. On both return paths T7 ends holding the original A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004FBF0(CpuContext c, IMemory m)
    {
        // The concrete memory type is required; passing any other IMemory implementation makes
        // this cast throw.
        PSMemory mem = (PSMemory)m;
        // Address: 8004FBF0h
        c.At = c.A1 & 0x1;
        // Each guarded PgxpCpu call replays the operation just performed into PGXP precision
        // tracking, using MIPS register numbers (1 at, 2 v0, 3 v1, 4–7 a0–a3, 8–15 t0–t7). These
        // calls run only when CpuTracking is set, and their results are not read back here.
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(1, 5, 0x1, c.At, c.A1); }
        if (c.At != 0)
        {
            // The halfword at +0x36 is zero-extended and scaled by 4 to index a table of 32-bit
            // pointers at 0x80072620; for example, index 3 reads the pointer stored at 0x8007262C.
            c.At = mem.ReadU16(c.A0 + 0x36);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(1, c.A0 + 0x36, c.At); }
            c.V0 = 0x80070000;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint withOne = c.V0;
            c.V0 = c.V0 + (uint)((int)0x2620);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)0x2620, c.V0, withOne); }
            uint shiftLeftVal = c.At;
            c.At = c.At << 2;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(1, 1, 2, c.At, shiftLeftVal); }
            uint sv1 = c.At;
            uint sv2 = c.V0;
            c.At = sv1 + sv2;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, sv1, sv2); }
            // The byte at +0x40 chooses which fields of the packed word at +0x3C are used. The
            // signed test below sees a zero-extended byte, so any nonzero byte takes the first
            // path.
            c.V0 = mem.ReadU8(c.A0 + 0x40);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.V1 = mem.ReadU32(c.A0 + 0x3C);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 0x3C, c.V1); }
            c.At = mem.ReadU32(c.At + 0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(1, c.At + 0, c.At); }
            // Worked example with +0x3C = 0x04030201: a nonzero byte leaves V0 = 0x02 (bits 8–15)
            // and V1 = 0x04 (bits 24–31), while a zero byte leaves V0 = 0x01 (bits 0–7) and V1 =
            // 0x03 (bits 16–23).
            if ((int)c.V0 > 0)
            {
                c.V0 = c.V1 & 0xFF;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 0xFF, c.V0, c.V1); }
                uint srlAf1 = c.V1;
                c.V0 = c.V1 >> 8;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 8, c.V0, srlAf1); }
                uint andAf2 = c.V0;
                c.V0 = c.V0 & 0xFF;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0xFF, c.V0, andAf2); }
                uint srlAf3 = c.V1;
                c.V1 = c.V1 >> 24;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 24, c.V1, srlAf3); }
            }
            else
            {
                c.V0 = c.V1 & 0xFF;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 0xFF, c.V0, c.V1); }
                uint srlHi = c.V1;
                c.V1 = c.V1 >> 16;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 16, c.V1, srlHi); }
                uint andHi = c.V1;
                c.V1 = c.V1 & 0xFF;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 0xFF, c.V1, andHi); }
            }
            // V0 selects a 32-bit entry in an array at +0x38 of the pointed-to record, and the
            // word read there is a base address. V1 then steps through it in 8-byte units, so V1 =
            // 3 adds 0x18.
            uint shiftLeftVal2 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, shiftLeftVal2); }
            uint sv3 = c.V0;
            uint sv4 = c.At;
            c.V0 = sv3 + sv4;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 1, c.V0, sv3, sv4); }
            c.V0 = mem.ReadU32(c.V0 + 0x38);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0x38, c.V0); }
            uint sllV1 = c.V1;
            c.V1 = c.V1 << 3;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 3, c.V1, sllV1); }
            uint sv5 = c.V0;
            uint sv6 = c.V1;
            c.V0 = sv5 + sv6;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, sv5, sv6); }
            // Bits 21–23 of the word at +0x24 of that 8-byte element come out already scaled by 4
            // from the shift by 19 and mask 0x1C, and they pick one of eight words at +0x14 of the
            // pointer-table record. For example, 0x00A00000 >> 19 = 0x14, and & 0x1C leaves 0x14,
            // so the read is from record+0x28.
            c.V1 = mem.ReadU32(c.V0 + 0x24);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 0x24, c.V1); }
            uint srlV1 = c.V1;
            c.V1 = c.V1 >> 19;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 19, c.V1, srlV1); }
            uint andV1 = c.V1;
            c.V1 = c.V1 & 0x1C;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 0x1C, c.V1, andV1); }
            uint sv7 = c.At;
            uint sv8 = c.V1;
            c.V0 = sv7 + sv8;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 1, 3, c.V0, sv7, sv8); }
            c.V0 = mem.ReadU32(c.V0 + 0x14);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0x14, c.V0); }
            // This word is the only output of the bit-0 part.
            mem.WriteU32(c.A0 + 0x8, c.V0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 0x8, c.V0); }
        }
        c.At = c.A1 & 0x2;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(1, 5, 0x2, c.At, c.A1); }
        if (c.At != 0)
        {
            // The words at +0xC and +0x10 are divided by 8192 with logical shifts to give a column
            // and a row, and the cell number is column + row × 32. For example, 0x6000 and 0xA000
            // give 3 + 5 × 32 = 163.
            c.At = mem.ReadU32(c.A0 + 0xC);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(1, c.A0 + 0xC, c.At); }
            c.V0 = mem.ReadU32(c.A0 + 0x10);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0x10, c.V0); }
            // The word at 0x8006F78C is the base of an array of 4-byte list-head slots, indexed by
            // cell number.
            c.V1 = 0x80070000;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            uint withOne = c.V1;
            c.V1 = c.V1 - 0x874;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)0xF78C), c.V1, withOne); }
            c.V1 = mem.ReadU32(c.V1);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1, c.V1); }
            uint srlAt = c.At;
            c.At = c.At >> 13;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Srl(1, 1, 13, c.At, srlAt); }
            uint srlV0b = c.V0;
            c.V0 = c.V0 >> 13;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 13, c.V0, srlV0b); }
            uint sllV0c = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, sllV0c); }
            // The stored cell number is sign-extended. Its 0x400 bit is ORed into the new number,
            // so that bit survives a move and also takes part in the equality test below.
            c.A2 = (uint)(short)mem.ReadU16(c.A0 + 0x34);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.A0 + 0x34, c.A2); }
            uint addAtV0 = c.At;
            uint addAtV1 = c.V0;
            c.At = addAtV0 + addAtV1;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, addAtV0, addAtV1); }
            uint andA21 = c.A2;
            c.A3 = c.A2 & 0x400;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(7, 6, 0x400, c.A3, andA21); }
            uint andA22 = c.At;
            uint andA23 = c.A3;
            c.At = andA22 | andA23;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(1, 1, 7, c.At, andA22, andA23); }
            // When the new number equals the stored one, only the A2 scratch value is shifted; no
            // list or field is written.
            if (c.At == c.A2)
            {
                uint sllA24 = c.A2;
                c.A2 = c.A2 << 2;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 2, c.A2, sllA24); }
            }
            else
            {
                uint sllA2 = c.A2;
                c.A2 = c.A2 << 2;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 2, c.A2, sllA2); }
                // Shifting a sign-extended halfword left by 2 keeps its sign, so this tests bit 15
                // of the stored number.
                if ((int)c.A2 < 0)
                {
                    // For a negative stored number only A2 changes: the object is neither unlinked
                    // nor relinked, and +0x34 keeps its old value.
                    uint sa531 = c.A2;
                    uint sa532 = c.V1;
                    c.A2 = sa531 + sa532;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 3, c.A2, sa531, sa532); }
                }
                else
                {
                    uint sa541 = c.A2;
                    uint sa542 = c.V1;
                    c.A2 = sa541 + sa542;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 3, c.A2, sa541, sa542); }
                    uint sa55 = c.A2;
                    // The walk starts 4 bytes before the old bucket slot, so the first pass, which
                    // adds 4, reads the head word itself, and each later pass reads node+4, the
                    // next-pointer field. A2 ends at the word that points to A0, which is either
                    // the slot or the previous node's link. The loop stops only when it meets A0,
                    // so the object must be in its old bucket's list.
                    c.V0 = c.A2 - 4;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, unchecked((short)0xFFFC), c.V0, sa55); }
                    do
                    {
                        // Interrupts are polled on every pass, so pending emulated interrupts can
                        // run while a long list is walked.
                        Interrupts.Poll(c, m);
                        uint sa56 = c.V0;
                        c.A2 = c.V0 + (uint)((int)4);
                        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(6, 2, (short)4, c.A2, sa56); }
                        c.V0 = mem.ReadU32(c.A2 + 0);
                        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 + 0, c.V0); }
                    }
                    while (c.V0 != c.A0);
                    // The object is unlinked by copying its own next pointer at +0x4 into the word
                    // that pointed to it.
                    c.V0 = mem.ReadU32(c.A0 + 0x4);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0x4, c.V0); }
                    mem.WriteU32(c.A2 + 0, c.V0);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2 + 0, c.V0); }
                    // The new number is stored before it is scaled into a bucket address. A set
                    // 0x400 bit therefore places the object 0x1000 bytes further into the head
                    // array.
                    mem.WriteU16(c.A0 + 0x34, (ushort)c.At);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(1, c.A0 + 0x34, c.At); }
                    uint sllAt2 = c.At;
                    c.At = c.At << 2;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(1, 1, 2, c.At, sllAt2); }
                    uint sa591 = c.At;
                    uint sa592 = c.V1;
                    c.At = sa591 + sa592;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, sa591, sa592); }
                    // The object is inserted at the front of the list: the bucket now points to
                    // A0, and A0's next pointer takes the previous head.
                    c.V0 = mem.ReadU32(c.At + 0);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.At + 0, c.V0); }
                    mem.WriteU32(c.At + 0, c.A0);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.At + 0, c.A0); }
                    mem.WriteU32(c.A0 + 0x4, c.V0);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 0x4, c.V0); }
                }
            }
        }
        c.At = c.A1 & 0x4;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(1, 5, 0x4, c.At, c.A1); }
        // Without bit 2 the matrix fields are left alone. T7 still receives A0, so both exits
        // leave the object base in T7.
        if (c.At == 0)
        {
            c.T7 = c.A0;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(15, 4, (short)0, c.T7, c.A0); }
            return;
        }
        // A0 is copied to T7 because A0–A2 are reused below for GTE results; all final stores
        // address the object through T7.
        c.T7 = c.A0;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(15, 4, (short)0, c.T7, c.A0); }
        // The word at +0x44 packs three 8-bit indices, applied in order: bits 16–23 drive the
        // first stage, bits 8–15 the second and bits 0–7 the third; bits 24–31 are not read. For
        // 0x00123456 the halfword offsets into the tables are 0x24, 0x68 and 0xAC.
        c.T4 = mem.ReadU32(c.T7 + 0x44);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.T7 + 0x44, c.T4); }
        // T5 and T6 point to two halfword tables 0x80 bytes apart. Every stage reads both tables
        // at the same offset, taking a value a from the T6 table and b from the T5 table.
        c.T5 = 0x80060000;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(13, c.T5); }
        uint withOne2 = c.T5;
        c.T5 = c.T5 + (uint)((int)0x6A88);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(13, 13, (short)0x6A88, c.T5, withOne2); }
        c.T6 = 0x80060000;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(14, c.T6); }
        uint withOne3 = c.T6;
        c.T6 = c.T6 + (uint)((int)0x6B08);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(14, 14, (short)0x6B08, c.T6, withOne3); }
        // A3 and T0–T3 hold the matrix in GTE control-register packing: 0 = RT11 | RT12 << 16, 1 =
        // RT13 | RT21 << 16, 2 = RT22 | RT23 << 16, 3 = RT31 | RT32 << 16, 4 = RT33. The starting
        // values form the identity, with 0x1000 standing for 1.0 in 4.12 fixed point.
        c.A3 = 0x1000;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
        c.T0 = 0x0;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
        c.T1 = 0x1000;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
        c.T2 = 0x0;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
        c.T3 = 0x1000;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(11, c.T3); }
        // Rotation registers 0–4 receive the identity and registers 5–7 are cleared before any
        // stage multiplies by the matrix.
        Gte.WriteControl(0, c.A3);
        Gte.WriteControl(1, c.T0);
        Gte.WriteControl(2, c.T1);
        Gte.WriteControl(3, c.T2);
        Gte.WriteControl(4, c.T3);
        Gte.WriteControl(5, 0);
        Gte.WriteControl(6, 0);
        Gte.WriteControl(7, 0);
        uint srlT4 = c.T4;
        // Shifting by 15 and masking with 0x1FE yields bits 16–23 already doubled, which is a
        // halfword offset into both tables.
        c.At = c.T4 >> 15;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Srl(1, 12, 15, c.At, srlT4); }
        uint andAt = c.At;
        c.At = c.At & 0x1FE;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(1, 1, 0x1FE, c.At, andAt); }
        // A zero index skips this stage and leaves the matrix as it was.
        if (c.At == 0)
        {
            uint svA = c.At;
            uint svB = c.T6;
            c.V0 = svA + svB;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 1, 14, c.V0, svA, svB); }
        }
        else
        {
            uint svC = c.At;
            uint svD = c.T6;
            c.V0 = svC + svD;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 1, 14, c.V0, svC, svD); }
            uint svE = c.At;
            uint svF = c.T5;
            c.At = svE + svF;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 13, c.At, svE, svF); }
            // Both halfwords are read zero-extended; the GTE takes only the low 16 bits of each
            // vector component.
            c.V0 = mem.ReadU16(c.V0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0, c.V0); }
            c.At = mem.ReadU16(c.At);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(1, c.At, c.At); }
            uint srlV0d = c.V0;
            c.V0 = c.V0 & 0xFFFF;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, srlV0d); }
            // The first vector is (a, 0, b). Data register 0 packs VX in its low half and VY in
            // its high half, which is 0 here; register 1 holds VZ.
            Gte.Write(0, c.V0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 2, c.V0); }
            Gte.Write(1, c.At);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 1, c.At); }
            // MVMVA multiplies the current matrix by this vector. The products come back in data
            // registers 9–11 and become the new first column (RT11, RT21, RT31).
            Gte.MvmvaOp(0xC, false, 0, 0, 3);
            uint andAt2a = 0;
            uint andAt2b = c.At;
            // The second vector is (−b, 0, a). The negation is masked to 16 bits so that it fills
            // VX and leaves VY at 0.
            c.At = andAt2a - andAt2b;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(1, 0, 1, c.At, andAt2a, andAt2b); }
            uint andAt2 = c.At;
            c.At = c.At & 0xFFFF;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(1, 1, 0xFFFF, c.At, andAt2); }
            c.A0 = Gte.Read(9);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mfc2(4, 9, c.A0); }
            c.A1 = Gte.Read(10);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mfc2(5, 10, c.A1); }
            c.A2 = Gte.Read(11);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mfc2(6, 11, c.A2); }
            Gte.Write(0, c.At);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 1, c.At); }
            Gte.Write(1, c.V0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 2, c.V0); }
            // 0xFFFF0000 keeps the high half of a packed word while a new low half is added in.
            c.V1 = 0xFFFF0000;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // These products become the new third column (RT13, RT23, RT33), and the middle column
            // is untouched. For example, with the identity and a = 0x1000, b = 0, the two products
            // are (0x1000, 0, 0) and (0, 0, 0x1000), so the matrix stays the identity.
            Gte.MvmvaOp(0xC, false, 0, 0, 3);
            uint andT7a = c.A3;
            uint andT7b = c.V1;
            c.A3 = andT7a & andT7b;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(7, 7, 3, c.A3, andT7a, andT7b); }
            uint andT2a = c.A0;
            c.A0 = c.A0 & 0xFFFF;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, andT2a); }
            uint andT7c = c.A3;
            uint andT7d = c.A0;
            c.A3 = andT7c + andT7d;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 4, c.A3, andT7c, andT7d); }
            uint andT3a = c.T2;
            uint andT3b = c.V1;
            c.T2 = andT3a & andT3b;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(10, 10, 3, c.T2, andT3a, andT3b); }
            uint andA2a = c.A2;
            c.A2 = c.A2 & 0xFFFF;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(6, 6, 0xFFFF, c.A2, andA2a); }
            uint svT10 = c.T2;
            uint svT11 = c.A2;
            c.T2 = svT10 + svT11;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(10, 10, 6, c.T2, svT10, svT11); }
            uint sll16a = c.A1;
            c.A1 = c.A1 << 16;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 16, c.A1, sll16a); }
            uint andT1a = c.T1;
            c.T1 = c.T1 & 0xFFFF;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(9, 9, 0xFFFF, c.T1, andT1a); }
            c.At = Gte.Read(9);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mfc2(1, 9, c.At); }
            c.V0 = Gte.Read(10);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mfc2(2, 10, c.V0); }
            c.V1 = Gte.Read(11);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mfc2(3, 11, c.V1); }
            uint andAf = c.At;
            c.At = c.At & 0xFFFF;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(1, 1, 0xFFFF, c.At, andAf); }
            uint svAt = c.At;
            uint svA1 = c.A1;
            c.T0 = svAt + svA1;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(8, 1, 5, c.T0, svAt, svA1); }
            uint sll16v0 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, sll16v0); }
            uint svT1 = c.T1;
            uint svV0 = c.V0;
            c.T1 = svT1 + svV0;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(9, 9, 2, c.T1, svT1, svV0); }
            uint svV1a = c.V1;
            c.T3 = c.V1 & 0xFFFF;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(11, 3, 0xFFFF, c.T3, svV1a); }
            // The updated matrix is loaded back into the GTE, so the next stage multiplies by it.
            Gte.WriteControl(0, c.A3);
            Gte.WriteControl(1, c.T0);
            Gte.WriteControl(2, c.T1);
            Gte.WriteControl(3, c.T2);
            Gte.WriteControl(4, c.T3);
        }
        uint andT4 = c.T4;
        // Bits 8–15 select the second stage; the offset is the byte doubled, so 0x34 becomes 0x68.
        c.At = c.T4 & 0xFF00;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(1, 12, 0xFF00, c.At, andT4); }
        if (c.At == 0)
        {
            uint srlAt2 = c.At;
            c.At = c.At >> 8;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Srl(1, 1, 8, c.At, srlAt2); }
        }
        else
        {
            uint srlAt3 = c.At;
            c.At = c.At >> 8;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Srl(1, 1, 8, c.At, srlAt3); }
            uint sllAt3 = c.At;
            c.At = c.At << 1;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(1, 1, 1, c.At, sllAt3); }
            uint svW1 = c.At;
            uint svW2 = c.T6;
            c.V0 = svW1 + svW2;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 1, 14, c.V0, svW1, svW2); }
            uint svX1 = c.At;
            uint svX2 = c.T5;
            c.At = svX1 + svX2;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 13, c.At, svX1, svX2); }
            c.V0 = mem.ReadU16(c.V0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0, c.V0); }
            c.At = mem.ReadU16(c.At);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(1, c.At, c.At); }
            uint sllV0b = c.V0;
            // The first vector is (0, a, b): a sits in the high half of register 0 as VY, and VX
            // is 0.
            c.V1 = c.V0 << 16;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 16, c.V1, sllV0b); }
            Gte.Write(0, c.V1);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 3, c.V1); }
            Gte.Write(1, c.At);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 1, c.At); }
            // These products become the new second column (RT12, RT22, RT32).
            Gte.MvmvaOp(0xC, false, 0, 0, 3);
            uint svAtSll = c.At;
            c.V1 = c.At << 16;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(3, 1, 16, c.V1, svAtSll); }
            // The second vector is (0, −b, a): −b is shifted into the high half as VY, and the low
            // half (VX) stays 0.
            uint sa391a = 0;
            uint sa391b = c.V1;
            c.V1 = sa391a - sa391b;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 3, c.V1, sa391a, sa391b); }
            c.A0 = Gte.Read(9);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mfc2(4, 9, c.A0); }
            c.A1 = Gte.Read(10);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mfc2(5, 10, c.A1); }
            c.A2 = Gte.Read(11);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mfc2(6, 11, c.A2); }
            Gte.Write(0, c.V1);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 3, c.V1); }
            Gte.Write(1, c.V0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 2, c.V0); }
            c.V1 = 0xFFFF0000;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // These products become the new third column: RT13 in T0's low half, RT23 in T1's high
            // half and RT33 in T3. The first column is kept.
            Gte.MvmvaOp(0xC, false, 0, 0, 3);
            uint andT7d = c.A3;
            c.A3 = c.A3 & 0xFFFF;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(7, 7, 0xFFFF, c.A3, andT7d); }
            uint sllA0 = c.A0;
            c.A0 = c.A0 << 16;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 16, c.A0, sllA0); }
            uint svA3 = c.A3;
            uint svA0 = c.A0;
            c.A3 = svA3 + svA0;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 4, c.A3, svA3, svA0); }
            uint andT10 = c.T2;
            c.T2 = c.T2 & 0xFFFF;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(10, 10, 0xFFFF, c.T2, andT10); }
            uint sllA2 = c.A2;
            c.A2 = c.A2 << 16;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 16, c.A2, sllA2); }
            uint svT20 = c.T2;
            uint svA2 = c.A2;
            c.T2 = svT20 + svA2;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(10, 10, 6, c.T2, svT20, svA2); }
            uint andA1 = c.A1;
            c.A1 = c.A1 & 0xFFFF;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(5, 5, 0xFFFF, c.A1, andA1); }
            uint andT0 = c.T0;
            uint andV1 = c.V1;
            c.T0 = andT0 & andV1;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 8, 3, c.T0, andT0, andV1); }
            c.At = Gte.Read(9);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mfc2(1, 9, c.At); }
            c.V0 = Gte.Read(10);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mfc2(2, 10, c.V0); }
            c.V1 = Gte.Read(11);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mfc2(3, 11, c.V1); }
            uint andAf2 = c.At;
            c.At = c.At & 0xFFFF;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(1, 1, 0xFFFF, c.At, andAf2); }
            uint svT0b = c.T0;
            uint svAt2 = c.At;
            c.T0 = svT0b + svAt2;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(8, 8, 1, c.T0, svT0b, svAt2); }
            uint sll162 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, sll162); }
            uint svV0 = c.V0;
            uint svA1 = c.A1;
            c.T1 = svV0 + svA1;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(9, 2, 5, c.T1, svV0, svA1); }
            uint svV1c = c.V1;
            c.T3 = c.V1 & 0xFFFF;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(11, 3, 0xFFFF, c.T3, svV1c); }
            Gte.WriteControl(0, c.A3);
            Gte.WriteControl(1, c.T0);
            Gte.WriteControl(2, c.T1);
            Gte.WriteControl(3, c.T2);
            Gte.WriteControl(4, c.T3);
        }
        uint andT4b = c.T4;
        // Bits 0–7 select the third stage, using the same doubled-byte offset.
        c.At = c.T4 & 0xFF;
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(1, 12, 0xFF, c.At, andT4b); }
        if (c.At == 0)
        {
            uint sllAt4 = c.At;
            c.At = c.At << 1;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(1, 1, 1, c.At, sllAt4); }
        }
        else
        {
            uint sllAt5 = c.At;
            c.At = c.At << 1;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(1, 1, 1, c.At, sllAt5); }
            uint svY1 = c.At;
            uint svY2 = c.T6;
            c.V0 = svY1 + svY2;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 1, 14, c.V0, svY1, svY2); }
            uint svZ1 = c.At;
            uint svZ2 = c.T5;
            c.At = svZ1 + svZ2;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 13, c.At, svZ1, svZ2); }
            c.V0 = mem.ReadU16(c.V0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0, c.V0); }
            c.At = mem.ReadU16(c.At);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(1, c.At, c.At); }
            // VZ is cleared, and register 0 packs a low and b high, giving the first vector (a, b,
            // 0).
            Gte.Write(1, 0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 0, 0x0); }
            uint sllAt6 = c.At;
            c.V1 = c.At << 16;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(3, 1, 16, c.V1, sllAt6); }
            uint svV1d = c.V1;
            uint svV0d = c.V0;
            c.V1 = svV1d + svV0d;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, svV1d, svV0d); }
            Gte.Write(0, c.V1);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 3, c.V1); }
            // These products become the new first column: RT11 in A3's low half, RT21 in T0's high
            // half and RT31 in T2's low half.
            Gte.MvmvaOp(0xC, false, 0, 0, 3);
            uint subAt = 0;
            uint subAt2 = c.At;
            // The second vector is (−b, a, 0): the masked −b fills VX, and a is shifted into VY.
            c.At = subAt - subAt2;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(1, 0, 1, c.At, subAt, subAt2); }
            uint andAt3 = c.At;
            c.At = c.At & 0xFFFF;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(1, 1, 0xFFFF, c.At, andAt3); }
            uint sllV0e = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, sllV0e); }
            uint svAt = c.At;
            uint svV0 = c.V0;
            c.At = svAt + svV0;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, svAt, svV0); }
            c.A0 = Gte.Read(9);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mfc2(4, 9, c.A0); }
            c.A1 = Gte.Read(10);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mfc2(5, 10, c.A1); }
            c.A2 = Gte.Read(11);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mfc2(6, 11, c.A2); }
            Gte.Write(0, c.At);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 1, c.At); }
            Gte.Write(1, 0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 0, 0x0); }
            c.V1 = 0xFFFF0000;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // These products become the new second column: RT12 in A3's high half, RT22 in T1's
            // low half and RT32 in T2's high half. The third column is kept.
            Gte.MvmvaOp(0xC, false, 0, 0, 3);
            uint sllA1 = c.A1;
            c.A1 = c.A1 << 16;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 16, c.A1, sllA1); }
            uint andT0 = c.T0;
            c.T0 = c.T0 & 0xFFFF;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(8, 8, 0xFFFF, c.T0, andT0); }
            uint svT0 = c.T0;
            uint svA1 = c.A1;
            c.T0 = svT0 + svA1;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(8, 8, 5, c.T0, svT0, svA1); }
            uint andA0b = c.A0;
            c.A0 = c.A0 & 0xFFFF;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, andA0b); }
            uint andA1b = c.A2;
            c.A2 = c.A2 & 0xFFFF;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(6, 6, 0xFFFF, c.A2, andA1b); }
            uint andT16 = c.T1;
            uint andZ = c.V1;
            c.T1 = andT16 & andZ;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(9, 9, 3, c.T1, andT16, andZ); }
            c.At = Gte.Read(9);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mfc2(1, 9, c.At); }
            c.V0 = Gte.Read(10);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mfc2(2, 10, c.V0); }
            c.V1 = Gte.Read(11);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mfc2(3, 11, c.V1); }
            uint sll16a = c.At;
            c.At = c.At << 16;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(1, 1, 16, c.At, sll16a); }
            uint svA0 = c.At;
            uint svA0b = c.A0;
            c.A3 = svA0 + svA0b;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(7, 1, 4, c.A3, svA0, svA0b); }
            uint sll16a2 = c.V1;
            c.V1 = c.V1 << 16;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, sll16a2); }
            uint svV1e = c.V1;
            uint svA2 = c.A2;
            c.T2 = svV1e + svA2;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(10, 3, 6, c.T2, svV1e, svA2); }
            uint andV0 = c.V0;
            c.V0 = c.V0 & 0xFFFF;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, andV0); }
            uint svT1 = c.T1;
            uint svV0c = c.V0;
            c.T1 = svT1 + svV0c;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(9, 9, 2, c.T1, svT1, svV0c); }
        }
        // The five packed words are stored at +0x20 to +0x30 in the same layout as GTE control
        // registers 0–4. After the third stage runs, the result exists only in these stores and is
        // not loaded back into the GTE. If all three indices are zero, the identity is stored.
        mem.WriteU32(c.T7 + 0x20, c.A3);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.T7 + 0x20, c.A3); }
        mem.WriteU32(c.T7 + 0x24, c.T0);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.T7 + 0x24, c.T0); }
        mem.WriteU32(c.T7 + 0x28, c.T1);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.T7 + 0x28, c.T1); }
        mem.WriteU32(c.T7 + 0x2C, c.T2);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.T7 + 0x2C, c.T2); }
        mem.WriteU32(c.T7 + 0x30, c.T3);
        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.T7 + 0x30, c.T3); }
    }
}
