/*
 * Reads a rectangle's size from the record at A0, clamps it, stores it back and copies its
 * 16-bit-per-entry contents into the buffer at A1 through memory-mapped registers whose addresses
 * come from pointers stored just below 0x80058000. func_8004EB4C runs first. The width and height
 * halfwords are clamped to the range 0 to a global limit, and their product sets how many 32-bit
 * words to move. After two status-bit waits, which can each abort through func_8004EB80, the code
 * writes a command sequence and copies the leftover words by hand. Any whole 16-word blocks are
 * then handed to a second register set, and V0 returns 0 on success or 0xFFFFFFFF otherwise.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
/// <summary>
/// A0 points to a record whose word at +0 is sent as-is and whose signed halfwords at +4 and +6 are
/// the width and height. Both halfwords are rewritten in place with their clamped values. A1 is the
/// destination pointer, which advances 4 bytes per word copied.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8004E01C(CpuContext c, IMemory m)
{
    var @as = (PSMemory)m;
    // The 40-byte frame holds S0 to S4 at offsets 16 to 32 and RA at 36; every exit path restores
    // them at the end.
    uint spBefore = c.SP; c.SP = c.SP - 40u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, spBefore);
    @as.WriteU32((uint)((c.SP) + 20), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP) + 20u, c.S1);
    c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
    @as.WriteU32((uint)((c.SP) + 24), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP) + 24u, c.S2);
    c.S2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
    @as.WriteU32((uint)((c.SP) + 36), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP) + 36u, c.RA);
    @as.WriteU32((uint)((c.SP) + 32), c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.SP) + 32u, c.S4);
    @as.WriteU32((uint)((c.SP) + 28), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.SP) + 28u, c.S3);
    @as.WriteU32((uint)((c.SP) + 16), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP) + 16u, c.S0);
    // RA is set to the address just past this call site, as a MIPS jal would, so code that reads
    // RA sees the expected value.
    c.RA = 2147803204u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // This runs before the record is read, and its result is not used.
    func_8004EB4C(c, m);
    // The same halfword is read twice: A1 is sign-extended for the signed tests, and V1 is the raw
    // value that may be stored back.
    c.A1 = (uint)(short)@as.ReadU16((uint)c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (uint)(c.S1) + 4u, c.A1);
    c.V1 = @as.ReadU16((uint)c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.S1) + 4u, c.V1);
    // A negative width becomes 0, and the upper bound is not checked.
    if ((int)(uint)(c.A1) < 0)
    {
        c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
        c.A0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
    } else
    {
        c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
        c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The signed halfword at 0x80058000 - 3060 is the upper bound for the width; V1 reloads it
        // so it can be used as the replacement value.
        c.V0 = (uint)(short)@as.ReadU16((uint)c.V0 - 3060u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.V0) - 3060u, c.V0);
        c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = @as.ReadU16((uint)c.V1 - 3060u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.V1) - 3060u, c.V1);
        // slt gives 1 only when the bound is strictly less than the width. A width equal to the
        // bound is kept. For example, with a bound of 320 and a width of 400, V0 = 1 and A0
        // becomes 320.
        var maxWidth = c.V0; var width = c.A1; c.V0 = (uint)(checked((int)(uint)(maxWidth) < (int)(uint)(width) ? 1 : 0)); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, maxWidth, width);
        if (c.V0 != 0)
        {
            c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
        }
    }
    // The height goes through the same clamp as the width, with its bound at 0x80058000 - 3058.
    // Each branch first stores the clamped width to +4.
    c.A1 = (uint)(short)@as.ReadU16((uint)c.S1 + 6u); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (uint)(c.S1) + 6u, c.A1);
    c.V1 = @as.ReadU16((uint)c.S1 + 6u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.S1) + 6u, c.V1);
    if ((int)(uint)(c.A1) < 0)
    {
        @as.WriteU16((uint)((c.S1) + 4), (ushort)(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (uint)(c.S1) + 4u, c.A0);
        c.A0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // With a negative height, A0 holds 0 for the later store to +6, and V0 holds 0 shifted up
        // for the multiply.
        var heightSource = c.A0; var heightShifted = c.A0 << 16; c.V0 = (uint)heightShifted; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, heightSource);
    } else
    {
        @as.WriteU16((uint)((c.S1) + 4), (ushort)(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (uint)(c.S1) + 4u, c.A0);
        c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
        c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = (uint)(short)@as.ReadU16((uint)c.V0 - 3058u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.V0) - 3058u, c.V0);
        c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = @as.ReadU16((uint)c.V1 - 3058u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.V1) - 3058u, c.V1);
        var maxHeight = c.V0; var height = c.A1; c.V0 = (uint)(checked((int)(uint)(maxHeight) < (int)(uint)(height) ? 1 : 0)); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, maxHeight, height);
        // Each branch leaves A0 holding the height to store and V0 holding that same value shifted
        // left by 16.
        if (c.V0 == 0)
        {
            var heightSource = c.A0; var heightShifted = c.A0 << 16; c.V0 = (uint)heightShifted; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, heightSource);
        } else
        {
            var heightSource = c.A0; var heightShifted = c.A0 << 16; c.V0 = (uint)heightShifted; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, heightSource);
            c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            // When the bound is smaller, the shifted bound overwrites the shifted height computed
            // just above, so the bound is what is multiplied.
            var clampedSource = c.A0; var clampedShifted = c.A0 << 16; c.V0 = (uint)clampedShifted; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, clampedSource);
        }
    }
    c.V1 = (uint)(short)@as.ReadU16((uint)c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.S1) + 4u, c.V1);
    // Shifting left 16 and then arithmetic right 16 sign-extends the low halfword. For example,
    // 0xFFFF becomes -1 rather than 65535.
    var shiftedHeight = c.V0; c.V0 = (uint)((int)(uint)(shiftedHeight) >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, shiftedHeight);
    // This is a signed 32x32 multiply into HI:LO, and only LO (width times height) is used after
    // this.
    var multWidth = c.V1; var multHeight = c.V0; ulong product = (ulong)(long)(int)(multWidth) * (ulong)(long)(int)(multHeight); c.LO = (uint)product; c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, multWidth, multHeight, true);
    // The clamped height is stored only here, after the multiply, on every path.
    @as.WriteU16((uint)((c.S1) + 6), (ushort)(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (uint)(c.S1) + 6u, c.A0);
    c.A2 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
    // Adding 1 and then halving rounds an odd entry count up to whole 32-bit words, since each
    // word holds two 16-bit entries. The sign-bit add makes the arithmetic shift round toward
    // zero. For example, 10x5 gives 50, then 51, then A0 = 25 words.
    var productLo = c.A2; c.V1 = c.A2 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, (short)1, c.V1, productLo);
    var roundedForSign = c.V1; c.V0 = c.V1 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, roundedForSign);
    var roundedValue = c.V1; var signBit = c.V0; c.V1 = (uint)(roundedValue + signBit); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, roundedValue, signBit);
    var roundedSum = c.V1; c.A0 = (uint)((int)(uint)(roundedSum) >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 1, c.A0, roundedSum);
    // A zero product, from either dimension being clamped to 0, skips all register access and
    // returns 0xFFFFFFFF.
    if ((int)(uint)(c.A0) > 0)
    {
        // V1 >> 5 equals the word count >> 4, which is the number of whole 16-word blocks. In the
        // 25-word example this gives S4 = 1 block, and S0 = 25 - 16 = 9 words to copy one at a
        // time.
        var wordCountSource = c.V1; c.S0 = (uint)((int)(uint)(wordCountSource) >> 5); if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 3, 5, c.S0, wordCountSource);
        c.V1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
        var blockCount = c.V1; c.V0 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, blockCount);
        var wordTotal = c.A0; var blockWords = c.V0; c.S0 = (uint)(wordTotal - blockWords); if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 4, 2, c.S0, wordTotal, blockWords);
        c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The word at 0x80058000 - 2848 is a pointer. The value read through that pointer is the
        // status word tested here, and later it is also the target of control writes.
        c.V0 = @as.ReadU32((uint)c.V0 - 2848u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0) - 2848u, c.V0);
        c.S4 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 3, c.S4);
        c.V0 = @as.ReadU32((uint)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        c.V1 = 67108864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // Bit 0x04000000 must be set before the command words are written. If it is already set,
        // the wait loop is skipped.
        var dmaStatus = c.V0; var dmaReadyMask = c.V1; c.V0 = dmaStatus & dmaReadyMask; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, dmaStatus, dmaReadyMask);
        bool aborted = false;
        if (c.V0 == 0)
        {
            c.S3 = 67108864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
            do
            {
                // Interrupts.Poll gives the runtime a chance to service interrupts on each pass of
                // the spin.
                Interrupts.Poll(c, m);
                c.RA = 2147803432u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // A nonzero result from func_8004EB80 ends the wait, and the function returns
                // 0xFFFFFFFF with no command words written.
                func_8004EB80(c, m);
                if (c.V0 != 0)
                {
                    c.V0 = 4294967295u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    aborted = true;
                    break;
                }
                c.V0 = 4294967295u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = @as.ReadU32((uint)c.V0 - 2848u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0) - 2848u, c.V0);
                c.V0 = @as.ReadU32((uint)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                var polledStatus = c.V0; var polledMask = c.S3; c.V0 = polledStatus & polledMask; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 19, c.V0, polledStatus, polledMask);
            } while (c.V0 == 0);
        }
        if (!aborted)
        {
            // There are three fixed command words: 0x04000000 goes to the status pointer's target,
            // then 0x01000000 and 0xC0000000 go to the target of the pointer at 0x80058000 - 2852.
            // The two record words follow them.
            c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = @as.ReadU32((uint)c.V1 - 2848u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1) - 2848u, c.V1);
            c.V0 = 67108864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            @as.WriteU32((uint)c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = @as.ReadU32((uint)c.V1 - 2852u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1) - 2852u, c.V1);
            c.V0 = 16777216u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            @as.WriteU32((uint)c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = @as.ReadU32((uint)c.V1 - 2852u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1) - 2852u, c.V1);
            c.V0 = 3221225472u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            @as.WriteU32((uint)c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = @as.ReadU32((uint)c.V1 - 2852u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1) - 2852u, c.V1);
            // The word at +0 of the record and the word at +4 are sent next. The word at +4 now
            // holds the clamped width and height.
            c.V0 = @as.ReadU32((uint)c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S1) + 0u, c.V0);
            @as.WriteU32((uint)c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = @as.ReadU32((uint)c.V1 - 2852u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1) - 2852u, c.V1);
            c.V0 = @as.ReadU32((uint)c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S1) + 4u, c.V0);
            @as.WriteU32((uint)c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = @as.ReadU32((uint)c.V0 - 2848u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0) - 2848u, c.V0);
            c.V0 = @as.ReadU32((uint)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            c.V1 = 134217728u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // After the header, bit 0x08000000 of the status word must be set before any data is
            // read. This wait aborts the same way as the first one, but by this point the header
            // has already gone out.
            var fifoStatus = c.V0; var fifoReadyMask = c.V1; c.V0 = fifoStatus & fifoReadyMask; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, fifoStatus, fifoReadyMask);
            if (c.V0 == 0)
            {
                c.S1 = 134217728u; if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                do
                {
                    Interrupts.Poll(c, m);
                    c.RA = 2147803604u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8004EB80(c, m);
                    if (c.V0 != 0)
                    {
                        c.V0 = 4294967295u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        aborted = true;
                        break;
                    }
                    c.V0 = 4294967295u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = @as.ReadU32((uint)c.V0 - 2848u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0) - 2848u, c.V0);
                    c.V0 = @as.ReadU32((uint)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    var fifoPolled = c.V0; var fifoMask = c.S1; c.V0 = fifoPolled & fifoMask; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, fifoPolled, fifoMask);
                } while (c.V0 == 0);
            }
        }
        if (!aborted)
        {
            // S0 is decremented first, so a remainder of 0 gives 0xFFFFFFFF and skips the copy
            // loop. Otherwise the loop reads exactly S0 words from the data register. For example,
            // with S0 = 9 it runs 9 times.
            var remainingBefore = c.S0; c.S0 = c.S0 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-1), c.S0, remainingBefore);
            c.V0 = 4294967295u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.S0 == c.V0)
            {
                c.V1 = 4294967295u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            } else
            {
                c.V1 = 4294967295u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = @as.ReadU32((uint)c.V0 - 2852u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0) - 2852u, c.V0);
                    c.V0 = @as.ReadU32((uint)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    var remainingPrev = c.S0; c.S0 = c.S0 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-1), c.S0, remainingPrev);
                    // Each word read is stored at S2, and S2 then advances by 4. The copy loop has
                    // no status check between words.
                    @as.WriteU32((uint)c.S2, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
                    if (c.S0 == c.V1)
                    {
                        var destLast = c.S2; c.S2 = c.S2 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)4, c.S2, destLast);
                        break;
                    }
                    var destPrev = c.S2; c.S2 = c.S2 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)4, c.S2, destPrev);
                } while (true);
            }
            // Whole blocks go through a second register set, and this only happens when at least
            // one 16-word block exists.
            if (c.S4 == 0)
            {
                c.V1 = 67108864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            } else
            {
                c.V1 = 67108864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = @as.ReadU32((uint)c.V0 - 2848u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0) - 2848u, c.V0);
                var ctrlValue = c.V1; c.V1 = c.V1 | 3u; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)3, c.V1, ctrlValue);
                // 0x04000003 goes to the status pointer's target before the block transfer is set
                // up.
                @as.WriteU32((uint)c.V0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = @as.ReadU32((uint)c.V0 - 2844u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0) - 2844u, c.V0);
                c.A0 = 16777216u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // The start address is S2 after the copy loop, so the block data lands directly
                // after the words copied by hand.
                @as.WriteU32((uint)c.V0, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.V0, c.S2);
                // The block count goes in the upper halfword and 16 words per block in the lower
                // one. One block gives 0x00010010.
                var blockCountValue = c.S4; c.V0 = c.S4 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 16, c.V0, blockCountValue);
                c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = @as.ReadU32((uint)c.V1 - 2840u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1) - 2840u, c.V1);
                var bcrValue = c.V0; c.V0 = c.V0 | 16u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)16, c.V0, bcrValue);
                @as.WriteU32((uint)c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = @as.ReadU32((uint)c.V0 - 2836u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0) - 2836u, c.V0);
                // 0x01000200 goes last, to the pointer at 0x80058000 - 2836, after the address and
                // size words are in place. The function does not wait for that transfer to finish.
                var chcrValue = c.A0; c.A0 = c.A0 | 512u; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)512, c.A0, chcrValue);
                @as.WriteU32((uint)c.V0, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
            }
            // Success, including when the block path is skipped, returns 0.
            c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
    } else
    {
        // On this path the computed S0 value is discarded when S0 is restored below.
        var wordCountSource = c.V1; c.S0 = (uint)((int)(uint)(wordCountSource) >> 5); if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 3, 5, c.S0, wordCountSource);
        c.V0 = 4294967295u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    }
    // All saved registers are restored in reverse of the prologue. The abort paths arrive here
    // with V0 already set to 0xFFFFFFFF.
    c.RA = @as.ReadU32((uint)c.SP + 36u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP) + 36u, c.RA);
    c.S4 = @as.ReadU32((uint)c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP) + 32u, c.S4);
    c.S3 = @as.ReadU32((uint)c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP) + 28u, c.S3);
    c.S2 = @as.ReadU32((uint)c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP) + 24u, c.S2);
    c.S1 = @as.ReadU32((uint)c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP) + 20u, c.S1);
    c.S0 = @as.ReadU32((uint)c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP) + 16u, c.S0);
    var spBeforeRestore = c.SP; c.SP = c.SP + 40u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, spBeforeRestore);
}

}
