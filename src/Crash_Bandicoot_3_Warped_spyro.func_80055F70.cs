/*
 * Builds display records for up to eight entries of a fixed table, using the GTE to project points
 * and writing each record at a cursor kept in memory. It first saves the callee-saved registers to
 * a fixed block at 0x80044040, loads the record cursor into FP from 0x8003F7C4 and an 8-byte slot
 * table base into SP from 0x8003F838, then sets the GTE translation to a rotated offset before
 * loading a second rotation matrix. For each entry with a positive index byte it finds a row of
 * 16-byte point entries, may emit four 28-byte triangle records around one projected point, then
 * walks the row backwards emitting 52-byte records that join successive projected pairs with a
 * fading packed word. Each kept record is appended to the chain of a slot chosen from its
 * projected depth. At the end the advanced cursor is written back to 0x8003F7C4 and the saved
 * registers are reloaded.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Takes all input from memory and the GTE rather than argument registers. On return S0-S7, GP,
    /// SP, FP and RA hold their entry values again, while At, V0-V1, A0-A3, T0-T9, HI and LO keep
    /// whatever the last step left in them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80055F70(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory; every memory access below
        // goes through ram.
        PSMemory ram = (PSMemory)m;
        // At becomes 0x80044040, the fixed block that receives the twelve callee-saved registers
        // at offsets 0x00-0x2C. The restore at the end reads the same twelve offsets, so if the
        // function were entered again before returning, the second entry would overwrite the first
        // entry's saved values.
        c.At = 0x80040000;
        if (CpuTracking) Lui(1, c.At);
        {
            uint _rs = c.At;
            c.At = c.At + 0x4040;
            if (CpuTracking) Addi(1, 1, (short)0x4040, c.At, _rs);
        }

        /* 80055F74 sw           $s0, 0x0($at) */
        ram.WriteU32(c.At + (uint)(short)0x0000, c.S0);
        // Each CpuTracking call repeats the step just done for the PGXP shadow state, with the
        // register number, address and value. When a step is changed, its tracking call has to
        // change with it, or the shadow state drifts from the real registers.
        if (CpuTracking) Sw(16, (uint)c.At + (uint)(short)0x0000, c.S0);

        /* 80055F78 sw           $s1, 0x4($at) */
        ram.WriteU32(c.At + (uint)(short)0x0004, c.S1);
        if (CpuTracking) Sw(17, (uint)c.At + (uint)(short)0x0004, c.S1);

        /* 80055F7C sw           $s2, 0x8($at) */
        ram.WriteU32(c.At + (uint)(short)0x0008, c.S2);
        if (CpuTracking) Sw(18, (uint)c.At + (uint)(short)0x0008, c.S2);

        /* 80055F80 sw           $s3, 0xC($at) */
        ram.WriteU32(c.At + (uint)(short)0x000C, c.S3);
        if (CpuTracking) Sw(19, (uint)c.At + (uint)(short)0x000C, c.S3);

        /* 80055F84 sw           $s4, 0x10($at) */
        ram.WriteU32(c.At + (uint)(short)0x0010, c.S4);
        if (CpuTracking) Sw(20, (uint)c.At + (uint)(short)0x0010, c.S4);

        /* 80055F88 sw           $s5, 0x14($at) */
        ram.WriteU32(c.At + (uint)(short)0x0014, c.S5);
        if (CpuTracking) Sw(21, (uint)c.At + (uint)(short)0x0014, c.S5);

        /* 80055F8C sw           $s6, 0x18($at) */
        ram.WriteU32(c.At + (uint)(short)0x0018, c.S6);
        if (CpuTracking) Sw(22, (uint)c.At + (uint)(short)0x0018, c.S6);

        /* 80055F90 sw           $s7, 0x1C($at) */
        ram.WriteU32(c.At + (uint)(short)0x001C, c.S7);
        if (CpuTracking) Sw(23, (uint)c.At + (uint)(short)0x001C, c.S7);

        /* 80055F94 sw           $gp, 0x20($at) */
        ram.WriteU32(c.At + (uint)(short)0x0020, c.GP);
        if (CpuTracking) Sw(28, (uint)c.At + (uint)(short)0x0020, c.GP);

        /* 80055F98 sw           $sp, 0x24($at) */
        ram.WriteU32(c.At + (uint)(short)0x0024, c.SP);
        if (CpuTracking) Sw(29, (uint)c.At + (uint)(short)0x0024, c.SP);

        /* 80055F9C sw           $fp, 0x28($at) */
        ram.WriteU32(c.At + (uint)(short)0x0028, c.FP);
        if (CpuTracking) Sw(30, (uint)c.At + (uint)(short)0x0028, c.FP);

        /* 80055FA0 sw           $ra, 0x2C($at) */
        ram.WriteU32(c.At + (uint)(short)0x002C, c.RA);
        if (CpuTracking) Sw(31, (uint)c.At + (uint)(short)0x002C, c.RA);

        // SP is loaded with 0x80040000 - 0x7C8 = 0x8003F838 and then replaced by the word stored
        // there. From here on SP serves only as the base of a table of 8-byte slots: word +0 holds
        // the latest record linked into the slot and word +4 holds the first.
        c.SP = 0x80040000;
        if (CpuTracking) Lui(29, c.SP);
        
        {
            uint _rs = c.SP;
            c.SP = c.SP - 0x7C8;
            if (CpuTracking) Addi(29, 29, (short)-0x7C8, c.SP, _rs);
        }
        
        /* 80055FAC lw           $sp, 0x0($sp) */
        c.SP = ram.ReadU32(c.SP + (uint)(short)0);
        if (CpuTracking) Lw(29, (uint)(c.SP + (uint)(short)0), c.SP);

        // FP becomes the word stored at 0x8003F7C4, the output cursor. Each kept record advances
        // it by 28 or 52 bytes, and the final value is stored back to the same address before the
        // registers are restored.
        c.FP = 0x80040000;
        if (CpuTracking) Lui(30, c.FP);
        {
            uint _rs = c.FP;
            c.FP = c.FP - 0x83C;
            if (CpuTracking) Addi(30, 30, (short)-0x83C, c.FP, _rs);
        }

        c.FP = ram.ReadU32(c.FP);
        if (CpuTracking) Lw(30, c.FP, c.FP);

        /* 80055FB8 lui          $ra, %hi(D_80044930) */
        c.RA = 0x80040000;
        // RA now serves only as a data base at 0x80044930, since the return address is already
        // saved. Offsets read from it below: 0x00-0x08 a position, 0x10-0x1C two word pairs, 0x20
        // and 0x28 eight signed bytes each, 0x9C a flag, and 0xB8-0xC8 a matrix.
        if (CpuTracking) Lui(31, c.RA);
        {
            uint _rs = c.RA;
            c.RA = c.RA + 0x4930;
            if (CpuTracking) Addi(31, 31, (short)0x4930, c.RA, _rs);
        }

        /* 80055FBC lui          $t2, %hi(0x80043038) */
        c.T2 = 0x80040000;
        // T2 = 0x80043038 supplies a second position at +0x28..+0x30 and five matrix words at
        // +0x00..+0x10.
        if (CpuTracking) Lui(10, c.T2);
        {
            uint _rs = c.T2;
            c.T2 = c.T2 + 0x3038;
            if (CpuTracking) Addi(10, 10, (short)0x3038, c.T2, _rs);
        }

        /* 80055FC0 lw           $at, 0x0($ra) */
        c.At = ram.ReadU32(c.RA + (uint)(short)0x0000);
        if (CpuTracking) Lw(1, (uint)(c.RA + (uint)(short)0x0000), c.At);

        /* 80055FC4 lw           $v0, 0x4($ra) */
        c.V0 = ram.ReadU32(c.RA + (uint)(short)0x0004);
        if (CpuTracking) Lw(2, (uint)(c.RA + (uint)(short)0x0004), c.V0);

        /* 80055FC8 lw           $v1, 0x8($ra) */
        c.V1 = ram.ReadU32(c.RA + (uint)(short)0x0008);
        if (CpuTracking) Lw(3, (uint)(c.RA + (uint)(short)0x0008), c.V1);

        /* 80055FCC lw           $a0, 0x28($t2) */
        c.A0 = ram.ReadU32(c.T2 + (uint)(short)0x0028);
        if (CpuTracking) Lw(4, (uint)(c.T2 + (uint)(short)0x0028), c.A0);

        /* 80055FD0 lw           $a1, 0x2C($t2) */
        c.A1 = ram.ReadU32(c.T2 + (uint)(short)0x002C);
        if (CpuTracking) Lw(5, (uint)(c.T2 + (uint)(short)0x002C), c.A1);

        /* 80055FD4 lw           $a2, 0x30($t2) */
        c.A2 = ram.ReadU32(c.T2 + (uint)(short)0x0030);
        if (CpuTracking) Lw(6, (uint)(c.T2 + (uint)(short)0x0030), c.A2);

        /* 80055FD8 subu         $at, $at, $a0 */
        {
            uint _rs = c.At;
            uint _rt = c.A0;
            c.At = _rs - _rt;
            // The three differences are not taken in the same direction: At = RA[0] - T2[0x28],
            // but V0 = T2[0x2C] - RA[4] and V1 = T2[0x30] - RA[8].
            if (CpuTracking) Sub(1, 1, 4, c.At, _rs, _rt);
        }

        /* 80055FDC subu         $v0, $a1, $v0 */
        {
            uint _rs = c.A1;
            uint _rt = c.V0;
            c.V0 = _rs - _rt;
            if (CpuTracking) Sub(2, 5, 2, c.V0, _rs, _rt);
        }

        /* 80055FE0 subu         $v1, $a2, $v1 */
        {
            uint _rs = c.A2;
            uint _rt = c.V1;
            c.V1 = _rs - _rt;
            if (CpuTracking) Sub(3, 6, 3, c.V1, _rs, _rt);
        }

        /* 80055FE4 lw           $a0, 0x0($t2) */
        c.A0 = ram.ReadU32(c.T2 + (uint)(short)0x0000);
        if (CpuTracking) Lw(4, (uint)(c.T2 + (uint)(short)0x0000), c.A0);

        /* 80055FE8 lw           $a1, 0x4($t2) */
        c.A1 = ram.ReadU32(c.T2 + (uint)(short)0x0004);
        if (CpuTracking) Lw(5, (uint)(c.T2 + (uint)(short)0x0004), c.A1);

        /* 80055FEC lw           $a2, 0x8($t2) */
        c.A2 = ram.ReadU32(c.T2 + (uint)(short)0x0008);
        if (CpuTracking) Lw(6, (uint)(c.T2 + (uint)(short)0x0008), c.A2);

        /* 80055FF0 lw           $a3, 0xC($t2) */
        c.A3 = ram.ReadU32(c.T2 + (uint)(short)0x000C);
        if (CpuTracking) Lw(7, (uint)(c.T2 + (uint)(short)0x000C), c.A3);

        /* 80055FF4 lw           $t0, 0x10($t2) */
        c.T0 = ram.ReadU32(c.T2 + (uint)(short)0x0010);
        // A0-A3 and T0 go next into GTE control registers 0-4, the rotation matrix, and
        // translation registers 5-7 are set to zero. That way the MVMVA below applies only the
        // rotation.
        if (CpuTracking) Lw(8, (uint)(c.T2 + (uint)(short)0x0010), c.T0);

        /* 80055FF8 ctc2         $a0, $0 */
        Gte.WriteControl(0, c.A0);
        /* 80055FFC ctc2         $a1, $1 */
        Gte.WriteControl(1, c.A1);
        /* 80056000 ctc2         $a2, $2 */
        Gte.WriteControl(2, c.A2);
        /* 80056004 ctc2         $a3, $3 */
        Gte.WriteControl(3, c.A3);
        /* 80056008 ctc2         $t0, $4 */
        Gte.WriteControl(4, c.T0);
        /* 8005600C ctc2         $zero, $5 */
        Gte.WriteControl(5, 0);
        /* 80056010 ctc2         $zero, $6 */
        Gte.WriteControl(6, 0);
        /* 80056014 ctc2         $zero, $7 */
        Gte.WriteControl(7, 0);
        /* 80056018 mtc2         $at, $11 */
        Gte.Write(11, c.At);
        // The three differences go into IR3, IR1 and IR2, which the following MVMVA multiplies by
        // the rotation matrix.
        if (CpuTracking) Mtc2(11, 1, c.At);

        /* 8005601C mtc2         $v0, $9 */
        Gte.Write(9, c.V0);
        if (CpuTracking) Mtc2(9, 2, c.V0);

        /* 80056020 mtc2         $v1, $10 */
        Gte.Write(10, c.V1);
        if (CpuTracking) Mtc2(10, 3, c.V1);

        /* 80056024 mvmva        0, 0, 3, 3, 0 */
        Gte.MvmvaOp(12, false, 0, 3, 3);

        /* 80056028 mfc2         $v1, $27 */
        c.V1 = Gte.Read(27);
        // MAC3, MAC2 and MAC1 hold the rotated offset. They are copied into translation registers
        // 7, 6 and 5, so every later RTPS and RTPT in this call adds this offset.
        if (CpuTracking) Mfc2(3, 27, c.V1);
        /* 8005602C mfc2         $v0, $26 */
        c.V0 = Gte.Read(26);
        if (CpuTracking) Mfc2(2, 26, c.V0);
        /* 80056030 mfc2         $at, $25 */
        c.At = Gte.Read(25);
        if (CpuTracking) Mfc2(1, 25, c.At);

        /* 80056034 ctc2         $v1, $7 */
        Gte.WriteControl(7, c.V1);
        /* 80056038 ctc2         $v0, $6 */
        Gte.WriteControl(6, c.V0);
        /* 8005603C ctc2         $at, $5 */
        Gte.WriteControl(5, c.At);

        /* 80056040 lw           $a3, 0xB8($ra) */
        c.A3 = ram.ReadU32(c.RA + (uint)(short)0x00B8);
        // The five words at RA+0xB8 replace the rotation matrix only after the translation has
        // been computed. Moving these writes above the MVMVA would rotate the offset with the
        // wrong matrix.
        if (CpuTracking) Lw(7, (uint)(c.RA + (uint)(short)0x00B8), c.A3);

        /* 80056044 lw           $t0, 0xBC($ra) */
        c.T0 = ram.ReadU32(c.RA + (uint)(short)0x00BC);
        if (CpuTracking) Lw(8, (uint)(c.RA + (uint)(short)0x00BC), c.T0);

        /* 80056048 lw           $t1, 0xC0($ra) */
        c.T1 = ram.ReadU32(c.RA + (uint)(short)0x00C0);
        if (CpuTracking) Lw(9, (uint)(c.RA + (uint)(short)0x00C0), c.T1);

        /* 8005604C lw           $t2, 0xC4($ra) */
        c.T2 = ram.ReadU32(c.RA + (uint)(short)0x00C4);
        if (CpuTracking) Lw(10, (uint)(c.RA + (uint)(short)0x00C4), c.T2);

        /* 80056050 lw           $t3, 0xC8($ra) */
        c.T3 = ram.ReadU32(c.RA + (uint)(short)0x00C8);
        if (CpuTracking) Lw(11, (uint)(c.RA + (uint)(short)0x00C8), c.T3);

        /* 80056054 ctc2         $a3, $0 */
        Gte.WriteControl(0, c.A3);
        /* 80056058 ctc2         $t0, $1 */
        Gte.WriteControl(1, c.T0);
        /* 8005605C ctc2         $t1, $2 */
        Gte.WriteControl(2, c.T1);
        /* 80056060 ctc2         $t2, $3 */
        Gte.WriteControl(3, c.T2);
        /* 80056064 ctc2         $t3, $4 */
        Gte.WriteControl(4, c.T3);

        /* 80056068 lw           $s2, 0x9C($ra) */
        c.S2 = ram.ReadU32(c.RA + (uint)(short)0x009C);
        // S2 holds the word at RA+0x9C, and each later test of it picks one of two variants.
        // Nonzero selects a scale of 64 instead of 44, halved offsets for the first fan vertex, a
        // vertex word table 16 bytes further on, and base words 8 bytes further on.
        if (CpuTracking) Lw(18, (uint)(c.RA + (uint)(short)0x009C), c.S2);

        // S3 = 0x80066A88 is the base of a signed 16-bit table. It is indexed by (word >> 15) &
        // 0x1FE, an even byte offset from 0 to 0x1FE, and for each lookup two halfwords 128 bytes
        // apart are read.
        c.S3 = 0x80060000;
        if (CpuTracking) Lui(19, c.S3);
        
        {
            uint _rs = c.S3;
            c.S3 = c.S3 + 0x6A88;
            if (CpuTracking) Addi(19, 19, (short)0x6A88, c.S3, _rs);
        }
        
        /* 80056074 addiu        $t9, $zero, 0x8 */
        c.T9 = 8;
        // T9 counts the entries. With a start value of 8, the body runs with T9 = 7, 6, …, 0, so
        // entries are handled from the highest index down.
        if (CpuTracking) Const(25, c.T9);

        // The outer loop runs once per entry. An entry whose index byte is not positive, or whose
        // fan point lies too close in depth, leaves through a continue and skips everything after
        // that point.
        while (true)
        {
            // Interrupts are polled at the head of each pass, so pending interrupts can be
            // serviced during this long loop.
            Interrupts.Poll(c, m);
            if (c.T9 == 0)
            {
                uint _rs = c.T9;
                c.T9 = c.T9 - 1;
                if (CpuTracking) Addi(25, 25, (short)-1, c.T9, _rs);
                // Reached once the eight passes are done. The decrement leaves T9 at 0xFFFFFFFF,
                // and T9 is not read after the loop.
                break;
            }

            {
                uint _rs = c.T9;
                c.T9 = c.T9 - 1;
                if (CpuTracking) Addi(25, 25, (short)-1, c.T9, _rs);
            }

            {
                // At = RA + T9, which addresses two 8-byte arrays at RA+0x20 and RA+0x28 by entry
                // number.
                uint _rs = c.T9;
                uint _rt = c.RA;
                c.At = _rs + _rt;
                if (CpuTracking) Add(1, 25, 31, c.At, _rs, _rt);
            }

            // The byte is sign-extended, so values from 0x80 up count as negative and take the
            // skip below. Byte loads are not tracked, so the shadow register is only invalidated.
            c.A0 = (uint)(sbyte)(ram.ReadU8(c.At + (uint)(short)0x0020));
            if (CpuTracking) Invalidate(4);

            // S5 holds the second signed byte, which later becomes a limit address within the row:
            // S6 + byte * 8.
            c.S5 = (uint)(sbyte)(ram.ReadU8(c.At + (uint)(short)0x0028));
            if (CpuTracking) Invalidate(21);

            // At = 0x800677DC, the base of a word table indexed by the entry's index byte minus
            // one.
            c.At = 0x80060000;
            if (CpuTracking) Lui(1, c.At);

            {
                uint _rs = c.At;
                c.At = c.At + 0x77DC;
                if (CpuTracking) Addi(1, 1, (short)0x77DC, c.At, _rs);
            }

            // An index byte of zero or less skips the entry entirely; the decrement here only
            // keeps A0 consistent with the other path.
            if ((int)(c.A0) <= 0)
            {
                uint _rs = c.A0;
                c.A0 = c.A0 - 1;
                if (CpuTracking) Addi(4, 4, (short)-1, c.A0, _rs);
                continue;
            }

            {
                uint _rs = c.A0;
                c.A0 = c.A0 - 1;
                if (CpuTracking) Addi(4, 4, (short)-1, c.A0, _rs);
            }

            {
                // With index byte 3, A0 = (3 - 1) * 4 + 0x800677DC = 0x800677E4. For entries 4-7,
                // another 128 bytes are added below.
                uint _rt = c.A0;
                c.A0 = _rt << 2;
                if (CpuTracking) Sll(4, 4, 2, c.A0, _rt);
            }

            {
                uint _rs = c.A0;
                uint _rt = c.At;
                c.A0 = _rs + _rt;
                if (CpuTracking) Add(4, 4, 1, c.A0, _rs, _rt);
            }

            {
                uint _rs = c.T9;
                c.At = c.T9 - 4;
                if (CpuTracking) Addi(1, 25, (short)-4, c.At, _rs);
            }

            // The row offset depends on the entry. Entries 0-3 use 192-byte rows at 192 * T9,
            // while entries 4-7 use 256-byte rows at 768 + 256 * (T9 - 4). For example, T9 = 2
            // gives 384 and T9 = 5 gives 1024, so the eight rows lie back to back from offset 0 to
            // 1792.
            if ((int)(c.At) >= 0)
            {
                c.At = 192;
                if (CpuTracking) Const(1, c.At);

                // At ends as 256 for these rows, and that value is also used below as the row
                // length.
                c.At = 256;
                if (CpuTracking) Const(1, c.At);

                {
                    uint _rs = c.T9;
                    c.V0 = c.T9 - 4;
                    if (CpuTracking) Addi(2, 25, (short)-4, c.V0, _rs);
                }

                c.V1 = 768;
                if (CpuTracking) Const(3, c.V1);

                {
                    uint _rs = c.A0;
                    c.A0 = c.A0 + 128;
                    if (CpuTracking) Addi(4, 4, (short)0x80, c.A0, _rs);
                }
            }
            else
            {
                // For entries 0-3, At = 192 is both the multiplier and the row length, and the
                // base offset V1 is 0.
                c.At = 192;
                if (CpuTracking) Const(1, c.At);

                {
                    uint _rs = c.T9;
                    c.V0 = c.T9;
                    if (CpuTracking) Addi(2, 25, (short)0x0000, c.V0, _rs);
                }

                c.V1 = 0;
                if (CpuTracking) Const(3, c.V1);
            }

            {
                uint _rs = c.At;
                uint _rt = c.V0;
                // The signed 64-bit product of row length and row number is split into LO and HI,
                // just as the hardware multiply does. Only LO is used.
                long _p = (long)(int)_rs * (long)(int)_rt;
                c.LO = (uint)_p;
                c.HI = (uint)(_p >> 32);
                if (CpuTracking) Mult(1, 2, c.HI, c.LO, _rs, _rt, true);
            }

            // T8 is the packed word for this entry. Its top byte gives the starting point entry,
            // bits 8-15 give a fade step, and bits 16-23 give a segment count.
            c.T8 = ram.ReadU32(c.A0);
            if (CpuTracking) Lw(24, c.A0, c.T8);

            c.V0 = c.LO;
            if (CpuTracking) Mflo(2, c.V0, c.LO);

            {
                uint _rs = c.V0;
                uint _rt = c.V1;
                c.V0 = _rs + _rt;
                if (CpuTracking) Add(2, 2, 3, c.V0, _rs, _rt);
            }

            // S6 = 0x80067938 + row offset is the start of this entry's row, and S7 starts as a
            // copy of it.
            c.S6 = 0x80060000;
            if (CpuTracking) Lui(22, c.S6);

            {
                uint _rs = c.S6;
                c.S6 = c.S6 + 0x7938;
                if (CpuTracking) Addi(22, 22, (short)0x7938, c.S6, _rs);
            }

            {
                uint _rs = c.S6;
                uint _rt = c.V0;
                c.S6 = _rs + _rt;
                if (CpuTracking) Add(22, 22, 2, c.S6, _rs, _rt);
            }

            {
                uint _rs = c.S6;
                c.S7 = c.S6;
                if (CpuTracking) Addi(23, 22, (short)0, c.S7, _rs);
            }

            {
                // V1 = row start + row length, one past the last byte of the row.
                uint _rs = c.S6;
                uint _rt = c.At;
                c.V1 = _rs + _rt;
                if (CpuTracking) Add(3, 22, 1, c.V1, _rs, _rt);
            }

            // GP starts each entry at 0 and is set to 1 only when the triangle block below runs.
            // Its value later decides whether the first strip segment uses the wide scale.
            c.GP = 0;
            if (CpuTracking) Const(28, c.GP);

            {
                uint _rt = c.T8;
                // The top byte times 8 is added to the row start: a top byte of 5 puts S7 at S6 +
                // 40.
                c.At = _rt >> 24;
                if (CpuTracking) Srl(1, 24, 24, c.At, _rt);
            }

            {
                uint _rt = c.At;
                c.V0 = _rt << 3;
                if (CpuTracking) Sll(2, 1, 3, c.V0, _rt);
            }

            {
                uint _rs = c.V0;
                c.V0 = _rs & 0x7F8;
                if (CpuTracking) Andi(2, 2, 0x7F8, c.V0, _rs);
            }

            {
                uint _rs = c.S7;
                uint _rt = c.V0;
                c.S7 = _rs + _rt;
                if (CpuTracking) Add(23, 23, 2, c.S7, _rs, _rt);
            }

            {
                // S5 = S6 + limitByte * 8, the limit compared against S7 here and again before the
                // strip.
                uint _rt = c.S5;
                c.S5 = _rt << 3;
                if (CpuTracking) Sll(21, 21, 3, c.S5, _rt);
            }

            {
                uint _rs = c.S5;
                uint _rt = c.S6;
                c.S5 = _rs + _rt;
                if (CpuTracking) Add(21, 21, 22, c.S5, _rs, _rt);
            }

            {
                uint _rs = c.S7;
                uint _rt = c.S5;
                c.At = _rs - _rt;
                if (CpuTracking) Sub(1, 23, 21, c.At, _rs, _rt);
            }

            // The triangle block runs only when S7 <= S5 and S7 is still below the row end. In
            // every other case V1 is left as a difference that is not used, and control goes
            // straight to the strip.
            if ((int)(c.At) > 0)
            {
                uint _rs = c.V1;
                uint _rt = c.S7;
                c.V1 = _rs - _rt;
                if (CpuTracking) Sub(3, 3, 23, c.V1, _rs, _rt);
            }
            else
            {
                {
                    uint _rs = c.V1;
                    uint _rt = c.S7;
                    c.V1 = _rs - _rt;
                    if (CpuTracking) Sub(3, 3, 23, c.V1, _rs, _rt);
                }

                if ((int)(c.V1) > 0)
                {
                    // Marks that the triangle block ran, which lets the first strip segment use
                    // the wide scale.
                    c.GP = 1;
                    if (CpuTracking) Const(28, c.GP);

                    c.V0 = ram.ReadU32(c.S7 + (uint)(short)0);
                    if (CpuTracking) Lw(2, (uint)(c.S7 + (uint)(short)0), c.V0);

                    c.V1 = ram.ReadU32(c.S7 + (uint)(short)0x0004);
                    if (CpuTracking) Lw(3, (uint)(c.S7 + (uint)(short)0x0004), c.V1);

                    {
                        // The point entry at S7 is decoded into GTE vertex 0. VZ0 is the
                        // sign-extended low half of the first word, VX0 is the negated high half
                        // of the first word, and VY0 is the negated low half of the second word.
                        // Both X and Y are masked to 16 bits before being packed together.
                        uint _rt = c.V0;
                        c.At = _rt << 16;
                        if (CpuTracking) Sll(1, 2, 16, c.At, _rt);
                    }

                    {
                        uint _rt = c.At;
                        c.At = (uint)((int)_rt >> 16);
                        if (CpuTracking) Sra(1, 1, 16, c.At, _rt);
                    }

                    {
                        uint _rt = c.V0;
                        c.V0 = (uint)((int)_rt >> 16);
                        if (CpuTracking) Sra(2, 2, 16, c.V0, _rt);
                    }

                    {
                        uint _rs = 0;
                        uint _rt = c.V0;
                        c.V0 = _rs - _rt;
                        if (CpuTracking) Sub(2, 0, 2, c.V0, _rs, _rt);
                    }

                    {
                        uint _rs = c.V0;
                        c.V0 = _rs & 65535;
                        if (CpuTracking) Andi(2, 2, 65535, c.V0, _rs);
                    }

                    {
                        uint _rt = c.V1;
                        c.V1 = _rt << 16;
                        if (CpuTracking) Sll(3, 3, 16, c.V1, _rt);
                    }

                    {
                        uint _rs = 0;
                        uint _rt = c.V1;
                        c.V1 = _rs - _rt;
                        if (CpuTracking) Sub(3, 0, 3, c.V1, _rs, _rt);
                    }

                    {
                        uint _rs = c.V0;
                        uint _rt = c.V1;
                        c.V0 = _rs | _rt;
                        if (CpuTracking) Bitwise(2, 2, 3, c.V0, _rs, _rt);
                    }

                    Gte.Write(1, c.At);
                    if (CpuTracking) Mtc2(1, 1, c.At);

                    Gte.Write(0, c.V0);
                    if (CpuTracking) Mtc2(0, 2, c.V0);

                    // The entry 16 bytes below S7 is loaded now, but it is decoded only after the
                    // RTPS, so the two overlap. This previous entry is the centre of the triangle
                    // fan.
                    c.V0 = ram.ReadU32(c.S7 - 16);
                    if (CpuTracking) Lw(2, c.S7 - 16, c.V0);

                    c.V1 = ram.ReadU32(c.S7 - 12);
                    if (CpuTracking) Lw(3, c.S7 - 12, c.V1);

                    // RTPS projects vertex 0. Its screen XY (SXY2) becomes the shared corner T5 of
                    // the first three triangles, and its screen Z (SZ3) picks the slot for all
                    // four triangles.
                    Gte.Rtps(12, false);

                    {
                        uint _rt = c.V0;
                        c.At = _rt << 16;
                        if (CpuTracking) Sll(1, 2, 16, c.At, _rt);
                    }

                    {
                        uint _rt = c.At;
                        c.At = (uint)((int)_rt >> 16);
                        if (CpuTracking) Sra(1, 1, 16, c.At, _rt);
                    }

                    {
                        uint _rt = c.V0;
                        c.V0 = (uint)((int)_rt >> 16);
                        if (CpuTracking) Sra(2, 2, 16, c.V0, _rt);
                    }

                    // A0 is the fan scale: 44 when S2 is zero, 64 otherwise.
                    if (c.S2 == 0)
                    {
                        c.A0 = 44;
                        if (CpuTracking) Const(4, c.A0);
                    }
                    else
                    {
                        c.A0 = 44;
                        if (CpuTracking) Const(4, c.A0);
                        c.A0 = 64;
                        if (CpuTracking) Const(4, c.A0);
                    }

                    {
                        // Bits 16-23 of the second word, times two, index the S3 table. For
                        // example, 0x00050000 gives byte offset 10.
                        uint _rt = c.V1;
                        c.A1 = _rt >> 15;
                        if (CpuTracking) Srl(5, 3, 15, c.A1, _rt);
                    }

                    {
                        uint _rs = c.A1;
                        c.A1 = _rs & 0x1FE;
                        if (CpuTracking) Andi(5, 5, 0x1FE, c.A1, _rs);
                    }

                    {
                        uint _rt = c.V1;
                        c.V1 = _rt << 16;
                        if (CpuTracking) Sll(3, 3, 16, c.V1, _rt);
                    }

                    {
                        uint _rt = c.V1;
                        c.V1 = (uint)((int)_rt >> 16);
                        if (CpuTracking) Sra(3, 3, 16, c.V1, _rt);
                    }

                    {
                        uint _rs = c.S3;
                        uint _rt = c.A1;
                        c.T1 = _rs + _rt;
                        if (CpuTracking) Add(9, 19, 5, c.T1, _rs, _rt);
                    }

                    {
                        uint _rs = c.T1;
                        c.T0 = _rs + 128;
                        if (CpuTracking) Addi(8, 9, (short)0x80, c.T0, _rs);
                    }

                    c.T0 = (uint)(short)ram.ReadU16(c.T0);
                    if (CpuTracking) Lh(8, c.T0, c.T0);

                    c.T1 = (uint)(short)ram.ReadU16(c.T1);
                    if (CpuTracking) Lh(9, c.T1, c.T1);

                    // S1 takes SZ3 and T5 takes SXY2 from the RTPS. These are read before the RTPT
                    // below overwrites the screen registers.
                    c.S1 = Gte.Read(19);
                    if (CpuTracking) Mfc2(17, 19, c.S1);

                    c.T5 = Gte.Read(14);
                    if (CpuTracking) Mfc2(13, 14, c.T5);

                    {
                        uint _rs = c.A0;
                        uint _rt = c.T0;
                        long _p = (long)(int)_rs * (long)(int)_rt;
                        c.LO = (uint)_p;
                        c.HI = (uint)(_p >> 32);
                        if (CpuTracking) Mult(4, 8, c.HI, c.LO, _rs, _rt, true);
                    }

                    // Each table value is scaled by (scale * value) >> 11. With scale 44 and value
                    // 2048 the result is 44; with value -1024 it is -22.
                    c.T0 = c.LO;
                    if (CpuTracking) Mflo(8, c.T0, c.LO);

                    {
                        uint _rt = c.T0;
                        c.T0 = (uint)((int)_rt >> 11);
                        if (CpuTracking) Sra(8, 8, 11, c.T0, _rt);
                    }

                    {
                        uint _rs = c.A0;
                        uint _rt = c.T1;
                        long _p = (long)(int)_rs * (long)(int)_rt;
                        c.LO = (uint)_p;
                        c.HI = (uint)(_p >> 32);
                        if (CpuTracking) Mult(4, 9, c.HI, c.LO, _rs, _rt, true);
                    }

                    c.T1 = c.LO;
                    if (CpuTracking) Mflo(9, c.T1, c.LO);

                    {
                        uint _rt = c.T1;
                        c.T1 = (uint)((int)_rt >> 11);
                        if (CpuTracking) Sra(9, 9, 11, c.T1, _rt);
                    }

                    {
                        // With the centre at (-hi, -lo) and scaled values s0, s1, the code builds
                        // three vertices. Vertex 1 is (s0 - hi, s1 - lo) and vertex 2 is (-s0 -
                        // hi, -s1 - lo). Vertex 0 is (s1 - hi, -s0 - lo), with both offsets halved
                        // when S2 is nonzero. For example, hi = 100, lo = 50, s0 = 44, s1 = 0
                        // gives (-56,-50), (-144,-50) and (-100,-94).
                        uint _rs = c.T0;
                        uint _rt = c.V0;
                        c.A0 = _rs - _rt;
                        if (CpuTracking) Sub(4, 8, 2, c.A0, _rs, _rt);
                    }

                    {
                        uint _rs = c.T1;
                        uint _rt = c.V1;
                        c.A1 = _rs - _rt;
                        if (CpuTracking) Sub(5, 9, 3, c.A1, _rs, _rt);
                    }

                    {
                        uint _rt = c.T0;
                        c.A2 = _rt << 1;
                        if (CpuTracking) Sll(6, 8, 1, c.A2, _rt);
                    }

                    {
                        uint _rt = c.T1;
                        c.A3 = _rt << 1;
                        if (CpuTracking) Sll(7, 9, 1, c.A3, _rt);
                    }

                    {
                        uint _rs = c.A0;
                        uint _rt = c.A2;
                        c.A2 = _rs - _rt;
                        if (CpuTracking) Sub(6, 4, 6, c.A2, _rs, _rt);
                    }

                    {
                        uint _rs = c.A1;
                        uint _rt = c.A3;
                        c.A3 = _rs - _rt;
                        if (CpuTracking) Sub(7, 5, 7, c.A3, _rs, _rt);
                    }

                    // The halving applies only to the values used for vertex 0, because A0-A3 for
                    // vertices 1 and 2 were computed above from the unhalved s0 and s1.
                    if (c.S2 == 0)
                    {
                        uint _rs = 0;
                        uint _rt = c.T0;
                        c.T0 = _rs - _rt;
                        if (CpuTracking) Sub(8, 0, 8, c.T0, _rs, _rt);
                    }
                    else
                    {
                        {
                            uint _rs = 0;
                            uint _rt = c.T0;
                            c.T0 = _rs - _rt;
                            if (CpuTracking) Sub(8, 0, 8, c.T0, _rs, _rt);
                        }

                        {
                            uint _rt = c.T0;
                            c.T0 = (uint)((int)_rt >> 1);
                            if (CpuTracking) Sra(8, 8, 1, c.T0, _rt);
                        }

                        {
                            uint _rt = c.T1;
                            c.T1 = (uint)((int)_rt >> 1);
                            if (CpuTracking) Sra(9, 9, 1, c.T1, _rt);
                        }
                    }

                    {
                        uint _rs = c.T1;
                        uint _rt = c.V0;
                        c.V0 = _rs - _rt;
                        if (CpuTracking) Sub(2, 9, 2, c.V0, _rs, _rt);
                    }

                    {
                        uint _rs = c.T0;
                        uint _rt = c.V1;
                        c.V1 = _rs - _rt;
                        if (CpuTracking) Sub(3, 8, 3, c.V1, _rs, _rt);
                    }

                    // All three fan vertices share the centre's Z.
                    Gte.Write(1, c.At);
                    if (CpuTracking) Mtc2(1, 1, c.At);

                    Gte.Write(3, c.At);
                    if (CpuTracking) Mtc2(3, 1, c.At);

                    Gte.Write(5, c.At);
                    if (CpuTracking) Mtc2(5, 1, c.At);

                    {
                        // Each X is masked to 16 bits and each Y is shifted into the high half,
                        // giving the packed VXY layout.
                        uint _rs = c.V0;
                        c.V0 = _rs & 65535;
                        if (CpuTracking) Andi(2, 2, 65535, c.V0, _rs);
                    }

                    {
                        uint _rs = c.A0;
                        c.A0 = _rs & 65535;
                        if (CpuTracking) Andi(4, 4, 65535, c.A0, _rs);
                    }

                    {
                        uint _rs = c.A2;
                        c.A2 = _rs & 65535;
                        if (CpuTracking) Andi(6, 6, 65535, c.A2, _rs);
                    }

                    {
                        uint _rt = c.V1;
                        c.V1 = _rt << 16;
                        if (CpuTracking) Sll(3, 3, 16, c.V1, _rt);
                    }

                    {
                        uint _rt = c.A1;
                        c.A1 = _rt << 16;
                        if (CpuTracking) Sll(5, 5, 16, c.A1, _rt);
                    }

                    {
                        uint _rt = c.A3;
                        c.A3 = _rt << 16;
                        if (CpuTracking) Sll(7, 7, 16, c.A3, _rt);
                    }

                    {
                        uint _rs = c.V0;
                        uint _rt = c.V1;
                        c.V0 = _rs | _rt;
                        if (CpuTracking) Bitwise(2, 2, 3, c.V0, _rs, _rt);
                    }

                    {
                        uint _rs = c.A0;
                        uint _rt = c.A1;
                        c.A0 = _rs | _rt;
                        if (CpuTracking) Bitwise(4, 4, 5, c.A0, _rs, _rt);
                    }

                    {
                        uint _rs = c.A2;
                        uint _rt = c.A3;
                        c.A2 = _rs | _rt;
                        if (CpuTracking) Bitwise(6, 6, 7, c.A2, _rs, _rt);
                    }

                    Gte.Write(0, c.V0);
                    if (CpuTracking) Mtc2(0, 2, c.V0);

                    Gte.Write(2, c.A0);
                    if (CpuTracking) Mtc2(2, 4, c.A0);

                    Gte.Write(4, c.A2);
                    if (CpuTracking) Mtc2(4, 6, c.A2);

                    // A0 = 0x80040000 - 0x7FC8 = 0x80038038 (or 0x80038048 when S2 is nonzero) is
                    // a table of four per-vertex words. At goes with the RTPS point, V0 with SXY0,
                    // V1 with SXY1 and A0 with SXY2.
                    c.A0 = 0x80040000;
                    if (CpuTracking) Lui(4, c.A0);

                    {
                        uint _rs = c.A0;
                        c.A0 = c.A0 - 0x7FC8;
                        if (CpuTracking) Addi(4, 4, (short)-0x7FC8, c.A0, _rs);
                    }

                    // RTPT projects the three fan vertices into SXY0-SXY2. The four table words
                    // are loaded while it runs.
                    Gte.Rtpt(12, false);

                    if (c.S2 == 0)
                    {
                        uint _rs = c.A0;
                        c.A0 = c.A0;
                        if (CpuTracking) Addi(4, 4, (short)0, c.A0, _rs);
                    }
                    else
                    {
                        {
                            uint _rs = c.A0;
                            c.A0 = c.A0;
                            if (CpuTracking) Addi(4, 4, (short)0, c.A0, _rs);
                        }

                        {
                            uint _rs = c.A0;
                            c.A0 = c.A0 + 16;
                            if (CpuTracking) Addi(4, 4, (short)16, c.A0, _rs);
                        }
                    }

                    c.At = ram.ReadU32(c.A0);
                    if (CpuTracking) Lw(1, c.A0, c.At);

                    c.V0 = ram.ReadU32(c.A0 + 4);
                    if (CpuTracking) Lw(2, c.A0 + 4, c.V0);

                    c.V1 = ram.ReadU32(c.A0 + 8);
                    if (CpuTracking) Lw(3, c.A0 + 8, c.V1);

                    c.A0 = ram.ReadU32(c.A0 + 12);
                    if (CpuTracking) Lw(4, c.A0 + 12, c.A0);

                    {
                        // Slot index = SZ3 / 128 - 2. With SZ3 = 1000 this gives 7 - 2 = 5, so the
                        // slot is at SP + 40. With SZ3 = 200 it gives -1.
                        uint _rt = c.S1;
                        c.S1 = _rt >> 7;
                        if (CpuTracking) Srl(17, 17, 7, c.S1, _rt);
                    }

                    {
                        uint _rs = c.S1;
                        c.S1 = c.S1 - 2;
                        if (CpuTracking) Addi(17, 17, (short)-2, c.S1, _rs);
                    }

                    // A negative slot index drops the whole entry, triangles and strip alike, by
                    // continuing the outer loop.
                    if ((int)(c.S1) < 0)
                    {
                        uint _rt = c.S1;
                        c.S1 = _rt << 3;
                        if (CpuTracking) Sll(17, 17, 3, c.S1, _rt);
                        continue;
                    }

                    {
                        uint _rt = c.S1;
                        c.S1 = _rt << 3;
                        if (CpuTracking) Sll(17, 17, 3, c.S1, _rt);
                    }

                    {
                        uint _rs = c.S1;
                        uint _rt = c.SP;
                        c.S1 = _rs + _rt;
                        if (CpuTracking) Add(17, 17, 29, c.S1, _rs, _rt);
                    }

                    // T6, T7 and S0 are SXY0-SXY2 from the RTPT. The four triangles below are
                    // (T5,T7,T6), (T5,T6,S0), (T5,S0,T7) and (T6,T7,S0), each loaded into
                    // SXY0-SXY2 for NCLIP.
                    c.T6 = Gte.Read(12);
                    if (CpuTracking) Mfc2(14, 12, c.T6);

                    c.T7 = Gte.Read(13);
                    if (CpuTracking) Mfc2(15, 13, c.T7);

                    c.S0 = Gte.Read(14);
                    if (CpuTracking) Mfc2(16, 14, c.S0);

                    Gte.Write(12, c.T5);
                    if (CpuTracking) Mtc2(12, 13, c.T5);

                    Gte.Write(13, c.T7);
                    if (CpuTracking) Mtc2(13, 15, c.T7);

                    Gte.Write(14, c.T6);
                    if (CpuTracking) Mtc2(14, 14, c.T6);

                    // A 28-byte record is laid out as a header word at +0, then three pairs of a
                    // per-vertex word followed by a screen XY, at +4/+8, +12/+16 and +20/+24.
                    ram.WriteU32(c.FP + 8, c.T5);
                    if (CpuTracking) Sw(13, c.FP + 8, c.T5);

                    ram.WriteU32(c.FP + 16, c.T7);
                    if (CpuTracking) Sw(15, c.FP + 16, c.T7);

                    // NCLIP is issued between the stores, and its result is read from MAC0 only
                    // after the remaining stores.
                    Gte.Nclip();

                    ram.WriteU32(c.FP + 24, c.T6);
                    if (CpuTracking) Sw(14, c.FP + 24, c.T6);

                    ram.WriteU32(c.FP + 4, c.At);
                    if (CpuTracking) Sw(1, c.FP + 4, c.At);

                    ram.WriteU32(c.FP + 12, c.V1);
                    if (CpuTracking) Sw(3, c.FP + 12, c.V1);

                    ram.WriteU32(c.FP + 20, c.V0);
                    if (CpuTracking) Sw(2, c.FP + 20, c.V0);

                    c.A1 = Gte.Read(24);
                    if (CpuTracking) Mfc2(5, 24, c.A1);

                    c.A2 = 0x06000000;
                    if (CpuTracking) Lui(6, c.A2);

                    // Only a positive MAC0 keeps the triangle. A rejected triangle still gets its
                    // header stored, but FP is not advanced, so the next record is written over
                    // it.
                    if ((int)(c.A1) <= 0)
                    {
                        ram.WriteU32(c.FP, c.A2);
                        if (CpuTracking) Sw(6, c.FP, c.A2);
                    }
                    else
                    {
                        ram.WriteU32(c.FP, c.A2);
                        if (CpuTracking) Sw(6, c.FP, c.A2);

                        // The slot's latest-record word is read, then the new record becomes the
                        // latest.
                        c.A1 = ram.ReadU32(c.S1);
                        if (CpuTracking) Lw(5, c.S1, c.A1);

                        ram.WriteU32(c.S1, c.FP);
                        if (CpuTracking) Sw(30, c.S1, c.FP);

                        // For an empty slot (old word 0) the new record is also stored as the
                        // slot's first record, and no earlier record needs patching.
                        if (c.A1 == 0)
                        {
                            {
                                uint _rt = c.FP;
                                c.A2 = _rt >> 16;
                                if (CpuTracking) Srl(6, 30, 16, c.A2, _rt);
                            }

                            ram.WriteU32(c.S1 + 4, c.FP);
                            if (CpuTracking) Sw(30, c.S1 + 4, c.FP);

                            {
                                uint _rs = c.FP;
                                c.FP = c.FP + 28;
                                if (CpuTracking) Addi(30, 30, (short)28, c.FP, _rs);
                            }
                        }
                        else
                        {
                            {
                                uint _rt = c.FP;
                                c.A2 = _rt >> 16;
                                if (CpuTracking) Srl(6, 30, 16, c.A2, _rt);
                            }

                            // The new record's address is written into the low 24 bits of the
                            // previous latest record's header, halfword first, then byte 2,
                            // leaving its top byte alone. The new header's own low 24 bits are
                            // zero until a later record is linked after it.
                            ram.WriteU16(c.A1, (ushort)c.FP);
                            if (CpuTracking) Sh(30, c.A1, c.FP);

                            ram.WriteU8(c.A1 + 2, (byte)c.A2);
                            if (CpuTracking) InvalidateMem(c.A1 + 2, c.A2);

                            {
                                uint _rs = c.FP;
                                c.FP = c.FP + 28;
                                if (CpuTracking) Addi(30, 30, (short)28, c.FP, _rs);
                            }
                        }
                    }

                    // Triangle 2 reuses the centre T5 with SXY0 and SXY2 from the fan, paired with
                    // the At, V0 and A0 words.
                    Gte.Write(12, c.T5);
                    if (CpuTracking) Mtc2(12, 13, c.T5);

                    Gte.Write(13, c.T6);
                    if (CpuTracking) Mtc2(13, 14, c.T6);

                    Gte.Write(14, c.S0);
                    if (CpuTracking) Mtc2(14, 16, c.S0);

                    ram.WriteU32(c.FP + 8, c.T5);
                    if (CpuTracking) Sw(13, c.FP + 8, c.T5);

                    ram.WriteU32(c.FP + 16, c.T6);
                    if (CpuTracking) Sw(14, c.FP + 16, c.T6);

                    Gte.Nclip();

                    ram.WriteU32(c.FP + 24, c.S0);
                    if (CpuTracking) Sw(16, c.FP + 24, c.S0);

                    ram.WriteU32(c.FP + 4, c.At);
                    if (CpuTracking) Sw(1, c.FP + 4, c.At);

                    ram.WriteU32(c.FP + 12, c.V0);
                    if (CpuTracking) Sw(2, c.FP + 12, c.V0);

                    ram.WriteU32(c.FP + 20, c.A0);
                    if (CpuTracking) Sw(4, c.FP + 20, c.A0);

                    c.A1 = Gte.Read(24);
                    if (CpuTracking) Mfc2(5, 24, c.A1);

                    c.A2 = 0x06000000;
                    if (CpuTracking) Lui(6, c.A2);

                    if ((int)(c.A1) <= 0)
                    {
                        ram.WriteU32(c.FP, c.A2);
                        if (CpuTracking) Sw(6, c.FP, c.A2);
                    }
                    else
                    {
                        ram.WriteU32(c.FP, c.A2);
                        if (CpuTracking) Sw(6, c.FP, c.A2);

                        c.A1 = ram.ReadU32(c.S1);
                        if (CpuTracking) Lw(5, c.S1, c.A1);

                        ram.WriteU32(c.S1, c.FP);
                        if (CpuTracking) Sw(30, c.S1, c.FP);

                        if (c.A1 == 0)
                        {
                            {
                                uint _rt = c.FP;
                                c.A2 = _rt >> 16;
                                if (CpuTracking) Srl(6, 30, 16, c.A2, _rt);
                            }

                            ram.WriteU32(c.S1 + 4, c.FP);
                            if (CpuTracking) Sw(30, c.S1 + 4, c.FP);

                            {
                                uint _rs = c.FP;
                                c.FP = c.FP + 28;
                                if (CpuTracking) Addi(30, 30, (short)28, c.FP, _rs);
                            }
                        }
                        else
                        {
                            {
                                uint _rt = c.FP;
                                c.A2 = _rt >> 16;
                                if (CpuTracking) Srl(6, 30, 16, c.A2, _rt);
                            }

                            ram.WriteU16(c.A1, (ushort)c.FP);
                            if (CpuTracking) Sh(30, c.A1, c.FP);

                            ram.WriteU8(c.A1 + 2, (byte)c.A2);
                            if (CpuTracking) InvalidateMem(c.A1 + 2, c.A2);

                            {
                                uint _rs = c.FP;
                                c.FP = c.FP + 28;
                                if (CpuTracking) Addi(30, 30, (short)28, c.FP, _rs);
                            }
                        }
                    }

                    // Triangle 3 pairs T5, SXY2 and SXY1 with the At, A0 and V1 words.
                    Gte.Write(12, c.T5);
                    if (CpuTracking) Mtc2(12, 13, c.T5);

                    Gte.Write(13, c.S0);
                    if (CpuTracking) Mtc2(13, 16, c.S0);

                    Gte.Write(14, c.T7);
                    if (CpuTracking) Mtc2(14, 15, c.T7);

                    ram.WriteU32(c.FP + 8, c.T5);
                    if (CpuTracking) Sw(13, c.FP + 8, c.T5);

                    ram.WriteU32(c.FP + 16, c.S0);
                    if (CpuTracking) Sw(16, c.FP + 16, c.S0);

                    Gte.Nclip();

                    ram.WriteU32(c.FP + 24, c.T7);
                    if (CpuTracking) Sw(15, c.FP + 24, c.T7);

                    ram.WriteU32(c.FP + 4, c.At);
                    if (CpuTracking) Sw(1, c.FP + 4, c.At);

                    ram.WriteU32(c.FP + 12, c.A0);
                    if (CpuTracking) Sw(4, c.FP + 12, c.A0);

                    ram.WriteU32(c.FP + 20, c.V1);
                    if (CpuTracking) Sw(3, c.FP + 20, c.V1);

                    c.A1 = Gte.Read(24);
                    if (CpuTracking) Mfc2(5, 24, c.A1);

                    c.A2 = 0x06000000;
                    if (CpuTracking) Lui(6, c.A2);

                    if ((int)(c.A1) <= 0)
                    {
                        ram.WriteU32(c.FP, c.A2);
                        if (CpuTracking) Sw(6, c.FP, c.A2);
                    }
                    else
                    {
                        ram.WriteU32(c.FP, c.A2);
                        if (CpuTracking) Sw(6, c.FP, c.A2);

                        c.A1 = ram.ReadU32(c.S1);
                        if (CpuTracking) Lw(5, c.S1, c.A1);

                        ram.WriteU32(c.S1, c.FP);
                        if (CpuTracking) Sw(30, c.S1, c.FP);

                        if (c.A1 == 0)
                        {
                            {
                                uint _rt = c.FP;
                                c.A2 = _rt >> 16;
                                if (CpuTracking) Srl(6, 30, 16, c.A2, _rt);
                            }

                            ram.WriteU32(c.S1 + 4, c.FP);
                            if (CpuTracking) Sw(30, c.S1 + 4, c.FP);

                            {
                                uint _rs = c.FP;
                                c.FP = c.FP + 28;
                                if (CpuTracking) Addi(30, 30, (short)28, c.FP, _rs);
                            }
                        }
                        else
                        {
                            {
                                uint _rt = c.FP;
                                c.A2 = _rt >> 16;
                                if (CpuTracking) Srl(6, 30, 16, c.A2, _rt);
                            }

                            ram.WriteU16(c.A1, (ushort)c.FP);
                            if (CpuTracking) Sh(30, c.A1, c.FP);

                            ram.WriteU8(c.A1 + 2, (byte)c.A2);
                            if (CpuTracking) InvalidateMem(c.A1 + 2, c.A2);

                            {
                                uint _rs = c.FP;
                                c.FP = c.FP + 28;
                                if (CpuTracking) Addi(30, 30, (short)28, c.FP, _rs);
                            }
                        }
                    }

                    // Triangle 4 uses only the three fan points, so the centre's word At does not
                    // appear in it.
                    Gte.Write(12, c.T6);
                    if (CpuTracking) Mtc2(12, 14, c.T6);

                    Gte.Write(13, c.T7);
                    if (CpuTracking) Mtc2(13, 15, c.T7);

                    Gte.Write(14, c.S0);
                    if (CpuTracking) Mtc2(14, 16, c.S0);

                    ram.WriteU32(c.FP + 8, c.T6);
                    if (CpuTracking) Sw(14, c.FP + 8, c.T6);

                    ram.WriteU32(c.FP + 16, c.T7);
                    if (CpuTracking) Sw(15, c.FP + 16, c.T7);

                    Gte.Nclip();

                    ram.WriteU32(c.FP + 24, c.S0);
                    if (CpuTracking) Sw(16, c.FP + 24, c.S0);

                    ram.WriteU32(c.FP + 4, c.V0);
                    if (CpuTracking) Sw(2, c.FP + 4, c.V0);

                    ram.WriteU32(c.FP + 12, c.V1);
                    if (CpuTracking) Sw(3, c.FP + 12, c.V1);

                    ram.WriteU32(c.FP + 20, c.A0);
                    if (CpuTracking) Sw(4, c.FP + 20, c.A0);

                    c.A1 = Gte.Read(24);
                    if (CpuTracking) Mfc2(5, 24, c.A1);

                    c.A2 = 0x06000000;
                    if (CpuTracking) Lui(6, c.A2);

                    if ((int)(c.A1) <= 0)
                    {
                        ram.WriteU32(c.FP, c.A2);
                        if (CpuTracking) Sw(6, c.FP, c.A2);
                    }
                    else
                    {
                        ram.WriteU32(c.FP, c.A2);
                        if (CpuTracking) Sw(6, c.FP, c.A2);

                        c.A1 = ram.ReadU32(c.S1);
                        if (CpuTracking) Lw(5, c.S1, c.A1);

                        ram.WriteU32(c.S1, c.FP);
                        if (CpuTracking) Sw(30, c.S1, c.FP);

                        if (c.A1 == 0)
                        {
                            {
                                uint _rt = c.FP;
                                c.A2 = _rt >> 16;
                                if (CpuTracking) Srl(6, 30, 16, c.A2, _rt);
                            }

                            ram.WriteU32(c.S1 + 4, c.FP);
                            if (CpuTracking) Sw(30, c.S1 + 4, c.FP);

                            {
                                uint _rs = c.FP;
                                c.FP = c.FP + 28;
                                if (CpuTracking) Addi(30, 30, (short)28, c.FP, _rs);
                            }
                        }
                        else
                        {
                            {
                                uint _rt = c.FP;
                                c.A2 = _rt >> 16;
                                if (CpuTracking) Srl(6, 30, 16, c.A2, _rt);
                            }

                            ram.WriteU16(c.A1, (ushort)c.FP);
                            if (CpuTracking) Sh(30, c.A1, c.FP);

                            ram.WriteU8(c.A1 + 2, (byte)c.A2);
                            if (CpuTracking) InvalidateMem(c.A1 + 2, c.A2);

                            {
                                uint _rs = c.FP;
                                c.FP = c.FP + 28;
                                if (CpuTracking) Addi(30, 30, (short)28, c.FP, _rs);
                            }
                        }
                    }
                }
            }

            {
                // S7 steps down one 16-byte entry. The strip starts from the entry below the one
                // the RTPS used.
                uint _rs = c.S7;
                c.S7 = c.S7 - 16;
                if (CpuTracking) Addi(23, 23, (short)-16, c.S7, _rs);
            }

            {
                // At = bits 8-15 of the packed word, the fade step, and T8 = bits 16-23, the
                // segment count.
                uint _rt = c.T8;
                c.At = _rt >> 8;
                if (CpuTracking) Srl(1, 24, 8, c.At, _rt);
            }

            {
                uint _rs = c.At;
                c.At = _rs & 255;
                if (CpuTracking) Andi(1, 1, 255, c.At, _rs);
            }

            {
                uint _rt = c.T8;
                c.T8 = _rt >> 16;
                if (CpuTracking) Srl(24, 24, 16, c.T8, _rt);
            }

            {
                uint _rs = c.T8;
                c.T8 = _rs & 255;
                if (CpuTracking) Andi(24, 24, 255, c.T8, _rs);
            }

            {
                uint _rs = c.S7;
                uint _rt = c.S5;
                c.V0 = _rs - _rt;
                if (CpuTracking) Sub(2, 23, 21, c.V0, _rs, _rt);
            }

            // When S7 is still above the limit S5, it is pulled down to S5, and the difference in
            // 8-byte units moves from the count to the fade step. For example, S7 - S5 = 48 gives
            // 6: At grows by 6 and T8 shrinks by 6.
            if ((int)(c.V0) <= 0)
            {
                uint _rt = c.V0;
                c.V0 = _rt >> 3;
                if (CpuTracking) Srl(2, 2, 3, c.V0, _rt);
            }
            else
            {
                {
                    uint _rt = c.V0;
                    c.V0 = _rt >> 3;
                    if (CpuTracking) Srl(2, 2, 3, c.V0, _rt);
                }

                {
                    uint _rs = c.At;
                    uint _rt = c.V0;
                    c.At = _rs + _rt;
                    if (CpuTracking) Add(1, 1, 2, c.At, _rs, _rt);
                }

                {
                    uint _rs = c.T8;
                    uint _rt = c.V0;
                    c.T8 = _rs - _rt;
                    if (CpuTracking) Sub(24, 24, 2, c.T8, _rs, _rt);
                }

                {
                    uint _rs = c.S5;
                    c.S7 = c.S5;
                    if (CpuTracking) Addi(23, 21, (short)0, c.S7, _rs);
                }
            }

            // The fade level is b = 128 - 5 * At. With At = 4, b = 108.
            c.V0 = 5;
            if (CpuTracking) Const(2, c.V0);

            {
                uint _rs = c.At;
                uint _rt = c.V0;
                long _p = (long)(int)_rs * (long)(int)_rt;
                c.LO = (uint)_p;
                c.HI = (uint)(_p >> 32);
                if (CpuTracking) Mult(1, 2, c.HI, c.LO, _rs, _rt, true);
            }

            c.V0 = 128;
            if (CpuTracking) Const(2, c.V0);

            c.At = c.LO;
            if (CpuTracking) Mflo(1, c.At, c.LO);

            {
                uint _rs = c.V0;
                uint _rt = c.At;
                c.V0 = _rs - _rt;
                if (CpuTracking) Sub(2, 2, 1, c.V0, _rs, _rt);
            }

            {
                // b is copied into three bytes, so b = 108 = 0x6C gives 0x6C6C6C, and OR-ing in
                // 0x3E000000 gives A1 = 0x3E6C6C6C.
                uint _rt = c.V0;
                c.V1 = _rt << 8;
                if (CpuTracking) Sll(3, 2, 8, c.V1, _rt);
            }

            {
                uint _rs = c.V0;
                uint _rt = c.V1;
                c.V0 = _rs | _rt;
                if (CpuTracking) Bitwise(2, 2, 3, c.V0, _rs, _rt);
            }

            {
                uint _rt = c.V1;
                c.V1 = _rt << 8;
                if (CpuTracking) Sll(3, 3, 8, c.V1, _rt);
            }

            {
                uint _rs = c.V0;
                uint _rt = c.V1;
                c.V0 = _rs | _rt;
                if (CpuTracking) Bitwise(2, 2, 3, c.V0, _rs, _rt);
            }

            c.A1 = 0x3E000000;
            if (CpuTracking) Lui(5, c.A1);

            {
                uint _rs = c.A1;
                uint _rt = c.V0;
                c.A1 = _rs | _rt;
                if (CpuTracking) Bitwise(5, 5, 2, c.A1, _rs, _rt);
            }

            // The two base words are taken from RA+16/+20, or from RA+24/+28 when S2 is nonzero.
            if (c.S2 == 0)
            {
                uint _rs = c.RA;
                c.A0 = c.RA;
                if (CpuTracking) Addi(4, 31, (short)0, c.A0, _rs);
            }
            else
            {
                {
                    uint _rs = c.RA;
                    c.A0 = c.RA;
                    if (CpuTracking) Addi(4, 31, (short)0, c.A0, _rs);
                }

                {
                    uint _rs = c.A0;
                    c.A0 = c.A0 + 8;
                    if (CpuTracking) Addi(4, 4, (short)8, c.A0, _rs);
                }
            }

            c.V1 = ram.ReadU32(c.A0 + 16);
            if (CpuTracking) Lw(3, c.A0 + 16, c.V1);

            c.A0 = ram.ReadU32(c.A0 + 20);
            if (CpuTracking) Lw(4, c.A0 + 20, c.A0);

            {
                // At here is already 5 * step, so shifting by 8 adds step * 1280 to both base
                // words. For example, a step of 4 adds 5120.
                uint _rt = c.At;
                c.At = _rt << 8;
                if (CpuTracking) Sll(1, 1, 8, c.At, _rt);
            }

            {
                uint _rs = c.V1;
                uint _rt = c.At;
                c.V1 = _rs + _rt;
                if (CpuTracking) Add(3, 3, 1, c.V1, _rs, _rt);
            }

            {
                uint _rs = c.A0;
                uint _rt = c.At;
                c.A0 = _rs + _rt;
                if (CpuTracking) Add(4, 4, 1, c.A0, _rs, _rt);
            }

            // S4 and S5 are the per-segment steps. Each segment adds S4 = 2560 to both base words
            // and subtracts S5 = 0x0A0A0A from A1, lowering each of its three low bytes by 10.
            c.S4 = 2560;
            if (CpuTracking) Const(20, c.S4);

            c.S5 = 0xA0000;
            if (CpuTracking) Lui(21, c.S5);

            {
                uint _rs = c.S5;
                c.S5 = c.S5 + 0xA0A;
                if (CpuTracking) Addi(21, 21, (short)0xA0A, c.S5, _rs);
            }

            // At = 0 marks the first strip pass. That pass only projects a pair of points and
            // keeps them for the next pass.
            c.At = 0;
            if (CpuTracking) Const(1, c.At);

            // Each pass reads the entry at S7, moves S7 down by 16, and projects two points
            // mirrored about that entry. It then emits one record joining the previous pair to the
            // new pair.
            while (true)
            {
                // The entry is decoded as in the triangle block but without negation: A2 = low
                // half of word 0 (Z), A3 = high half of word 0, and T0 = low half of word 1.
                c.A3 = ram.ReadU32(c.S7);
                if (CpuTracking) Lw(7, c.S7, c.A3);

                c.T0 = ram.ReadU32(c.S7 + 4);
                if (CpuTracking) Lw(8, c.S7 + 4, c.T0);

                {
                    uint _rs = c.S7;
                    c.S7 = c.S7 - 16;
                    if (CpuTracking) Addi(23, 23, (short)-16, c.S7, _rs);
                }

                {
                    uint _rt = c.A3;
                    c.A2 = _rt << 16;
                    if (CpuTracking) Sll(6, 7, 16, c.A2, _rt);
                }

                {
                    uint _rt = c.A2;
                    c.A2 = (uint)((int)_rt >> 16);
                    if (CpuTracking) Sra(6, 6, 16, c.A2, _rt);
                }

                {
                    uint _rt = c.A3;
                    c.A3 = (uint)((int)_rt >> 16);
                    if (CpuTracking) Sra(7, 7, 16, c.A3, _rt);
                }

                {
                    // The table index comes from bits 16-23 of word 1, just as in the triangle
                    // block.
                    uint _rt = c.T0;
                    c.T2 = _rt >> 15;
                    if (CpuTracking) Srl(10, 8, 15, c.T2, _rt);
                }

                {
                    uint _rs = c.T2;
                    c.T2 = _rs & 0x1FE;
                    if (CpuTracking) Andi(10, 10, 0x1FE, c.T2, _rs);
                }

                {
                    uint _rs = c.S3;
                    uint _rt = c.T2;
                    c.T4 = _rs + _rt;
                    if (CpuTracking) Add(12, 19, 10, c.T4, _rs, _rt);
                }

                {
                    uint _rs = c.T4;
                    c.T3 = _rs + 128;
                    if (CpuTracking) Addi(11, 12, (short)0x80, c.T3, _rs);
                }

                c.T3 = (uint)(short)ram.ReadU16(c.T3);
                if (CpuTracking) Lh(11, c.T3, c.T3);

                c.T4 = (uint)(short)ram.ReadU16(c.T4);
                if (CpuTracking) Lh(12, c.T4, c.T4);

                // The scale is 8 on a pass where T8 <= 0. Otherwise it becomes 44 or 64 once GP is
                // nonzero. On the first pass At is 0, so there the wide scale depends only on the
                // triangle block having set GP to 1.
                if ((int)(c.T8) <= 0)
                {
                    c.T1 = 8;
                    if (CpuTracking) Const(9, c.T1);
                }
                else
                {
                    c.T1 = 8;
                    if (CpuTracking) Const(9, c.T1);

                    {
                        // After the first pass At holds the previous pass's SXY0, which is added
                        // into GP.
                        uint _rs = c.GP;
                        uint _rt = c.At;
                        c.GP = _rs + _rt;
                        if (CpuTracking) Add(28, 28, 1, c.GP, _rs, _rt);
                    }

                    if (c.GP != 0)
                    {
                        if (c.S2 == 0)
                        {
                            c.T1 = 44;
                            if (CpuTracking) Const(9, c.T1);
                        }
                        else
                        {
                            c.T1 = 44;
                            if (CpuTracking) Const(9, c.T1);
                            c.T1 = 64;
                            if (CpuTracking) Const(9, c.T1);
                        }
                    }
                }

                {
                    uint _rt = c.T0;
                    c.T0 = _rt << 16;
                    if (CpuTracking) Sll(8, 8, 16, c.T0, _rt);
                }

                {
                    uint _rt = c.T0;
                    c.T0 = (uint)((int)_rt >> 16);
                    if (CpuTracking) Sra(8, 8, 16, c.T0, _rt);
                }

                {
                    // Scaled values follow the same (scale * value) >> 11 rule. With scale 8 and
                    // value 2048 the result is 8.
                    uint _rs = c.T1;
                    uint _rt = c.T3;
                    long _p = (long)(int)_rs * (long)(int)_rt;
                    c.LO = (uint)_p;
                    c.HI = (uint)(_p >> 32);
                    if (CpuTracking) Mult(9, 11, c.HI, c.LO, _rs, _rt, true);
                }

                c.T3 = c.LO;
                if (CpuTracking) Mflo(11, c.T3, c.LO);

                {
                    uint _rt = c.T3;
                    c.T3 = (uint)((int)_rt >> 11);
                    if (CpuTracking) Sra(11, 11, 11, c.T3, _rt);
                }

                {
                    uint _rs = c.T1;
                    uint _rt = c.T4;
                    long _p = (long)(int)_rs * (long)(int)_rt;
                    c.LO = (uint)_p;
                    c.HI = (uint)(_p >> 32);
                    if (CpuTracking) Mult(9, 12, c.HI, c.LO, _rs, _rt, true);
                }

                c.T4 = c.LO;
                if (CpuTracking) Mflo(12, c.T4, c.LO);

                {
                    uint _rt = c.T4;
                    c.T4 = (uint)((int)_rt >> 11);
                    if (CpuTracking) Sra(12, 12, 11, c.T4, _rt);
                }

                {
                    // The two points are (s0 - hi, s1 - lo) and (-s0 - hi, -s1 - lo). For example,
                    // hi = 100, lo = 50, s0 = 44, s1 = 0 gives (-56,-50) and (-144,-50).
                    uint _rs = c.T3;
                    uint _rt = c.A3;
                    c.T1 = _rs - _rt;
                    if (CpuTracking) Sub(9, 11, 7, c.T1, _rs, _rt);
                }

                {
                    uint _rs = c.T4;
                    uint _rt = c.T0;
                    c.T2 = _rs - _rt;
                    if (CpuTracking) Sub(10, 12, 8, c.T2, _rs, _rt);
                }

                {
                    uint _rt = c.T3;
                    c.T3 = _rt << 1;
                    if (CpuTracking) Sll(11, 11, 1, c.T3, _rt);
                }

                {
                    uint _rt = c.T4;
                    c.T4 = _rt << 1;
                    if (CpuTracking) Sll(12, 12, 1, c.T4, _rt);
                }

                {
                    uint _rs = c.T1;
                    uint _rt = c.T3;
                    c.T3 = _rs - _rt;
                    if (CpuTracking) Sub(11, 9, 11, c.T3, _rs, _rt);
                }

                {
                    uint _rs = c.T2;
                    uint _rt = c.T4;
                    c.T4 = _rs - _rt;
                    if (CpuTracking) Sub(12, 10, 12, c.T4, _rs, _rt);
                }

                {
                    uint _rs = c.T1;
                    c.T1 = _rs & 65535;
                    if (CpuTracking) Andi(9, 9, 65535, c.T1, _rs);
                }

                {
                    uint _rs = c.T3;
                    c.T3 = _rs & 65535;
                    if (CpuTracking) Andi(11, 11, 65535, c.T3, _rs);
                }

                {
                    uint _rt = c.T2;
                    c.T2 = _rt << 16;
                    if (CpuTracking) Sll(10, 10, 16, c.T2, _rt);
                }

                {
                    uint _rt = c.T4;
                    c.T4 = _rt << 16;
                    if (CpuTracking) Sll(12, 12, 16, c.T4, _rt);
                }

                {
                    uint _rs = c.T1;
                    uint _rt = c.T2;
                    c.T1 = _rs | _rt;
                    if (CpuTracking) Bitwise(9, 9, 10, c.T1, _rs, _rt);
                }

                {
                    uint _rs = c.T3;
                    uint _rt = c.T4;
                    c.T3 = _rs | _rt;
                    if (CpuTracking) Bitwise(11, 11, 12, c.T3, _rs, _rt);
                }

                // Both points get Z = A2. Only the vertex 0 and 1 registers are loaded before the
                // RTPT.
                Gte.Write(1, c.A2);
                if (CpuTracking) Mtc2(1, 6, c.A2);

                Gte.Write(3, c.A2);
                if (CpuTracking) Mtc2(3, 6, c.A2);

                Gte.Write(0, c.T1);
                if (CpuTracking) Mtc2(0, 9, c.T1);

                Gte.Write(2, c.T3);
                if (CpuTracking) Mtc2(2, 11, c.T3);

                Gte.Rtpt(12, false);

                // A 52-byte record holds four groups of (word, screen XY, word) at +4, +16, +28
                // and +40. The first two groups, stored here, carry the previous pair's points
                // with the current A1, V1 and A0. The last two are filled below with the new pair
                // and the stepped values.
                ram.WriteU32(c.FP + 8, c.At);
                if (CpuTracking) Sw(1, c.FP + 8, c.At);

                ram.WriteU32(c.FP + 20, c.V0);
                if (CpuTracking) Sw(2, c.FP + 20, c.V0);

                ram.WriteU32(c.FP + 12, c.V1);
                if (CpuTracking) Sw(3, c.FP + 12, c.V1);

                ram.WriteU32(c.FP + 24, c.A0);
                if (CpuTracking) Sw(4, c.FP + 24, c.A0);

                ram.WriteU32(c.FP + 4, c.A1);
                if (CpuTracking) Sw(5, c.FP + 4, c.A1);

                ram.WriteU32(c.FP + 16, c.A1);
                if (CpuTracking) Sw(5, c.FP + 16, c.A1);

                // On the first pass this header and these words are written, but FP does not move,
                // so the next record is written over them.
                c.A2 = 0x0C000000;
                if (CpuTracking) Lui(6, c.A2);

                ram.WriteU32(c.FP, c.A2);
                if (CpuTracking) Sw(6, c.FP, c.A2);

                // A2 and A3 take SXY0 and SXY1 of the new pair, and T0 and T1 take their depths
                // SZ1 and SZ2.
                c.A2 = Gte.Read(12);
                if (CpuTracking) Mfc2(6, 12, c.A2);

                c.A3 = Gte.Read(13);
                if (CpuTracking) Mfc2(7, 13, c.A3);

                c.T0 = Gte.Read(17);
                if (CpuTracking) Mfc2(8, 17, c.T0);

                c.T1 = Gte.Read(18);
                if (CpuTracking) Mfc2(9, 18, c.T1);

                // On the first pass the new pair is only kept in At and V0 for the next pass, and
                // no record is linked.
                if (c.At == 0)
                {
                    {
                        uint _rs = c.T0;
                        uint _rt = c.T1;
                        c.T0 = _rs + _rt;
                        if (CpuTracking) Add(8, 8, 9, c.T0, _rs, _rt);
                    }

                    {
                        uint _rs = c.A2;
                        c.At = c.A2;
                        if (CpuTracking) Addi(1, 6, (short)0, c.At, _rs);
                    }

                    {
                        uint _rs = c.A3;
                        c.V0 = c.A3;
                        if (CpuTracking) Addi(2, 7, (short)0, c.V0, _rs);
                    }
                }
                else
                {
                    {
                        uint _rs = c.T0;
                        uint _rt = c.T1;
                        c.T0 = _rs + _rt;
                        if (CpuTracking) Add(8, 8, 9, c.T0, _rs, _rt);
                    }

                    {
                        // Slot index = (SZ1 + SZ2) / 256 - 2, which is about the average depth
                        // divided by 128. For example, 600 + 700 = 1300 gives 5 - 2 = 3, so the
                        // slot is at SP + 24.
                        uint _rt = c.T0;
                        c.T0 = _rt >> 8;
                        if (CpuTracking) Srl(8, 8, 8, c.T0, _rt);
                    }

                    ram.WriteU32(c.FP + 32, c.A2);
                    if (CpuTracking) Sw(6, c.FP + 32, c.A2);

                    ram.WriteU32(c.FP + 44, c.A3);
                    if (CpuTracking) Sw(7, c.FP + 44, c.A3);

                    {
                        uint _rs = c.A2;
                        c.At = c.A2;
                        if (CpuTracking) Addi(1, 6, (short)0, c.At, _rs);
                    }

                    {
                        uint _rs = c.A3;
                        c.V0 = c.A3;
                        if (CpuTracking) Addi(2, 7, (short)0, c.V0, _rs);
                    }

                    {
                        // The far edge gets base words advanced by S4, and these stepped values
                        // carry into the next pass.
                        uint _rs = c.V1;
                        uint _rt = c.S4;
                        c.V1 = _rs + _rt;
                        if (CpuTracking) Add(3, 3, 20, c.V1, _rs, _rt);
                    }

                    ram.WriteU32(c.FP + 36, c.V1);
                    if (CpuTracking) Sw(3, c.FP + 36, c.V1);

                    {
                        uint _rs = c.A0;
                        uint _rt = c.S4;
                        c.A0 = _rs + _rt;
                        if (CpuTracking) Add(4, 4, 20, c.A0, _rs, _rt);
                    }

                    ram.WriteU32(c.FP + 48, c.A0);
                    if (CpuTracking) Sw(4, c.FP + 48, c.A0);

                    {
                        // Subtracting S5 lowers each of A1's three low bytes. For example,
                        // 0x3E6C6C6C becomes 0x3E626262 after one full step.
                        uint _rs = c.A1;
                        uint _rt = c.S5;
                        c.A1 = _rs - _rt;
                        if (CpuTracking) Sub(5, 5, 21, c.A1, _rs, _rt);
                    }

                    ram.WriteU32(c.FP + 28, c.A1);
                    if (CpuTracking) Sw(5, c.FP + 28, c.A1);

                    ram.WriteU32(c.FP + 40, c.A1);
                    if (CpuTracking) Sw(5, c.FP + 40, c.A1);

                    {
                        uint _rs = c.T0;
                        c.T0 = c.T0 - 2;
                        if (CpuTracking) Addi(8, 8, (short)-2, c.T0, _rs);
                    }

                    // A negative slot index drops the record without linking it, and FP stays put,
                    // so the next record is written over this space.
                    if ((int)(c.T0) < 0)
                    {
                        uint _rt = c.T0;
                        c.T0 = _rt << 3;
                        if (CpuTracking) Sll(8, 8, 3, c.T0, _rt);
                    }
                    else
                    {
                        {
                            uint _rt = c.T0;
                            c.T0 = _rt << 3;
                            if (CpuTracking) Sll(8, 8, 3, c.T0, _rt);
                        }

                        {
                            uint _rs = c.T0;
                            uint _rt = c.SP;
                            c.T0 = _rs + _rt;
                            if (CpuTracking) Add(8, 8, 29, c.T0, _rs, _rt);
                        }

                        c.A2 = ram.ReadU32(c.T0);
                        if (CpuTracking) Lw(6, c.T0, c.A2);

                        ram.WriteU32(c.T0, c.FP);
                        if (CpuTracking) Sw(30, c.T0, c.FP);

                        // Slot linking follows the same rules as for the triangles, but FP
                        // advances by 52.
                        if (c.A2 == 0)
                        {
                            {
                                uint _rt = c.FP;
                                c.A3 = _rt >> 16;
                                if (CpuTracking) Srl(7, 30, 16, c.A3, _rt);
                            }

                            ram.WriteU32(c.T0 + 4, c.FP);
                            if (CpuTracking) Sw(30, c.T0 + 4, c.FP);

                            {
                                uint _rs = c.FP;
                                c.FP = c.FP + 52;
                                if (CpuTracking) Addi(30, 30, (short)52, c.FP, _rs);
                            }
                        }
                        else
                        {
                            {
                                uint _rt = c.FP;
                                c.A3 = _rt >> 16;
                                if (CpuTracking) Srl(7, 30, 16, c.A3, _rt);
                            }

                            ram.WriteU16(c.A2, (ushort)c.FP);
                            if (CpuTracking) Sh(30, c.A2, c.FP);

                            ram.WriteU8(c.A2 + 2, (byte)c.A3);
                            if (CpuTracking) InvalidateMem(c.A2 + 2, c.A3);

                            {
                                uint _rs = c.FP;
                                c.FP = c.FP + 52;
                                if (CpuTracking) Addi(30, 30, (short)52, c.FP, _rs);
                            }
                        }
                    }
                }

                // The loop decides whether to stop only after the record is emitted, so a count of
                // zero or less still yields one pass.
                Interrupts.Poll(c, m);
                if ((int)(c.T8) <= 0)
                {
                    uint _rs = c.T8;
                    c.T8 = c.T8 - 1;
                    if (CpuTracking) Addi(24, 24, (short)-1, c.T8, _rs);
                    break;
                }

                {
                    uint _rs = c.T8;
                    c.T8 = c.T8 - 1;
                    if (CpuTracking) Addi(24, 24, (short)-1, c.T8, _rs);
                }

                // T8 falls by two per pass. With T8 = 2, the passes run with 2 and 0, then stop.
                // With T8 = 3, they run with 3 and 1, and then a final half-step pass with -1.
                if ((int)(c.T8) > 0)
                {
                    uint _rs = c.T8;
                    c.T8 = c.T8 - 1;
                    if (CpuTracking) Addi(24, 24, (short)-1, c.T8, _rs);
                }
                else
                {
                    {
                        uint _rs = c.T8;
                        c.T8 = c.T8 - 1;
                        if (CpuTracking) Addi(24, 24, (short)-1, c.T8, _rs);
                    }

                    {
                        // When an odd count reaches zero, the last pass reads from 8 bytes higher
                        // and uses half steps (1280 and 0x050505). T8 becomes -1, so the loop
                        // stops after that pass.
                        uint _rs = c.S7;
                        c.S7 = c.S7 + 8;
                        if (CpuTracking) Addi(23, 23, (short)8, c.S7, _rs);
                    }

                    c.S4 = 1280;
                    if (CpuTracking) Const(20, c.S4);

                    c.S5 = 0x50000;
                    if (CpuTracking) Lui(21, c.S5);

                    {
                        uint _rs = c.S5;
                        c.S5 = c.S5 + 0x505;
                        if (CpuTracking) Addi(21, 21, (short)0x505, c.S5, _rs);
                    }
                }
            }
        }

        // The advanced cursor goes back to 0x8003F7C4, the address FP was loaded from at entry.
        c.At = 0x80040000;
        if (CpuTracking) Lui(1, c.At);
        
        {
            uint _rs = c.At;
            c.At = c.At - 0x83C;
            if (CpuTracking) Addi(1, 1, (short)-0x83C, c.At, _rs);
        }

        ram.WriteU32(c.At, c.FP);
        if (CpuTracking) Sw(30, c.At, c.FP);
        c.At = 0x80040000;
        if (CpuTracking) Lui(1, c.At);
        {
            uint _rs = c.At;
            c.At = c.At + 0x4040;
            if (CpuTracking) Addi(1, 1, (short)0x4040, c.At, _rs);
        }

        // Registers are reloaded from the block at 0x80044040 in reverse order of saving. At
        // itself is not restored and is left holding that block address.
        c.RA = ram.ReadU32(c.At + (uint)(short)0x002C);
        if (CpuTracking) Lw(31, c.At + (uint)(short)0x002C, c.RA);

        c.FP = ram.ReadU32(c.At + (uint)(short)0x0028);
        if (CpuTracking) Lw(30, c.At + (uint)(short)0x0028, c.FP);

        c.SP = ram.ReadU32(c.At + (uint)(short)0x0024);
        if (CpuTracking) Lw(29, c.At + (uint)(short)0x0024, c.SP);

        c.GP = ram.ReadU32(c.At + (uint)(short)0x0020);
        if (CpuTracking) Lw(28, c.At + (uint)(short)0x0020, c.GP);

        c.S7 = ram.ReadU32(c.At + (uint)(short)0x001C);
        if (CpuTracking) Lw(23, c.At + (uint)(short)0x001C, c.S7);

        c.S6 = ram.ReadU32(c.At + (uint)(short)0x0018);
        if (CpuTracking) Lw(22, c.At + (uint)(short)0x0018, c.S6);

        c.S5 = ram.ReadU32(c.At + (uint)(short)0x0014);
        if (CpuTracking) Lw(21, c.At + (uint)(short)0x0014, c.S5);

        c.S4 = ram.ReadU32(c.At + (uint)(short)0x0010);
        if (CpuTracking) Lw(20, c.At + (uint)(short)0x0010, c.S4);

        c.S3 = ram.ReadU32(c.At + (uint)(short)0x000C);
        if (CpuTracking) Lw(19, c.At + (uint)(short)0x000C, c.S3);

        c.S2 = ram.ReadU32(c.At + (uint)(short)0x0008);
        if (CpuTracking) Lw(18, c.At + (uint)(short)0x0008, c.S2);

        c.S1 = ram.ReadU32(c.At + (uint)(short)0x0004);
        if (CpuTracking) Lw(17, c.At + (uint)(short)0x0004, c.S1);

        c.S0 = ram.ReadU32(c.At + (uint)(short)0x0000);
        if (CpuTracking) Lw(16, c.At + (uint)(short)0x0000, c.S0);

    }
}
