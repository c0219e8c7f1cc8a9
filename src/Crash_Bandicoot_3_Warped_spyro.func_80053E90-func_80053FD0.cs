/*
 * Two independent routines work on emulated console memory through a shared register context. They
 * take arguments in A0–A3, plus one stack slot, and return results in V0 or through memory.
 * func_80053E90 turns a pair of signed 16-bit inputs into a scaled, weighted and clamped pair
 * written to a destination. func_80053FD0 scans a fixed table of 24 records for a key pair and
 * reports a status code. When Pgxp.Pgxp.CpuTracking is on, each register step is followed by a
 * matching PgxpCpu call with the register numbers and old values, so those calls must stay in step
 * with the arithmetic they shadow.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    /// <summary>
    /// Reads two signed halfwords through the pointer passed as fifth argument and reduces each by
    /// the fraction A1/A3, in 1/256 steps. It weights them by a complementary pair derived from the
    /// low byte of A2 and stores them as two halfwords at A0, each clamped to 0..16383. When A3 is
    /// zero nothing is read or written. Example: inputs 1000 and 1000, with A1 = 64, A3 = 256 and
    /// A2 = 0, give 750 and 750.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80053E90(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        var @as = (RecompOne.Runtime.Memory.PSMemory)m; uint prev; uint lhs; uint rhs; long product;
        // Nothing is stored in this 32-byte frame. Its effect is that SP + 48 below reaches the
        // caller's stack at offset 16, where the fifth argument sits under the MIPS calling
        // convention. The frame is released at the end.
        prev = c.SP; c.SP = c.SP - 32u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, prev);
        c.T0 = c.A0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(8, 4, c.T0);
        // T2 is the source pointer: two consecutive signed 16-bit values at T2 and T2 + 2.
        c.T2 = @as.ReadU32(c.SP + 48u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(10, c.SP + 48u, c.T2);
        // A zero divisor skips all work, so the destination keeps whatever it already held.
        if (c.A3 == 0u) {
            c.V1 = c.A2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 6, c.V1);
        } else {
            c.V1 = c.A2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 6, c.V1);
            // The test below picks the formula for the weight pair from A2 mod 256: values 64..191
            // take the else branch, while 192..255 and 0..63 take the first. Either way T1 and the
            // new A2 add up to 256, and T1 traces a triangle: 128 at 0, 192 at 64, 64 at 192.
            do { uint old = c.A2; c.V0 = c.A2 - 64u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 6, unchecked((short)(-64)), c.V0, old); } while(false);
            do { uint old = c.V0; c.V0 = c.V0 & 255u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)(255)), c.V0, old); } while(false);
            do { uint old = c.V0; c.V0 = (uint)(c.V0 < 128u ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, unchecked((ushort)(128)), c.V0, old); } while(false);
            if (c.V0 == 0u) {
                do { uint left = 0u; uint right = c.A2; c.V0 = left - right; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 6, c.V0, left, right); } while(false);
                do { uint old = c.A2; c.V0 = c.A2 + 128u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 6, unchecked((short)(128)), c.V0, old); } while(false);
                // Example: A2 = 32 gives T1 = 160 and A2 = 96; A2 = 224 gives T1 = 96 and A2 =
                // 160.
                do { uint old = c.V0; c.T1 = c.V0 & 255u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(9, 2, unchecked((ushort)(255)), c.T1, old); } while(false);
                c.V0 = 128u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                do { uint left = c.V0; uint right = c.A2; c.V0 = left - right; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 6, c.V0, left, right); } while(false);
                do { uint old = c.V0; c.A2 = c.V0 & 255u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(6, 2, unchecked((ushort)(255)), c.A2, old); } while(false);
            } else {
                // Example: A2 = 64 gives T1 = 192 and A2 = 64; A2 = 128 gives 128 and 128.
                do { uint left = 0u; uint right = c.A2; c.V0 = left - right; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 6, c.V0, left, right); } while(false);
                do { uint old = c.V0; c.T1 = c.V0 & 255u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(9, 2, unchecked((ushort)(255)), c.T1, old); } while(false);
                prev = c.V1; c.A2 = c.V1 & 255u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(6, 3, unchecked((ushort)(255)), c.A2, prev);
            }
            // R = (A1 * 256) / A3, unsigned, is the share to remove in 1/256 units; A1 = 64 and A3
            // = 256 give R = 64. An A1 above A3 makes R exceed 256, which drives a positive input
            // negative so the clamp below turns it into 0.
            do { uint old = c.A1; c.A0 = c.A1 << 8; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 5, 8, c.A0, old); } while(false);
            lhs = c.A0; rhs = c.A3; if (rhs != 0u) { c.LO = lhs / rhs; c.HI = lhs % rhs; } if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Div(4, 7, c.HI, c.LO, lhs, rhs, false);
            if (c.A3 == 0u) {
                Bios.Break(c, m);
            }
            c.A0 = c.LO; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(4, c.A0, c.LO);
            c.V0 = (uint)(short)@as.ReadU16(c.T2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.T2, c.V0);
            // First value: s0 - (s0 * R) >> 8, kept to 16 bits by the following shift pair, so s0
            // is scaled by about (256 - R) / 256. For example, 1000 with R = 64 gives 1000 - 250 =
            // 750.
            lhs = c.A0; rhs = c.V0; product = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)product; c.HI = (uint)(product >> 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(4, 2, c.HI, c.LO, lhs, rhs, true);
            c.T3 = c.LO; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(11, c.T3, c.LO);
            prev = c.T3; c.V1 = c.T3 >> 8; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 11, 8, c.V1, prev);
            do { uint left = c.V0; uint right = c.V1; c.V0 = left - right; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, left, right); } while(false);
            do { uint old = c.V0; c.V0 = c.V0 << 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, old); } while(false);
            do { uint old = c.V0; c.V0 = (uint)((int)c.V0 >> 16); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, old); } while(false);
            // Multiplying by T1 and shifting right 7 treats 128 as unity, so the weight spans 0.5x
            // (T1 = 64) to 1.5x (T1 = 192); 750 * 128 >> 7 = 750.
            lhs = c.T1; rhs = c.V0; product = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)product; c.HI = (uint)(product >> 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(9, 2, c.HI, c.LO, lhs, rhs, true);
            c.T3 = c.LO; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(11, c.T3, c.LO);
            prev = c.T3; c.V0 = (uint)((int)c.T3 >> 7); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 11, 7, c.V0, prev);
            // The first result is stored unclamped here and clamped below after being read back.
            @as.WriteU16(c.T0, unchecked((ushort)(c.V0))); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.T0, c.V0);
            // The second value gets the same reduction by R but is weighted by the complement held
            // in A2.
            c.V0 = (uint)(short)@as.ReadU16(c.T2 + 2u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.T2 + 2u, c.V0);
            lhs = c.A0; rhs = c.V0; product = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)product; c.HI = (uint)(product >> 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(4, 2, c.HI, c.LO, lhs, rhs, true);
            c.T3 = c.LO; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(11, c.T3, c.LO);
            prev = c.T3; c.V1 = c.T3 >> 8; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 11, 8, c.V1, prev);
            do { uint left = c.V0; uint right = c.V1; c.V0 = left - right; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, left, right); } while(false);
            do { uint old = c.V0; c.V0 = c.V0 << 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, old); } while(false);
            do { uint old = c.V0; c.V0 = (uint)((int)c.V0 >> 16); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, old); } while(false);
            lhs = c.A2; rhs = c.V0; product = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)product; c.HI = (uint)(product >> 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(6, 2, c.HI, c.LO, lhs, rhs, true);
            // The first result is reloaded as a signed halfword, so a value that overflowed 16
            // bits when stored is clamped by its truncated form.
            c.V1 = (uint)(short)@as.ReadU16(c.T0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.T0, c.V1);
            c.T3 = c.LO; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(11, c.T3, c.LO);
            prev = c.T3; c.V0 = (uint)((int)c.T3 >> 7); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 11, 7, c.V0, prev);
            // Clamps the first output to 0..16383: negative becomes 0, and 16384 or more becomes
            // 16383. The second result is stored on every path before its own check.
            if ((int)c.V1 >= 0) {
                @as.WriteU16(c.T0 + 2u, unchecked((ushort)(c.V0))); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.T0 + 2u, c.V0);
                do { uint old = c.V1; c.V0 = (uint)((int)c.V1 < 16384 ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)(16384)), c.V0, old); } while(false);
                if (c.V0 != 0u) {
                    c.V0 = 16383u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 16383u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    @as.WriteU16(c.T0, unchecked((ushort)(c.V0))); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.T0, c.V0);
                }
            } else {
                @as.WriteU16(c.T0 + 2u, unchecked((ushort)(c.V0))); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.T0 + 2u, c.V0);
                @as.WriteU16(c.T0, 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.T0, 0u);
            }
            // Same clamp for the second output, read back from the destination.
            c.V0 = (uint)(short)@as.ReadU16(c.T0 + 2u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.T0 + 2u, c.V0);
            if ((int)c.V0 >= 0) {
                do { uint old = c.V0; c.V0 = (uint)((int)c.V0 < 16384 ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, unchecked((short)(16384)), c.V0, old); } while(false);
                if (c.V0 != 0u) {
                    c.V0 = 16383u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 16383u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    @as.WriteU16(c.T0 + 2u, unchecked((ushort)(c.V0))); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.T0 + 2u, c.V0);
                }
            } else {
                do { uint old = c.V0; c.V0 = (uint)((int)c.V0 < 16384 ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, unchecked((short)(16384)), c.V0, old); } while(false);
                @as.WriteU16(c.T0 + 2u, 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.T0 + 2u, 0u);
            }
            // The word at 0x800724E8 (0x80070000 + 9448) acts as a switch: when it is nonzero,
            // both outputs are replaced by their average.
            c.V0 = 2147942400u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = @as.ReadU32(c.V0 + 9448u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 9448u, c.V0);
            if (c.V0 != 0u) {
                c.V0 = (uint)(short)@as.ReadU16(c.T0 + 2u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.T0 + 2u, c.V0);
                c.V1 = (uint)(short)@as.ReadU16(c.T0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.T0, c.V1);
                // Both values already lie in 0..16383, so the sum fits and the logical shift
                // halves it, rounding down; 750 and 500 give 625.
                do { uint left = c.V0; uint right = c.V1; c.V0 = left + right; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, left, right); } while(false);
                do { uint old = c.V0; c.V0 = c.V0 >> 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 1, c.V0, old); } while(false);
                @as.WriteU16(c.T0, unchecked((ushort)(c.V0))); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.T0, c.V0);
                @as.WriteU16(c.T0 + 2u, unchecked((ushort)(c.V0))); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.T0 + 2u, c.V0);
            }
        }
        prev = c.SP; c.SP = c.SP + 32u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, prev);
    }

    /// <summary>
    /// Searches 24 records of 28 bytes starting at 0x800721D8 (0x80070000 + 8664) for one whose
    /// word at offset 0 equals A0 and whose byte at offset 13 equals A1. Records are checked in
    /// order and the first full match decides. It returns in V0: 0 when none matches, 1 when bit 8
    /// of the matched record's halfword at offset 14 is clear, and 2 when that bit is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80053FD0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        var @as = (RecompOne.Runtime.Memory.PSMemory)m;
        // A2 counts records and V1 holds the byte offset of the current one, which inside the loop
        // is always 28 times A2.
        c.A2 = 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
        c.V1 = 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 0, c.V1);
        while (true) {
            // Interrupts are polled once per record checked, before that record's fields are read.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.At = 2147942400u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            do { uint left = c.At; uint right = c.V1; c.At = left + right; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 3, c.At, left, right); } while(false);
            c.V0 = @as.ReadU32(c.At + 8664u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.At + 8664u, c.V0);
            if (c.A0 == c.V0) {
                c.At = 2147942400u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                do { uint left = c.At; uint right = c.V1; c.At = left + right; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 3, c.At, left, right); } while(false);
                // The byte is zero-extended, so an A1 above 255 can never match.
                c.V0 = @as.ReadU8(c.At + 8677u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                if (c.V0 == c.A1) {
                    c.At = 2147942400u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                    do { uint left = c.At; uint right = c.V1; c.At = left + right; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 3, c.At, left, right); } while(false);
                    // Only bit 8 of this halfword decides between results 1 and 2.
                    c.V1 = @as.ReadU16(c.At + 8678u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.At + 8678u, c.V1);
                    do { uint old = c.V1; c.V1 = c.V1 & 256u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 3, unchecked((ushort)(256)), c.V1, old); } while(false);
                    if (c.V1 == 0u) {
                        c.V0 = 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        return;
                    }
                    // The 1 is replaced at once, so this path returns 2.
                    c.V0 = 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    c.V0 = 2u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    return;
                }
            }
            do { uint old = c.A2; c.A2 = c.A2 + 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, (short)1, c.A2, old); } while(false);
            // Records 0 through 23 are tested; after the 24th miss the loop ends.
            do { uint old = c.A2; c.V0 = (uint)((int)c.A2 < 24 ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 6, unchecked((short)(24)), c.V0, old); } while(false);
            if (c.V0 == 0u) {
                break;
            }
            do { uint old = c.V1; c.V1 = c.V1 + 28u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)28, c.V1, old); } while(false);
        }
        do { uint old = c.V1; c.V1 = c.V1 + 28u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)28, c.V1, old); } while(false);
        // No record matched, so the result is 0.
        c.V0 = 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
    }
}
