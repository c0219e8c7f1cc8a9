/*
 * Compares or measures two vectors of three signed 32-bit words, read at offsets 0, 4 and 8, using
 * the emulated CPU state in CpuContext and memory through PSMemory. func_80031BD0 tests whether
 * the difference of two vectors falls outside per-axis bounds and, on a miss, sets bit 0x8000 in a
 * word of an optional record. The other three each form a sum of squared, down-scaled differences,
 * pass it in A0 to func_8003D9DC, and scale its V0 result back up. Arguments arrive in A0–A3 and,
 * for the bounds test, in the caller's stack words at SP+16 and SP+20; results return in V0. Every
 * step is mirrored to PgxpCpu when Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Returns V0 = 0 only when each component of vector A1 minus vector A2 lies within
        /// inclusive signed bounds: dx against A3, dy against the stack word at SP+16, dz against
        /// SP+20. Any axis outside gives V0 = 1, and if A0 is non-zero the word at A0+168 gets bit
        /// 0x8000 first. Example: A1 = (100,0,0), A2 = (0,0,0), A3 = 50 gives dx = 100, and 50 &lt;
        /// 100, so it returns 1; with A3 = 100 the x test passes and y and z decide.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80031BD0(CpuContext c, IMemory m)
        {
            // The cast requires the memory passed in to be a PSMemory; any other IMemory throws
            // InvalidCastException.
            PSMemory mem = (PSMemory)m;
            // dx is formed from these two loads; the subtraction wraps as uint, and the
            // comparisons below read the results as signed ints.
            c.V1 = mem.ReadU32(c.A1 + 0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 0, c.V1);
            c.V0 = mem.ReadU32(c.A2 + 0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 0, c.V0);
            // The y and z bounds are the fifth and sixth arguments, read from the caller's stack
            // area; their negatives (T0, T2) and the negative of A3 (held in V0) serve as the
            // lower bounds.
            c.T1 = mem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 16, c.T1);
            c.T3 = mem.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 20, c.T3);
            { uint t = c.V1; uint s = c.V0; c.V1 = t - s; if (Pgxp.CpuTracking) PgxpCpu.Sub((int)3, 3, 2, c.V1, t, s); }
            { uint t = 0; uint s = c.A3; c.V0 = t - s; if (Pgxp.CpuTracking) PgxpCpu.Sub((int)2, 0, 7, c.V0, t, s); }
            { uint t = 0; uint s = c.T1; c.T0 = t - s; if (Pgxp.CpuTracking) PgxpCpu.Sub((int)8, 0, 9, c.T0, t, s); }
            { uint t = c.A3; uint s = c.V1; c.A3 = (int)t < (int)s ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt((int)7, 7, 3, c.A3, t, s); }
            // A3 is reused as the flag "dx is above its bound"; when set, control goes straight to
            // the hit path below without checking y or z.
            if (c.A3 != 0)
            {
                { uint t = 0; uint s = c.T3; c.T2 = t - s; if (Pgxp.CpuTracking) PgxpCpu.Sub((int)10, 0, 11, c.T2, t, s); }
            }
            else
            {
                { uint t = 0; uint s = c.T3; c.T2 = t - s; if (Pgxp.CpuTracking) PgxpCpu.Sub((int)10, 0, 11, c.T2, t, s); }
                { uint t = c.V1; uint s = c.V0; c.V0 = (int)t < (int)s ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt((int)2, 3, 2, c.V0, t, s); }
                // V0 is 1 when dx < -A3; only a dx inside both x bounds lets the y axis be
                // checked.
                if (c.V0 == 0)
                {
                    // dy loads, same wrapping subtraction as for x.
                    c.V0 = mem.ReadU32(c.A1 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4, c.V0);
                    c.V1 = mem.ReadU32(c.A2 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 4, c.V1);
                    { uint t = c.V0; uint s = c.V1; c.V1 = t - s; if (Pgxp.CpuTracking) PgxpCpu.Sub((int)3, 2, 3, c.V1, t, s); }
                    { uint t = c.T1; uint s = c.V1; c.V0 = (int)t < (int)s ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt((int)2, 9, 3, c.V0, t, s); }
                    // T1 < dy means dy is above its bound; this branch reaches the hit path
                    // whatever the lower-bound comparison inside it yields.
                    if (c.V0 != 0)
                    {
                        { uint t = c.V1; uint s = c.T0; c.V0 = (int)t < (int)s ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt((int)2, 3, 8, c.V0, t, s); }
                    }
                    else
                    {
                        { uint t = c.V1; uint s = c.T0; c.V0 = (int)t < (int)s ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt((int)2, 3, 8, c.V0, t, s); }
                        // dy < -T1 also counts as a hit; a dy inside both y bounds leads to the
                        // same pair of checks on z against T3 and T2.
                        if (c.V0 == 0)
                        {
                            // dz loads, compared against T3 above and T2 below.
                            c.V0 = mem.ReadU32(c.A1 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 8, c.V0);
                            c.V1 = mem.ReadU32(c.A2 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 8, c.V1);
                            { uint t = c.V0; uint s = c.V1; c.V1 = t - s; if (Pgxp.CpuTracking) PgxpCpu.Sub((int)3, 2, 3, c.V1, t, s); }
                            { uint t = c.T3; uint s = c.V1; c.V0 = (int)t < (int)s ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt((int)2, 11, 3, c.V0, t, s); }
                            if (c.V0 != 0)
                            {
                                { uint t = c.V1; uint s = c.T2; c.V0 = (int)t < (int)s ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt((int)2, 3, 10, c.V0, t, s); }
                            }
                            else
                            {
                                { uint t = c.V1; uint s = c.T2; c.V0 = (int)t < (int)s ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt((int)2, 3, 10, c.V0, t, s); }
                                // Reaching here means all three differences are within bounds
                                // inclusively (dz equal to T3 still counts as inside), so V0 = 0
                                // and the record at A0 is left untouched.
                                if (c.V0 == 0)
                                {
                                    c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move((int)2, 0, c.V0);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            // A0 of zero skips the write, so the test can run without a record; the flag is ORed
            // in, keeping the word's other bits.
            if (c.A0 != 0)
            {
                c.V0 = mem.ReadU32(c.A0 + 168); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 168, c.V0);
                { uint t = c.V0; c.V0 = c.V0 | 0x8000; if (Pgxp.CpuTracking) PgxpCpu.Ori((int)2, 2, 32768, c.V0, t); }
                mem.WriteU32(c.A0 + 168, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)2, c.A0 + 168, c.V0);
            }
            // Hit result; any V0 computed in the branches above is overwritten here.
            c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
        }

        /// <summary>
        /// Passes dx²+dy²+dz² in A0 to func_8003D9DC, where each d is (A0[i] − A1[i]) shifted right
        /// arithmetically by 8, and returns that call's V0 shifted left by 8. The pre-shift keeps
        /// each square within 32 bits: a difference of 0x10000 becomes 256 and squares to 65536,
        /// whereas unshifted it would square to 2^32 with nothing left in LO. Only LO is kept, so
        /// the sum wraps past 32 bits. Example: differences (512, 768, 0) become (2, 3, 0), giving
        /// A0 = 4 + 9 + 0 = 13.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80031C74(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            { uint t = c.SP; c.SP = c.SP - 40; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)29, 29, (short)(-40), c.SP, t); }
            // A 40-byte frame is opened and RA saved at SP+32 because the call below overwrites
            // RA; it is reloaded before SP is restored.
            mem.WriteU32(c.SP + 32, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)31, c.SP + 32, c.RA);
            c.V0 = mem.ReadU32(c.A0 + 0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0, c.V0);
            c.V1 = mem.ReadU32(c.A1 + 0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 0, c.V1);
            { uint t = c.V0; uint s = c.V1; c.V0 = t - s; if (Pgxp.CpuTracking) PgxpCpu.Sub((int)2, 2, 3, c.V0, t, s); }
            { uint t = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)2, 2, 8, c.V0, t); }
            { uint a = c.V0; uint b = c.V0; long r = (long)(int)a * (long)(int)b; c.LO = (uint)r; c.HI = (uint)(r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((int)2, 2, c.HI, c.LO, a, b, true); }
            // The shifted x difference goes to the frame slot at SP+16; y and z go to SP+20 and
            // SP+24 the same way.
            mem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)2, c.SP + 16, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0);
            c.V1 = mem.ReadU32(c.A1 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4, c.V1);
            // dx² is taken from LO here, before the next multiply overwrites LO; moving this below
            // that multiply would lose it.
            c.A3 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
            { uint t = c.V0; uint s = c.V1; c.V0 = t - s; if (Pgxp.CpuTracking) PgxpCpu.Sub((int)2, 2, 3, c.V0, t, s); }
            { uint t = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)2, 2, 8, c.V0, t); }
            { uint a = c.V0; uint b = c.V0; long r = (long)(int)a * (long)(int)b; c.LO = (uint)r; c.HI = (uint)(r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((int)2, 2, c.HI, c.LO, a, b, true); }
            mem.WriteU32(c.SP + 20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)2, c.SP + 20, c.V0);
            c.V1 = mem.ReadU32(c.A1 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 8, c.V1);
            c.V0 = mem.ReadU32(c.A0 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8, c.V0);
            // A2 takes dy² the same way, before the z multiply replaces LO.
            c.A2 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            { uint t = c.V0; uint s = c.V1; c.V0 = t - s; if (Pgxp.CpuTracking) PgxpCpu.Sub((int)2, 2, 3, c.V0, t, s); }
            { uint t = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)2, 2, 8, c.V0, t); }
            { uint a = c.V0; uint b = c.V0; long r = (long)(int)a * (long)(int)b; c.LO = (uint)r; c.HI = (uint)(r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((int)2, 2, c.HI, c.LO, a, b, true); }
            mem.WriteU32(c.SP + 24, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)2, c.SP + 24, c.V0);
            { uint t = c.A3; uint s = c.A2; c.A0 = t + s; if (Pgxp.CpuTracking) PgxpCpu.Add((int)4, 7, 6, c.A0, t, s); }
            // V1 takes dz², and A0 becomes the three-term sum, wrapping as uint.
            c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            { uint t = c.A0; uint s = c.V1; c.A0 = t + s; if (Pgxp.CpuTracking) PgxpCpu.Add((int)4, 4, 3, c.A0, t, s); }
            // RA is loaded with the address following the call site, as a MIPS jal would, before
            // func_8003D9DC runs with the sum in A0.
            c.RA = 0x80031CE0; if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
            func_8003D9DC(c, m);
            // The V0 result is shifted left by 8, scaling it by 256, the same factor taken off
            // each difference.
            c.RA = mem.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
            { uint t = c.V0; c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll((int)2, 2, 8, c.V0, t); }
            { uint t = c.SP; c.SP = c.SP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)29, 29, (short)40, c.SP, t); }
        }

        /// <summary>
        /// Same as func_80031C74 but over x and z only (offsets 0 and 8): A0 = dx² + dz² with both
        /// differences shifted right by 8, and the V0 from func_8003D9DC shifted left by 8.
        /// Example: differences (256, any, −512) give (1, −2) and A0 = 1 + 4 = 5; the arithmetic
        /// shift keeps the sign and squaring removes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80031CF0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            { uint t = c.SP; c.SP = c.SP - 40; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)29, 29, (short)(-40), c.SP, t); }
            // RA is saved across the call; only the x and z slots at SP+16 and SP+24 are written,
            // SP+20 is left as is.
            mem.WriteU32(c.SP + 32, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)31, c.SP + 32, c.RA);
            c.V0 = mem.ReadU32(c.A0 + 0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0, c.V0);
            c.V1 = mem.ReadU32(c.A1 + 0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 0, c.V1);
            { uint t = c.V0; uint s = c.V1; c.V0 = t - s; if (Pgxp.CpuTracking) PgxpCpu.Sub((int)2, 2, 3, c.V0, t, s); }
            { uint t = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)2, 2, 8, c.V0, t); }
            { uint a = c.V0; uint b = c.V0; long r = (long)(int)a * (long)(int)b; c.LO = (uint)r; c.HI = (uint)(r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((int)2, 2, c.HI, c.LO, a, b, true); }
            mem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)2, c.SP + 16, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8, c.V0);
            c.V1 = mem.ReadU32(c.A1 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 8, c.V1);
            // dx² is captured from LO before the z multiply replaces it.
            c.A2 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            { uint t = c.V0; uint s = c.V1; c.V0 = t - s; if (Pgxp.CpuTracking) PgxpCpu.Sub((int)2, 2, 3, c.V0, t, s); }
            { uint t = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)2, 2, 8, c.V0, t); }
            { uint a = c.V0; uint b = c.V0; long r = (long)(int)a * (long)(int)b; c.LO = (uint)r; c.HI = (uint)(r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((int)2, 2, c.HI, c.LO, a, b, true); }
            mem.WriteU32(c.SP + 24, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)2, c.SP + 24, c.V0);
            c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            { uint t = c.A2; uint s = c.V1; c.A0 = t + s; if (Pgxp.CpuTracking) PgxpCpu.Add((int)4, 6, 3, c.A0, t, s); }
            // Return address for the call, as a jal would set it.
            c.RA = 0x80031D3C; if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
            func_8003D9DC(c, m);
            c.RA = mem.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
            { uint t = c.V0; c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll((int)2, 2, 8, c.V0, t); }
            { uint t = c.SP; c.SP = c.SP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)29, 29, (short)40, c.SP, t); }
        }

        /// <summary>
        /// Like func_80031CF0 over x and z, but with a 16-bit shift both ways: each difference
        /// loses its low 16 bits before squaring, and the result from func_8003D9DC is shifted left
        /// by 16. Any int difference stays below 32768 in magnitude after the shift, so each square
        /// fits in 2^30, while differences under 65536 drop to 0 or −1. Example: differences
        /// 0x30000 and −0x20000 become 3 and −2, so A0 = 9 + 4 = 13.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80031D4C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            { uint t = c.SP; c.SP = c.SP - 40; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)29, 29, (short)(-40), c.SP, t); }
            mem.WriteU32(c.SP + 32, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)31, c.SP + 32, c.RA);
            c.V0 = mem.ReadU32(c.A0 + 0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0, c.V0);
            c.V1 = mem.ReadU32(c.A1 + 0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 0, c.V1);
            { uint t = c.V0; uint s = c.V1; c.V0 = t - s; if (Pgxp.CpuTracking) PgxpCpu.Sub((int)2, 2, 3, c.V0, t, s); }
            { uint t = c.V0; c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)2, 2, 16, c.V0, t); }
            { uint a = c.V0; uint b = c.V0; long r = (long)(int)a * (long)(int)b; c.LO = (uint)r; c.HI = (uint)(r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((int)2, 2, c.HI, c.LO, a, b, true); }
            mem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)2, c.SP + 16, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8, c.V0);
            c.V1 = mem.ReadU32(c.A1 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 8, c.V1);
            // dx² is taken from LO before the z multiply replaces it.
            c.A2 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            { uint t = c.V0; uint s = c.V1; c.V0 = t - s; if (Pgxp.CpuTracking) PgxpCpu.Sub((int)2, 2, 3, c.V0, t, s); }
            { uint t = c.V0; c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)2, 2, 16, c.V0, t); }
            { uint a = c.V0; uint b = c.V0; long r = (long)(int)a * (long)(int)b; c.LO = (uint)r; c.HI = (uint)(r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult((int)2, 2, c.HI, c.LO, a, b, true); }
            mem.WriteU32(c.SP + 24, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)2, c.SP + 24, c.V0);
            c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            { uint t = c.A2; uint s = c.V1; c.A0 = t + s; if (Pgxp.CpuTracking) PgxpCpu.Add((int)4, 6, 3, c.A0, t, s); }
            c.RA = 0x80031D98; if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
            func_8003D9DC(c, m);
            // RA is restored, the result is scaled by 65536 after the call, and then the 40-byte
            // frame is released.
            c.RA = mem.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
            { uint t = c.V0; c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll((int)2, 2, 16, c.V0, t); }
            { uint t = c.SP; c.SP = c.SP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)29, 29, (short)40, c.SP, t); }
        }
    }
}
