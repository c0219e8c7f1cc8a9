using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004CFB8(CpuContext c, IMemory m)
        {
            // The colour word in A2 goes to RGBC first, before A2 is reused to hold the first
            // far-colour component.
            var memory = (PSMemory)m;
            Gte.Write(6 /* RGBC */, c.A2);

            // Every tracking call receives the value before and after each step, so the precision
            // layer can follow the registers exactly as the plain arithmetic does.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mtc2(6 /* RGBC */, 6 /* r6 */, c.A2);
            }

            // Each byte of A3 is masked and then shifted left by 4 to give a 12.4 fixed-point
            // far-colour component; a byte of 0x80 becomes 0x800.
            var t0 = (uint)(c.A3); // Andi r6 = r7 & 255
            uint t1;
            c.A2 = ((uint)(c.A3) & 255U);

            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(6 /* r6 */, 7 /* r7 */, 255, c.A2, t0);
            }

            t0 = (uint)(c.A2); // Sll r6 = r6 << 4
            c.A2 = ((uint)((c.A2) << (4 % 32)));

            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(6 /* r6 */, 6 /* r6 */, 4, c.A2, t0);
            }

            t0 = (uint)(c.A3); // Srl r7 = r7 >> 8
            c.A3 = ((uint)((c.A3) >> (8 % 32)));

            if (Pgxp.CpuTracking) {
                PgxpCpu.Srl(7 /* r7 */, 7 /* r7 */, 8, c.A3, t0);
            }

            t0 = (uint)(c.A3); // Andi r8 = r7 & 255
            c.T0 = ((uint)(c.A3) & 255U);

            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(8 /* r8 */, 7 /* r7 */, 255, c.T0, t0);
            }

            t0 = (uint)(c.T0); // Sll r8 = r8 << 4
            c.T0 = ((uint)((c.T0) << (4 % 32)));

            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(8 /* r8 */, 8 /* r8 */, 4, c.T0, t0);
            }

            t0 = (uint)(c.A3); // Srl r7 = r7 >> 8
            c.A3 = ((uint)((c.A3) >> (8 % 32)));

            if (Pgxp.CpuTracking) {
                PgxpCpu.Srl(7 /* r7 */, 7 /* r7 */, 8, c.A3, t0);
            }

            t0 = (uint)(c.A3); // Andi r7 = r7 & 255
            c.A3 = ((uint)(c.A3) & 255U);

            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(7 /* r7 */, 7 /* r7 */, 255, c.A3, t0);
            }

            t0 = (uint)(c.A3); // Sll r7 = r7 << 4
            c.A3 = ((uint)((c.A3) << (4 % 32)));

            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(7 /* r7 */, 7 /* r7 */, 4, c.A3, t0);
            }

            // Shifting left by 16 and then arithmetically right by 16 sign-extends the low
            // halfword; 0x0000FFF0 becomes -16. The high halfword is taken with a plain arithmetic
            // shift right.
            t0 = (uint)(c.A0); // Sll r1 = r4 << 16
            c.At = ((uint)((c.A0) << (16 % 32)));

            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(1 /* at */, 4 /* r4 */, 16, c.At, t0);
            }

            t0 = (uint)(c.At); // Sra r1 = r1 >> 16
            c.At = (uint)((int)(c.At) >> (16 % 32));

            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(1 /* at */, 1 /* at */, 16, c.At, t0);
            }

            t0 = (uint)(c.A0); // Sra r2 = r4 >> 16
            c.V0 = (uint)((int)(c.A0) >> (16 % 32));

            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2 /* r2 */, 4 /* r4 */, 16, c.V0, t0);
            }

            t0 = (uint)(c.A1); // Sll r3 = r5 << 16
            c.V1 = ((uint)((c.A1) << (16 % 32)));

            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3 /* r3 */, 5 /* r5 */, 16, c.V1, t0);
            }

            t0 = (uint)(c.V1); // Sra r3 = r3 >> 16
            c.V1 = (uint)((int)(c.V1) >> (16 % 32));

            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(3 /* r3 */, 3 /* r3 */, 16, c.V1, t0);
            }

            t0 = (uint)(c.A1); // Sra r4 = r5 >> 16
            c.A0 = (uint)((int)(c.A1) >> (16 % 32));

            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(4 /* r4 */, 5 /* r5 */, 16, c.A0, t0);
            }

            // The table at T2 supplies the coefficients at offsets 12, 16 and 20; all are read as
            // 32-bit words and multiplied as signed values.
            c.A1 = memory.ReadU32(c.T2 + 12); // Lw r5 = 12(r10)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5 /* r5 */, c.T2 + 12, c.A1);

            }

            t0 = c.V1; // Sub r3 = r3 - r1
            t1 = c.At;
            c.V1 = t0 - t1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(3 /* r3 */, 3 /* r3 */, 1 /* at */, c.V1, t0, t1);

            }

            t0 = c.A1;
            t1 = c.V1;
            // Only LO is used later. HI keeps the upper 32 bits of the signed 64-bit product, as
            // the guest multiplier does.
            long res5 = (long)(int)(t0) * (long)(int)(t1); // Mult r5 * r3 -> (hi,lo)
            c.LO = (uint)(res5);
            c.HI = (uint)(res5 >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(5, 3, c.HI, c.LO, t0, t1, true);
            }

            t0 = c.A0; // Sub r4 = r4 - r2
            t1 = c.V0;
            c.A0 = t0 - t1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(4 /* r4 */, 4 /* r4 */, 2 /* r2 */, c.A0, t0, t1);
            }

            // Control registers 21 to 23 receive the three far-colour components from A2, T0 and
            // A3, which must already be masked and shifted.
            Gte.WriteControl(21 /* Control 21 */, c.A2);
            Gte.WriteControl(22 /* Control 22 */, c.T0);
            Gte.WriteControl(23 /* Control 23 */, c.A3);

            // The first product is read here before LO is overwritten by the second multiply just
            // below.
            c.T0 = c.LO; // Mflo r8 = lo
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(8 /* r8 */, c.T0, c.LO);
            }

            c.A2 = memory.ReadU32(c.T2 + 16); // Lw r6 = 16(r10)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(6 /* r6 */, c.T2 + 16, c.A2);

            }

            c.A3 = memory.ReadU32(c.T2 + 20); // Lw r7 = 20(r10)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(7 /* r7 */, c.T2 + 20, c.A3);

            }

            t0 = c.A2;
            t1 = c.A0;
            long res6 = (long)(int)(t0) * (long)(int)(t1); // Mult r6 * r4 -> (hi,lo)
            c.LO = (uint)(res6);
            c.HI = (uint)(res6 >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(6, 4, c.HI, c.LO, t0, t1, true);
            }

            Gte.Write(25 /* MAC1 */, c.At);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mtc2(25 /* MAC1 */, 1 /* at */, c.At);
            }
            Gte.Write(26 /* MAC2 */, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mtc2(26 /* MAC2 */, 2 /* r2 */, c.V0);
            }
            Gte.Write(9 /* IR1 */, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mtc2(9 /* IR1 */, 3 /* r3 */, c.V1);
            }
            Gte.Write(10 /* IR2 */, c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mtc2(10 /* IR2 */, 4 /* r4 */, c.A0);
            }

            c.V1 = c.LO; // Mflo r3 = lo
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(3 /* r3 */, c.V1, c.LO);
            }

            // T0 is the combined denominator, r5*dy + r6*dx. It wraps as an unsigned value and is
            // not checked for overflow.
            t0 = c.T0; // Add r8 = r8 + r3
            t1 = c.V1;
            c.T0 = t0 + t1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(8 /* r8 */, 8 /* r8 */, 3 /* r3 */, c.T0, t0, t1);

            }

            // The factor divides by T0, so the zero case only repeats the r5 * r1 multiply and
            // skips the GTE colour path; V0 and A0 then keep their earlier values and are ORed
            // below.
            if (c.T0 == 0) {
                t0 = c.A1;
                t1 = c.At;
                long res9 = (long)(int)(t0) * (long)(int)(t1); // Mult r5 * r1 -> (hi,lo)
                c.LO = (uint)(res9);
                c.HI = (uint)(res9 >> 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mult(5, 1, c.HI, c.LO, t0, t1, true);
                }
            } else {
                t0 = c.A1;
                t1 = c.At;
                long res10 = (long)(int)(t0) * (long)(int)(t1); // Mult r5 * r1 -> (hi,lo)
                c.LO = (uint)(res10);
                c.HI = (uint)(res10 >> 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mult(5, 1, c.HI, c.LO, t0, t1, true);
                }

                c.V1 = c.LO; // Mflo r3 = lo
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mflo(3 /* r3 */, c.V1, c.LO);
                }

                t0 = c.V1; // Add r3 = r3 + r7
                t1 = c.A3;
                c.V1 = t0 + t1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3 /* r3 */, 3 /* r3 */, 7 /* r7 */, c.V1, t0, t1);

                }

                t0 = c.A2;
                t1 = c.V0;
                long res13 = (long)(int)(t0) * (long)(int)(t1); // Mult r6 * r2 -> (hi,lo)
                c.LO = (uint)(res13);
                c.HI = (uint)(res13 >> 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mult(6, 2, c.HI, c.LO, t0, t1, true);
                }

                c.A0 = c.LO; // Mflo r4 = lo
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mflo(4 /* r4 */, c.A0, c.LO);
                }

                t0 = c.V1; // Add r3 = r3 + r4
                t1 = c.A0;
                c.V1 = t0 + t1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3 /* r3 */, 3 /* r3 */, 4 /* r4 */, c.V1, t0, t1);

                }

                // Shifting by 7 and adding 64 (half of 128) rounds the quotient rather than
                // truncating it; for example a sum of 3 with divisor 2 gives (384 + 64) / 2 = 224.
                t0 = (uint)(c.V1); // Sll r3 = r3 << 7
                c.V1 = ((uint)((c.V1) << (7 % 32)));

                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3 /* r3 */, 3 /* r3 */, 7, c.V1, t0);
                }

                t0 = c.V1; // Addi r3 = r3 + 0x40
                c.V1 = ((uint)((c.V1) + 64U));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3 /* r3 */, 3 /* r3 */, 64, c.V1, t0);
                }

                // The guest division leaves LO and HI untouched when the divisor is zero, and the
                // pair 0x80000000 / 0xFFFFFFFF would throw in C#, so both cases are handled before
                // the signed divide.
                t0 = c.V1; // Div r3 / r8 -> (hi,lo)
                t1 = c.T0;
                if (t1 != 0U) {
                    if (t0 == 0x80000000U && t1 == uint.MaxValue) {
                        c.LO = 0x80000000U;
                        c.HI = 0U;
                    } else {
                        c.LO = (uint)((int)t0 / (int)t1);
                        c.HI = (uint)((int)t0 % (int)t1);
                    }
                }
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Div(3 /* r3 */, 8 /* r8 */, c.HI, c.LO, t0, t1, true);
                }

                c.V1 = c.LO; // Mflo r3 = lo
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mflo(3 /* r3 */, c.V1, c.LO);
                }

                // The quotient is negated, shifted by 5 and offset by 16 before it is written to
                // IR0, so the factor sent to the coprocessor runs opposite to the raw ratio.
                t0 = 0U; // Subu r3 = r0 - r3
                t1 = c.V1;
                c.V1 = t0 - t1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(3 /* r3 */, 0 /* r0 */, 3 /* r3 */, c.V1, t0, t1);

                }

                t0 = (uint)(c.V1); // Sll r3 = r3 << 5
                c.V1 = ((uint)((c.V1) << (5 % 32)));

                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3 /* r3 */, 3 /* r3 */, 5, c.V1, t0);
                }

                t0 = c.V1; // Addi r3 = r3 + 0x10
                c.V1 = ((uint)((c.V1) + 16U));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3 /* r3 */, 3 /* r3 */, 16, c.V1, t0);

                }

                // IR0 has to be written before Gpl, since Gpl scales IR1 and IR2 by IR0 and adds
                // them to the MAC1 and MAC2 values loaded earlier.
                Gte.Write(8 /* IR0 */, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mtc2(8 /* IR0 */, 3 /* r3 */, c.V1);
                }

                Gte.Gpl(12, false);

                c.T0 = Gte.Read(25 /* MAC1 */);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mfc2(8 /* r8 */, 25 /* MAC1 */, c.T0);
                }
                c.V1 = Gte.Read(26 /* MAC2 */);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mfc2(3 /* r3 */, 26 /* MAC2 */, c.V1);
                }

                // Dpcs runs after the MAC1 and MAC2 reads, because the GPL results have to be
                // collected before the next coprocessor operation overwrites the accumulators.
                Gte.Dpcs(12, false);

                // This packs the two results as a halfword pair, with MAC2 in the upper 16 bits
                // and the low 16 bits of MAC1 in the lower.
                t0 = (uint)(c.V1); // Sll r1 = r3 << 16
                c.At = ((uint)((c.V1) << (16 % 32)));

                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(1 /* at */, 3 /* r3 */, 16, c.At, t0);
                }

                t0 = (uint)(c.T0); // Andi r8 = r8 & 65535
                c.T0 = ((uint)(c.T0) & 65535U);

                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(8 /* r8 */, 8 /* r8 */, 65535, c.T0, t0);
                }

                t0 = (uint)(c.At); // Or r1 = r1 | r8
                t1 = (uint)(c.T0);
                c.At = (uint)((t0) | (t1));

                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(1 /* at */, 1 /* at */, 8 /* r8 */, c.At, t0, t1);
                }

                // The upper byte 0x30 is ORed into the colour read from RGB2; on the zero-factor
                // path V0 still holds the sign-extended high half of the original A0.
                c.V0 = 0x30000000U; // Lui r2 = 0x3000
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2 /* r2 */, c.V0);
                }
                c.A0 = Gte.Read(22 /* RGB2 */);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mfc2(4 /* r4 */, 22 /* RGB2 */, c.A0);
                }
            }

            t0 = c.V0; // Or r2 = r2 | r4
            t1 = c.A0;
            c.V0 = (t0) | (t1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(2 /* r2 */, 2 /* r2 */, 4 /* r4 */, c.V0, t0, t1);
            }
        }
    }
}
