/*
 * Three routines that share state in a block addressed from GP. func_80034B00 saves a 16-bit
 * argument at GP+634. Only when the word at GP+672 equals 3 does it call func_80056DAC once per
 * 20-byte table entry, for as many entries as the halfword at GP+644 gives, passing a value scaled
 * from that argument. func_80034B8C calls SsSetTickMode, derives that argument from a global word,
 * calls func_80034B00, then resets several GP fields and calls SsSetReservedVoice. When
 * Pgxp.CpuTracking is set, every emulated step is also reported to PgxpCpu using MIPS register
 * numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        /// <summary>
        /// Builds a 32-byte frame holding RA, S2, S1 and S0 at offsets 28, 24, 20 and 16. Both
        /// branches fall through to the common epilogue, so those four registers are restored on
        /// every path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80034B00(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            uint spBefore = c.SP;
            uint a0Src;
            uint v0SrcLow;
            uint v0SrcHigh;
            uint v0Base;
            uint s1Prev;
            uint s0Prev;
            uint lhs;
            uint rhs;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, spBefore);
            c.V1 = memory.ReadU32(c.GP + 672);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.GP + 672), c.V1);
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 28), c.RA);
            memory.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 24), c.S2);
            memory.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 20), c.S1);
            memory.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 16), c.S0);
            // The low half of A0 is stored before the mode check, so GP+634 is updated even when
            // the loop is skipped.
            memory.WriteU16(c.GP + 634, (ushort)(c.A0 & 0xFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (c.GP + 634), c.A0);
            // S0 is cleared on both arms because it serves as the loop counter.
            if (c.V1 != c.V0) {
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            } else {
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                a0Src = c.A0;
                // A left shift by 16 followed by an arithmetic right shift by 23 turns the signed
                // low half of A0 into that value divided by 128, rounded down. For example, 0x3FFF
                // gives 127 and 0x8000 gives -256.
                c.V0 = c.A0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, a0Src);
                c.V1 = (uint)(short)memory.ReadU16(c.GP + 644);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.GP + 644), c.V1);
                // The count is compared as a signed value, so a zero or negative count leaves the
                // loop unrun.
                if ((int)c.V1 <= 0) {
                    v0SrcLow = c.V0;
                    c.A2 = (uint)((int)c.V0 >> 23);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 23, c.A2, v0SrcLow);
                } else {
                    v0SrcHigh = c.V0;
                    c.A2 = (uint)((int)c.V0 >> 23);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 23, c.A2, v0SrcHigh);
                    c.S2 = c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
                    // 0x80070000 minus 12344 gives the table start, 0x8006CFC8.
                    c.V0 = 2147942400;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    v0Base = c.V0;
                    c.S1 = c.V0 - 12344;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)(-12344), c.S1, v0Base);
                    // This is a do-while. It is entered only after the count was seen to be
                    // positive, so the first pass is always wanted.
                    do {
                        Interrupts.Poll(c, m);
                        // Each pass passes the first signed halfword of the current entry in A1,
                        // the signed halfword at GP+678 in A0, and the scaled value in both A2 and
                        // A3. S1 steps 20 bytes before the call.
                        c.A1 = (uint)(short)memory.ReadU16(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1, c.A1);
                        s1Prev = c.S1;
                        c.S1 = c.S1 + 20;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)20, c.S1, s1Prev);
                        c.A2 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                        c.A0 = (uint)(short)memory.ReadU16(c.GP + 678);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.GP + 678), c.A0);
                        c.A3 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
                        // RA is set to the emulated return address before calling func_80056DAC.
                        c.RA = 2147699552;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80056DAC(c, m);
                        // The count is read again after every call, so a change to GP+644 made
                        // during the loop changes how many entries are visited.
                        c.V0 = (uint)(short)memory.ReadU16(c.GP + 644);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.GP + 644), c.V0);
                        s0Prev = c.S0;
                        c.S0 = c.S0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, s0Prev);
                        lhs = c.S0;
                        rhs = c.V0;
                        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, lhs, rhs);
                    } while (c.V0 != 0);
                }
            }
            c.RA = memory.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 28), c.RA);
            c.S2 = memory.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 24), c.S2);
            c.S1 = memory.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 20), c.S1);
            c.S0 = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 16), c.S0);
            uint spAfter = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, spAfter);
            return;
        }

        /// <summary>
        /// Sets GP+400 to 1 and calls SsSetTickMode with A0 = 1. It then calls func_80034B00 with a
        /// derived argument and resets GP fields, finishing with SsSetReservedVoice(16).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80034B8C(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            uint spBefore = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, spBefore);
            c.A0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            memory.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 16), c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            memory.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 20), c.RA);
            memory.WriteU32(c.GP + 400, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.GP + 400), c.S0);
            c.RA = 2147699628;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SsSetTickMode(c, m);
            // The method continues only if RA still holds the return address set before the call.
            if (c.RA != 2147699628) {
                return;
            }
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // This reads the word at 0x80068F84.
            c.V0 = memory.ReadU32(c.V0 - 28796);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 28796), c.V0);
            uint shiftSrc = c.V0;
            // The shift-and-subtract yields V0 * 16383. The later shifts keep bits 8 to 23 of that
            // product, sign-extended from bit 23. For a word of 127, the product is 2080641 =
            // 0x1FBF81, so A0 becomes 0x1FBF = 8127, and func_80034B00 then scales that to 63.
            c.A0 = c.V0 << 14;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 14, c.A0, shiftSrc);
            uint minuend = c.A0;
            uint subtrahend = c.V0;
            c.A0 = minuend - subtrahend;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, minuend, subtrahend);
            uint diff = c.A0;
            c.A0 = c.A0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, diff);
            uint scaled = c.A0;
            c.A0 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, scaled);
            c.RA = 2147699660;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80034B00(c, m);
            c.V0 = 1670774784;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint upper = c.V0;
            c.V0 = c.V0 | 13439;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)13439, c.V0, upper);
            // GP+672 is cleared only after func_80034B00 has run, so its loop could run in this
            // call only if GP+672 already held 3. GP+678, which that loop reads, is likewise set
            // to -1 only afterward.
            memory.WriteU32(c.GP + 640, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.GP + 640), c.V0);
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU32(c.GP + 672, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.GP + 672), 0);
            memory.WriteU16(c.GP + 678, (ushort)(c.V0 & 0xFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.GP + 678), c.V0);
            memory.WriteU16(c.GP + 676, (ushort)(c.V0 & 0xFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.GP + 676), c.V0);
            c.V0 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU32(c.GP + 652, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.GP + 652), c.V0);
            // This reads back the low byte of the word just stored, 16, as the argument to
            // SsSetReservedVoice.
            c.A0 = memory.ReadU8(c.GP + 652);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.RA = 2147699708;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SsSetReservedVoice(c, m);
            c.RA = memory.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 20), c.RA);
            c.S0 = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 16), c.S0);
            uint spAfter = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, spAfter);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80034C0C(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            // Only the low half 0xFE10 is stored, which reads back as the signed halfword -496.
            c.V0 = 4294966800;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.GP + 648, (ushort)(c.V0 & 0xFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.GP + 648), c.V0);
            return;
        }
    }
}
