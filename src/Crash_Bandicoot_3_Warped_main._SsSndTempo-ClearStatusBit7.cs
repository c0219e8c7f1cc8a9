/*
 * Updates one 176-byte record picked by two 16-bit indices and recomputes a value from it.
 * _SsSndTempo takes a pointer from a table of words at 0x80070000 - 10256, indexed by the
 * sign-extended low half of A0, and adds 176 times the sign-extended low half of A1. It decrements
 * the counter at +168. It moves the word at +148 toward the word at +172, either by one every N
 * calls or by a fixed amount each call. It then rebuilds the halfword at +84 and clears bits 6 and
 * 7 of the word at +152 when the counter ends or the target is met. ClearStatusBit7 is the shared
 * tail that clears bit 7, and each step is mirrored to PgxpCpu with MIPS register numbers and the
 * operand values saved in lhs and rhs.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Inputs and results travel only through registers and emulated memory. On return, V0, V1, A0
    /// to A3, T0, T1, LO, HI and sometimes At hold scratch values.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _SsSndTempo(CpuContext c, IMemory m)
    {
        // The cast requires the caller to pass a PSMemory; any other IMemory throws
        // InvalidCastException here.
        PSMemory mem = (PSMemory)m;
        uint lhs, rhs;
        // Shifting left 16 and then arithmetically right 14 sign-extends the low halfword and
        // multiplies it by 4, giving a byte offset into the pointer table. For example, a low half
        // of 3 gives 12 and a low half of 0xFFFF gives -4.
        lhs = c.A0;
        c.V0 = c.A0 << 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 4, 16, c.V0, lhs);
        // 2147942400 is 0x80070000, so after subtracting 10256, T0 points at the table entry for
        // the A0 index.
        c.V1 = 2147942400;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        lhs = c.V1;
        c.V1 -= 10256;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(3, 3, -10256, c.V1, lhs);
        lhs = c.V0;
        c.V0 = (uint)((int)c.V0 >> 14);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(2, 2, 14, c.V0, lhs);
        lhs = c.V0;
        rhs = c.V1;
        c.T0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(8, 2, 3, c.T0, lhs, rhs);
        // These steps build 176 times the sign-extended low half of A1 as ((3s * 4) - s) << 4. For
        // s = 2 the steps give 6, 24, 22 and finally 352.
        lhs = c.A1;
        c.V1 = c.A1 << 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(3, 5, 16, c.V1, lhs);
        lhs = c.V1;
        c.V1 = (uint)((int)c.V1 >> 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(3, 3, 16, c.V1, lhs);
        lhs = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 3, 1, c.V0, lhs);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 += c.V1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        lhs = c.V0;
        c.V0 <<= 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 -= c.V1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        lhs = c.V0;
        c.A2 = c.V0 << 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(6, 2, 4, c.A2, lhs);
        // A3 becomes the record base, which is the table entry plus 176s. All later field offsets
        // are relative to it.
        c.V1 = mem.ReadU32(c.T0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.T0, c.V1);
        // T1 keeps the original A0 because A0 is reused below as divisor, target and mask, while
        // the index is needed again to reach the flags word.
        c.T1 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(9, 4, c.T1);
        lhs = c.V1;
        rhs = c.A2;
        c.A3 = c.V1 + c.A2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(7, 3, 6, c.A3, lhs, rhs);
        // The decremented counter is stored back on both branches, so the new value is in memory
        // before any other field changes.
        c.V0 = mem.ReadU32(c.A3 + 168);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.A3 + 168, c.V0);
        lhs = c.V0;
        c.V0 -= 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, -1, c.V0, lhs);
        // This is a signed test, so a counter that was 0 becomes 0xFFFFFFFF (-1) and takes the
        // else branch, while 5 becomes 4 and continues.
        if ((int)c.V0 >= 0)
        {
            mem.WriteU32(c.A3 + 168, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.A3 + 168, c.V0);
        }
        else
        {
            // On the exhausted path the stepping of +148 and the rebuild of +84 are skipped. The
            // record base is recomputed into V1 from a fresh table read, so bit 6 (mask
            // 0xFFFFFFBF) and then bit 7 of +152 are cleared.
            mem.WriteU32(c.A3 + 168, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.A3 + 168, c.V0);
            c.V1 = mem.ReadU32(c.T0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.T0, c.V1);
            lhs = c.A2;
            rhs = c.V1;
            c.V1 = c.A2 + c.V1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 6, 3, c.V1, lhs, rhs);
            c.V0 = mem.ReadU32(c.V1 + 152);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V1 + 152, c.V0);
            c.A0 = 4294967231;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(4, c.A0);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 &= c.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
            mem.WriteU32(c.V1 + 152, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.V1 + 152, c.V0);
            c.V1 = mem.ReadU32(c.T0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.T0, c.V1);
            lhs = c.A2;
            rhs = c.V1;
            c.V1 = c.A2 + c.V1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 6, 3, c.V1, lhs, rhs);
            ClearStatusBit7(c, mem);
            return;
        }
        // The signed halfword at +78 picks the stepping mode. A positive value N means step by one
        // only when the counter is a multiple of N, and zero or negative means step by -N on every
        // call.
        c.A0 = (uint)(short)mem.ReadU16(c.A3 + 78);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(4, c.A3 + 78, c.A0);
        if ((int)c.A0 > 0)
        {
            lhs = c.V0;
            rhs = c.A0;
            // This guard is needed because C# integer division throws on a zero divisor and on
            // int.MinValue / -1. The first case leaves LO and HI unchanged, and the second is
            // given fixed results.
            if (rhs != 0)
            {
                if (lhs == 0x80000000 && rhs == 0xFFFFFFFF)
                {
                    c.LO = 0x80000000;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)lhs / (int)rhs);
                    c.HI = (uint)((int)lhs % (int)rhs);
                }
            }
            if (Pgxp.CpuTracking)
                PgxpCpu.Div(2, 4, c.HI, c.LO, lhs, rhs, true);
            if (c.A0 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(1, c.At);
            if (c.A0 != c.At)
            {
                c.At = 0x80000000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(1, c.At);
            }
            else
            {
                c.At = 0x80000000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(1, c.At);
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            // Only the remainder is used. With +78 = 4, a counter of 8 gives remainder 0 and one
            // step, while 7 returns at once, leaving +84 and the flags untouched.
            c.V0 = c.HI;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mfhi(2, c.V0, c.HI);
            if (c.V0 != 0)
                return;
            c.V1 = mem.ReadU32(c.A3 + 148);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.A3 + 148, c.V1);
            c.A0 = mem.ReadU32(c.A3 + 172);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.A3 + 172, c.A0);
            lhs = c.A0;
            rhs = c.V1;
            // This is an unsigned comparison. If the target at +172 is below the current +148, the
            // current value drops by one.
            c.V0 = (uint)(c.A0 < c.V1 ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sltu(2, 4, 3, c.V0, lhs, rhs);
            if (c.V0 != 0)
            {
                lhs = c.V1;
                c.V0 = c.V1 - 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 3, -1, c.V0, lhs);
                mem.WriteU32(c.A3 + 148, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.A3 + 148, c.V0);
            }
            else
            {
                lhs = c.V1;
                // This decremented value is discarded. If current is below target it rises by one,
                // and if they are equal nothing is written.
                c.V0 = c.V1 - 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 3, -1, c.V0, lhs);
                lhs = c.V1;
                rhs = c.A0;
                c.V0 = (uint)(c.V1 < c.A0 ? 1 : 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sltu(2, 3, 4, c.V0, lhs, rhs);
                bool below = c.V0 != 0;
                lhs = c.V1;
                c.V0 = c.V1 + 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 3, 1, c.V0, lhs);
                if (below)
                {
                    mem.WriteU32(c.A3 + 148, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.A3 + 148, c.V0);
                }
            }
        }
        else
        {
            // In the non-positive mode T0 is reused to hold the target, because the table address
            // is no longer needed.
            c.V1 = mem.ReadU32(c.A3 + 148);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.A3 + 148, c.V1);
            c.T0 = mem.ReadU32(c.A3 + 172);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(8, c.A3 + 172, c.T0);
            lhs = c.T0;
            rhs = c.V1;
            c.V0 = (uint)(c.T0 < c.V1 ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sltu(2, 8, 3, c.V0, lhs, rhs);
            // V0 is zero here when the target is at or above the current value.
            if (c.V0 == 0)
            {
                lhs = c.V1;
                rhs = c.A0;
                c.V0 = c.V1 + c.A0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 3, 4, c.V0, lhs, rhs);
                lhs = c.V1;
                rhs = c.T0;
                c.V0 = (uint)(c.V1 < c.T0 ? 1 : 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sltu(2, 3, 8, c.V0, lhs, rhs);
                // When current equals target, the difference is computed but never stored, so +148
                // stays as it is.
                if (c.V0 == 0)
                {
                    lhs = c.V1;
                    rhs = c.A0;
                    c.V0 = c.V1 - c.A0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 3, 4, c.V0, lhs, rhs);
                }
                else
                {
                    // Subtracting a non-positive A0 raises the value, and the target is re-read
                    // before clamping. For example, current 100, target 110 and A0 = -20 store 120
                    // first, then overwrite it with 110.
                    lhs = c.V1;
                    rhs = c.A0;
                    c.V0 = c.V1 - c.A0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 3, 4, c.V0, lhs, rhs);
                    c.T0 = mem.ReadU32(c.A3 + 172);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(8, c.A3 + 172, c.T0);
                    mem.WriteU32(c.A3 + 148, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.A3 + 148, c.V0);
                    lhs = c.T0;
                    rhs = c.V0;
                    c.V0 = (uint)(c.T0 < c.V0 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sltu(2, 8, 2, c.V0, lhs, rhs);
                    if (c.V0 != 0)
                    {
                        mem.WriteU32(c.A3 + 148, c.T0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(8, c.A3 + 148, c.T0);
                    }
                }
            }
            else
            {
                // When current is above target, adding A0 lowers it, and the result is clamped up
                // to the target. For example, 100, target 90 and A0 = -20 give 80, which then
                // becomes 90.
                lhs = c.V1;
                rhs = c.A0;
                c.V0 = c.V1 + c.A0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 3, 4, c.V0, lhs, rhs);
                mem.WriteU32(c.A3 + 148, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.A3 + 148, c.V0);
                lhs = c.V0;
                rhs = c.T0;
                c.V0 = (uint)(c.V0 < c.T0 ? 1 : 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sltu(2, 2, 8, c.V0, lhs, rhs);
                if (c.V0 != 0)
                {
                    mem.WriteU32(c.A3 + 148, c.T0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(8, c.A3 + 148, c.T0);
                }
            }
        }
        // From here +84 = (+80 * +148 * 10) / (60 * g), where g is the word 4 bytes below the
        // pointer table. The multiply is signed 64-bit, but only its low 32 bits go into an
        // unsigned division.
        c.V0 = (uint)(short)mem.ReadU16(c.A3 + 80);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.A3 + 80, c.V0);
        c.V1 = mem.ReadU32(c.A3 + 148);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.A3 + 148, c.V1);
        lhs = c.V0;
        rhs = c.V1;
        // For example, +80 = 360, +148 = 100 and g = 60 give 36000 * 10 / 3600 = 100.
        long product = (long)(int)lhs * (int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
        c.A0 = 0x80070000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(4, c.A0);
        uint address = c.A0 - 10260;
        c.A0 = mem.ReadU32(address);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(4, address, c.A0);
        c.V0 = c.LO;
        if (Pgxp.CpuTracking)
            PgxpCpu.Mflo(2, c.V0, c.LO);
        lhs = c.V0;
        c.V1 = c.V0 << 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(3, 2, 2, c.V1, lhs);
        lhs = c.V1;
        rhs = c.V0;
        c.V1 += c.V0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        lhs = c.V1;
        c.V1 <<= 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(3, 3, 1, c.V1, lhs);
        lhs = c.A0;
        c.V0 = c.A0 << 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 4, 4, c.V0, lhs);
        lhs = c.V0;
        rhs = c.A0;
        c.V0 -= c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
        lhs = c.V0;
        c.V0 <<= 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
        lhs = c.V1;
        rhs = c.V0;
        // If the divisor is zero, LO and HI still hold the multiply result, and the check after it
        // calls Bios.Break.
        if (rhs != 0)
        {
            c.LO = lhs / rhs;
            c.HI = lhs % rhs;
        }
        if (Pgxp.CpuTracking)
            PgxpCpu.Div(3, 2, c.HI, c.LO, lhs, rhs, false);
        if (c.V0 == 0)
        {
            Bios.Break(c, m);
        }
        c.V1 = c.LO;
        if (Pgxp.CpuTracking)
            PgxpCpu.Mflo(3, c.V1, c.LO);
        // Only the low 16 bits are stored. Shifting them into the top of V1 tests that halfword as
        // signed, so a quotient of 0 or one like 0x18000 (halfword 0x8000) makes +84 equal to 1.
        mem.WriteU16(c.A3 + 84, (ushort)c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(3, c.A3 + 84, c.V1);
        lhs = c.V1;
        c.V1 <<= 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(3, 3, 16, c.V1, lhs);
        if ((int)c.V1 > 0)
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.A3 + 84, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.A3 + 84, c.V0);
        }
        // The counter stored earlier is read back. At zero the flags are cleared; otherwise they
        // are cleared only when +148 has reached +172, and any other case returns here.
        c.V0 = mem.ReadU32(c.A3 + 168);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.A3 + 168, c.V0);
        if (c.V0 == 0)
        {
            lhs = c.T1;
            // A2 gets the saved A0 index in its top half, ready for the same shift-by-14 table
            // offset used at entry.
            c.A2 = c.T1 << 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(6, 9, 16, c.A2, lhs);
        }
        else
        {
            lhs = c.T1;
            c.A2 = c.T1 << 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(6, 9, 16, c.A2, lhs);
            c.V1 = mem.ReadU32(c.A3 + 148);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.A3 + 148, c.V1);
            c.V0 = mem.ReadU32(c.A3 + 172);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.A3 + 172, c.V0);
            if (c.V1 != c.V0)
                return;
        }
        // The record address is rebuilt from scratch, with a fresh table read and 176 times the A1
        // index, rather than reusing A3.
        c.V0 = 2147942400;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        lhs = c.V0;
        c.V0 -= 10256;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, -10256, c.V0, lhs);
        lhs = c.A2;
        c.A2 = (uint)((int)c.A2 >> 14);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(6, 6, 14, c.A2, lhs);
        lhs = c.A2;
        rhs = c.V0;
        c.A2 += c.V0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(6, 6, 2, c.A2, lhs, rhs);
        lhs = c.A1;
        c.V0 = c.A1 << 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 5, 16, c.V0, lhs);
        lhs = c.V0;
        c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(2, 2, 16, c.V0, lhs);
        lhs = c.V0;
        c.V1 = c.V0 << 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(3, 2, 1, c.V1, lhs);
        lhs = c.V1;
        rhs = c.V0;
        c.V1 += c.V0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        lhs = c.V1;
        c.V1 <<= 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(3, 3, 2, c.V1, lhs);
        lhs = c.V1;
        rhs = c.V0;
        c.V1 -= c.V0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
        c.A1 = mem.ReadU32(c.A2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(5, c.A2, c.A1);
        lhs = c.V1;
        c.V1 <<= 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(3, 3, 4, c.V1, lhs);
        lhs = c.V1;
        rhs = c.A1;
        c.A1 = c.V1 + c.A1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(5, 3, 5, c.A1, lhs, rhs);
        c.V0 = mem.ReadU32(c.A1 + 152);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.A1 + 152, c.V0);
        // 4294967231 is 0xFFFFFFBF, so the AND clears bit 6 of the word at +152 and keeps every
        // other bit.
        c.A0 = 4294967231;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(4, c.A0);
        lhs = c.V0;
        rhs = c.A0;
        c.V0 &= c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
        mem.WriteU32(c.A1 + 152, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.A1 + 152, c.V0);
        // The table entry is loaded again so that V1 ends up as the record base, which
        // ClearStatusBit7 requires.
        c.V0 = mem.ReadU32(c.A2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.A2, c.V0);
        lhs = c.V1;
        rhs = c.V0;
        c.V1 += c.V0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        ClearStatusBit7(c, mem);
    }

    /// <summary>
    /// This is the tail shared by both clearing paths. The caller must have put the record base in
    /// c.V1, and the method does a read-modify-write of the word at +152 with mask 4294967167
    /// (0xFFFFFF7F), clearing bit 7. It leaves the new word in V0 and the mask in A0.
    /// </summary>
    private static void ClearStatusBit7(CpuContext c, PSMemory mem)
    {
        c.V0 = mem.ReadU32(c.V1 + 152);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.V1 + 152, c.V0);
        c.A0 = 4294967167;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(4, c.A0);
        uint lhs = c.V0;
        uint rhs = c.A0;
        c.V0 &= c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
        mem.WriteU32(c.V1 + 152, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.V1 + 152, c.V0);
    }
}
