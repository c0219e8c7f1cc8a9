/*
 * Three leaf routines read records of signed 32-bit words through the A0 and A1 pointers and
 * return their result in V0. The first checks six word pairs against each other and returns 1 or
 * 0. The other two measure per-axis absolute differences and build a cheap distance estimate: the
 * largest difference plus a quarter of the rest, over words 0, 4 and 8 in one case and over words
 * 0 and 8 in the other. When Pgxp.CpuTracking is set, each register load, store and arithmetic
 * step is also reported to PgxpCpu. The two estimators borrow a 16-byte frame below SP for scratch
 * values and give it back before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled{
    public static partial class Crash_Bandicoot_3_Warped_main{
        /// <summary>
        /// Returns V0 = 1 only when words 0, 4 and 8 of the A0 record are each at least (signed)
        /// the matching word of the A1 record, and words 12, 16 and 20 are each strictly less.
        /// Otherwise it returns 0 at the first pair that fails. For example, A0 = {2,2,2,5,5,5} and
        /// A1 = {0,0,0,9,9,9} gives 1, and A0[0] = -1 gives 0. V1 and A0 are overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800319B8(CpuContext c, IMemory m){
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
            var ps = (PSMemory)m;
            c.V0 = ps.ReadU32(c.A0);
            if(Pgxp.CpuTracking){
                // The first number passed to PgxpCpu is the MIPS register index of the
                // destination: 2 is V0, 3 is V1, 4 to 7 are A0 to A3, and 29 is SP.
                PgxpCpu.Lw(2, c.A0, c.V0);
            }
            c.V1 = ps.ReadU32(c.A1);
            if(Pgxp.CpuTracking){
                PgxpCpu.Lw(3, c.A1, c.V1);
            }
            uint left0 = c.V0;
            uint right0 = c.V1;
            // The words are compared as signed values, so 0xFFFFFFFF counts as -1 and is less than
            // 0.
            c.V0 = (uint)((int)left0 < (int)right0 ? 1 : 0);
            if(Pgxp.CpuTracking){
                PgxpCpu.Slt(2, 2, 3, c.V0, left0, right0);
            }
            // V0 is zeroed on both paths, so an early return reports 0 and a pass leaves V0 ready
            // to be reloaded.
            if(c.V0 != 0){
                c.V0 = 0;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Move(2, 0, c.V0);
                }
                return;
            }
            c.V0 = 0;
            if(Pgxp.CpuTracking){
                PgxpCpu.Move(2, 0, c.V0);
            }
            c.V0 = ps.ReadU32(c.A0 + 4);
            if(Pgxp.CpuTracking){
                PgxpCpu.Lw(2, c.A0 + 4, c.V0);
            }
            c.V1 = ps.ReadU32(c.A1 + 4);
            if(Pgxp.CpuTracking){
                PgxpCpu.Lw(3, c.A1 + 4, c.V1);
            }
            uint left4 = c.V0;
            uint right4 = c.V1;
            c.V0 = (uint)((int)left4 < (int)right4 ? 1 : 0);
            if(Pgxp.CpuTracking){
                PgxpCpu.Slt(2, 2, 3, c.V0, left4, right4);
            }
            if(c.V0 != 0){
                c.V0 = 0;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Move(2, 0, c.V0);
                }
                return;
            }
            c.V0 = 0;
            if(Pgxp.CpuTracking){
                PgxpCpu.Move(2, 0, c.V0);
            }
            c.V0 = ps.ReadU32(c.A0 + 8);
            if(Pgxp.CpuTracking){
                PgxpCpu.Lw(2, c.A0 + 8, c.V0);
            }
            c.V1 = ps.ReadU32(c.A1 + 8);
            if(Pgxp.CpuTracking){
                PgxpCpu.Lw(3, c.A1 + 8, c.V1);
            }
            uint left8 = c.V0;
            uint right8 = c.V1;
            c.V0 = (uint)((int)left8 < (int)right8 ? 1 : 0);
            if(Pgxp.CpuTracking){
                PgxpCpu.Slt(2, 2, 3, c.V0, left8, right8);
            }
            if(c.V0 != 0){
                c.V0 = 0;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Move(2, 0, c.V0);
                }
                return;
            }
            c.V0 = 0;
            if(Pgxp.CpuTracking){
                PgxpCpu.Move(2, 0, c.V0);
            }
            c.V0 = ps.ReadU32(c.A0 + 12);
            if(Pgxp.CpuTracking){
                PgxpCpu.Lw(2, c.A0 + 12, c.V0);
            }
            c.V1 = ps.ReadU32(c.A1 + 12);
            if(Pgxp.CpuTracking){
                PgxpCpu.Lw(3, c.A1 + 12, c.V1);
            }
            uint left12 = c.V0;
            uint right12 = c.V1;
            c.V0 = (uint)((int)left12 < (int)right12 ? 1 : 0);
            if(Pgxp.CpuTracking){
                PgxpCpu.Slt(2, 2, 3, c.V0, left12, right12);
            }
            // From offset 12 on, the test is reversed: the A0 word must be strictly less than the
            // A1 word to continue, so equality fails here.
            if(c.V0 == 0){
                c.V0 = 0;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Move(2, 0, c.V0);
                }
                return;
            }
            c.V0 = 0;
            if(Pgxp.CpuTracking){
                PgxpCpu.Move(2, 0, c.V0);
            }
            c.V0 = ps.ReadU32(c.A0 + 16);
            if(Pgxp.CpuTracking){
                PgxpCpu.Lw(2, c.A0 + 16, c.V0);
            }
            c.V1 = ps.ReadU32(c.A1 + 16);
            if(Pgxp.CpuTracking){
                PgxpCpu.Lw(3, c.A1 + 16, c.V1);
            }
            uint left16 = c.V0;
            uint right16 = c.V1;
            c.V0 = (uint)((int)left16 < (int)right16 ? 1 : 0);
            if(Pgxp.CpuTracking){
                PgxpCpu.Slt(2, 2, 3, c.V0, left16, right16);
            }
            if(c.V0 == 0){
                c.V0 = 0;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Move(2, 0, c.V0);
                }
                return;
            }
            c.V0 = 0;
            if(Pgxp.CpuTracking){
                PgxpCpu.Move(2, 0, c.V0);
            }
            c.V1 = ps.ReadU32(c.A0 + 20);
            if(Pgxp.CpuTracking){
                PgxpCpu.Lw(3, c.A0 + 20, c.V1);
            }
            // A0 is reused as a scratch register only after its last use as a pointer, so any
            // caller that needs the pointer afterwards must keep its own copy.
            c.A0 = ps.ReadU32(c.A1 + 20);
            if(Pgxp.CpuTracking){
                PgxpCpu.Lw(4, c.A1 + 20, c.A0);
            }
            uint left20 = c.V1;
            uint right20 = c.A0;
            c.V1 = (uint)((int)left20 < (int)right20 ? 1 : 0);
            if(Pgxp.CpuTracking){
                PgxpCpu.Slt(3, 3, 4, c.V1, left20, right20);
            }
            // This last pair decides the result. V0 ends as 1 only if A0[20] < A1[20].
            if(c.V1 != 0){
                c.V0 = 1;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else{
                // On this path V0 is set to 1 and then to 0, so the function reports 0 when A0[20]
                // >= A1[20].
                c.V0 = 1;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Const(2, c.V0);
                }
                c.V0 = 0;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Move(2, 0, c.V0);
                }
            }
        }
        /// <summary>
        /// Estimates the 3D distance between the points at A0 and A1 (words 0, 4 and 8) as the
        /// largest absolute axis difference plus (sum of the other two) / 4. For example, dx=10,
        /// dy=4, dz=8 gives 10 + 12/4 = 13. On ties, x wins over y and z, and y wins over z. The
        /// absolute differences dx, dy and dz are kept at SP, SP+4 and SP+8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80031A54(CpuContext c, IMemory m){
            var ps = (PSMemory)m;
            c.V1 = ps.ReadU32(c.A0);
            if(Pgxp.CpuTracking){
                PgxpCpu.Lw(3, c.A0, c.V1);
            }
            c.V0 = ps.ReadU32(c.A1);
            if(Pgxp.CpuTracking){
                PgxpCpu.Lw(2, c.A1, c.V0);
            }
            c.A3 = c.V1 - c.V0;
            if(Pgxp.CpuTracking){
                PgxpCpu.Sub(7, 3, 2, c.A3, c.V1, c.V0);
            }
            // The subtraction is redone the other way round when it is negative, so A3 ends as
            // |A0[0] - A1[0]|. SP is lowered on both paths before the first scratch store.
            if((int)c.A3 >= 0){
                c.SP = c.SP - 16;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Addi(29, 29, (short)-16, c.SP, c.SP + 16);
                }
            }
            else{
                c.SP = c.SP - 16;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Addi(29, 29, (short)-16, c.SP, c.SP + 16);
                }
                c.A3 = c.V0 - c.V1;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Sub(7, 2, 3, c.A3, c.V0, c.V1);
                }
            }
            // dx is stored at SP+0. It is read back in the later branches once the registers have
            // been reused.
            ps.WriteU32(c.SP, c.A3);
            if(Pgxp.CpuTracking){
                PgxpCpu.Sw(7, c.SP, c.A3);
            }
            c.V1 = ps.ReadU32(c.A0 + 4);
            if(Pgxp.CpuTracking){
                PgxpCpu.Lw(3, c.A0 + 4, c.V1);
            }
            c.V0 = ps.ReadU32(c.A1 + 4);
            if(Pgxp.CpuTracking){
                PgxpCpu.Lw(2, c.A1 + 4, c.V0);
            }
            c.A2 = c.V1 - c.V0;
            if(Pgxp.CpuTracking){
                PgxpCpu.Sub(6, 3, 2, c.A2, c.V1, c.V0);
            }
            // A2 becomes dy = |A0[4] - A1[4]|, which is stored at SP+4.
            if((int)c.A2 < 0){
                c.A2 = c.V0 - c.V1;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Sub(6, 2, 3, c.A2, c.V0, c.V1);
                }
            }
            ps.WriteU32(c.SP + 4, c.A2);
            if(Pgxp.CpuTracking){
                PgxpCpu.Sw(6, c.SP + 4, c.A2);
            }
            // Both pointers are replaced by the z words, so nothing after this point can reach the
            // input records.
            c.A0 = ps.ReadU32(c.A0 + 8);
            if(Pgxp.CpuTracking){
                PgxpCpu.Lw(4, c.A0 + 8, c.A0);
            }
            c.A1 = ps.ReadU32(c.A1 + 8);
            if(Pgxp.CpuTracking){
                PgxpCpu.Lw(5, c.A1 + 8, c.A1);
            }
            c.V1 = c.A0 - c.A1;
            if(Pgxp.CpuTracking){
                PgxpCpu.Sub(3, 4, 5, c.V1, c.A0, c.A1);
            }
            // V1 becomes dz (made absolute in the else branch). V0 = dx < dy is computed the same
            // way on both paths to choose the next step.
            if((int)c.V1 >= 0){
                c.V0 = (uint)((int)c.A3 < (int)c.A2 ? 1 : 0);
                if(Pgxp.CpuTracking){
                    PgxpCpu.Slt(2, 7, 6, c.V0, c.A3, c.A2);
                }
            }
            else{
                c.V0 = (uint)((int)c.A3 < (int)c.A2 ? 1 : 0);
                if(Pgxp.CpuTracking){
                    PgxpCpu.Slt(2, 7, 6, c.V0, c.A3, c.A2);
                }
                c.V1 = c.A1 - c.A0;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Sub(3, 5, 4, c.V1, c.A1, c.A0);
                }
            }
            bool resolved = false;
            // When dx < dy, x cannot be the largest, so dz is only saved and the y/z test below
            // decides.
            if(c.V0 != 0){
                ps.WriteU32(c.SP + 8, c.V1);
                if(Pgxp.CpuTracking){
                    PgxpCpu.Sw(3, c.SP + 8, c.V1);
                }
            }
            else{
                ps.WriteU32(c.SP + 8, c.V1);
                if(Pgxp.CpuTracking){
                    PgxpCpu.Sw(3, c.SP + 8, c.V1);
                }
                // Here dx >= dy. If dx < dz as well, z or y must lead, and the y and z tests
                // further down decide.
                c.V0 = (uint)((int)c.A3 < (int)c.V1 ? 1 : 0);
                if(Pgxp.CpuTracking){
                    PgxpCpu.Slt(2, 7, 3, c.V0, c.A3, c.V1);
                }
                if(c.V0 != 0){
                    // This sum is overwritten by a later branch on this path.
                    c.V0 = c.A2 + c.V1;
                    if(Pgxp.CpuTracking){
                        PgxpCpu.Add(2, 6, 3, c.V0, c.A2, c.V1);
                    }
                }
                else{
                    c.V0 = c.A2 + c.V1;
                    if(Pgxp.CpuTracking){
                        PgxpCpu.Add(2, 6, 3, c.V0, c.A2, c.V1);
                    }
                    // The +3 bias makes the arithmetic shift round toward zero like a division.
                    // For example, a sum of -5 becomes -2, then -2 >> 2 = -1, where a plain shift
                    // would give -2.
                    if((int)c.V0 < 0){
                        c.V0 = c.V0 + 3;
                        if(Pgxp.CpuTracking){
                            PgxpCpu.Addi(2, 2, (short)3, c.V0, c.V0 - 3);
                        }
                    }
                    uint unshifted = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 2);
                    if(Pgxp.CpuTracking){
                        PgxpCpu.Sra(2, 2, 2, c.V0, unshifted);
                    }
                    uint quarter = c.V0;
                    c.V0 = c.A3 + quarter;
                    if(Pgxp.CpuTracking){
                        PgxpCpu.Add(2, 7, 2, c.V0, c.A3, quarter);
                    }
                    // x is the largest (dx >= dy and dx >= dz), so V0 = dx + (dy + dz) / 4 is
                    // final.
                    resolved = true;
                }
            }
            // The y test uses the values saved on the stack, because A0 and A1 now hold z words:
            // A0 = dy and A1 = dx.
            if(!resolved){
                c.A0 = ps.ReadU32(c.SP + 4);
                if(Pgxp.CpuTracking){
                    PgxpCpu.Lw(4, c.SP + 4, c.A0);
                }
                c.A1 = ps.ReadU32(c.SP);
                if(Pgxp.CpuTracking){
                    PgxpCpu.Lw(5, c.SP, c.A1);
                }
                c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
                if(Pgxp.CpuTracking){
                    PgxpCpu.Slt(2, 4, 5, c.V0, c.A0, c.A1);
                }
                // y leads only if dy >= dx and dy >= dz. The result is then dy + (dx + dz) / 4.
                if(c.V0 == 0){
                    c.V1 = ps.ReadU32(c.SP + 8);
                    if(Pgxp.CpuTracking){
                        PgxpCpu.Lw(3, c.SP + 8, c.V1);
                    }
                    c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                    if(Pgxp.CpuTracking){
                        PgxpCpu.Slt(2, 4, 3, c.V0, c.A0, c.V1);
                    }
                    if(c.V0 != 0){
                        c.V0 = c.A1 + c.V1;
                        if(Pgxp.CpuTracking){
                            PgxpCpu.Add(2, 5, 3, c.V0, c.A1, c.V1);
                        }
                    }
                    else{
                        c.V0 = c.A1 + c.V1;
                        if(Pgxp.CpuTracking){
                            PgxpCpu.Add(2, 5, 3, c.V0, c.A1, c.V1);
                        }
                        if((int)c.V0 < 0){
                            c.V0 = c.V0 + 3;
                            if(Pgxp.CpuTracking){
                                PgxpCpu.Addi(2, 2, (short)3, c.V0, c.V0 - 3);
                            }
                        }
                        uint unshifted = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 2);
                        if(Pgxp.CpuTracking){
                            PgxpCpu.Sra(2, 2, 2, c.V0, unshifted);
                        }
                        uint quarter = c.V0;
                        c.V0 = c.A0 + quarter;
                        if(Pgxp.CpuTracking){
                            PgxpCpu.Add(2, 4, 2, c.V0, c.A0, quarter);
                        }
                        resolved = true;
                    }
                }
            }
            // Fallback when neither x nor y leads, so z is the largest. For example, dx=2, dy=6,
            // dz=9 gives 9 + 8/4 = 11.
            if(!resolved){
                c.V1 = ps.ReadU32(c.SP + 4);
                if(Pgxp.CpuTracking){
                    PgxpCpu.Lw(3, c.SP + 4, c.V1);
                }
                c.V0 = ps.ReadU32(c.SP);
                if(Pgxp.CpuTracking){
                    PgxpCpu.Lw(2, c.SP, c.V0);
                }
                uint smallest = c.V0;
                c.V0 = c.V1 + smallest;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Add(2, 3, 2, c.V0, c.V1, smallest);
                }
                if((int)c.V0 < 0){
                    c.V0 = c.V0 + 3;
                    if(Pgxp.CpuTracking){
                        PgxpCpu.Addi(2, 2, (short)3, c.V0, c.V0 - 3);
                    }
                }
                c.V1 = ps.ReadU32(c.SP + 8);
                if(Pgxp.CpuTracking){
                    PgxpCpu.Lw(3, c.SP + 8, c.V1);
                }
                uint unshifted = c.V0;
                c.V0 = (uint)((int)c.V0 >> 2);
                if(Pgxp.CpuTracking){
                    PgxpCpu.Sra(2, 2, 2, c.V0, unshifted);
                }
                uint quarter = c.V0;
                c.V0 = c.V1 + quarter;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Add(2, 3, 2, c.V0, c.V1, quarter);
                }
            }
            // The 16-byte frame is released, so SP on return matches SP on entry.
            c.SP = c.SP + 16;
            if(Pgxp.CpuTracking){
                PgxpCpu.Addi(29, 29, (short)16, c.SP, c.SP - 16);
            }
        }
        /// <summary>
        /// Estimates the distance between the points at A0 and A1 using only words 0 and 8: the
        /// larger of dx = |A0[0]-A1[0]| and dz = |A0[8]-A1[8]| plus a quarter of the smaller. For
        /// example, dx=12, dz=8 gives 12 + 2 = 14, and dx=3, dz=20 gives 20 + 0 = 20. When dx
        /// equals dz, the sum is dx + dz/4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80031B50(CpuContext c, IMemory m){
            var ps = (PSMemory)m;
            c.V1 = ps.ReadU32(c.A0);
            if(Pgxp.CpuTracking){
                PgxpCpu.Lw(3, c.A0, c.V1);
            }
            c.V0 = ps.ReadU32(c.A1);
            if(Pgxp.CpuTracking){
                PgxpCpu.Lw(2, c.A1, c.V0);
            }
            c.A2 = c.V1 - c.V0;
            if(Pgxp.CpuTracking){
                PgxpCpu.Sub(6, 3, 2, c.A2, c.V1, c.V0);
            }
            // A2 becomes the absolute x difference, and SP is lowered on both paths for the
            // scratch frame.
            if((int)c.A2 >= 0){
                c.SP = c.SP - 16;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Addi(29, 29, (short)-16, c.SP, c.SP + 16);
                }
            }
            else{
                c.SP = c.SP - 16;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Addi(29, 29, (short)-16, c.SP, c.SP + 16);
                }
                c.A2 = c.V0 - c.V1;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Sub(6, 2, 3, c.A2, c.V0, c.V1);
                }
            }
            ps.WriteU32(c.SP, c.A2);
            if(Pgxp.CpuTracking){
                PgxpCpu.Sw(6, c.SP, c.A2);
            }
            c.A0 = ps.ReadU32(c.A0 + 8);
            if(Pgxp.CpuTracking){
                PgxpCpu.Lw(4, c.A0 + 8, c.A0);
            }
            c.A1 = ps.ReadU32(c.A1 + 8);
            if(Pgxp.CpuTracking){
                PgxpCpu.Lw(5, c.A1 + 8, c.A1);
            }
            c.V1 = c.A0 - c.A1;
            if(Pgxp.CpuTracking){
                PgxpCpu.Sub(3, 4, 5, c.V1, c.A0, c.A1);
            }
            // V1 is made absolute before the comparison that counts. In the negative case the
            // first compare is redone after the negation.
            if((int)c.V1 >= 0){
                c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
                if(Pgxp.CpuTracking){
                    PgxpCpu.Slt(2, 6, 3, c.V0, c.A2, c.V1);
                }
            }
            else{
                c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
                if(Pgxp.CpuTracking){
                    PgxpCpu.Slt(2, 6, 3, c.V0, c.A2, c.V1);
                }
                c.V1 = c.A1 - c.A0;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Sub(3, 5, 4, c.V1, c.A1, c.A0);
                }
                c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
                if(Pgxp.CpuTracking){
                    PgxpCpu.Slt(2, 6, 3, c.V0, c.A2, c.V1);
                }
            }
            // dz is strictly larger, so the result is dz + dx/4. The bias step below only changes
            // V0 if dx is negative as a signed value.
            if(c.V0 != 0){
                ps.WriteU32(c.SP + 8, c.V1);
                if(Pgxp.CpuTracking){
                    PgxpCpu.Sw(3, c.SP + 8, c.V1);
                }
                c.V0 = c.A2;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Move(2, 6, c.V0);
                }
                if((int)c.V0 < 0){
                    c.V0 = c.V0 + 3;
                    if(Pgxp.CpuTracking){
                        PgxpCpu.Addi(2, 2, (short)3, c.V0, c.V0 - 3);
                    }
                }
                uint unshifted = c.V0;
                c.V0 = (uint)((int)c.V0 >> 2);
                if(Pgxp.CpuTracking){
                    PgxpCpu.Sra(2, 2, 2, c.V0, unshifted);
                }
                uint quarter = c.V0;
                c.V0 = c.V1 + quarter;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Add(2, 3, 2, c.V0, c.V1, quarter);
                }
            }
            else{
                ps.WriteU32(c.SP + 8, c.V1);
                if(Pgxp.CpuTracking){
                    PgxpCpu.Sw(3, c.SP + 8, c.V1);
                }
                // dx is at least dz, so the quarter is taken from dz. If dz is negative, the +3
                // bias makes the shift round toward zero.
                if((int)c.V1 >= 0){
                    c.V0 = c.V1;
                    if(Pgxp.CpuTracking){
                        PgxpCpu.Move(2, 3, c.V0);
                    }
                }
                else{
                    c.V0 = c.V1;
                    if(Pgxp.CpuTracking){
                        PgxpCpu.Move(2, 3, c.V0);
                    }
                    c.V0 = c.V1 + 3;
                    if(Pgxp.CpuTracking){
                        PgxpCpu.Addi(2, 3, (short)3, c.V0, c.V1);
                    }
                }
                uint unshifted = c.V0;
                c.V0 = (uint)((int)c.V0 >> 2);
                if(Pgxp.CpuTracking){
                    PgxpCpu.Sra(2, 2, 2, c.V0, unshifted);
                }
                uint quarter = c.V0;
                // The result is dx + dz/4. For example, dx=7 and dz=7 gives 7 + 1 = 8.
                c.V0 = c.A2 + quarter;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Add(2, 6, 2, c.V0, c.A2, quarter);
                }
            }
            // The frame is released before returning, which restores the caller's SP.
            c.SP = c.SP + 16;
            if(Pgxp.CpuTracking){
                PgxpCpu.Addi(29, 29, (short)16, c.SP, c.SP - 16);
            }
        }
    }
}
