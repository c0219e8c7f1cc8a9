/*
 * Adjusts up to three pairs of GTE data registers by values read from a fixed table, then picks
 * which of T5, T6 and T7 receive a word from the object at V1. func_80041C64 loads its parameters
 * from the structure at V1. For each of At, A3 and T0 whose bit 18 is set, it pulls a GTE register
 * pair into S3/GP, calls func_80041B7C to add or subtract two signed halfwords looked up in the
 * table, and writes the pair back. It then reloads state and continues in func_80041648.
 * func_80041CF0 uses bit 19 of the same three words to decide which of T5, T6 and T7 get the word
 * at V1+0x1A8, then continues in func_80041768. Every register step is mirrored to PgxpCpu when
 * Pgxp.CpuTracking is on, with MIPS register numbers as arguments.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Updates S3 and GP in place from T8 (the caller passes GP + T2), S3, S4 and the shift
        /// count S6, and overwrites T3, T8 and T9. The index is ((T8 + S3) &gt;&gt; 2) + S4,
        /// negated when bit 5 of the shifted sum is set. Its low five bits pick a 128-byte step
        /// into the table. Its bits 4 and 5 choose which table slots are read and whether each
        /// value is added or subtracted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80041B7C(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            uint lhs, rhs, src, shift;
            lhs = c.T8;
            c.T8 = unchecked(c.T8 + c.S3);
            if (Pgxp.CpuTracking)
            {
                // Register numbers follow MIPS numbering: 24 is T8, 19 is S3, 20 is S4, 25 is T9,
                // 11 is T3, 28 is GP and 22 is S6.
                PgxpCpu.Add(24, 24, 19, c.T8, lhs, c.S3);
            }
            src = c.T8;
            // The arithmetic shift keeps the sign, so a negative sum stays negative: -8 >> 2 gives
            // -2.
            c.T8 = (uint)((int)c.T8 >> 2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(24, 24, 2, c.T8, src);
            }
            src = c.T8;
            // Bit 5 of the shifted sum decides whether the index is negated after S4 is added.
            // Example: a sum of 0x80 shifts to 0x20, the bit is set, and T8 becomes -(0x20 + S4).
            c.T9 = c.T8 & 0x20u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(25, 24, (ushort)0x20u, c.T9, src);
            }
            if (c.T9 == 0)
            {
                lhs = c.T8;
                c.T8 = unchecked(c.T8 + c.S4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(24, 24, 20, c.T8, lhs, c.S4);
                }
            }
            else
            {
                lhs = c.T8;
                c.T8 = unchecked(c.T8 + c.S4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(24, 24, 20, c.T8, lhs, c.S4);
                }
                lhs = 0u;
                rhs = c.T8;
                // 0 - T8 is two's-complement negation.
                c.T8 = unchecked(lhs - rhs);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(24, 0, 24, c.T8, lhs, rhs);
                }
            }
            // This lui and the addi below build the table base 0x80060000 - 0x36E4 = 0x8005C91C.
            c.T3 = 0x80060000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(11, c.T3);
            }
            src = c.T3;
            c.T3 = unchecked(c.T3 - 0x36E4u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(11, 11, unchecked((short)-0x36E4), c.T3, src);
            }
            src = c.T8;
            // Shifting left 27 moves bit 4 of T8 into the sign bit for the test below. The logical
            // >> 20 that follows on both paths leaves T9 = (T8 & 0x1F) << 7; for example, low bits
            // 0x13 give 0x980.
            c.T9 = c.T8 << 27;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(25, 24, 27, c.T9, src);
            }
            // With bit 4 set, control goes to the tail after this if/else; with bit 4 clear, the
            // else block finishes the work and returns.
            if ((int)c.T9 < 0)
            {
                src = c.T9;
                c.T9 = c.T9 >> 20;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(25, 25, 20, c.T9, src);
                }
            }
            else
            {
                src = c.T9;
                c.T9 = c.T9 >> 20;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(25, 25, 20, c.T9, src);
                }
                src = c.T8;
                // Bit 5 of T8 now becomes the sign bit; clear adds both table values, set
                // subtracts both.
                c.T8 = c.T8 << 26;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(24, 24, 26, c.T8, src);
                }
                if ((int)c.T8 < 0)
                {
                    lhs = c.T3;
                    rhs = c.T9;
                    c.T8 = unchecked(lhs - rhs);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(24, 11, 25, c.T8, lhs, rhs);
                    }
                }
                else
                {
                    lhs = c.T3;
                    rhs = c.T9;
                    c.T8 = unchecked(lhs - rhs);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(24, 11, 25, c.T8, lhs, rhs);
                    }
                    // With bit 4 clear, T9 is at most 0x780, so this reads between base+0x80 and
                    // base+0x800, and the read at base + T9 falls between base and base+0x780.
                    // Example: T9 = 0x180 reads base+0x680 here and base+0x180 below.
                    c.T8 = (uint)(short)ps.ReadU16(c.T8 + 0x800u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(24, c.T8 + 0x800u, c.T8);
                    }
                    lhs = c.T3;
                    rhs = c.T9;
                    c.T9 = unchecked(lhs + rhs);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(25, 11, 25, c.T9, lhs, rhs);
                    }
                    c.T9 = (uint)(short)ps.ReadU16(c.T9);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(25, c.T9, c.T9);
                    }
                    src = c.T8;
                    // Shifting left 16 and then arithmetic right by S6 & 31 rescales the halfword.
                    // With S6 = 12, 0x0400 becomes 0x4000; with S6 = 16 it is unchanged.
                    c.T8 = c.T8 << 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(24, 24, 16, c.T8, src);
                    }
					shift = c.S6;
					src = c.T8;
					c.T8 = (uint) ((int)src >> ((int)shift & 0x1F));
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sra(24, 24, (int)shift & 0x1F, c.T8, src);
					}
					lhs = c.GP;
					rhs = c.T8;
					// GP takes the value from base - T9 + 0x800 and S3 takes the one from base +
					// T9; both are added when bit 5 is clear.
					c.GP = unchecked(lhs + rhs);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Add(28, 28, 24, c.GP, lhs, rhs);
					}
					src = c.T9;
					c.T8 = c.T9 << 16;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sll(24, 25, 16, c.T8, src);
					}
					shift = c.S6;
					src = c.T8;
					c.T8 = (uint) ((int)src >> ((int)shift & 0x1F));
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sra(24, 24, (int)shift & 0x1F, c.T8, src);
					}
					lhs = c.S3;
					rhs = c.T8;
					c.S3 = unchecked(lhs + rhs);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Add(19, 19, 24, c.S3, lhs, rhs);
					}
					return;
                }
                // With bit 5 set, the same two table slots are read, but both values are
                // subtracted from GP and S3.
                lhs = c.T3;
                rhs = c.T9;
                c.T8 = unchecked(lhs - rhs);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(24, 11, 25, c.T8, lhs, rhs);
                }
				c.T8 = (uint) (short) ps.ReadU16(c.T8 + 0x800u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lh(24, c.T8 + 0x800u, c.T8);
				}
				lhs = c.T3;
				rhs = c.T9;
				c.T9 = unchecked(lhs + rhs);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Add(25, 11, 25, c.T9, lhs, rhs);
				}
                c.T9 = (uint)(short)ps.ReadU16(c.T9);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(25, c.T9, c.T9);
                }
                src = c.T8;
                c.T8 = c.T8 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(24, 24, 16, c.T8, src);
                }
				shift = c.S6;
				src = c.T8;
				c.T8 = (uint) ((int)src >> ((int)shift & 0x1F));
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sra(24, 24, (int)shift & 0x1F, c.T8, src);
				}
				lhs = c.GP;
				rhs = c.T8;
				c.GP = unchecked(lhs - rhs);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sub(28, 28, 24, c.GP, lhs, rhs);
				}
				src = c.T9;
				c.T8 = c.T9 << 16;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sll(24, 25, 16, c.T8, src);
				}
				shift = c.S6;
				src = c.T8;
				c.T8 = (uint) ((int)src >> ((int)shift & 0x1F));
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sra(24, 24, (int)shift & 0x1F, c.T8, src);
				}
				lhs = c.S3;
				rhs = c.T8;
				c.S3 = unchecked(lhs - rhs);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sub(19, 19, 24, c.S3, lhs, rhs);
				}
                return;
            }
            // With bit 4 set, T9 runs from 0x800 to 0xF80, so the reads move to base - T9 + 0x1000
            // and base + T9 - 0x800, which keeps the same address ranges. The roles swap: the
            // first value goes to S3 and the second to GP. Example: T9 = 0x900 reads base+0x700
            // and base+0x100.
            src = c.T8;
            c.T8 = c.T8 << 26;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(24, 24, 26, c.T8, src);
            }
            // Bit 5 set falls through to the tail, which subtracts from S3 and adds to GP. Bit 5
            // clear adds to S3, subtracts from GP, and returns.
            if ((int)c.T8 < 0)
            {
                lhs = c.T3;
                rhs = c.T9;
                c.T8 = unchecked(lhs - rhs);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(24, 11, 25, c.T8, lhs, rhs);
                }
            }
            else
            {
                lhs = c.T3;
                rhs = c.T9;
                c.T8 = unchecked(lhs - rhs);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(24, 11, 25, c.T8, lhs, rhs);
                }
				lhs = c.T3;
				rhs = c.T9;
				// From here T3 holds base + T9 and then a table value; func_80041C64 restores its
				// own T3 from V1+0x78 afterwards.
				c.T3 = unchecked(lhs + rhs);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Add(11, 11, 25, c.T3, lhs, rhs);
				}
				c.T9 = (uint) (short) ps.ReadU16(c.T8 + 0x1000u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lh(25, c.T8 + 0x1000u, c.T9);
				}
				c.T3 = (uint) (short) ps.ReadU16(c.T3 - 0x800u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lh(11, c.T3 - 0x800u, c.T3);
				}
                src = c.T9;
                c.T8 = c.T9 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(24, 25, 16, c.T8, src);
                }
				shift = c.S6;
				src = c.T8;
				c.T8 = (uint) ((int)src >> ((int)shift & 0x1F));
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sra(24, 24, (int)shift & 0x1F, c.T8, src);
				}
				lhs = c.S3;
				rhs = c.T8;
				c.S3 = unchecked(lhs + rhs);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Add(19, 19, 24, c.S3, lhs, rhs);
				}
                src = c.T3;
                c.T3 = c.T3 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(11, 11, 16, c.T3, src);
                }
				shift = c.S6;
				src = c.T3;
				c.T3 = (uint) ((int)src >> ((int)shift & 0x1F));
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sra(11, 11, (int)shift & 0x1F, c.T3, src);
				}
				lhs = c.GP;
				rhs = c.T3;
				c.GP = unchecked(lhs - rhs);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sub(28, 28, 11, c.GP, lhs, rhs);
				}
                return;
            }
            lhs = c.T3;
            rhs = c.T9;
            c.T3 = unchecked(lhs + rhs);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(11, 11, 25, c.T3, lhs, rhs);
            }
            c.T9 = (uint)(short)ps.ReadU16(c.T8 + 0x1000u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(25, c.T8 + 0x1000u, c.T9);
            }
            c.T3 = (uint)(short)ps.ReadU16(c.T3 - 0x800u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(11, c.T3 - 0x800u, c.T3);
            }
            src = c.T9;
            c.T8 = c.T9 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(24, 25, 16, c.T8, src);
            }
			shift = c.S6;
			src = c.T8;
			c.T8 = (uint) ((int)src >> ((int)shift & 0x1F));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sra(24, 24, (int)shift & 0x1F, c.T8, src);
			}
			lhs = c.S3;
			rhs = c.T8;
			c.S3 = unchecked(lhs - rhs);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sub(19, 19, 24, c.S3, lhs, rhs);
			}
            src = c.T3;
            c.T3 = c.T3 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(11, 11, 16, c.T3, src);
            }
			shift = c.S6;
			src = c.T3;
			c.T3 = (uint) ((int)src >> ((int)shift & 0x1F));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sra(11, 11, (int)shift & 0x1F, c.T3, src);
			}
			lhs = c.GP;
			rhs = c.T3;
			c.GP = unchecked(lhs + rhs);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(28, 28, 11, c.GP, lhs, rhs);
			}
        }

        /// <summary>
        /// Before any call to func_80041B7C, S4 is set to the word at V1+0x1C arithmetically
        /// shifted right by the word at V1+0xF0. S6 is the shift count applied to table values, and
        /// T2 is the offset added to the second register of each pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80041C64(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            uint lhs, rhs, src, shift;
            c.S4 = ps.ReadU32(c.V1 + 0x1Cu);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.V1 + 0x1Cu, c.S4);
            }
            c.T8 = ps.ReadU32(c.V1 + 0xF0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(24, c.V1 + 0xF0u, c.T8);
            }
            c.S6 = ps.ReadU32(c.V1 + 0x60u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(22, c.V1 + 0x60u, c.S6);
            }
            c.T2 = ps.ReadU32(c.V1 + 0xCCu);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(10, c.V1 + 0xCCu, c.T2);
            }
            shift = c.T8;
            src = c.S4;
            c.S4 = (uint)((int)src >> ((int)shift & 0x1F));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(20, 20, (int)shift & 0x1F, c.S4, src);
            }
            // At << 13 puts bit 18 into the sign bit; when it is set, GTE registers 0 and 1 are
            // adjusted.
            src = c.At;
            c.T8 = c.At << 13;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(24, 1, 13, c.T8, src);
            }
            // T3 is stored at V1+0x78 on both paths because func_80041B7C overwrites T3; it is
            // reloaded after the last pair.
            if ((int)c.T8 >= 0) {
				ps.WriteU32(c.V1 + 0x78u, c.T3);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(11, c.V1 + 0x78u, c.T3);
				}
			} else {
				ps.WriteU32(c.V1 + 0x78u, c.T3);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(11, c.V1 + 0x78u, c.T3);
				}
				// S3 and GP carry the pair into func_80041B7C, which also uses T8 = GP + T2 and
				// updates both registers in place.
				c.S3 = Gte.Read(0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Mfc2(19, 0, c.S3);
				}
				c.GP = Gte.Read(1);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Mfc2(28, 1, c.GP);
				}
				lhs = c.GP;
				rhs = c.T2;
				c.T8 = unchecked(lhs + rhs);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Add(24, 28, 10, c.T8, lhs, rhs);
				}
				// RA is set to the return address a call instruction would leave; control actually
				// comes back through the C# call.
				c.RA = 0x80041C94u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Const(31, c.RA);
				}
				func_80041B7C(c, m);
				// The adjusted values go back into the GTE registers they came from; a pair whose
				// bit is clear keeps its values.
				Gte.Write(0, c.S3);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Mtc2(0, 19, c.S3);
				}
				Gte.Write(1, c.GP);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Mtc2(1, 28, c.GP);
				}
			}
            // The same test on bit 18 of A3 selects GTE registers 2 and 3.
            src = c.A3;
            c.T8 = c.A3 << 13;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(24, 7, 13, c.T8, src);
            }
            if ((int)c.T8 < 0) {
				c.S3 = Gte.Read(2);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Mfc2(19, 2, c.S3);
				}
				c.GP = Gte.Read(3);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Mfc2(28, 3, c.GP);
				}
				lhs = c.GP;
				rhs = c.T2;
				c.T8 = unchecked(lhs + rhs);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Add(24, 28, 10, c.T8, lhs, rhs);
				}
				c.RA = 0x80041CB8u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Const(31, c.RA);
				}
				func_80041B7C(c, m);
				Gte.Write(2, c.S3);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Mtc2(2, 19, c.S3);
				}
				Gte.Write(3, c.GP);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Mtc2(3, 28, c.GP);
				}
			}
            // The same test on bit 18 of T0 selects registers 4 and 5. Register 4 is read into S3
            // on both paths, so S3 holds it even when no adjustment is made.
            src = c.T0;
            c.T8 = c.T0 << 13;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(24, 8, 13, c.T8, src);
            }
            if ((int)c.T8 >= 0) {
				c.S3 = Gte.Read(4);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Mfc2(19, 4, c.S3);
				}
			} else {
				c.S3 = Gte.Read(4);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Mfc2(19, 4, c.S3);
				}
				c.GP = Gte.Read(5);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Mfc2(28, 5, c.GP);
				}
				lhs = c.GP;
				rhs = c.T2;
				c.T8 = unchecked(lhs + rhs);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Add(24, 28, 10, c.T8, lhs, rhs);
				}
				c.RA = 0x80041CD8u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Const(31, c.RA);
				}
				func_80041B7C(c, m);
				Gte.Write(4, c.S3);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Mtc2(4, 19, c.S3);
				}
				Gte.Write(5, c.GP);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Mtc2(5, 28, c.GP);
				}
			}
            // Restores T3, then replaces S6 and T2 with the words at V1+0x1D8 and V1+0x1DC before
            // continuing in func_80041648.
            c.T3 = ps.ReadU32(c.V1 + 0x78u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(11, c.V1 + 0x78u, c.T3);
            }
            c.S6 = ps.ReadU32(c.V1 + 0x1D8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(22, c.V1 + 0x1D8u, c.S6);
            }
            c.T2 = ps.ReadU32(c.V1 + 0x1DCu);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(10, c.V1 + 0x1DCu, c.T2);
            }
            func_80041648(c, m);
        }

        /// <summary>
        /// Reads the word at V1+0x1A8. When it is non-zero, bit 19 of At, A3 and T0 decides whether
        /// T5, T6 and T7 respectively receive it; registers whose bit is clear keep their values.
        /// Every path ends in func_80041768.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80041CF0(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            uint src;
            c.T8 = ps.ReadU32(c.V1 + 0x1A8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(24, c.V1 + 0x1A8u, c.T8);
            }
            // When the word is zero, only At is shifted left by 12; A3 and T0 reach func_80041768
            // unshifted, and T5 to T7 are untouched.
            if (c.T8 == 0)
            {
                src = c.At;
                c.At = c.At << 12;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(1, 1, 12, c.At, src);
                }
                func_80041768(c, m);
            }
            else
            {
                // Shifting left 12 moves bit 19 into the sign bit, and the shifted value stays in
                // At for func_80041768. Example: At = 0x00080000 becomes 0x80000000, which is
                // negative, so T5 = T8.
                src = c.At;
                c.At = c.At << 12;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(1, 1, 12, c.At, src);
                }
				if ((int)c.At >= 0) {
					src = c.A3;
					c.A3 = c.A3 << 12;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sll(7, 7, 12, c.A3, src);
					}
				} else {
					src = c.A3;
					c.A3 = c.A3 << 12;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sll(7, 7, 12, c.A3, src);
					}
					c.T5 = c.T8;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(13, 24, c.T5);
					}
				}
				// A3 was shifted on both paths above, so its sign now reflects its original bit 19
				// and decides whether T6 gets T8.
				if ((int)c.A3 >= 0) {
					src = c.T0;
					c.T0 = c.T0 << 12;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sll(8, 8, 12, c.T0, src);
					}
				} else {
					src = c.T0;
					c.T0 = c.T0 << 12;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sll(8, 8, 12, c.T0, src);
					}
					c.T6 = c.T8;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(14, 24, c.T6);
					}
				}
				// If T0's bit 19 is clear, T7 keeps its value and control goes straight to
				// func_80041768.
				if ((int)c.T0 >= 0) {
					func_80041768(c, m);
					return;
				}
                c.T7 = c.T8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(15, 24, c.T7);
                }
                func_80041768(c, m);
            }
        }
    }
}
