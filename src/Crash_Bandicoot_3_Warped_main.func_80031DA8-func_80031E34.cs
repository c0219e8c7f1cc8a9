/*
 * Four helpers compute 12-bit circular values (0 to 4095) from the emulated CPU registers and
 * return them in V0. func_80031DA8 and func_80031DDC read two records through A0 and A1, subtract
 * the first record's words from the second's, pass the two differences to ratan2, and mask its V0
 * result to 12 bits. The two differ only in whether the second word sits at offset 8 or at offset
 * 4. func_80031E10 and func_80031E34 move the value in A0 toward the value in A1 by a fraction
 * A2/256 of their wrapped difference, and func_80031E34 first limits that difference to plus or
 * minus A3.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// A 24-byte frame keeps only the caller's RA at SP+16, because the call below overwrites
        /// RA. The words at offset 0 give A0 and the words at offset 8 give A1, each as second
        /// record minus first: first {0: 100, 8: 50} and second {0: 300, 8: 20} pass A0 = 200 and
        /// A1 = -30.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80031DA8(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is not a PSMemory; all reads and writes go
            // through the concrete type.
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
            {
                var v1 = c.SP;
                c.SP = unchecked(c.SP - 24u);
                // Each PgxpCpu call repeats the operation just done, naming MIPS registers by
                // number (29 SP, 31 RA, 2 V0, 3 V1, 4 to 7 A0 to A3) along with the values
                // involved. It runs only while Pgxp.CpuTracking is set.
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-24), c.SP, v1); }
                mem.WriteU32(c.SP + unchecked(16u), c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, unchecked(c.SP + (16u)), c.RA); }

                // A1 is read as a pointer at offsets 0 and 8 before the last load overwrites it,
                // so these loads must stay in this order.
                c.A2 = mem.ReadU32(c.A1 + unchecked(0u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A1, c.A2); }
                c.V0 = mem.ReadU32(c.A0 + unchecked(0u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }
                c.V1 = mem.ReadU32(c.A1 + unchecked(8u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, unchecked(c.A1 + (8u)), c.V1); }
                c.A1 = mem.ReadU32(c.A0 + unchecked(8u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, unchecked(c.A0 + (8u)), c.A1); }
                var t3 = c.A2;
                var t4 = c.V0;
                c.A0 = unchecked(t3 - t4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 6, 2, c.A0, t3, t4); }
                var t5 = c.V1;
                var t6 = c.A1;
                c.A1 = unchecked(t5 - t6);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 3, 5, c.A1, t5, t6); }
                // RA gets the fixed return address a MIPS call would leave, so ratan2 sees the
                // expected register state. The caller's copy is reloaded from the frame right
                // after the call.
                c.RA = unchecked((uint)(int)0x80031DCCL); if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                ratan2(c, m);
                c.RA = mem.ReadU32(c.SP + unchecked(16u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, unchecked(c.SP + (16u)), c.RA); }

                var t7 = c.V0;
                // Only the low 12 bits of ratan2's result are kept, so every value folds into 0 to
                // 4095: 4096 becomes 0 and -1 becomes 4095.
                c.V0 = unchecked(c.V0 & (uint)0xFFF);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0xFFF, c.V0, t7); }
                var t8 = c.SP;
                // The frame is released last, which hands SP back exactly as the caller had it.
                c.SP = unchecked(c.SP + (24));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, t8); }
                return;
            }
        }

        /// <summary>
        /// Works the same way as func_80031DA8, except the second word of each record is read at
        /// offset 4 instead of 8. The arguments to ratan2 are therefore the differences at offsets
        /// 0 and 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80031DDC(CpuContext c, IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
            {
                var v1 = c.SP;
                c.SP = unchecked(c.SP - 24u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-24), c.SP, v1); }
                mem.WriteU32(c.SP + unchecked(16u), c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, unchecked(c.SP + (16u)), c.RA); }

                c.A2 = mem.ReadU32(c.A1 + unchecked(0u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A1, c.A2); }
                c.V0 = mem.ReadU32(c.A0 + unchecked(0u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }
                c.V1 = mem.ReadU32(c.A1 + unchecked(4u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, unchecked(c.A1 + (4u)), c.V1); }
                c.A1 = mem.ReadU32(c.A0 + unchecked(4u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, unchecked(c.A0 + (4u)), c.A1); }
                var t3 = c.A2;
                var t4 = c.V0;
                c.A0 = unchecked(t3 - t4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 6, 2, c.A0, t3, t4); }
                var t5 = c.V1;
                var t6 = c.A1;
                c.A1 = unchecked(t5 - t6);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 3, 5, c.A1, t5, t6); }
                c.RA = unchecked((uint)(int)0x80031E00L); if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                ratan2(c, m);
                c.RA = mem.ReadU32(c.SP + unchecked(16u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, unchecked(c.SP + (16u)), c.RA); }

                var t7 = c.V0;
                c.V0 = unchecked(c.V0 & (uint)0xFFF);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0xFFF, c.V0, t7); }
                var t8 = c.SP;
                c.SP = unchecked(c.SP + (24));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, t8); }
                return;
            }
        }

        /// <summary>
        /// Returns (A0 + ((d * A2) &gt;&gt; 8)) &amp; 0xFFF, where d is A1 - A0 wrapped into
        /// -2048..2047, so the step takes the short way round the 4096 circle and A2 counts in
        /// 256ths. For example, A0 = 4000, A1 = 100 and A2 = 128 give d = 196, a step of 98 and a
        /// result of 2. It leaves A0 holding the unmasked sum and A1 holding d.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80031E10(CpuContext c, IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
            {
                var t4 = c.A1;
                var t5 = c.A0;
                c.A1 = unchecked(t4 - t5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 5, 4, c.A1, t4, t5); }
                var t6 = c.A1;
                // Shifting left and then arithmetically right by 20 keeps the low 12 bits,
                // sign-extended: -3900 becomes 196 and 3000 becomes -1096.
                c.A1 = unchecked(c.A1 << (20));
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 20, c.A1, t6); }
                var t7 = c.A1;
                c.A1 = unchecked((uint)(int)(((int)c.A1) >> (20)));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 20, c.A1, t7); }
                var t8 = c.A2;
                var t9 = c.A1;
                {
                    // The full signed 64-bit product is split into LO and HI, as the MIPS mult
                    // does. Only LO is used afterwards, so a product outside the 32-bit range
                    // keeps just its low word.
                    var ___atomic_tmp = unchecked((long)((int)t8) * (long)((int)t9));
                    c.LO = (uint)___atomic_tmp;
                    c.HI = (uint)(___atomic_tmp >> 32);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mult(6, 5, c.HI, c.LO, t8, t9, true); }
                }
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
                var t10 = c.V1;
                // The arithmetic shift divides by 256 rounding toward negative infinity, so a
                // product of -1 still gives a step of -1 while +255 gives 0.
                c.V0 = unchecked((uint)(int)(((int)c.V1) >> (8)));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 8, c.V0, t10); }
                var t11 = c.A0;
                var t12 = c.V0;
                c.A0 = unchecked(t11 + t12);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, t11, t12); }
                var t13 = c.A0;
                // The sum wraps onto the circle here; 4098 becomes 2.
                c.V0 = unchecked(c.A0 & (uint)0xFFF);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, (ushort)0xFFF, c.V0, t13); }
                return;
            }
        }

        /// <summary>
        /// Works like func_80031E10, but the wrapped difference d is first limited to -A3..A3,
        /// which caps the step at (A3 * A2) &gt;&gt; 8. With A0 = 100, A1 = 1000, A2 = 256 and A3 =
        /// 200, d = 900 is clamped to 200 and the result is 300. With A0 = 1000 and A1 = 100, d =
        /// -900 is clamped to -200 and the result is 800. On the negative path A3 is left negated,
        /// and after a clamp A1 holds the limit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80031E34(CpuContext c, IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
            {
                var t4 = c.A1;
                var t5 = c.A0;
                c.A1 = unchecked(t4 - t5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 5, 4, c.A1, t4, t5); }
                var t6 = c.A1;
                c.A1 = unchecked(c.A1 << (20));
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 20, c.A1, t6); }
                var t7 = c.A1;
                c.A1 = unchecked((uint)(int)(((int)c.A1) >> (20)));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 20, c.A1, t7); }
                bool clamp = false;
                // The comparison A3 < d is computed on both sides, but it chooses the clamp only
                // when d is positive.
                if (((int)(c.A1)) <= (0))
                {
                    var t8 = c.A3;
                    var t9 = c.A1;
                    c.V0 = (uint)(unchecked((((int)t8) < unchecked((int)t9)) ? 1u : 0u)); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 7, 5, c.V0, t8, t9); }
                }
                else
                {
                    var t8 = c.A3;
                    var t9 = c.A1;
                    c.V0 = (uint)(unchecked((((int)t8) < unchecked((int)t9)) ? 1u : 0u)); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 7, 5, c.V0, t8, t9); }
                    if (unchecked(c.V0 != (0)))
                    {
                        clamp = true;
                    }
                }

                if (!clamp)
                {
                    // A zero d also lands here and gives a step of 0. In the negative case the
                    // product is computed before the limit check and is replaced if the clamp
                    // fires.
                    if (((int)(c.A1)) >= (0))
                    {
                        var t10 = c.A2;
                        var t11 = c.A1;
                        {
                            var ___atomic_tmp = unchecked((long)((int)t10) * (long)((int)t11));
                            c.LO = (uint)___atomic_tmp;
                            c.HI = (uint)(___atomic_tmp >> 32);
                            if (Pgxp.CpuTracking) { PgxpCpu.Mult(6, 5, c.HI, c.LO, t10, t11, true); }
                        }
                    }
                    else
                    {
                        var t10 = c.A2;
                        var t11 = c.A1;
                        {
                            var ___atomic_tmp = unchecked((long)((int)t10) * (long)((int)t11));
                            c.LO = (uint)___atomic_tmp;
                            c.HI = (uint)(___atomic_tmp >> 32);
                            if (Pgxp.CpuTracking) { PgxpCpu.Mult(6, 5, c.HI, c.LO, t10, t11, true); }
                        }
                        var t12 = c.A3;
                        // Negating the limit gives the lower bound -A3, so only d < -A3 clamps. A
                        // d equal to -A3 is not clamped, but it yields the same product.
                        c.A3 = unchecked(0u - t12);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(7, 0, 7, c.A3, 0, t12); }
                        var t13 = c.A1;
                        var t14 = c.A3;
                        c.V0 = (uint)(unchecked((((int)t13) < unchecked((int)t14)) ? 1u : 0u)); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 7, c.V0, t13, t14); }
                        if (unchecked(c.V0 != (0)))
                        {
                            clamp = true;
                        }
                    }
                }

                if (clamp)
                {
                    // The clamp replaces d with the signed limit (A3, or A3 as negated above) and
                    // recomputes the product from it, so LO matches the limited step.
                    c.A1 = c.A3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 7, c.A1); }
                    var t15 = c.A2;
                    var t16 = c.A3;
                    {
                        var ___atomic_tmp = unchecked((long)((int)t15) * (long)((int)t16));
                        c.LO = (uint)___atomic_tmp;
                        c.HI = (uint)(___atomic_tmp >> 32);
                        if (Pgxp.CpuTracking) { PgxpCpu.Mult(6, 7, c.HI, c.LO, t15, t16, true); }
                    }
                }

                c.V1 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
                var t17 = c.V1;
                // As in func_80031E10, the product is divided by 256 with an arithmetic shift,
                // added to A0 and masked to 12 bits. Here A0 stays unchanged and the sum goes
                // straight to V0.
                c.V0 = unchecked((uint)(int)(((int)c.V1) >> (8)));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 8, c.V0, t17); }
                var t18 = c.A0;
                var t19 = c.V0;
                c.V0 = unchecked(t18 + t19);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, c.V0, t18, t19); }
                var t20 = c.V0;
                c.V0 = unchecked(c.V0 & (uint)0xFFF);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0xFFF, c.V0, t20); }
                return;
            }
        }

    }

}
