/*
 * These two helpers take their input in A0 and return the result in V0. Each also mirrors every
 * CPU register it changes into PGXP tracking when that is on. func_800162AC wraps A0 to 0..4095
 * and reads a table of signed 16-bit entries, interpolating linearly across 16 sub-steps.
 * func_80016304 uses the GTE leading-count registers to find the highest bit position of A0. Both
 * overwrite A0 and other scratch registers, and callers see those changes.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;


public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800162AC(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory) m;
        {
            uint addImm;
            uint sltiuImm;
            uint sllvSrc;
            uint addiuImm;
            uint srlvShiftAmt;
            addImm = c.A0;
            // Wraps the input into one 4096-step period, so inputs 4096 and 0 read the same entry.
            c.A0 = c.A0 & 4095u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 4095, c.A0, addImm); }
            c.At = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            addiuImm = c.At;
            // At becomes the table's base address and is kept for both paths.
            c.At = c.At + 27400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, 27400, c.At, addiuImm); }
            sltiuImm = c.A0;
            // The low four bits are the fraction between two entries, and the upper eight bits
            // (0..255) select the entry.
            c.V1 = c.A0 & 15u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 4, 15, c.V1, sltiuImm); }
            // Exact entries skip interpolation. Example: input 560 gives fraction 0 and index 35,
            // so V0 is entry 35.
            if (c.V1 == 0u) {
                srlvShiftAmt = c.A0;
                c.A0 = c.A0 >> 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 4, 4, c.A0, srlvShiftAmt); }
            } else {
                sllvSrc = c.A0;
                c.A0 = c.A0 >> 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 4, 4, c.A0, sllvSrc); }
                uint sh; uint addOut;
                uint addIn1;
                sh = c.A0;
                c.A0 = c.A0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 1, c.A0, sh); }
                addOut = c.A0;
                addIn1 = c.At;
                // The entry address is base + index*2, and the sum is truncated to 32 bits.
                c.A0 = (uint)(((ulong) c.A0) + ((ulong) c.At));
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 1, c.A0, addOut, addIn1); }
                c.At = (uint) (short) memory.ReadU16(c.A0 + 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(1, (0u + (c.A0)), c.At); }
                // Reads the following entry, so index 255 touches entry 256 and the table needs
                // 257 entries.
                c.V0 = (uint) (short) memory.ReadU16(c.A0 + 2u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, 2u + (c.A0), c.V0); }
                uint subIn1; uint subIn2;
                subIn1 = c.V0;
                subIn2 = c.At;
                c.V0 = (uint)((ulong)c.V0 - (ulong)c.At);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 1, c.V0, subIn1, subIn2); }
                long mtInput;
                // The fraction (at most 15) times the entry difference fits in LO, so only LO is
                // used later, though HI is still set.
                mtInput = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)mtInput;
                c.HI = (uint)(mtInput >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true); }
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
                uint sraVal;
                sraVal = c.V0;
                // The arithmetic shift divides by 16, rounding toward negative. Example: input 568
                // gives fraction 8 and index 35, so V0 = t35 + (8*(t36 - t35))>>4, the midpoint.
                c.V0 = (uint)((int)c.V0 >> 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, sraVal); }
                uint addIn1_2; uint addIn2_2;
                addIn1_2 = c.V0;
                addIn2_2 = c.At;
                c.V0 = (uint)((ulong)c.V0 + (ulong)c.At);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 1, c.V0, addIn1_2, addIn2_2); }
                return;
            }
            {
                uint sllImm;
                uint addImm_3;
                uint addIn2_3;
                sllImm = c.A0;
                // Same address math as the interpolating path, and A0 is left holding the entry
                // address.
                c.A0 = c.A0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 1, c.A0, sllImm); }
                addImm_3 = c.A0;
                addIn2_3 = c.At;
                c.A0 = (uint)((ulong)c.A0 + (ulong)c.At);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 1, c.A0, addImm_3, addIn2_3); }
                c.V0 = (uint) (short) memory.ReadU16(c.A0 + 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (0u + (c.A0)), c.V0); }
            }
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016304(CpuContext c, IMemory m) {
        // The value goes into GTE register 30 before the zero test, so that register is updated
        // even for zero.
        Gte.Write(30, c.A0);
        {
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(30, 4, c.A0); }
        }
        if (c.A0 != 0u) {
            // On PlayStation GTE hardware, register 31 gives the count of leading bits equal to
            // the sign bit of register 30.
            c.A0 = Gte.Read(31);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(4, 31, c.A0); }
            c.V0 = 31u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            uint subIn1;
            uint subIn2;
            subIn1 = c.V0;
            subIn2 = c.A0;
            // For positive input this is the position of the highest set bit: 256 has 23 leading
            // zeros, giving 8. For negative input the count is of leading ones instead.
            c.V0 = (uint)((ulong)c.V0 - (ulong)c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, subIn1, subIn2); }
            return;
        }
        // Zero returns 0, the same as input 1, and A0 stays 0.
        c.V0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    }
}
