/*
 * Searches a recursive subdivision of a box for the cell holding a point, then adjusts that point
 * and a motion vector at the cell it reaches. A zero node word moves the point along the motion
 * vector by the smallest per-axis step count plus one whole step, and returns 0. An odd node word
 * negates one motion component, snaps the matching point coordinate onto a box face, and returns
 * the word's low 16 bits. Any other word gives a table of child words relative to a base address.
 * The method halves the box on selected axes and calls itself for each child cell containing the
 * point, stopping at the first nonzero result.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Arguments arrive in CpuContext registers. A0 is a base address (kept in S7), A1 the node
    /// word, A2 a pointer to the box (S2) and A3 a pointer to the point (S5). The fifth and sixth
    /// arguments are read after the 112-byte frame is made: the motion vector pointer goes to S6
    /// and the depth to FP. The result comes back in V0. The point and motion vector are changed in
    /// place through their pointers, so the caller sees the changes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
    public static void func_80028ED8(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // Every word and halfword access below goes through PSMemory. A direct cast like this
        // throws InvalidCastException if a different IMemory implementation is passed.
        var mem = (PSMemory)m;
        // OldV0 and OldV1 capture operand values before a register is overwritten. This lets a sum
        // such as V0 = V0 + V1 read both inputs first, and lets each tracker call receive the
        // inputs alongside the result.
        uint OldV0,
            OldV1;
        // Holds the full signed 64-bit product of a multiply before it is split into LO (low 32
        // bits) and HI (high 32 bits).
        long OldMultResult;
        // Frame layout, 112 bytes. Offsets 72 to 108 hold saved registers and RA, and 64 keeps T1
        // across the recursive call. Offsets 40 to 60 hold a six-word child box and 24 to 32 hold
        // per-axis scratch words. Offsets 16 and 20 carry the fifth and sixth arguments of the
        // recursive call.
        OldV0 = c.SP;
        c.SP = c.SP - 112;
        // Every CpuTracking block repeats the preceding register or memory operation for the PGXP
        // tracker, naming registers by their MIPS numbers: 29 is SP, 31 is RA, 30 is FP, 16 to 23
        // are S0 to S7, and 2 to 7 are V0 to A3. Each block must stay directly after the statement
        // it mirrors and receive the same values, or the tracker's view of the registers drifts
        // from the real ones.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-112), c.SP, OldV0);
        }
        // S7, S2, S5, S6, FP, RA and S4 down to S0 are stored before reuse, and the epilogue
        // reloads each from the same offset. The recursive call depends on this to keep the loop
        // counters in S0, S1, S3 and S4 intact.
        mem.WriteU32(c.SP + 100, c.S7);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, c.SP + 100, c.S7);
        }
        // S7 holds the base address for the whole call and is passed unchanged as the base of
        // every recursive call.
        c.S7 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(23, 4, c.S7);
        }
        mem.WriteU32(c.SP + 80, c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 80, c.S2);
        }
        // S2 points to the box. Words 0, 4 and 8 are read as the starting coordinate on x, y and
        // z, and words 12, 16 and 20 as the extent on the same axes. Both leaf paths form a face
        // as start or start plus extent.
        c.S2 = c.A2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 6, c.S2);
        }
        mem.WriteU32(c.SP + 92, c.S5);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + 92, c.S5);
        }
        // S5 points to the point's three signed coordinates. This call and every recursive call
        // both read and write them.
        c.S5 = c.A3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 7, c.S5);
        }
        mem.WriteU32(c.SP + 96, c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + 96, c.S6);
        }
        // 128 is the frame size 112 plus 16, so this reads the motion vector pointer the caller
        // stored at its own SP+16. Its three signed words are tested, used as divisors and
        // multipliers, and possibly negated below.
        c.S6 = mem.ReadU32(c.SP + 128);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 128, c.S6);
        }
        // V1 keeps the whole node word for the later tests, which only look at its lowest bit and
        // its low 16 bits.
        c.V1 = c.A1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 5, c.V1);
        }
        mem.WriteU32(c.SP + 104, c.FP);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(30, c.SP + 104, c.FP);
        }
        // The sixth argument, from the caller's SP+20, is the depth. It is compared with per-axis
        // limits on the subdivide path and passed to children incremented by one.
        c.FP = mem.ReadU32(c.SP + 132);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(30, c.SP + 132, c.FP);
        }
        // A1 briefly holds only the node word's lowest bit to pick how T1 is formed. It is
        // reloaded with 0x7FFF0000 before any later use.
        OldV0 = c.A1;
        c.A1 = c.A1 & 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, 1, c.A1, OldV0);
        }
        mem.WriteU32(c.SP + 108, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 108, c.RA);
        }
        mem.WriteU32(c.SP + 88, c.S4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 88, c.S4);
        }
        mem.WriteU32(c.SP + 84, c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 84, c.S3);
        }
        mem.WriteU32(c.SP + 76, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 76, c.S1);
        }
        // T1 is built from the node word w. If w is odd, T1 = w & 0xFFFF. If w is even with a
        // nonzero low half, T1 = base + (w & 0xFFFF), the address of a child table. If the low
        // half is zero, T1 = 0. For example, w = 0x41 gives T1 = 0x41 and w = 0x40 gives base +
        // 0x40. The S0 store appears on both arms so it happens on either path.
        if (c.A1 != 0)
        {
            mem.WriteU32(c.SP + 72, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 72, c.S0);
            }
            goto L1;
        }
        mem.WriteU32(c.SP + 72, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 72, c.S0);
        }
        OldV0 = c.V1;
        c.V0 = c.V1 & 65535;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 3, 65535, c.V0, OldV0);
        }
        // An even word with a nonzero low half takes this branch, keeping T1 as the child table
        // address and skipping L1.
        if (c.V0 != 0)
        {
            OldV0 = c.S7;
            OldV1 = c.V0;
            c.T1 = OldV0 + OldV1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(9, 23, 2, c.T1, OldV0, OldV1);
            }
            goto L2;
        }
        // Reached only when the low half is zero, so this sum equals the base. L1 then sets T1 to
        // the low half, so T1 ends as 0.
        OldV0 = c.S7;
        OldV1 = c.V0;
        c.T1 = OldV0 + OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(9, 23, 2, c.T1, OldV0, OldV1);
        }
    // Odd words and zero low halves both arrive here. T1 becomes the low 16 bits, which is 0 for
    // the second group.
    L1:
        OldV0 = c.V1;
        c.T1 = c.V1 & 65535;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(9, 3, 65535, c.T1, OldV0);
        }
    // Second dispatch on the same word. Odd words and zero low halves go to L3 to act on the box
    // as a leaf. Even words with a nonzero low half go to L46 to subdivide. A1 is loaded with
    // 0x7FFF0000 on both arms as the first half of the limit set at L3.
    L2:
        OldV0 = c.V1;
        c.V0 = c.V1 & 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 3, 1, c.V0, OldV0);
        }
        if (c.V0 != 0)
        {
            c.A1 = 2147418112;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
            }
            goto L3;
        }
        c.A1 = 2147418112;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
        }
        OldV0 = c.V1;
        c.V0 = c.V1 & 65535;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 3, 65535, c.V0, OldV0);
        }
        // Only even words with a nonzero low half reach this jump to the subdivide path.
        if (c.V0 != 0)
            goto L46;
    // OR-ing 0xFFFF into A1 gives int.MaxValue on either arm. A zero T1 (zero node word) runs the
    // advance path that follows. A nonzero T1 (odd node word) jumps to the reflect path at L17,
    // where A1 is replaced by int.MinValue.
    L3:
        if (c.T1 != 0)
        {
            OldV0 = c.A1;
            c.A1 = c.A1 | 65535;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Ori(5, 5, 65535, c.A1, OldV0);
            }
            goto L17;
        }
        OldV0 = c.A1;
        c.A1 = c.A1 | 65535;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Ori(5, 5, 65535, c.A1, OldV0);
        }
        // Advance path. For each axis, the face ahead of the motion is chosen: start plus extent
        // when the motion component is positive, the start alone when it is zero or negative. The
        // three faces are kept at SP+24, SP+28 and SP+32.
        c.V0 = mem.ReadU32(c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S6, c.V0);
        }
        // The (int) cast makes the test signed, so a component with its top bit set counts as
        // negative and selects the start face.
        if ((int)c.V0 <= 0)
            goto L5;
        c.V0 = mem.ReadU32(c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2, c.V0);
        }
        c.V1 = mem.ReadU32(c.S2 + 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S2 + 12, c.V1);
        }
        OldV0 = c.V0;
        OldV1 = c.V1;
        c.V0 = OldV0 + OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, OldV0, OldV1);
        }
        goto L6;
    L5:
        c.V0 = mem.ReadU32(c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2, c.V0);
        }
    L6:
        mem.WriteU32(c.SP + 24, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 24, c.V0);
        }
        c.V0 = mem.ReadU32(c.S6 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S6 + 4, c.V0);
        }
        if ((int)c.V0 <= 0)
            goto L7;
        c.V0 = mem.ReadU32(c.S2 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 4, c.V0);
        }
        c.V1 = mem.ReadU32(c.S2 + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S2 + 16, c.V1);
        }
        OldV0 = c.V0;
        OldV1 = c.V1;
        c.V0 = OldV0 + OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, OldV0, OldV1);
        }
        goto L8;
    L7:
        c.V0 = mem.ReadU32(c.S2 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 4, c.V0);
        }
    L8:
        mem.WriteU32(c.SP + 28, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 28, c.V0);
        }
        c.V0 = mem.ReadU32(c.S6 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S6 + 8, c.V0);
        }
        if ((int)c.V0 <= 0)
            goto L9;
        c.V0 = mem.ReadU32(c.S2 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 8, c.V0);
        }
        c.V1 = mem.ReadU32(c.S2 + 20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S2 + 20, c.V1);
        }
        OldV0 = c.V0;
        OldV1 = c.V1;
        c.V0 = OldV0 + OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, OldV0, OldV1);
        }
        goto L10;
    L9:
        c.V0 = mem.ReadU32(c.S2 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 8, c.V0);
        }
    L10:
        mem.WriteU32(c.SP + 32, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 32, c.V0);
        }
        // For each axis with nonzero motion, the point-to-face distance is scaled by 256 and
        // divided by the motion component, giving an 8.8 fixed-point step count; A1 keeps the
        // smallest. Axes with zero motion are skipped, which also keeps every divisor nonzero.
        // Example: face 1000, point 900, motion 50 gives (100 << 8) / 50 = 512, which is two whole
        // steps.
        c.A0 = mem.ReadU32(c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S6, c.A0);
        }
        if (c.A0 == 0)
            goto L12;
        c.V0 = mem.ReadU32(c.SP + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 24, c.V0);
        }
        c.V1 = mem.ReadU32(c.S5);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S5, c.V1);
        }
        OldV0 = c.V0;
        OldV1 = c.V1;
        c.V0 = OldV0 - OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, OldV0, OldV1);
        }
        // The shift keeps only 32 bits, so a difference outside about plus or minus 8.3 million
        // wraps before the divide.
        OldV0 = c.V0;
        c.V0 = c.V0 << 8;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, OldV0);
        }
        // Signed divide into LO (quotient) and HI (remainder), truncating toward zero. A zero
        // divisor skips the C# division, which would throw DivideByZeroException, and LO and HI
        // keep their old values.
        OldV0 = c.V0;
        OldV1 = c.A0;
        if (OldV1 != 0)
        {
            // int.MinValue / -1 would throw OverflowException in C#. That one pair is therefore
            // given quotient int.MinValue and remainder 0 directly.
            if (OldV0 == 2147483648 && OldV1 == uint.MaxValue) { c.LO = 2147483648; c.HI = 0; }
            else { c.LO = (uint)((int)OldV0 / (int)OldV1); c.HI = (uint)((int)OldV0 % (int)OldV1); }
        }
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Div(2, 4, c.HI, c.LO, OldV0, OldV1, true);
        }
        // Bios.Break runs when the divisor is zero, or when it is -1 and the dividend is
        // int.MinValue. These are the two cases the division above handles specially. AT is loaded
        // with -1 and then 0x80000000 on both arms to make those comparisons.
        if (c.A0 == 0)
        {
            Bios.Break(c, m);
        }
        c.At = uint.MaxValue;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(1, c.At);
        }
        if (c.A0 != c.At)
        {
            c.At = 2147483648;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            }
            goto L11;
        }
        c.At = 2147483648;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        }
        if (c.V0 != c.At)
            goto L11;
        Bios.Break(c, m);
    // The quotient replaces A1 only when strictly smaller, so a tie keeps the value from the
    // earlier axis.
    L11:
        c.V1 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, c.V1, c.LO);
        }
        OldV0 = c.V1;
        OldV1 = c.A1;
        c.V0 = (uint)((int)OldV0 < (int)OldV1 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 5, c.V0, OldV0, OldV1);
        }
        if (c.V0 == 0)
            goto L12;
        c.A1 = c.V1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 3, c.A1);
        }
    // The same computation for y, using the face at SP+28 and the point's second word.
    L12:
        c.A0 = mem.ReadU32(c.S6 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S6 + 4, c.A0);
        }
        if (c.A0 == 0)
            goto L14;
        c.V0 = mem.ReadU32(c.SP + 28);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 28, c.V0);
        }
        c.V1 = mem.ReadU32(c.S5 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S5 + 4, c.V1);
        }
        OldV0 = c.V0;
        OldV1 = c.V1;
        c.V0 = OldV0 - OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, OldV0, OldV1);
        }
        OldV0 = c.V0;
        c.V0 = c.V0 << 8;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, OldV0);
        }
        OldV0 = c.V0;
        OldV1 = c.A0;
        if (OldV1 != 0)
        {
            if (OldV0 == 2147483648 && OldV1 == uint.MaxValue) { c.LO = 2147483648; c.HI = 0; }
            else { c.LO = (uint)((int)OldV0 / (int)OldV1); c.HI = (uint)((int)OldV0 % (int)OldV1); }
        }
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Div(2, 4, c.HI, c.LO, OldV0, OldV1, true);
        }
        if (c.A0 == 0)
        {
            Bios.Break(c, m);
        }
        c.At = uint.MaxValue;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(1, c.At);
        }
        if (c.A0 != c.At)
        {
            c.At = 2147483648;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            }
            goto L13;
        }
        c.At = 2147483648;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        }
        if (c.V0 != c.At)
            goto L13;
        Bios.Break(c, m);
    L13:
        c.V1 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, c.V1, c.LO);
        }
        OldV0 = c.V1;
        OldV1 = c.A1;
        c.V0 = (uint)((int)OldV0 < (int)OldV1 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 5, c.V0, OldV0, OldV1);
        }
        if (c.V0 == 0)
            goto L14;
        c.A1 = c.V1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 3, c.A1);
        }
    // The same computation for z, using the face at SP+32 and the point's third word.
    L14:
        c.A0 = mem.ReadU32(c.S6 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S6 + 8, c.A0);
        }
        if (c.A0 == 0)
            goto L16;
        c.V0 = mem.ReadU32(c.SP + 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 32, c.V0);
        }
        c.V1 = mem.ReadU32(c.S5 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S5 + 8, c.V1);
        }
        OldV0 = c.V0;
        OldV1 = c.V1;
        c.V0 = OldV0 - OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, OldV0, OldV1);
        }
        OldV0 = c.V0;
        c.V0 = c.V0 << 8;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, OldV0);
        }
        OldV0 = c.V0;
        OldV1 = c.A0;
        if (OldV1 != 0)
        {
            if (OldV0 == 2147483648 && OldV1 == uint.MaxValue) { c.LO = 2147483648; c.HI = 0; }
            else { c.LO = (uint)((int)OldV0 / (int)OldV1); c.HI = (uint)((int)OldV0 % (int)OldV1); }
        }
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Div(2, 4, c.HI, c.LO, OldV0, OldV1, true);
        }
        if (c.A0 == 0)
        {
            Bios.Break(c, m);
        }
        c.At = uint.MaxValue;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(1, c.At);
        }
        if (c.A0 != c.At)
        {
            c.At = 2147483648;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            }
            goto L15;
        }
        c.At = 2147483648;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        }
        if (c.V0 != c.At)
            goto L15;
        Bios.Break(c, m);
    L15:
        c.V1 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, c.V1, c.LO);
        }
        OldV0 = c.V1;
        OldV1 = c.A1;
        c.V0 = (uint)((int)OldV0 < (int)OldV1 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 5, c.V0, OldV0, OldV1);
        }
        if (c.V0 == 0)
            goto L16;
        c.A1 = c.V1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 3, c.A1);
        }
    // The point is advanced on every axis by ((A1 + 256) * motion) >> 8, which is the smallest
    // step count plus one whole step. Continuing the example with A1 = 512 and motion 50: 768 * 50
    // = 38400, and >> 8 gives 150. So x moves from 900 to 1050, one step beyond the face at 1000.
    // Axes with zero motion gain 0.
    L16:
        c.V0 = mem.ReadU32(c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S6, c.V0);
        }
        // If every motion component is zero, A1 is still int.MaxValue and wraps on this add. Each
        // product is then zero, so the point does not move.
        OldV0 = c.A1;
        c.A1 = c.A1 + 256;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 256, c.A1, OldV0);
        }
        // Only LO, the low 32 bits of the signed product, is used. The arithmetic shift right by 8
        // that follows rounds toward negative infinity, so -150.5 steps' worth becomes -151.
        OldV0 = c.A1;
        OldV1 = c.V0;
        OldMultResult = (long)(int)OldV0 * (long)(int)OldV1;
        c.LO = (uint)OldMultResult; c.HI = (uint)(OldMultResult >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Mult(5, 2, c.HI, c.LO, OldV0, OldV1, true);
        }
        c.V0 = mem.ReadU32(c.S5);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S5, c.V0);
        }
        c.T2 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(10, c.T2, c.LO);
        }
        OldV0 = c.T2;
        c.V1 = 
            (uint)((int)c.T2 >> 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 10, 8, c.V1, OldV0);
        }
        OldV0 = c.V0;
        OldV1 = c.V1;
        c.V0 = OldV0 + OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, OldV0, OldV1);
        }
        // The x result is written back through S5 before y and z are computed. The y result is
        // stored next, and the z result is written at L44.
        mem.WriteU32(c.S5, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S5, c.V0);
        }
        c.V0 = mem.ReadU32(c.S6 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S6 + 4, c.V0);
        }
        OldV0 = c.A1;
        OldV1 = c.V0;
        OldMultResult = (long)(int)OldV0 * (long)(int)OldV1;
        c.LO = (uint)OldMultResult; c.HI = (uint)(OldMultResult >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Mult(5, 2, c.HI, c.LO, OldV0, OldV1, true);
        }
        c.V0 = mem.ReadU32(c.S5 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S5 + 4, c.V0);
        }
        c.T2 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(10, c.T2, c.LO);
        }
        OldV0 = c.T2;
        c.V1 = 
            (uint)((int)c.T2 >> 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 10, 8, c.V1, OldV0);
        }
        OldV0 = c.V0;
        OldV1 = c.V1;
        c.V0 = OldV0 + OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, OldV0, OldV1);
        }
        mem.WriteU32(c.S5 + 4, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S5 + 4, c.V0);
        }
        c.V0 = mem.ReadU32(c.S6 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S6 + 8, c.V0);
        }
        OldV0 = c.A1;
        OldV1 = c.V0;
        OldMultResult = (long)(int)OldV0 * (long)(int)OldV1;
        c.LO = (uint)OldMultResult; c.HI = (uint)(OldMultResult >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Mult(5, 2, c.HI, c.LO, OldV0, OldV1, true);
        }
        c.V0 = mem.ReadU32(c.S5 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S5 + 8, c.V0);
        }
        c.T2 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(10, c.T2, c.LO);
        }
        OldV0 = c.T2;
        c.V1 = 
            (uint)((int)c.T2 >> 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 10, 8, c.V1, OldV0);
        }
        OldV0 = c.V0;
        OldV1 = c.V1;
        c.V0 = OldV0 + OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, OldV0, OldV1);
        }
        // The jump to L44 stores z. L45 then returns T1, which is always 0 on this path.
        goto L44;
    // Reflect path for odd node words. The face chosen on each axis is the opposite of the advance
    // path's: start plus extent when motion is negative, the start alone when motion is zero or
    // positive. Faces again go to SP+24, SP+28 and SP+32.
    L17:
        c.V0 = mem.ReadU32(c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S6, c.V0);
        }
        // The signed test sends zero and positive motion to L18, which uses the start coordinate
        // alone.
        if ((int)c.V0 >= 0)
            goto L18;
        c.V0 = mem.ReadU32(c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2, c.V0);
        }
        c.V1 = mem.ReadU32(c.S2 + 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S2 + 12, c.V1);
        }
        OldV0 = c.V0;
        OldV1 = c.V1;
        c.V0 = OldV0 + OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, OldV0, OldV1);
        }
        goto L19;
    L18:
        c.V0 = mem.ReadU32(c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2, c.V0);
        }
    L19:
        mem.WriteU32(c.SP + 24, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 24, c.V0);
        }
        c.V0 = mem.ReadU32(c.S6 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S6 + 4, c.V0);
        }
        if ((int)c.V0 >= 0)
            goto L20;
        c.V0 = mem.ReadU32(c.S2 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 4, c.V0);
        }
        c.V1 = mem.ReadU32(c.S2 + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S2 + 16, c.V1);
        }
        OldV0 = c.V0;
        OldV1 = c.V1;
        c.V0 = OldV0 + OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, OldV0, OldV1);
        }
        goto L21;
    L20:
        c.V0 = mem.ReadU32(c.S2 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 4, c.V0);
        }
    L21:
        mem.WriteU32(c.SP + 28, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 28, c.V0);
        }
        c.V0 = mem.ReadU32(c.S6 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S6 + 8, c.V0);
        }
        if ((int)c.V0 >= 0)
            goto L22;
        c.V0 = mem.ReadU32(c.S2 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 8, c.V0);
        }
        c.V1 = mem.ReadU32(c.S2 + 20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S2 + 20, c.V1);
        }
        OldV0 = c.V0;
        OldV1 = c.V1;
        c.V0 = OldV0 + OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, OldV0, OldV1);
        }
        goto L23;
    L22:
        c.V0 = mem.ReadU32(c.S2 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 8, c.V0);
        }
    L23:
        mem.WriteU32(c.SP + 32, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 32, c.V0);
        }
        // A1 now starts at int.MinValue and tracks the largest value seen. T0 records which axis
        // holds it: 0 for x, 1 for y, 2 for z. The axes are examined in the order x, z, y.
        c.A0 = mem.ReadU32(c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S6, c.A0);
        }
        if (c.A0 == 0)
        {
            c.A1 = 2147483648;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
            }
            goto L25;
        }
        c.A1 = 2147483648;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
        }
        c.V1 = mem.ReadU32(c.S5);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S5, c.V1);
        }
        c.V0 = mem.ReadU32(c.SP + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 24, c.V0);
        }
        // For an axis with nonzero motion m, point p and face f, the value is ((f - (p - m)) << 8)
        // / m, the 8.8 step count from p - m to the face. Example: f = 1000, p = 1020, m = -50
        // gives ((1000 - 1070) << 8) / -50 = -17920 / -50. That is 358 after truncation toward
        // zero.
        OldV0 = c.V1;
        OldV1 = c.A0;
        c.V1 = OldV0 - OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 4, c.V1, OldV0, OldV1);
        }
        OldV0 = c.V0;
        OldV1 = c.V1;
        c.V0 = OldV0 - OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, OldV0, OldV1);
        }
        OldV0 = c.V0;
        c.V0 = c.V0 << 8;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, OldV0);
        }
        OldV0 = c.V0;
        OldV1 = c.A0;
        if (OldV1 != 0)
        {
            if (OldV0 == 2147483648 && OldV1 == uint.MaxValue) { c.LO = 2147483648; c.HI = 0; }
            else { c.LO = (uint)((int)OldV0 / (int)OldV1); c.HI = (uint)((int)OldV0 % (int)OldV1); }
        }
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Div(2, 4, c.HI, c.LO, OldV0, OldV1, true);
        }
        if (c.A0 == 0)
        {
            Bios.Break(c, m);
        }
        c.At = uint.MaxValue;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(1, c.At);
        }
        if (c.A0 != c.At)
        {
            c.At = 2147483648;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            }
            goto L24;
        }
        c.At = 2147483648;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        }
        if (c.V0 != c.At)
            goto L24;
        Bios.Break(c, m);
    L24:
        c.V1 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, c.V1, c.LO);
        }
        // x becomes the candidate, with T0 = 0, when its value exceeds int.MinValue, which every
        // quotient except int.MinValue itself does. Zero x motion skips this block and leaves T0
        // untouched.
        OldV0 = c.A1;
        OldV1 = c.V1;
        c.V0 = (uint)((int)OldV0 < (int)OldV1 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 3, c.V0, OldV0, OldV1);
        }
        if (c.V0 == 0)
            goto L25;
        c.A1 = c.V1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 3, c.A1);
        }
        c.T0 = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(8, 0, c.T0);
        }
    // z is examined next, with the face at SP+32 and the point's third word.
    L25:
        c.A0 = mem.ReadU32(c.S6 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S6 + 8, c.A0);
        }
        if (c.A0 == 0)
            goto L31;
        c.V1 = mem.ReadU32(c.S5 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S5 + 8, c.V1);
        }
        c.V0 = mem.ReadU32(c.SP + 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 32, c.V0);
        }
        OldV0 = c.V1;
        OldV1 = c.A0;
        c.V1 = OldV0 - OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 4, c.V1, OldV0, OldV1);
        }
        OldV0 = c.V0;
        OldV1 = c.V1;
        c.V0 = OldV0 - OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, OldV0, OldV1);
        }
        OldV0 = c.V0;
        c.V0 = c.V0 << 8;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, OldV0);
        }
        OldV0 = c.V0;
        OldV1 = c.A0;
        if (OldV1 != 0)
        {
            if (OldV0 == 2147483648 && OldV1 == uint.MaxValue) { c.LO = 2147483648; c.HI = 0; }
            else { c.LO = (uint)((int)OldV0 / (int)OldV1); c.HI = (uint)((int)OldV0 % (int)OldV1); }
        }
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Div(2, 4, c.HI, c.LO, OldV0, OldV1, true);
        }
        if (c.A0 == 0)
        {
            Bios.Break(c, m);
        }
        c.At = uint.MaxValue;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(1, c.At);
        }
        if (c.A0 != c.At)
        {
            c.At = 2147483648;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            }
            goto L26;
        }
        c.At = 2147483648;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        }
        if (c.V0 != c.At)
            goto L26;
        Bios.Break(c, m);
    L26:
        c.V1 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, c.V1, c.LO);
        }
        // z replaces the candidate when its value is strictly larger, through L29. Otherwise z
        // still wins when the magnitude of z motion exceeds the magnitude of x motion, even with
        // an equal or smaller value. Example: both values 300, x motion 10, z motion -40: |10| <
        // |-40|, so A1 takes z's value and T0 becomes 2.
        OldV0 = c.A1;
        OldV1 = c.V1;
        c.V0 = (uint)((int)OldV0 < (int)OldV1 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 3, c.V0, OldV0, OldV1);
        }
        if (c.V0 != 0)
            goto L29;
        c.V0 = mem.ReadU32(c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S6, c.V0);
        }
        // Magnitudes are formed by negating negative words. A0 becomes |z motion| here and V0
        // becomes |x motion| at L28. Negating int.MinValue leaves it unchanged and still negative.
        if ((int)c.A0 >= 0)
            goto L27;
        OldV0 = 0;
        OldV1 = c.A0;
        c.A0 = OldV0 - OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 0, 4, c.A0, OldV0, OldV1);
        }
    L27:
        if ((int)c.V0 < 0)
            goto L28;
        OldV0 = c.V0;
        OldV1 = c.A0;
        c.V0 = (uint)((int)OldV0 < (int)OldV1 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 4, c.V0, OldV0, OldV1);
        }
        // Positive x motion with |x| >= |z| keeps the current candidate and moves on to y.
        if (c.V0 == 0)
            goto L31;
        c.A1 = c.V1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 3, c.A1);
        }
        goto L30;
    L28:
        OldV0 = 0;
        OldV1 = c.V0;
        c.V0 = OldV0 - OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, OldV0, OldV1);
        }
        OldV0 = c.V0;
        OldV1 = c.A0;
        c.V0 = (uint)((int)OldV0 < (int)OldV1 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 4, c.V0, OldV0, OldV1);
        }
        if (c.V0 == 0)
            goto L31;
    // Both winning routes for z end here: A1 takes z's value and T0 becomes 2.
    L29:
        c.A1 = c.V1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 3, c.A1);
        }
    L30:
        c.T0 = 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(8, c.T0);
        }
    // y is examined last, with the face at SP+28 and the point's second word. V0 is set to 1 on
    // both arms because L39 compares T0 against it.
    L31:
        c.A0 = mem.ReadU32(c.S6 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S6 + 4, c.A0);
        }
        if (c.A0 == 0)
        {
            c.V0 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            goto L39;
        }
        c.V0 = 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        c.V1 = mem.ReadU32(c.S5 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S5 + 4, c.V1);
        }
        c.V0 = mem.ReadU32(c.SP + 28);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 28, c.V0);
        }
        OldV0 = c.V1;
        OldV1 = c.A0;
        c.V1 = OldV0 - OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 4, c.V1, OldV0, OldV1);
        }
        OldV0 = c.V0;
        OldV1 = c.V1;
        c.V0 = OldV0 - OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, OldV0, OldV1);
        }
        OldV0 = c.V0;
        c.V0 = c.V0 << 8;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, OldV0);
        }
        OldV0 = c.V0;
        OldV1 = c.A0;
        if (OldV1 != 0)
        {
            if (OldV0 == 2147483648 && OldV1 == uint.MaxValue) { c.LO = 2147483648; c.HI = 0; }
            else { c.LO = (uint)((int)OldV0 / (int)OldV1); c.HI = (uint)((int)OldV0 % (int)OldV1); }
        }
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Div(2, 4, c.HI, c.LO, OldV0, OldV1, true);
        }
        if (c.A0 == 0)
        {
            Bios.Break(c, m);
        }
        c.At = uint.MaxValue;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(1, c.At);
        }
        if (c.A0 != c.At)
        {
            c.At = 2147483648;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            }
            goto L32;
        }
        c.At = 2147483648;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        }
        if (c.V0 != c.At)
            goto L32;
        Bios.Break(c, m);
    L32:
        c.V1 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, c.V1, c.LO);
        }
        // y replaces the candidate when its value is strictly larger, setting T0 to 1 at L38.
        OldV0 = c.A1;
        OldV1 = c.V1;
        c.V0 = (uint)((int)OldV0 < (int)OldV1 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 3, c.V0, OldV0, OldV1);
        }
        if (c.V0 != 0)
            goto L38;
        // When its value is not larger, y can still win on speed, but only against the axis in T0.
        // With T0 = 0 it compares |y motion| to |x motion|. With T0 = 2, reached through L33, it
        // compares with |z motion|. Any other T0 keeps the current choice.
        if (c.T0 != 0)
        {
            c.V0 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            goto L33;
        }
        c.V0 = 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        // Case T0 = 0. V1 becomes |y motion| and V0 becomes |x motion|; y wins when |x motion| <
        // |y motion|.
        c.V0 = mem.ReadU32(c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S6, c.V0);
        }
        if ((int)c.A0 >= 0)
        {
            c.V1 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 4, c.V1);
            }
            goto L34;
        }
        c.V1 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 4, c.V1);
        }
        OldV0 = 0;
        OldV1 = c.V1;
        c.V1 = OldV0 - OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 0, 3, c.V1, OldV0, OldV1);
        }
    L34:
        if ((int)c.V0 >= 0)
            goto L35;
        OldV0 = 0;
        OldV1 = c.V0;
        c.V0 = OldV0 - OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, OldV0, OldV1);
        }
    L35:
        OldV0 = c.V0;
        OldV1 = c.V1;
        c.V0 = (uint)((int)OldV0 < (int)OldV1 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, OldV0, OldV1);
        }
        // A win sends control to L38 to set T0 = 1. A loss falls to L33, where T0 = 0 does not
        // equal 2 and leads to L39.
        if (c.V0 != 0)
        {
            c.V0 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            goto L38;
        }
        c.V0 = 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
    // Only T0 = 2 continues to the z comparison. Any other value jumps to L39 with V0 = 1.
    L33:
        if (c.T0 != c.V0)
        {
            c.V0 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            goto L39;
        }
        c.V0 = 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        // Case T0 = 2. A0 becomes |y motion| and V1 holds z motion; y wins when |z motion| < |y
        // motion|.
        c.V0 = mem.ReadU32(c.S6 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S6 + 4, c.V0);
        }
        c.V1 = mem.ReadU32(c.S6 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S6 + 8, c.V1);
        }
        if ((int)c.V0 >= 0)
        {
            c.A0 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
            }
            goto L36;
        }
        c.A0 = c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
        }
        OldV0 = 0;
        OldV1 = c.A0;
        c.A0 = OldV0 - OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 0, 4, c.A0, OldV0, OldV1);
        }
    L36:
        if ((int)c.V1 >= 0)
        {
            OldV0 = c.V1;
            OldV1 = c.A0;
            c.V0 = (uint)((int)OldV0 < (int)OldV1 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 4, c.V0, OldV0, OldV1);
            }
            goto L37;
        }
        OldV0 = c.V1;
        OldV1 = c.A0;
        c.V0 = (uint)((int)OldV0 < (int)OldV1 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 4, c.V0, OldV0, OldV1);
        }
        // For negative z motion the test is repeated with -z. Only this second result decides the
        // branch.
        OldV0 = 0;
        OldV1 = c.V1;
        c.V0 = OldV0 - OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 3, c.V0, OldV0, OldV1);
        }
        OldV0 = c.V0;
        OldV1 = c.A0;
        c.V0 = (uint)((int)OldV0 < (int)OldV1 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 4, c.V0, OldV0, OldV1);
        }
        if (c.V0 == 0)
        {
            c.V0 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            goto L39;
        }
        c.V0 = 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        goto L38;
    L37:
        if (c.V0 != 0)
        {
            c.V0 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            goto L38;
        }
        c.V0 = 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        goto L39;
    // y has won, so T0 = 1 and V0 = 1, which makes the test at L39 match.
    L38:
        c.T0 = 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(8, c.T0);
        }
        c.V0 = 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
    // The final action is chosen by T0. T0 = 1 reflects y at L42, T0 = 0 reflects x at L41 and T0
    // = 2 reflects z at L43. Any other value changes nothing. Every case returns T1.
    L39:
        if (c.T0 == c.V0)
        {
            OldV0 = c.T0;
            c.V0 = 
                (uint)((int)c.T0 < 2 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 8, 2, c.V0, OldV0);
            }
            goto L42;
        }
        // The compare is signed. T0 below 2 and not 1 means 0 or a negative value, and only 0 goes
        // on to L41.
        OldV0 = c.T0;
        c.V0 = 
            (uint)((int)c.T0 < 2 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 8, 2, c.V0, OldV0);
        }
        if (c.V0 == 0)
            goto L40;
        if (c.T0 == 0)
        {
            c.V0 = c.T1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 9, c.V0);
            }
            goto L41;
        }
        c.V0 = c.T1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 9, c.V0);
        }
        goto L66;
    // T0 of 2 or more: only exactly 2 reflects z; larger values return T1 without changes.
    L40:
        c.V0 = 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        if (c.T0 == c.V0)
            goto L43;
        c.V0 = c.T1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 9, c.V0);
        }
        goto L66;
    // x reflection. The motion component is negated in place and the point's x is set to the face
    // stored at SP+24. Continuing the earlier example, motion -50 becomes 50 and x becomes 1000.
    L41:
        c.V0 = mem.ReadU32(c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S6, c.V0);
        }
        OldV0 = 0;
        OldV1 = c.V0;
        c.V0 = OldV0 - OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, OldV0, OldV1);
        }
        mem.WriteU32(c.S6, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S6, c.V0);
        }
        c.V0 = mem.ReadU32(c.SP + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 24, c.V0);
        }
        mem.WriteU32(c.S5, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S5, c.V0);
        }
        goto L45;
    // y reflection, with the same steps applied to the second words and the face at SP+28.
    L42:
        c.V0 = mem.ReadU32(c.S6 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S6 + 4, c.V0);
        }
        OldV0 = 0;
        OldV1 = c.V0;
        c.V0 = OldV0 - OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, OldV0, OldV1);
        }
        mem.WriteU32(c.S6 + 4, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S6 + 4, c.V0);
        }
        c.V0 = mem.ReadU32(c.SP + 28);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 28, c.V0);
        }
        mem.WriteU32(c.S5 + 4, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S5 + 4, c.V0);
        }
        goto L45;
    // z reflection. The third motion word is negated and the face is taken from SP+32. The store
    // into the point happens at L44, shared with the advance path.
    L43:
        c.V0 = mem.ReadU32(c.S6 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S6 + 8, c.V0);
        }
        OldV0 = 0;
        OldV1 = c.V0;
        c.V0 = OldV0 - OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, OldV0, OldV1);
        }
        mem.WriteU32(c.S6 + 8, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S6 + 8, c.V0);
        }
        c.V0 = mem.ReadU32(c.SP + 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 32, c.V0);
        }
    // Shared store of the point's third word. The advance path writes its moved z here, and the z
    // reflection writes the face.
    L44:
        mem.WriteU32(c.S5 + 8, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S5 + 8, c.V0);
        }
    // Return value for both leaf paths: 0 after the advance path, and the odd node word's low 16
    // bits after the reflect path.
    L45:
        c.V0 = c.T1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 9, c.V0);
        }
        goto L66;
    // Subdivide path. For each axis, the halfword at base + 30, 32 or 34, sign-extended, is
    // compared with the depth. When the depth is smaller, that axis is split in two, and the flag
    // (1 or 0) is stored at SP+24, SP+28 or SP+32. Example: a limit of 2 splits at depths 0 and 1
    // but not at depth 2.
    L46:
        c.V0 = (uint)(short)mem.ReadU16(c.S7 + 30);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S7 + 30, c.V0);
        }
        OldV0 = c.FP;
        OldV1 = c.V0;
        c.V0 = (uint)((int)OldV0 < (int)OldV1 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 30, 2, c.V0, OldV0, OldV1);
        }
        // The flag is stored on both arms, so SP+24 always holds it before the extent is chosen.
        if (c.V0 == 0)
        {
            mem.WriteU32(c.SP + 24, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 24, c.V0);
            }
            goto L47;
        }
        mem.WriteU32(c.SP + 24, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 24, c.V0);
        }
        // A split axis gets half the box extent, rounded toward zero. Adding the top bit before
        // the arithmetic shift makes 7 become 3 and -7 become -3 rather than -4.
        c.V0 = mem.ReadU32(c.S2 + 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 12, c.V0);
        }
        OldV0 = c.V0;
        c.V1 = c.V0 >> 31;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 2, 31, c.V1, OldV0);
        }
        OldV0 = c.V0;
        OldV1 = c.V1;
        c.V0 = OldV0 + OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, OldV0, OldV1);
        }
        OldV0 = c.V0;
        c.V0 = 
            (uint)((int)c.V0 >> 1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, OldV0);
        }
        goto L48;
    // An unsplit axis keeps the full extent.
    L47:
        c.V0 = mem.ReadU32(c.S2 + 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 12, c.V0);
        }
    // Child extents go to SP+52, SP+56 and SP+60, directly after the child start slots at SP+40 to
    // SP+48. SP+40 therefore holds a six-word box in the same layout as the one S2 points to.
    L48:
        mem.WriteU32(c.SP + 52, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 52, c.V0);
        }
        c.V0 = (uint)(short)mem.ReadU16(c.S7 + 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S7 + 32, c.V0);
        }
        OldV0 = c.FP;
        OldV1 = c.V0;
        c.V0 = (uint)((int)OldV0 < (int)OldV1 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 30, 2, c.V0, OldV0, OldV1);
        }
        if (c.V0 == 0)
        {
            mem.WriteU32(c.SP + 28, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 28, c.V0);
            }
            goto L49;
        }
        mem.WriteU32(c.SP + 28, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 28, c.V0);
        }
        c.V0 = mem.ReadU32(c.S2 + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 16, c.V0);
        }
        OldV0 = c.V0;
        c.V1 = c.V0 >> 31;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 2, 31, c.V1, OldV0);
        }
        OldV0 = c.V0;
        OldV1 = c.V1;
        c.V0 = OldV0 + OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, OldV0, OldV1);
        }
        OldV0 = c.V0;
        c.V0 = 
            (uint)((int)c.V0 >> 1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, OldV0);
        }
        goto L50;
    L49:
        c.V0 = mem.ReadU32(c.S2 + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 16, c.V0);
        }
    L50:
        mem.WriteU32(c.SP + 56, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 56, c.V0);
        }
        c.V0 = (uint)(short)mem.ReadU16(c.S7 + 34);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S7 + 34, c.V0);
        }
        OldV0 = c.FP;
        OldV1 = c.V0;
        c.V0 = (uint)((int)OldV0 < (int)OldV1 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 30, 2, c.V0, OldV0, OldV1);
        }
        if (c.V0 == 0)
        {
            mem.WriteU32(c.SP + 32, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 32, c.V0);
            }
            goto L51;
        }
        mem.WriteU32(c.SP + 32, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 32, c.V0);
        }
        c.V0 = mem.ReadU32(c.S2 + 20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 20, c.V0);
        }
        OldV0 = c.V0;
        c.V1 = c.V0 >> 31;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 2, 31, c.V1, OldV0);
        }
        OldV0 = c.V0;
        OldV1 = c.V1;
        c.V0 = OldV0 + OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, OldV0, OldV1);
        }
        OldV0 = c.V0;
        c.V0 = 
            (uint)((int)c.V0 >> 1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, OldV0);
        }
        goto L52;
    L51:
        c.V0 = mem.ReadU32(c.S2 + 20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 20, c.V0);
        }
    L52:
        mem.WriteU32(c.SP + 60, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 60, c.V0);
        }
        // Cell loops. S4 indexes x, S1 y and S0 z, nested with z innermost. Each index runs over 0
        // and 1 when its axis is split, and over 0 only otherwise. S3 counts cells in visit order,
        // so with all axes split it equals 4*S4 + 2*S1 + S0 and runs 0 to 7; with only y and z
        // split it runs 0 to 3.
        c.S3 = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 0, c.S3);
        }
        c.S4 = c.S3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 19, c.S4);
        }
        c.V0 = mem.ReadU32(c.SP + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 24, c.V0);
        }
        // A split x enters the body at L54 directly. An unsplit x passes through L53, which lets
        // exactly one x pass run.
        if (c.V0 != 0)
        {
            c.V1 = c.S3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 19, c.V1);
            }
            goto L54;
        }
        c.V1 = c.S3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 19, c.V1);
        }
    // Interrupts.Poll runs at every loop head so the runtime can act on pending interrupts while
    // the loops execute. Here, the second arrival with V1 = 1 ends the loops. V0 then holds the
    // zero flag read at L65, so the method returns 0.
    L53:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        if ((int)c.V1 > 0)
            goto L66;
    // S1 restarts at 0 for each x cell.
    L54:
        c.S1 = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1);
        }
    L55:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.V0 = mem.ReadU32(c.SP + 28);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 28, c.V0);
        }
        if (c.V0 != 0)
        {
            c.V1 = c.S1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 17, c.V1);
            }
            goto L57;
        }
        c.V1 = c.S1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 17, c.V1);
        }
    // y loop head for an unsplit y. After the first y cell, control advances x through L65.
    L56:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        if ((int)c.V1 > 0)
        {
            OldV0 = c.S4;
            c.V1 = c.S4 + 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 20, 1, c.V1, OldV0);
            }
            goto L65;
        }
        OldV0 = c.S4;
        c.V1 = c.S4 + 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 20, 1, c.V1, OldV0);
        }
    // S0 restarts at 0 for each y cell. The z split flag then chooses between the two z loop
    // forms.
    L57:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.S0 = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
        }
        c.V0 = mem.ReadU32(c.SP + 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 32, c.V0);
        }
        if (c.V0 != 0)
        {
            c.V1 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 16, c.V1);
            }
            goto L59;
        }
        c.V1 = c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 16, c.V1);
        }
    // z loop head for an unsplit z. After the first z cell, control advances y through L64.
    L58:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        if ((int)c.V1 > 0)
        {
            OldV0 = c.S1;
            c.V1 = c.S1 + 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 17, 1, c.V1, OldV0);
            }
            goto L64;
        }
        OldV0 = c.S1;
        c.V1 = c.S1 + 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 17, 1, c.V1, OldV0);
        }
    // Child start: each coordinate is the box start, plus the half extent when that axis's index
    // is 1. Example: x start 0 with extent 1000 split gives child x starts 0 and 500, each with
    // extent 500.
    L59:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.A1 = mem.ReadU32(c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S2, c.A1);
        }
        if (c.S4 == 0)
            goto L60;
        c.V0 = mem.ReadU32(c.SP + 52);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 52, c.V0);
        }
        OldV0 = c.A1;
        OldV1 = c.V0;
        c.A1 = OldV0 + OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 5, 2, c.A1, OldV0, OldV1);
        }
    L60:
        mem.WriteU32(c.SP + 40, c.A1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, c.SP + 40, c.A1);
        }
        c.A0 = mem.ReadU32(c.S2 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S2 + 4, c.A0);
        }
        if (c.S1 == 0)
            goto L61;
        c.V0 = mem.ReadU32(c.SP + 56);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 56, c.V0);
        }
        OldV0 = c.A0;
        OldV1 = c.V0;
        c.A0 = OldV0 + OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, OldV0, OldV1);
        }
    L61:
        mem.WriteU32(c.SP + 44, c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.SP + 44, c.A0);
        }
        c.V1 = mem.ReadU32(c.S2 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S2 + 8, c.V1);
        }
        if (c.S0 == 0)
            goto L62;
        c.V0 = mem.ReadU32(c.SP + 60);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 60, c.V0);
        }
        OldV0 = c.V1;
        OldV1 = c.V0;
        c.V1 = OldV0 + OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, OldV0, OldV1);
        }
    L62:
        mem.WriteU32(c.SP + 48, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.SP + 48, c.V1);
        }
        // Containment test on the point p. On every axis it requires start < p and p <= start +
        // extent, and any failure skips the cell. Example: with child x start 500 and extent 500,
        // p = 1000 passes and p = 500 does not. The three lower bounds are checked first against
        // A2, A3 and T0, which the upper-bound checks reuse.
        c.A2 = mem.ReadU32(c.S5);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.S5, c.A2);
        }
        OldV0 = c.A1;
        OldV1 = c.A2;
        c.V0 = (uint)((int)OldV0 < (int)OldV1 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 6, c.V0, OldV0, OldV1);
        }
        if (c.V0 == 0)
            goto L63;
        c.A3 = mem.ReadU32(c.S5 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.S5 + 4, c.A3);
        }
        OldV0 = c.A0;
        OldV1 = c.A3;
        c.V0 = (uint)((int)OldV0 < (int)OldV1 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 4, 7, c.V0, OldV0, OldV1);
        }
        if (c.V0 == 0)
            goto L63;
        c.T0 = mem.ReadU32(c.S5 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, c.S5 + 8, c.T0);
        }
        OldV0 = c.V1;
        OldV1 = c.T0;
        c.V0 = (uint)((int)OldV0 < (int)OldV1 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 8, c.V0, OldV0, OldV1);
        }
        if (c.V0 == 0)
            goto L63;
        c.V0 = mem.ReadU32(c.SP + 52);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 52, c.V0);
        }
        OldV0 = c.A1;
        OldV1 = c.V0;
        c.V0 = OldV0 + OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 5, 2, c.V0, OldV0, OldV1);
        }
        OldV0 = c.V0;
        OldV1 = c.A2;
        c.V0 = (uint)((int)OldV0 < (int)OldV1 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 6, c.V0, OldV0, OldV1);
        }
        if (c.V0 != 0)
            goto L63;
        c.V0 = mem.ReadU32(c.SP + 56);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 56, c.V0);
        }
        OldV0 = c.A0;
        OldV1 = c.V0;
        c.V0 = OldV0 + OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 4, 2, c.V0, OldV0, OldV1);
        }
        OldV0 = c.V0;
        OldV1 = c.A3;
        c.V0 = (uint)((int)OldV0 < (int)OldV1 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 7, c.V0, OldV0, OldV1);
        }
        if (c.V0 != 0)
            goto L63;
        c.V0 = mem.ReadU32(c.SP + 60);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 60, c.V0);
        }
        OldV0 = c.V1;
        OldV1 = c.V0;
        c.V0 = OldV0 + OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, OldV0, OldV1);
        }
        OldV0 = c.V0;
        OldV1 = c.T0;
        c.V0 = (uint)((int)OldV0 < (int)OldV1 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 8, c.V0, OldV0, OldV1);
        }
        // The doubling of S3 into a byte offset is done on both arms, so it is ready when the last
        // bound passes.
        if (c.V0 != 0)
        {
            OldV0 = c.S3;
            c.V0 = c.S3 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 19, 1, c.V0, OldV0);
            }
            goto L63;
        }
        OldV0 = c.S3;
        c.V0 = c.S3 << 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 19, 1, c.V0, OldV0);
        }
        // The child's node word is the unsigned halfword at T1 + 2*S3 in the child table.
        OldV0 = c.T1;
        OldV1 = c.V0;
        c.V0 = OldV0 + OldV1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 9, 2, c.V0, OldV0, OldV1);
        }
        c.A1 = mem.ReadU16(c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.V0, c.A1);
        }
        // The recursive call receives the same base in A0, the child box at SP+40 in A2 and the
        // same point pointer in A3. The motion vector pointer goes at SP+16 and depth + 1 at
        // SP+20. The child box lives in this frame, so it is valid only during that call.
        OldV0 = c.FP;
        c.V0 = c.FP + 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 30, 1, c.V0, OldV0);
        }
        c.A0 = c.S7;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 23, c.A0);
        }
        OldV0 = c.SP;
        c.A2 = c.SP + 40;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, 40, c.A2, OldV0);
        }
        c.A3 = c.S5;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 21, c.A3);
        }
        mem.WriteU32(c.SP + 16, c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + 16, c.S6);
        }
        mem.WriteU32(c.SP + 20, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 20, c.V0);
        }
        // The callee assigns T1 itself, so this call's table address is saved at SP+64 and
        // reloaded after the call. The S registers used as loop counters are restored by the
        // callee's own epilogue.
        mem.WriteU32(c.SP + 64, c.T1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, c.SP + 64, c.T1);
        }
        // RA is set to a fixed value before the call. The callee saves it at its own SP+108 and
        // reloads it before returning.
        c.RA = 2147653216;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        // Each subdivision level adds one to the recursion depth. The call can change the point
        // and motion vector through the shared pointers, so later cells in this loop are tested
        // against the updated point.
        func_80028ED8(c, m);
        c.T1 = mem.ReadU32(c.SP + 64);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, c.SP + 64, c.T1);
        }
        // The first nonzero child result ends the search and is returned unchanged. A zero result
        // continues with the next cell.
        if (c.V0 != 0)
            goto L66;
    // Next cell: S0 and S3 always advance together, whether or not the cell held the point.
    L63:
        OldV0 = c.S0;
        c.S0 = c.S0 + 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, 1, c.S0, OldV0);
        }
        OldV0 = c.S3;
        c.S3 = c.S3 + 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, 1, c.S3, OldV0);
        }
        c.V0 = mem.ReadU32(c.SP + 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 32, c.V0);
        }
        // An unsplit z goes to L58, which moves on to the next y because V1 = 1. A split z
        // continues while S0 < 2.
        if (c.V0 == 0)
        {
            c.V1 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 16, c.V1);
            }
            goto L58;
        }
        c.V1 = c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 16, c.V1);
        }
        OldV0 = c.V1;
        c.V0 = 
            (uint)((int)c.V1 < 2 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, 2, c.V0, OldV0);
        }
        if (c.V0 != 0)
        {
            OldV0 = c.S1;
            c.V1 = c.S1 + 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 17, 1, c.V1, OldV0);
            }
            goto L59;
        }
        OldV0 = c.S1;
        c.V1 = c.S1 + 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 17, 1, c.V1, OldV0);
        }
    // The same step for y. An unsplit y returns to L56 with V1 = 1 to advance x. A split y
    // continues while S1 < 2, after which x advances.
    L64:
        c.V0 = mem.ReadU32(c.SP + 28);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 28, c.V0);
        }
        if (c.V0 == 0)
        {
            c.S1 = c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 3, c.S1);
            }
            goto L56;
        }
        c.S1 = c.V1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 3, c.S1);
        }
        OldV0 = c.V1;
        c.V0 = 
            (uint)((int)c.V1 < 2 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, 2, c.V0, OldV0);
        }
        if (c.V0 != 0)
        {
            OldV0 = c.S4;
            c.V1 = c.S4 + 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 20, 1, c.V1, OldV0);
            }
            goto L57;
        }
        OldV0 = c.S4;
        c.V1 = c.S4 + 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 20, 1, c.V1, OldV0);
        }
    // The same step for x. An unsplit x goes to L53 and exits. A split x continues while S4 < 2,
    // resetting S1, and otherwise exits with V0 = 0 from the slti test.
    L65:
        c.V0 = mem.ReadU32(c.SP + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 24, c.V0);
        }
        if (c.V0 == 0)
        {
            c.S4 = c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 3, c.S4);
            }
            goto L53;
        }
        c.S4 = c.V1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 3, c.S4);
        }
        OldV0 = c.V1;
        c.V0 = 
            (uint)((int)c.V1 < 2 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, 2, c.V0, OldV0);
        }
        if (c.V0 != 0)
        {
            c.S1 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1);
            }
            goto L55;
        }
        c.S1 = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1);
        }
    // Common exit for all paths. Every saved register is reloaded from the offset used on entry,
    // leaving the result in V0.
    L66:
        c.RA = mem.ReadU32(c.SP + 108);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 108, c.RA);
        }
        c.FP = mem.ReadU32(c.SP + 104);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(30, c.SP + 104, c.FP);
        }
        c.S7 = mem.ReadU32(c.SP + 100);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, c.SP + 100, c.S7);
        }
        c.S6 = mem.ReadU32(c.SP + 96);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 96, c.S6);
        }
        c.S5 = mem.ReadU32(c.SP + 92);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 92, c.S5);
        }
        c.S4 = mem.ReadU32(c.SP + 88);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 88, c.S4);
        }
        c.S3 = mem.ReadU32(c.SP + 84);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 84, c.S3);
        }
        c.S2 = mem.ReadU32(c.SP + 80);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 80, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 76);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 76, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 72);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 72, c.S0);
        }
        // SP is restored last, after every reload that addresses the frame through SP.
        OldV0 = c.SP;
        c.SP = c.SP + 112;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 112, c.SP, OldV0);
        }
    }
}
