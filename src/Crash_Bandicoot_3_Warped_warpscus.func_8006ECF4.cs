/*
 * Moves the position word at p (A0) to the target word in A1, and returns in V0 the OR of the
 * values returned by the stepping calls it makes. Positions count in units of 256, so a word's
 * whole part is the word shifted right by 8. The word at p+4 gives the limit. A negative current
 * whole part, or a target behind the current one, is first rewound to 0 through func_8006EDCC.
 * Then func_8006EE04 steps forward by the remaining whole units, and the target word, clamped just
 * below the limit, is stored back at p.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_warpscus {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006ECF4(CpuContext c, IMemory m) {
            // The cast requires m to be a PSMemory, but the untyped m is still what gets passed to
            // the callees.
            PSMemory ram = (PSMemory) m;
            uint t_0 = c.SP;
            // Opens a 40-byte frame with S0..S3 at offsets 16..28 and RA at 32. Each Pgxp call
            // below mirrors the operation before it using MIPS register numbers (29 is SP, 31 is
            // RA, 18 is S2) and runs only when Pgxp.CpuTracking is on.
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short) -40, c.SP, t_0);
            }
            ram.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            }
            // S2 keeps p and S3 keeps the target word across the calls below, which can overwrite
            // A0 and A1.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18, 4, c.S2);
            }
            ram.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            }
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(19, 5, c.S3);
            }
            ram.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            }
            ram.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }
            ram.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            c.V0 = ram.ReadU32(c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S2, c.V0);
            }
            uint t_1 = c.V0;
            // The arithmetic shift keeps the sign, so a word of 0xFFFFFF00 has whole part -1.
            c.V1 = (uint) ((int) c.V0 >> 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(3, 2, 8, c.V1, t_1);
            }
            // A0 still holds p for this rewind. func_8006EDCC leaves 0 at p, so V1 is reread
            // afterwards, and S1 starts from the value that call returns in V0.
            if ((int) c.V1 < 0) {
                c.S1 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(17, 0, c.S1);
                }
                // RA gets the return-address value a MIPS call from this point would set; the call
                // itself is a direct C# call.
                c.RA = 2147937584u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_8006EDCC(c, m);
                c.V1 = ram.ReadU32(c.S2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S2, c.V1);
                }
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(17, 2, c.S1);
                }
                uint t_2 = c.V1;
                c.V1 = (uint) ((int) c.V1 >> 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(3, 3, 8, c.V1, t_2);
                }
            } else {
                // With no rewind, the OR of results starts from zero.
                c.S1 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(17, 0, c.S1);
                }
            }
            uint t_3 = c.S3;
            // Gives the target's whole part, clamped to 0 when negative. The clamp affects only
            // the step count, not S3.
            c.S0 = (uint) ((int) c.S3 >> 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(16, 19, 8, c.S0, t_3);
            }
            if ((int) c.S0 < 0) {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 0, c.S0);
                }
            }
            c.V0 = ram.ReadU32(c.S2 + 4u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S2 + 4u, c.V0);
            }
            uint t_4 = c.V0;
            // Gives the limit's whole part, taken from the word at p+4.
            c.A0 = (uint) ((int) c.V0 >> 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(4, 2, 8, c.A0, t_4);
            }
            uint t_5 = c.S0;
            uint t_6 = c.A0;
            c.V0 = (uint) ((int) t_5 < (int) t_6 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 16, 4, c.V0, t_5, t_6);
            }
            // When the target is below the limit, the step count is the target minus the current
            // whole part.
            if (c.V0 != 0u) {
                uint t_7 = c.S0;
                uint t_8 = c.V1;
                c.A1 = t_7 - t_8;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(5, 16, 3, c.A1, t_7, t_8);
                }
            } else {
                uint t_9 = c.S0;
                uint t_10 = c.V1;
                c.A1 = t_9 - t_10;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(5, 16, 3, c.A1, t_9, t_10);
                }
                uint t_11 = c.A0;
                // At or past the limit, the target becomes the last whole unit below it, and S3,
                // the word finally stored at p, becomes limit*256-1. For example, a limit word of
                // 0x1000 (16) with a target of 0x2345 (35) gives S0 = 15 and S3 = 0xFFF.
                c.S0 = c.A0 - 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(16, 4, (short) -1, c.S0, t_11);
                }
                uint t_12 = c.A0;
                c.V0 = c.A0 << 8;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 4, 8, c.V0, t_12);
                }
                uint t_13 = c.V0;
                c.S3 = c.V0 - 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(19, 2, (short) -1, c.S3, t_13);
                }
                uint t_14 = c.S0;
                uint t_15 = c.V1;
                c.A1 = t_14 - t_15;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(5, 16, 3, c.A1, t_14, t_15);
                }
            }
            // A target behind the current position cannot be reached by stepping forward, so p is
            // rewound to 0 and the count is recomputed from there. For example, current 0x500 (5)
            // and target 0x380 (3) give -2; after the rewind the count is 3 - 0 = 3.
            if ((int) c.A1 < 0) {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 18, c.A0);
                }
                c.RA = 2147937668u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_8006EDCC(c, m);
                c.V1 = ram.ReadU32(c.S2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S2, c.V1);
                }
                uint t_16 = c.S1;
                uint t_17 = c.V0;
                // This rewind's result is OR-ed with any result already taken from the first
                // rewind.
                c.S1 = t_16 | t_17;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(17, 17, 2, c.S1, t_16, t_17);
                }
                uint t_18 = c.V1;
                c.V1 = (uint) ((int) c.V1 >> 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(3, 3, 8, c.V1, t_18);
                }
                uint t_19 = c.S0;
                uint t_20 = c.V1;
                c.A1 = t_19 - t_20;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(5, 16, 3, c.A1, t_19, t_20);
                }
            }
            // A zero count makes no call and returns the accumulated S1 unchanged.
            if (c.A1 == 0u) {
                c.V0 = c.S1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(2, 17, c.V0);
                }
            } else {
                // V0 is set to S1 here too, but func_8006EE04 replaces V0 with its own result,
                // which is then OR-ed into S1.
                c.V0 = c.S1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(2, 17, c.V0);
                }
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 18, c.A0);
                }
                c.RA = 2147937700u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // Steps forward A1 whole units from the object at p.
                func_8006EE04(c, m);
                uint t_21 = c.S1;
                uint t_22 = c.V0;
                c.S1 = t_21 | t_22;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(17, 17, 2, c.S1, t_21, t_22);
                }
                c.V0 = c.S1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(2, 17, c.V0);
                }
            }
            // Stores the target word, or limit*256-1, at p. This overwrites whatever func_8006EE04
            // left there, however many units it actually passed.
            ram.WriteU32(c.S2, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.S2, c.S3);
            }
            // Restores RA and S0..S3 from the frame before popping it; V0 still holds the OR-ed
            // result.
            c.RA = ram.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            }
            c.S3 = ram.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            }
            c.S2 = ram.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            }
            c.S1 = ram.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }
            c.S0 = ram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            uint t_23 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short) 40, c.SP, t_23);
            }
        }

    }
}
