/*
 * Looks up one byte for the record whose address is in A0 and returns it in V0. The index is the
 * byte at offset 69 minus 3. The byte at offset 54 picks the mode. Mode zero reads the byte table
 * whose address is stored at offset 40. That index is bounded by the count at offset 52 and, when
 * below 6, also gated by a flag byte at offset 87 plus the index. Any nonzero mode reads the table
 * at offset 44, bounded by the count at offset 53. An out-of-range index gives 0, or 255 in mode
 * 77, and whenever Pgxp.CpuTracking is on each register write is reported to PgxpCpu.
 */
namespace Recompiled {
    using System.Runtime.CompilerServices;
    using System.Diagnostics.CodeAnalysis;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;
    
    
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006516C(CpuContext c, IMemory m) {
            // The memory argument is cast to PSMemory, and every later read goes through it.
            PSMemory s = ((PSMemory)(m));
            c.V0 = s.ReadU8((c.A0 + 69));
            if (Pgxp.CpuTracking) {
                // After each byte load, the tracked state of the written register is invalidated;
                // 2 stands for V0 here and 5 for A1 below.
                PgxpCpu.Invalidate(2);
            }
            c.A1 = s.ReadU8((c.A0 + 54));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(5);
            }
            // Mode zero: the lookup uses the table at offset 40 and its count at offset 52.
            if ((c.A1 == 0)) {
                uint @t5;
                @t5 = c.V0;
                // V1 keeps the index for all later checks and the final address. Example: byte 5
                // at offset 69 gives index 2.
                c.V1 = (c.V0 - 3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 2, ((short)(-3)), c.V1, @t5);
                }
                uint @t8;
                @t8 = c.V1;
                // This is a signed compare. Index 2 gives 1, so the flag check runs. Byte 12 at
                // offset 69 gives index 9, so the flag check is skipped and the bounds test
                // follows.
                c.V0 = (((int)(@t8)) < 6 ? 1u : 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 3, ((short)6), c.V0, @t8);
                }
                if ((c.V0 == 0)) {
                    uint @t0;
                    uint @t1;
                    @t0 = c.A0;
                    @t1 = c.V1;
                    c.V0 = (@t0 + @t1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 4, 3, c.V0, @t0, @t1);
                    }
                }
                else {
                    uint @t2;
                    uint @t3;
                    @t2 = c.A0;
                    @t3 = c.V1;
                    c.V0 = (@t2 + @t3);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 4, 3, c.V0, @t2, @t3);
                    }
                    // Reads the flag byte at A0 + 87 + index. A zero flag makes the result 0
                    // without touching the table.
                    c.V0 = s.ReadU8((c.V0 + 87));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    if ((c.V0 == 0)) {
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(2, 0, c.V0);
                        }
                        return;
                    }
                    else {
                        // V0 is set to 0 on both branches, so the result stays 0 if the bounds
                        // test below fails.
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(2, 0, c.V0);
                        }
                    }
                }
                c.V0 = s.ReadU8((c.A0 + 52));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                uint @t4;
                @t4 = c.V1;
                uint @t9;
                @t9 = c.V0;
                // The index must be below the count byte at offset 52, compared signed. With count
                // 4, index 2 passes, while index 4 returns 0.
                c.V0 = (((int)(@t4)) < ((int)(@t9)) ? 1u : 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 3, 2, c.V0, @t4, @t9);
                }
                if ((c.V0 == 0)) {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(2, 0, c.V0);
                    }
                    return;
                }
                else {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(2, 0, c.V0);
                    }
                }
                // Loads the mode-zero table address. Adding the index gives the byte address that
                // the shared tail reads.
                c.V0 = s.ReadU32((c.A0 + 40));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, (c.A0 + 40), c.V0);
                }
                uint @t6;
                uint @t7;
                @t6 = c.V0;
                @t7 = c.V1;
                c.V0 = (@t6 + @t7);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, @t6, @t7);
                }
            }
            else {
                uint @t6;
                @t6 = c.V0;
                c.V1 = (c.V0 - 3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 2, ((short)(-3)), c.V1, @t6);
                }
                // Mode 77 differs from the other nonzero modes only in its out-of-range result,
                // which is 255 instead of 0.
                c.V0 = 77;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                if ((c.A1 != c.V0)) {
                    c.V0 = s.ReadU8((c.A0 + 53));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    uint @t10;
                    @t10 = c.V1;
                    uint @t11;
                    @t11 = c.V0;
                    // For nonzero modes other than 77, the bound is the count byte at offset 53.
                    c.V0 = (((int)(@t10)) < ((int)(@t11)) ? 1u : 0u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 3, 2, c.V0, @t10, @t11);
                    }
                    if ((c.V0 == 0)) {
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(2, 0, c.V0);
                        }
                    }
                    else {
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(2, 0, c.V0);
                        }
                        // Loads the table address at offset 44 and adds the index. The byte found
                        // there is the result.
                        c.V0 = s.ReadU32((c.A0 + 44));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, (c.A0 + 44), c.V0);
                        }
                        uint @t12;
                        uint @t13;
                        @t12 = c.V0;
                        @t13 = c.V1;
                        c.V0 = (@t12 + @t13);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 2, 3, c.V0, @t12, @t13);
                        }
                        // This path reads the byte and returns at once, so the interrupt poll at
                        // the end does not run.
                        c.V0 = s.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                    }
                    return;
                }
                c.V0 = s.ReadU8((c.A0 + 53));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                uint @t8;
                @t8 = c.V1;
                uint @t9;
                @t9 = c.V0;
                c.V0 = (((int)(@t8)) < ((int)(@t9)) ? 1u : 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 3, 2, c.V0, @t8, @t9);
                }
                if ((c.V0 == 0)) {
                    // Example: count byte 3 at offset 53 and index 5 make the test false, so 255
                    // is returned.
                    c.V0 = 255;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    return;
                }
                else {
                    c.V0 = 255;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // Uses the same table at offset 44 as the other nonzero modes. The byte is
                    // read at the shared tail after the poll.
                    c.V0 = s.ReadU32((c.A0 + 44));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, (c.A0 + 44), c.V0);
                    }
                    uint @t0;
                    uint @t1;
                    @t0 = c.V0;
                    @t1 = c.V1;
                    c.V0 = (@t0 + @t1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, @t0, @t1);
                    }
                }
            }
            // Reached only from the mode-zero and mode-77 success paths, with V0 holding the table
            // address plus the index.
            Interrupts.Poll(c, m);
            c.V0 = s.ReadU8(c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
        }
    }
}
