/*
 * Clears stale entries in a table of 46 word slots reached through the pointer stored at
 * 0x80072620, then reads a record stream whose address arrives in $a0 and links each record into
 * that table. The first pass covers the slots at base + 0x38 + i*4, and zeroes any slot whose
 * value is unsigned-below the word at 0x80074864 or is all ones. The stream is a run of [slot
 * index][byte size][payload] groups and ends at a negative index word. Each payload's address is
 * stored in the slot named by its index, and several fields inside the payload are then rebased in
 * place. The base pointer at 0x80072620 is re-read before nearly every slot access rather than
 * kept in a register. Each register operation is mirrored into Pgxp tracking only when CpuTracking
 * is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    /// <summary>
    /// Expects the stream address in $a0, and $a2 walks the stream from start to end. The 8-byte
    /// stack frame is allocated and released without ever being written.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012E2C(CpuContext c, IMemory m) {
        // The cast requires the memory to be a PSMemory, and any other IMemory implementation
        // makes it throw InvalidCastException before any register changes.
        PSMemory @as = (PSMemory)m;
        uint by;
        by = c.SP;
        // $sp drops by 8 here and is raised by the same amount just before return, so the caller
        // sees it unchanged.
        c.SP -= 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-8)), c.SP, by);
        // addiu      $sp, $sp, -0x8
        c.A2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
        // move       $a2, $a0
        c.A0 = 0U; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // move       $a0, $zero
        c.T0 = 2147942400U; if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        { uint addiTmp = c.T0;
        // $t0 ends as 0x80074864, the address of the bound used by the clearing loop, and the
        // bound is read from memory again on every pass.
        c.T0 = c.T0 + 18532U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 18532, c.T0, addiTmp); }
        // All ones is cleared even though it passes the bound test, because an unsigned compare
        // never finds 0xFFFFFFFF below any bound.
        c.A3 = 4294967295U; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        do {
            // Interrupts are polled at the head of every pass of this loop and of the two stream
            // loops below.
            Interrupts.Poll(c, m);
            c.V1 = 2147942400U; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Slot table base is fetched again on every pass, so slot i is always addressed as the
            // current base + 0x38 + i*4.
            c.V1 = @as.ReadU32(c.V1 + 9760U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 9760U, c.V1);
            // lw         $v1, 0x2620($v1)
            { uint intTmp =  c.A0;
// Index becomes a byte offset; e.g. index 5 gives 20, so slot 5 is read at base + 0x4C.
c.V0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, intTmp); }
            // sll        $v0, $a0, 2
            { uint immTemp = c.V0; { uint uintTmp = c.V1; c.A1 = (uint)((int)(immTemp) + (int)(uintTmp)); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 3, c.A1, immTemp, uintTmp); } }
            // addu       $a1, $v0, $v1
            c.V1 = @as.ReadU32(c.A1 + 56U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 56U, c.V1);
            // lw         $v1, 0x38($a1)
            c.V0 = @as.ReadU32(c.T0);
            // Bound word is read from 0x80074864 each pass and compared unsigned against the slot
            // value.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
            // lw         $v0, 0x0($t0)
            { uint leftTmp = c.V1; uint rightTmp = c.V0; c.V0 = (uint)((leftTmp < rightTmp) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 2, c.V0, leftTmp, rightTmp); }
            // sltu       $v0, $v1, $v0
            if (c.V0 != 0 || c.V1 == c.A3) {
                // Zeroes the slot when its value is below the bound or equals all ones. E.g. with
                // a bound of 0x80100000, a slot holding 0x800F0000 is zeroed and one holding
                // 0x80120000 is kept.
                @as.WriteU32(c.A1 + 56U, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 56U, 0U);
            }
            // sw         $zero, 0x38($a1)
            { uint addiTmp =  c.A0;
c.A0 = c.A0 + 1U; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(1)), c.A0, addiTmp); }
            // addiu      $a0, $a0, 0x1
            c.V0 = (uint)(((int)c.A0 < 46) ? 1 : 0);
            // Signed compare against 46 runs the loop for indices 0 through 45, so exactly 46
            // slots are examined.
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 46, c.V0, c.A0);
            // slti       $v0, $a0, 0x2e
        } while (c.V0 != 0);
        // First stream word is a slot index. A negative value means the stream holds no records,
        // and the function only releases its frame.
        c.V1 = @as.ReadU32(c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
        // lw         $v1, 0x0($a2)
        if ((int)(c.V1) < 0) {
            c.T1 = 2031616U; if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            // lui        $t1, 0x1f
        } else {
            c.T1 = 2031616U; if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            // lui        $t1, 0x1f
            { uint oriTmp = c.T1;
// $t1 = 0x001FFFFF selects the low 21 bits of each table word handled in the innermost loop, and
// $t3 = 0xFFE00000 keeps the high 11 bits.
c.T1 = c.T1 | 65535U; if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, 65535, c.T1, oriTmp); }
            // ori        $t1, $t1, 0xffff
            c.T3 = 4292870144U; if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
            // lui        $t3, 0xffe0
            { uint addiTmp = c.A2; c.A2 = c.A2 + 4U; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, addiTmp); }
            // addiu      $a2, $a2, 0x4
            while (true) {
                Interrupts.Poll(c, m);
                // Word after the index is the payload size in bytes. After the step past it, $a2
                // points at the payload, which is also the record's start address.
                c.T2 = @as.ReadU32(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A2, c.T2);
                // lw         $t2, 0x0($a2)
                { uint addiTmp = c.A2; c.A2 = c.A2 + 4U; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, addiTmp); }
                // addiu      $a2, $a2, 0x4
                c.V0 = 2147942400U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = @as.ReadU32(c.V0 + 9760U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 9760U, c.V0);
                // lw         $v0, 0x2620($v0)
                { uint intTmp =  c.V1;
// $a3 holds index*4 for the whole pass, so every later slot lookup in this pass reaches the same
// record's slot.
c.A3 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 3, 2, c.A3, intTmp); }
                // sll        $a3, $v1, 2
                { uint immTemp = c.A3; { uint uintTmp = c.V0; c.V0 = (uint)((int)(immTemp) + (int)(uintTmp)); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, immTemp, uintTmp); } }
                // addu       $v0, $a3, $v0
                @as.WriteU32(c.V0 + 56U, c.A2);
                // Stores the payload address in the slot. All later field accesses go back through
                // the slot instead of $a2, so they reach this record.
                if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0 + 56U, c.A2);
                // sw         $a2, 0x38($v0)
                c.V1 = 2147942400U; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = @as.ReadU32(c.V1 + 9760U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 9760U, c.V1);
                // lw         $v1, 0x2620($v1)
                { uint leftTmp = c.A3; uint rightTmp = c.V1; c.V0 = (uint)((int)(leftTmp) + (int)(rightTmp)); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 3, c.V0, leftTmp, rightTmp); }
                // addu       $v0, $a3, $v1
                c.A0 = @as.ReadU32(c.V0 + 56U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 56U, c.A0);
                // lw         $a0, 0x38($v0)
                c.V0 = @as.ReadU32(c.V1 + 52U);
                // Word at base + 0x34 is added to the record's field at 0x14 here, and to its
                // field at 0x18 below, so both move by the same amount.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 52U, c.V0);
                // lw         $v0, 0x34($v1)
                c.V1 = @as.ReadU32(c.A0 + 20U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 20U, c.V1);
                // lw         $v1, 0x14($a0)
                { uint leftTmp = c.V0; uint rightTmp = c.V1; c.V0 = (uint)((int)(leftTmp) + (int)(rightTmp)); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, leftTmp, rightTmp); }
                // addu       $v0, $v0, $v1
                @as.WriteU32(c.A0 + 20U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 20U, c.V0);
                // sw         $v0, 0x14($a0)
                c.V1 = 2147942400U; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = @as.ReadU32(c.V1 + 9760U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 9760U, c.V1);
                // lw         $v1, 0x2620($v1)
                { uint leftTmp = c.A3; uint rightTmp = c.V1; c.V0 = (uint)((int)(leftTmp) + (int)(rightTmp)); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 3, c.V0, leftTmp, rightTmp); }
                // addu       $v0, $a3, $v1
                c.A0 = @as.ReadU32(c.V0 + 56U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 56U, c.A0);
                // lw         $a0, 0x38($v0)
                c.V0 = @as.ReadU32(c.V1 + 52U);
                // Same delta is read again from base + 0x34 for the field at 0x18, picking up the
                // current base pointer.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 52U, c.V0);
                // lw         $v0, 0x34($v1)
                c.V1 = @as.ReadU32(c.A0 + 24U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 24U, c.V1);
                // lw         $v1, 0x18($a0)
                { uint leftTmp = c.V0; uint rightTmp = c.V1; c.V0 = (uint)((int)(leftTmp) + (int)(rightTmp)); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, leftTmp, rightTmp); }
                // addu       $v0, $v0, $v1
                @as.WriteU32(c.A0 + 24U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 24U, c.V0);
                // sw         $v0, 0x18($a0)
                c.V0 = 2147942400U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = @as.ReadU32(c.V0 + 9760U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 9760U, c.V0);
                // lw         $v0, 0x2620($v0)
                { uint leftTmp = c.A3; uint rightTmp = c.V0; c.V0 = (uint)((int)(leftTmp) + (int)(rightTmp)); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, leftTmp, rightTmp); }
                // addu       $v0, $a3, $v0
                c.A0 = @as.ReadU32(c.V0 + 56U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 56U, c.A0);
                // lw         $a0, 0x38($v0)
                c.V0 = (uint)(short)@as.ReadU16(c.A0);
                // Signed halfword at record offset 0 gives the number of words in a table that
                // starts at record offset 0x24.
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
                // lh         $v0, 0x0($a0)
                c.V1 = @as.ReadU32(c.A0 + 16U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 16U, c.V1);
                // lw         $v1, 0x10($a0)
                { uint leftTmp = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, leftTmp); }
                // sll        $v0, $v0, 2
                { uint addiTmp = c.V0;
                c.V0 = c.V0 + 36U;
                // $v0 = count*4 + 0x24, and $t0 becomes record + $v0, the address just past that
                // table. E.g. a record at 0x80100000 with count 3 gives $t0 = 0x80100030, which is
                // then added to the word at offset 0x10.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 36, c.V0, addiTmp); }
                // addiu      $v0, $v0, 0x24
                { uint leftTmp = c.A2; uint rightTmp = c.V0; c.T0 = (uint)((int)(leftTmp) + (int)(rightTmp)); if (Pgxp.CpuTracking) PgxpCpu.Add(8, 6, 2, c.T0, leftTmp, rightTmp); }
                // addu       $t0, $a2, $v0
                { uint leftTmp = c.T0; uint rightTmp = c.V1; c.V1 = (uint)((int)(leftTmp) + (int)(rightTmp)); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 8, 3, c.V1, leftTmp, rightTmp); }
                // addu       $v1, $t0, $v1
                @as.WriteU32(c.A0 + 16U, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 16U, c.V1);
                // sw         $v1, 0x10($a0)
                c.V0 = 2147942400U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = @as.ReadU32(c.V0 + 9760U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 9760U, c.V0);
                // lw         $v0, 0x2620($v0)
                { uint leftTmp = c.A3; uint rightTmp = c.V0; c.V0 = (uint)((int)(leftTmp) + (int)(rightTmp)); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, leftTmp, rightTmp); }
                // addu       $v0, $a3, $v0
                c.V0 = @as.ReadU32(c.V0 + 56U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 56U, c.V0);
                // lw         $v0, 0x38($v0)
                c.A0 = 0U; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                // move       $a0, $zero
                c.V1 = (uint)(short)@as.ReadU16(c.V0);
                // Count is read again through the slot. Zero or a negative count skips the table
                // walk, and $a1 is still set to the table start.
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
                // lh         $v1, 0x0($v0)
                if ((int)(c.V1) <= 0) {
                    { uint leftTmp = c.V0; c.A1 = (uint)((int)(leftTmp) + (int)(36U));
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 36, c.A1, leftTmp); }
                    // addiu      $a1, $v0, 0x24
                } else {
                    { uint leftTmp = c.V0; c.A1 = (uint)((int)(leftTmp) + (int)(36U));
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 36, c.A1, leftTmp); }
                    // addiu      $a1, $v0, 0x24
                    while (true) {
                        Interrupts.Poll(c, m);
                        // $a1 walks the table one word at a time, starting at record + 0x24.
                        c.V1 = @as.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                        // lw         $v1, 0x0($a1)
                        { uint leftTmp = c.V1; uint rightTmp = c.T1; c.V0 = (uint)((int)(leftTmp) & (int)(rightTmp)); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 9, c.V0, leftTmp, rightTmp); }
                        // and        $v0, $v1, $t1
                        { uint leftTmp = c.V0; uint rightTmp = c.T0; c.V0 = (uint)((int)(leftTmp) + (int)(rightTmp)); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, leftTmp, rightTmp); }
                        // addu       $v0, $v0, $t0
                        { uint leftTmp = c.V0;
                        c.V0 = (uint)((int)(c.V0) >> 1);
                        // Low 21 bits become ((low + $t0) >> 1) masked back to 21 bits, while the
                        // high 11 bits are kept. E.g. low 0x10 with $t0 = 0x80100030 gives
                        // 0x80100040 >> 1 = 0xC0080020, masked to 0x080020. An arithmetic or a
                        // logical shift would give the same result once the mask is applied.
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, leftTmp); }
                        // sra        $v0, $v0, 1
                        { uint leftTmp = c.V0; uint rightTmp = c.T1; c.V0 = (uint)((int)(leftTmp) & (int)(rightTmp)); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, leftTmp, rightTmp); }
                        // and        $v0, $v0, $t1
                        { uint leftTmp = c.V1; uint rightTmp = c.T3; c.V1 = (uint)((int)(leftTmp) & (int)(rightTmp)); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 11, c.V1, leftTmp, rightTmp); }
                        // and        $v1, $v1, $t3
                        { uint leftTmp = c.V1; uint rightTmp = c.V0; c.V1 = (uint)((int)(leftTmp) + (int)(rightTmp)); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, leftTmp, rightTmp); }
                        // addu       $v1, $v1, $v0
                        @as.WriteU32(c.A1, c.V1);
                        // Rewritten word replaces the original in place, so running the stream a
                        // second time would shift the words again.
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
                        // sw         $v1, 0x0($a1)
                        c.V0 = 2147942400U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = @as.ReadU32(c.V0 + 9760U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 9760U, c.V0);
                        // lw         $v0, 0x2620($v0)
                        { uint leftTmp = c.A3; uint rightTmp = c.V0; c.V0 = (uint)((int)(leftTmp) + (int)(rightTmp)); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, leftTmp, rightTmp); }
                        // addu       $v0, $a3, $v0
                        c.V0 = @as.ReadU32(c.V0 + 56U);
                        // Slot is read again to reach the count, so the loop bound is taken from
                        // the record's current halfword at offset 0 on each pass.
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 56U, c.V0);
                        // lw         $v0, 0x38($v0)
                        { uint addiTmp =  c.A0;
c.A0 = c.A0 + 1U; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(1)), c.A0, addiTmp); }
                        // addiu      $a0, $a0, 0x1
                        c.V0 = (uint)(short)@as.ReadU16(c.V0);
                        // Loop stops once the counter reaches the count. $a1 moves to the next
                        // word only when another word remains.
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
                        // lh         $v0, 0x0($v0)
                        { uint leftTmp = c.A0; uint rightTmp = c.V0; c.V0 = (uint)(((int)leftTmp < (int)rightTmp) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, leftTmp, rightTmp); }
                        // slt        $v0, $a0, $v0
                        if (c.V0 == 0) break;
                        { uint addiTmp =  c.A1;
c.A1 = c.A1 + 4U; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(4)), c.A1, addiTmp); }
                        // addiu      $a1, $a1, 0x4
                    }
                    { uint addiTmp =  c.A1;
c.A1 = c.A1 + 4U; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(4)), c.A1, addiTmp); }
                    // addiu      $a1, $a1, 0x4
                }
                { uint leftTmp = c.A2; uint rightTmp = c.T2; c.A2 = (uint)((int)(leftTmp) + (int)(rightTmp)); if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 10, c.A2, leftTmp, rightTmp); }
                // addu       $a2, $a2, $t2
                c.V1 = @as.ReadU32(c.A2);
                // $a2 has just skipped the payload by its byte size and now points at the next
                // index word. A negative value there ends the stream.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
                // lw         $v1, 0x0($a2)
                if ((int)(c.V1) < 0) break;
                { uint addiTmp =  c.A2;
// Steps past the index word so the next pass reads the size word first.
c.A2 = c.A2 + 4U; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(4)), c.A2, addiTmp); }
                // addiu      $a2, $a2, 0x4
            }
            { uint addiTmp =  c.A2;
// Leaves $a2 just past the negative terminating word.
c.A2 = c.A2 + 4U; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(4)), c.A2, addiTmp); }
            // addiu      $a2, $a2, 0x4
        }
        { uint addiTmp = c.SP;
        // Restores $sp to its value on entry.
        c.SP = c.SP + 8U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 8, c.SP, addiTmp); }
        // jr         $ra
        // addiu      $sp, $sp, 0x8
    }
}
