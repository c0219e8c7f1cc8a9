/*
 * Rescales a three-component vector held in GTE control registers 5–7, plus related stored values,
 * by one common power-of-two shift, then writes three offset words and may continue into
 * func_80041F18. Bit 28 of the word at SP+0x1C picks the path: when it is set, 0x770 is simply
 * added to three loaded words, which are stored at V1+240..248. Otherwise the shift count in A0
 * starts from an approximate length of the GTE vector. It grows until three halfwords reached
 * through the pointer at SP+0x14 each fit within ±16384, and is then applied to them, to the GTE
 * registers and to the word at V1+252. The 0x770 offset is reduced by what the length estimate
 * lost to that shift, and a nonzero shift loads T0–T4 and calls func_80041F18. Each register step
 * is mirrored into PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80040CD4(CpuContext c, IMemory m)
    {
        // The cast assumes the memory object is a PSMemory; any other IMemory throws
        // InvalidCastException here.
        PSMemory mem = (PSMemory)m;
        c.A1 = mem.ReadU32(c.SP + 0x1C);
        // PgxpCpu calls name registers by MIPS number (4 = A0, 5 = A1, 6 = A2, 7 = A3, 24 = T8, 25
        // = T9), so the tracker follows the same dataflow as the arithmetic beside it.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x1C, c.A1);
        c.T8 = Gte.ReadControl(5);
        // A value read from the GTE carries no tracked precision, so the destination register's
        // PGXP state is dropped.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
        {
            uint prev = c.A1;
            // Shifting left by 3 moves bit 28 of the loaded word into the sign bit, which the next
            // test reads.
            c.A1 = unchecked(c.A1 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, prev);
        }
        c.T9 = Gte.ReadControl(6);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(25);
        // Bit 28 set: skip all rescaling and store only the three loaded words plus the fixed
        // 0x770 offset.
        if ((int)(c.A1) < 0)
        {
            c.T9 = 0x770;
            if (Pgxp.CpuTracking) PgxpCpu.Const(25, c.T9);
            c.T8 = mem.ReadU32(c.GP + 280);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.GP + 280, c.T8);
            c.A1 = mem.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 72, c.A1);
            c.A2 = mem.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 76, c.A2);
            {
                uint lhs = c.T8;
                uint rhs = c.T9;
                c.T8 = unchecked(lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 25, c.T8, lhs, rhs);
            }
            {
                uint lhs = c.A1;
                uint rhs = c.T9;
                c.A1 = unchecked(lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 25, c.A1, lhs, rhs);
            }
            {
                uint lhs = c.A2;
                uint rhs = c.T9;
                c.A2 = unchecked(lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 25, c.A2, lhs, rhs);
            }
            // The three results land in consecutive words at V1+240, +244 and +248; V1 must
            // already point at that block on entry.
            mem.WriteU32(c.V1 + 240, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 240, c.T8);
            mem.WriteU32(c.V1 + 244, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1 + 244, c.A1);
            mem.WriteU32(c.V1 + 248, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V1 + 248, c.A2);
            return;
        }
        c.A0 = Gte.ReadControl(7);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        // Each component is replaced by its magnitude as 0 minus the value; int.MinValue stays
        // negative after this.
        if ((int)(c.T8) < 0)
        {
            uint lhs = 0;
            uint rhs = c.T8;
            c.T8 = unchecked(lhs - rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 0, 24, c.T8, lhs, rhs);
        }
        if ((int)(c.T9) < 0)
        {
            uint lhs = 0;
            uint rhs = c.T9;
            c.T9 = unchecked(lhs - rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 0, 25, c.T9, lhs, rhs);
        }
        if ((int)(c.A0) < 0)
        {
            uint lhs = 0;
            uint rhs = c.A0;
            c.A0 = unchecked(lhs - rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, lhs, rhs);
        }
        {
            // The signed difference decides ordering: afterwards T8 holds the larger magnitude of
            // the first two and T9 the smaller.
            uint lhs = c.T8;
            uint rhs = c.T9;
            c.A1 = unchecked(lhs - rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 24, 25, c.A1, lhs, rhs);
        }
        // A positive difference keeps the order; zero or negative swaps T8 and T9 through A1.
        if ((int)(c.A1) > 0)
        {
            c.A1 = c.T8;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 24, c.A1);
        }
        else
        {
            c.A1 = c.T8;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 24, c.A1);
            c.T8 = c.T9;
            if (Pgxp.CpuTracking) PgxpCpu.Move(24, 25, c.T8);
            c.T9 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(25, 5, c.T9);
        }
        {
            // Same compare-and-swap against A0, so T8 ends as the largest of the three magnitudes
            // and T9, A0 hold the other two.
            uint lhs = c.T8;
            uint rhs = c.A0;
            c.A1 = unchecked(lhs - rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 24, 4, c.A1, lhs, rhs);
        }
        if ((int)(c.A1) > 0)
        {
            c.A1 = c.T8;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 24, c.A1);
        }
        else
        {
            c.A1 = c.T8;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 24, c.A1);
            c.T8 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(24, 4, c.T8);
            c.A0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
        }
        {
            // The smaller two are quartered before adding, giving length ≈ max + min/4 + mid/4.
            uint prev = c.T9;
            c.T9 = c.T9 >> 2;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 25, 2, c.T9, prev);
        }
        {
            uint prev = c.A0;
            c.A0 = c.A0 >> 2;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 2, c.A0, prev);
        }
        {
            uint lhs = c.T8;
            uint rhs = c.T9;
            c.T8 = unchecked(lhs + rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 25, c.T8, lhs, rhs);
        }
        {
            // Example: magnitudes 0x10000, 0x4000, 0x8000 give 0x10000 + 0x1000 + 0x2000 =
            // 0x13000.
            uint lhs = c.T8;
            uint rhs = c.A0;
            c.T8 = unchecked(lhs + rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 4, c.T8, lhs, rhs);
        }
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        // T9 keeps the unshifted estimate for the offset reduction computed after the loops.
        c.T9 = c.T8;
        if (Pgxp.CpuTracking) PgxpCpu.Move(25, 24, c.T9);
        {
            uint prev = c.T8;
            // Only bits from 15 upward count toward the shift, so estimates below 0x8000 leave A0
            // at 0.
            c.T8 = c.T8 >> 15;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 15, c.T8, prev);
        }
        // A0 counts how many halvings empty T8, i.e. its bit length. Example: 0x13000 >> 15 = 2,
        // then 2→1 (A0=1), 1→0 (A0=2), stop.
        while (true)
        {
            Interrupts.Poll(c, m);
            // The shift on the exit path acts on zero and leaves T8 at zero.
            if (c.T8 == 0)
            {
                uint prev = c.T8;
                c.T8 = (uint)((int)(c.T8) >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 24, 1, c.T8, prev);
                break;
            }
            {
                uint prev = c.T8;
                c.T8 = (uint)((int)(c.T8) >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 24, 1, c.T8, prev);
            }
            {
                uint prev = c.A0;
                c.A0 = unchecked(c.A0 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, prev);
            }
        }
        // The word at SP+0x14 is a pointer to a block whose halfwords at +20, +24 and +28 are
        // scaled together.
        c.T8 = mem.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 0x14, c.T8);
        // Halfwords are sign-extended, so negative components stay negative through the arithmetic
        // shifts below.
        c.A1 = (uint)(short)mem.ReadU16(c.T8 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.T8 + 20, c.A1);
        c.A2 = (uint)(short)mem.ReadU16(c.T8 + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.T8 + 24, c.A2);
        c.A3 = (uint)(short)mem.ReadU16(c.T8 + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.T8 + 28, c.A3);
        {
            // Pre-scale all three by the length-derived shift; the count is masked to 0..31 like a
            // MIPS variable shift.
            uint shift = c.A0;
            uint value = c.A1;
            c.A1 = (uint)((int)(value) >> (int)(shift & 0x1F));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, (int)(shift) & 0x1F, c.A1, value);
        }
        {
            uint shift = c.A0;
            uint value = c.A2;
            c.A2 = (uint)((int)(value) >> (int)(shift & 0x1F));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, (int)(shift) & 0x1F, c.A2, value);
        }
        {
            uint shift = c.A0;
            uint value = c.A3;
            c.A3 = (uint)((int)(value) >> (int)(shift & 0x1F));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, (int)(shift) & 0x1F, c.A3, value);
        }
        // First of three limit loops: while |A1| exceeds 16384, halve all three values and count
        // one more shift in A0.
        while (true)
        {
            Interrupts.Poll(c, m);
            // V0 becomes |A1| − 16384; the negative branch computes the magnitude as 0 − A1 before
            // subtracting.
            if ((int)(c.A1) >= 0)
            {
                uint prev = c.A1;
                c.V0 = unchecked(c.A1 - 16384);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)(-16384), c.V0, prev);
            }
            else
            {
                {
                    uint prev = c.A1;
                    c.V0 = unchecked(c.A1 - 16384);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)(-16384), c.V0, prev);
                }
                {
                    uint lhs = 0;
                    uint rhs = c.A1;
                    c.V0 = unchecked(lhs - rhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 5, c.V0, lhs, rhs);
                }
                {
                    uint prev = c.V0;
                    c.V0 = unchecked(c.V0 - 16384);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-16384), c.V0, prev);
                }
            }
            // Stop once the magnitude is at most 16384. Example: A1 = −0x6000 gives 0x2000 > 0, so
            // one halving yields −0x3000, and the next check exits.
            if ((int)(c.V0) <= 0) break;
            {
                // All three are halved together with A0 incremented, so they keep one shared scale
                // that matches A0.
                uint prev = c.A1;
                c.A1 = (uint)((int)(c.A1) >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 1, c.A1, prev);
            }
            {
                uint prev = c.A2;
                c.A2 = (uint)((int)(c.A2) >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 1, c.A2, prev);
            }
            {
                uint prev = c.A3;
                c.A3 = (uint)((int)(c.A3) >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 1, c.A3, prev);
            }
            {
                uint prev = c.A0;
                c.A0 = unchecked(c.A0 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, prev);
            }
        }
        // Same limit for A2; halvings done by the A1 loop are already in place, and further passes
        // shrink A1 again as well.
        while (true)
        {
            Interrupts.Poll(c, m);
            if ((int)(c.A2) >= 0)
            {
                uint prev = c.A2;
                c.V0 = unchecked(c.A2 - 16384);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, (short)(-16384), c.V0, prev);
            }
            else
            {
                {
                    uint prev = c.A2;
                    c.V0 = unchecked(c.A2 - 16384);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, (short)(-16384), c.V0, prev);
                }
                {
                    uint lhs = 0;
                    uint rhs = c.A2;
                    c.V0 = unchecked(lhs - rhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 6, c.V0, lhs, rhs);
                }
                {
                    uint prev = c.V0;
                    c.V0 = unchecked(c.V0 - 16384);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-16384), c.V0, prev);
                }
            }
            if ((int)(c.V0) <= 0) break;
            {
                uint prev = c.A1;
                c.A1 = (uint)((int)(c.A1) >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 1, c.A1, prev);
            }
            {
                uint prev = c.A2;
                c.A2 = (uint)((int)(c.A2) >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 1, c.A2, prev);
            }
            {
                uint prev = c.A3;
                c.A3 = (uint)((int)(c.A3) >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 1, c.A3, prev);
            }
            {
                uint prev = c.A0;
                c.A0 = unchecked(c.A0 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, prev);
            }
        }
        // Same limit for A3; after this loop all three magnitudes are at most 16384 and A0 is the
        // final shift.
        while (true)
        {
            Interrupts.Poll(c, m);
            if ((int)(c.A3) >= 0)
            {
                uint prev = c.A3;
                c.V0 = unchecked(c.A3 - 16384);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, (short)(-16384), c.V0, prev);
            }
            else
            {
                {
                    uint prev = c.A3;
                    c.V0 = unchecked(c.A3 - 16384);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, (short)(-16384), c.V0, prev);
                }
                {
                    uint lhs = 0;
                    uint rhs = c.A3;
                    c.V0 = unchecked(lhs - rhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 7, c.V0, lhs, rhs);
                }
                {
                    uint prev = c.V0;
                    c.V0 = unchecked(c.V0 - 16384);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-16384), c.V0, prev);
                }
            }
            if ((int)(c.V0) <= 0) break;
            {
                uint prev = c.A1;
                c.A1 = (uint)((int)(c.A1) >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 1, c.A1, prev);
            }
            {
                uint prev = c.A2;
                c.A2 = (uint)((int)(c.A2) >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 1, c.A2, prev);
            }
            {
                uint prev = c.A3;
                c.A3 = (uint)((int)(c.A3) >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 1, c.A3, prev);
            }
            {
                uint prev = c.A0;
                c.A0 = unchecked(c.A0 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, prev);
            }
        }
        // Values loaded as halfwords go back as full words, so each store also writes the
        // sign-extended upper half over the two bytes that follow.
        mem.WriteU32(c.T8 + 20, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.T8 + 20, c.A1);
        mem.WriteU32(c.T8 + 24, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T8 + 24, c.A2);
        mem.WriteU32(c.T8 + 28, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.T8 + 28, c.A3);
        // The final shift count is saved at V1+236.
        mem.WriteU32(c.V1 + 236, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 236, c.A0);
        // The GTE components are reread because T8, T9 and A0 were overwritten, then shifted by
        // the final count and written back.
        c.T8 = Gte.ReadControl(5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
        c.A1 = Gte.ReadControl(6);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        c.A2 = Gte.ReadControl(7);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
        {
            uint shift = c.A0;
            uint value = c.T8;
            c.T8 = (uint)((int)(value) >> (int)(shift & 0x1F));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 24, (int)(shift) & 0x1F, c.T8, value);
        }
        {
            uint shift = c.A0;
            uint value = c.A1;
            c.A1 = (uint)((int)(value) >> (int)(shift & 0x1F));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, (int)(shift) & 0x1F, c.A1, value);
        }
        {
            uint shift = c.A0;
            uint value = c.A2;
            c.A2 = (uint)((int)(value) >> (int)(shift & 0x1F));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, (int)(shift) & 0x1F, c.A2, value);
        }
        Gte.WriteControl(5, c.T8);
        Gte.WriteControl(6, c.A1);
        // The word at V1+252 gets the same arithmetic shift, keeping it on the same scale as the
        // GTE vector.
        c.A1 = mem.ReadU32(c.V1 + 252);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 252, c.A1);
        Gte.WriteControl(7, c.A2);
        {
            uint shift = c.A0;
            uint value = c.A1;
            c.A1 = (uint)((int)(value) >> (int)(shift & 0x1F));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, (int)(shift) & 0x1F, c.A1, value);
        }
        mem.WriteU32(c.V1 + 252, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1 + 252, c.A1);
        {
            // A2 = estimate − (estimate >> A0), the part of the length removed by the shift.
            // Example: 0x13000 with A0=2 gives 0x13000 − 0x4C00 = 0xE400.
            uint shift = c.A0;
            uint value = c.T9;
            c.A2 = (uint)((int)(value) >> (int)(shift & 0x1F));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 25, (int)(shift) & 0x1F, c.A2, value);
        }
        {
            uint lhs = c.T9;
            uint rhs = c.A2;
            c.A2 = unchecked(lhs - rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 25, 6, c.A2, lhs, rhs);
        }
        c.T9 = 0x770;
        if (Pgxp.CpuTracking) PgxpCpu.Const(25, c.T9);
        // With A0 zero, estimate >> 0 equals the estimate, so A2 is 0 and T9 stays 0x770.
        if (c.A0 == 0)
        {
            uint prev = c.A2;
            c.A2 = (uint)((int)(c.A2) >> 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 5, c.A2, prev);
        }
        else
        {
            {
                uint prev = c.A2;
                c.A2 = (uint)((int)(c.A2) >> 5);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 5, c.A2, prev);
            }
            {
                // Offset drops by a 32nd of the lost length. Example: 0xE400 >> 5 = 0x720, so T9 =
                // 0x770 − 0x720 = 0x50.
                uint lhs = c.T9;
                uint rhs = c.A2;
                c.T9 = unchecked(lhs - rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 25, 6, c.T9, lhs, rhs);
            }
        }
        // Same three loads and stores as the early path, but with the adjusted offset in T9.
        c.T8 = mem.ReadU32(c.GP + 280);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.GP + 280, c.T8);
        c.A1 = mem.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 72, c.A1);
        c.A2 = mem.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 76, c.A2);
        {
            uint lhs = c.T8;
            uint rhs = c.T9;
            c.T8 = unchecked(lhs + rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 25, c.T8, lhs, rhs);
        }
        {
            uint lhs = c.A1;
            uint rhs = c.T9;
            c.A1 = unchecked(lhs + rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 25, c.A1, lhs, rhs);
        }
        {
            uint lhs = c.A2;
            uint rhs = c.T9;
            c.A2 = unchecked(lhs + rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 25, c.A2, lhs, rhs);
        }
        mem.WriteU32(c.V1 + 240, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 240, c.T8);
        mem.WriteU32(c.V1 + 244, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1 + 244, c.A1);
        mem.WriteU32(c.V1 + 248, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V1 + 248, c.A2);
        // With no shift applied, nothing more is needed and func_80041F18 is not called.
        if (c.A0 == 0) return;
        // T0 = 0x1000 scaled by the shift; e.g. A0=2 gives 0x400.
        c.T0 = 0x1000;
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        {
            uint shift = c.A0;
            uint value = c.T0;
            c.T0 = (uint)((int)(value) >> (int)(shift & 0x1F));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 8, (int)(shift) & 0x1F, c.T0, value);
        }
        // T1 and T3 are zeroed and T2, T4 copy T0; these registers, with A0 still holding the
        // shift, are what func_80041F18 receives through the shared context.
        c.T1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        c.T2 = c.T0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(10, 8, c.T2);
        c.T3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
        c.T4 = c.T0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(12, 8, c.T4);
        func_80041F18(c, m);
    }
}
