/*
 * Derives a flag from bit 0x100000 of the structure passed in A0 and of eight words in the object
 * it points to at offset 0x08, then calls func_8002C604 with that flag, the A0, A2 and A3 pointers
 * and the address of stack slot SP+0x18. That call's result and the stack word are stored at
 * offsets 0x103C and 0x1040 of the A3 structure, or zeros are stored there when the result equals
 * 0xC4653601. When the result is not that constant and an overlap test passes, the signed word at
 * A2+4 is clamped or replaced by a func_8001FD08 result, and bit 0x80 is set at A0+0xA8.
 * Otherwise, depending on the top four bits of A0+0x100, it either calls func_8001FD08 and then
 * func_8001DB38, or copies the word at A1+4 into A2+4. Every register and memory operation is
 * repeated to PgxpCpu while Pgxp.CpuTracking is on, and S0–S3 and RA are kept in a 0x38-byte stack
 * frame and restored before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Arguments arrive in A0–A3 of c. Following the MIPS calling convention the code uses, SP,
        /// RA and S0–S3 come back with their entry values. V0, V1 and A0–A3 are left holding
        /// scratch values from the body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002CAE4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The explicit cast requires m to be a PSMemory at runtime. Any other IMemory throws
            // InvalidCastException before any register or memory is touched.
            RecompOne.Runtime.Memory.PSMemory ram = (RecompOne.Runtime.Memory.PSMemory)m;
            // These scratch locals hold operand values from before an update, so each PgxpCpu call
            // can receive the old inputs alongside the new result. temp_s3 is reused for several
            // unrelated values and is not the S3 register.
            uint temp_a0;
            uint temp_a1;
            uint temp_s3;
            uint temp_v0;
            uint temp_v1;
            uint temp_sltu_cmp;
            uint temp_slt_cmp;
            uint temp_lw_cmp;
            uint temp_srl_cmp;
            uint temp_v0_13;
            uint temp_v0_31;
            uint temp_srl_cmp_2;
            uint temp_v0_20;
            // Set only when the adjustment path that starts with the overlap test finishes. It
            // makes the fallback block near the end be skipped.
            bool done = false;
            // Opens a 0x38-byte frame. The old SP is copied only so the tracking call gets it.
            // Inside the frame, SP+0x10 is the fifth-argument slot, SP+0x18 and SP+0x1C are words
            // whose addresses go to callees, and SP+0x20 through SP+0x30 hold saved registers.
            temp_s3 = c.SP;
            c.SP = c.SP - 0x38;
            // Each tracking call repeats the preceding operation by register number: 29 is SP, 31
            // is RA, 16–19 are S0–S3, 4–7 are A0–A3, and 2–3 are V0–V1. This keeps PGXP's shadow
            // state in step. The value in c is computed before the call, so the emulated result
            // does not depend on it.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)(-0x38), c.SP, temp_s3);
            }
            // S0 is stored before being overwritten with the first argument. The epilogue reads
            // each of these slots back, so the offsets used here and there must stay paired.
            ram.WriteU32(c.SP + 0x20, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 0x20, c.S0);
            }
            // The A0 structure pointer moves into S0, A1 into S3, A2 into S2 and A3 into S1. This
            // keeps them across the calls below, which reuse the argument registers.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 4, c.S0);
            }
            ram.WriteU32(c.SP + 0x2C, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 0x2C, c.S3);
            }
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(19, 5, c.S3);
            }
            ram.WriteU32(c.SP + 0x28, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 0x28, c.S2);
            }
            c.S2 = c.A2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18, 6, c.S2);
            }
            ram.WriteU32(c.SP + 0x24, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 0x24, c.S1);
            }
            c.S1 = c.A3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 7, c.S1);
            }
            // A1 becomes the flag passed as fifth argument. It stays 0 unless every bit test in
            // the chain below succeeds.
            c.A1 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 0, c.A1);
            }
            // RA is saved because each call site below loads RA with its own return address.
            ram.WriteU32(c.SP + 0x30, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 0x30, c.RA);
            }
            // Tests bit 0x100000 of the word at A0+0xA8. A0 then keeps the mask 0x100000, which
            // every later test in the chain reuses.
            c.V0 = ram.ReadU32(c.S0 + 0xA8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 0xA8, c.V0);
            }
            c.A0 = 0x100000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            temp_v0 = c.V0;
            temp_v1 = c.A0;
            c.V0 = temp_v0 & temp_v1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(2, 2, 4, c.V0, temp_v0, temp_v1);
            }
            // Both branches set A3 to SP+0x18. That is the address of a stack word passed to
            // func_8002C604 as its fourth argument and read back after the call.
            if (c.V0 == 0)
            {
                temp_s3 = c.SP;
                c.A3 = c.SP + 0x18;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(7, 29, (short)0x18, c.A3, temp_s3);
                }
            }
            else
            {
                temp_s3 = c.SP;
                c.A3 = c.SP + 0x18;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(7, 29, (short)0x18, c.A3, temp_s3);
                }
                // With the bit set, this follows the pointer at A0+0x08 and checks the same bit in
                // its words at 0x4C, 0x50, 0x54, 0x58, 0x5C, 0x60 and 0x64. The chain stops at the
                // first word where the bit is clear.
                c.V1 = ram.ReadU32(c.S0 + 0x8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S0 + 0x8, c.V1);
                }
                c.V0 = ram.ReadU32(c.V1 + 0x4C);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V1 + 0x4C, c.V0);
                }
                temp_lw_cmp = c.V0;
                temp_a0 = c.A0;
                c.V0 = temp_lw_cmp & temp_a0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 4, c.V0, temp_lw_cmp, temp_a0);
                }
                if (c.V0 != 0)
                {
                    c.V0 = ram.ReadU32(c.V1 + 0x50);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V1 + 0x50, c.V0);
                    }
                    temp_lw_cmp = c.V0;
                    temp_a0 = c.A0;
                    c.V0 = temp_lw_cmp & temp_a0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(2, 2, 4, c.V0, temp_lw_cmp, temp_a0);
                    }
                    if (c.V0 != 0)
                    {
                        c.V0 = ram.ReadU32(c.V1 + 0x54);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V1 + 0x54, c.V0);
                        }
                        temp_lw_cmp = c.V0;
                        temp_a0 = c.A0;
                        c.V0 = temp_lw_cmp & temp_a0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(2, 2, 4, c.V0, temp_lw_cmp, temp_a0);
                        }
                        if (c.V0 != 0)
                        {
                            c.V0 = ram.ReadU32(c.V1 + 0x58);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V1 + 0x58, c.V0);
                            }
                            temp_lw_cmp = c.V0;
                            temp_a0 = c.A0;
                            c.V0 = temp_lw_cmp & temp_a0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Bitwise(2, 2, 4, c.V0, temp_lw_cmp, temp_a0);
                            }
                            if (c.V0 != 0)
                            {
                                c.V0 = ram.ReadU32(c.V1 + 0x5C);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.V1 + 0x5C, c.V0);
                                }
                                temp_lw_cmp = c.V0;
                                temp_a0 = c.A0;
                                c.V0 = temp_lw_cmp & temp_a0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Bitwise(2, 2, 4, c.V0, temp_lw_cmp, temp_a0);
                                }
                                if (c.V0 != 0)
                                {
                                    c.V0 = ram.ReadU32(c.V1 + 0x60);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.V1 + 0x60, c.V0);
                                    }
                                    temp_lw_cmp = c.V0;
                                    temp_a0 = c.A0;
                                    c.V0 = temp_lw_cmp & temp_a0;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Bitwise(2, 2, 4, c.V0, temp_lw_cmp, temp_a0);
                                    }
                                    if (c.V0 != 0)
                                    {
                                        c.V0 = ram.ReadU32(c.V1 + 0x64);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Lw(2, c.V1 + 0x64, c.V0);
                                        }
                                        temp_lw_cmp = c.V0;
                                        temp_a0 = c.A0;
                                        c.V0 = temp_lw_cmp & temp_a0;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Bitwise(2, 2, 4, c.V0, temp_lw_cmp, temp_a0);
                                        }
                                        if (c.V0 != 0)
                                        {
                                            c.V0 = ram.ReadU32(c.V1 + 0x68);
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Lw(2, c.V1 + 0x68, c.V0);
                                            }
                                            temp_lw_cmp = c.V0;
                                            temp_a0 = c.A0;
                                            c.V0 = temp_lw_cmp & temp_a0;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Bitwise(2, 2, 4, c.V0, temp_lw_cmp, temp_a0);
                                            }
                                            // After seven words pass, the unsigned test 0 < (word
                                            // at 0x68 & mask) makes A1 equal 1 exactly when that
                                            // last bit is set too. So the flag is 1 only if the
                                            // bit is set at A0+0xA8 and in all eight words. For
                                            // example, a clear bit at 0x58 ends the chain with A1
                                            // still 0.
                                            temp_sltu_cmp = c.A1;
                                            temp_a0 = c.V0;
                                            c.A1 = temp_sltu_cmp < temp_a0 ? 1U : 0U;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Sltu(5, 5, 2, c.A1, temp_sltu_cmp, temp_a0);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The flag goes into SP+0x10, the stack slot for a fifth argument under the MIPS
            // convention. A0–A2 are then reloaded with the saved A0, A2 and A3 pointers.
            ram.WriteU32(c.SP + 0x10, c.A1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(5, c.SP + 0x10, c.A1);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 18, c.A1);
            }
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(6, 17, c.A2);
            }
            // RA is set to the address following the call site, as a jal would do. The call itself
            // runs as an ordinary C# method call and returns here.
            c.RA = 0x8002CBDC;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // func_8002C604 receives the A0 pointer, the A2 pointer, the A3 pointer, SP+0x18 and
            // the flag. Its V0 result is copied into A3, and every later test of "the result"
            // reads A3. No later code in this method changes A3 before it is read.
            func_8002C604(c, m);
            // Builds the 32-bit constant 0xC4653601 from its upper half followed by an OR with the
            // lower 16 bits. The call result is compared against it.
            c.V1 = 0xC4650000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            temp_s3 = c.V1;
            c.V1 = c.V1 | 0x3601;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(3, 3, (ushort)0x3601, c.V1, temp_s3);
            }
            c.A3 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(7, 2, c.A3);
            }
            // If the result equals the constant, the words at A3-structure+0x103C and +0x1040 are
            // both cleared. Otherwise they receive the result and the stack word at SP+0x18.
            if (c.A3 == c.V1)
            {
                ram.WriteU32(c.S1 + 0x103C, 0U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.S1 + 0x103C, 0U);
                }
                ram.WriteU32(c.S1 + 0x1040, 0U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.S1 + 0x1040, 0U);
                }
            }
            else
            {
                // SP+0x18 is read only after the call, so it holds whatever is at that address
                // once func_8002C604 has returned.
                c.V0 = ram.ReadU32(c.SP + 0x18);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.SP + 0x18, c.V0);
                }
                ram.WriteU32(c.S1 + 0x103C, c.A3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(7, c.S1 + 0x103C, c.A3);
                }
                ram.WriteU32(c.S1 + 0x1040, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S1 + 0x1040, c.V0);
                }
            }
            // The constant is rebuilt in V0 because V1 was not kept. A result equal to it skips
            // the overlap test and goes straight to the fallback block.
            c.V0 = 0xC4650000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            temp_s3 = c.V0;
            c.V0 = c.V0 | 0x3601;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(2, 2, (ushort)0x3601, c.V0, temp_s3);
            }
            if (c.A3 != c.V0)
            {
                // Gathers inputs for the overlap test: A2 is the current word at A2-structure+4,
                // A1 is the word at offset 0x40 of the object pointed to by A0+0x08, and V1 is the
                // stack word.
                c.V0 = ram.ReadU32(c.S0 + 0x8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S0 + 0x8, c.V0);
                }
                c.A2 = ram.ReadU32(c.S2 + 0x4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(6, c.S2 + 0x4, c.A2);
                }
                c.V1 = ram.ReadU32(c.SP + 0x18);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.SP + 0x18, c.V1);
                }
                c.A1 = ram.ReadU32(c.V0 + 0x40);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(5, c.V0 + 0x40, c.A1);
                }
                temp_slt_cmp = c.A3;
                temp_v1 = c.V1;
                // Leaves V1 as the signed minimum of the call result and the stack word. In both
                // branches A0 is the A2+4 word plus the 0x40 word.
                c.V0 = (int)temp_slt_cmp < (int)temp_v1 ? 1U : 0U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 7, 3, c.V0, temp_slt_cmp, temp_v1);
                }
                if (c.V0 == 0)
                {
                    temp_a0 = c.A2;
                    temp_a1 = c.A1;
                    c.A0 = temp_a0 + temp_a1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(4, 6, 5, c.A0, temp_a0, temp_a1);
                    }
                }
                else
                {
                    temp_a0 = c.A2;
                    temp_a1 = c.A1;
                    c.A0 = temp_a0 + temp_a1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(4, 6, 5, c.A0, temp_a0, temp_a1);
                    }
                    c.V1 = c.A3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(3, 7, c.V1);
                    }
                }
                // Tests min − 1 < A0 (signed), which means A0 ≥ min. Example: result 100, stack
                // word 120, A2+4 word 60 and 0x40 word 50 give min 100 and A0 110, so 99 < 110
                // enters the adjustment. If min is 0x80000000, min − 1 wraps to 0x7FFFFFFF and the
                // test fails. On failure done stays false.
                temp_v1 = c.V1;
                c.V0 = c.V1 - 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 3, (short)(-1), c.V0, temp_v1);
                }
                temp_slt_cmp = c.V0;
                temp_a0 = c.A0;
                c.V0 = (int)temp_slt_cmp < (int)temp_a0 ? 1U : 0U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 2, 4, c.V0, temp_slt_cmp, temp_a0);
                }
                if (c.V0 != 0)
                {
                    // Bit 0 of the A0+0xA8 word decides whether A2+4 is recomputed. When the bit
                    // is set, A2+4 is not written on this path. Only the 0x80 flag update below
                    // still runs.
                    c.V0 = ram.ReadU32(c.S0 + 0xA8);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S0 + 0xA8, c.V0);
                    }
                    temp_lw_cmp = c.V0;
                    c.V0 = c.V0 & 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 2, (ushort)1, c.V0, temp_lw_cmp);
                    }
                    if (c.V0 != 0)
                    {
                        temp_a0 = c.A3;
                        temp_a1 = c.A1;
                        c.V0 = temp_a0 - temp_a1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(2, 7, 5, c.V0, temp_a0, temp_a1);
                        }
                    }
                    else
                    {
                        // A0 becomes result − 0x40 word − 1. With result 100 and 0x40 word 50,
                        // that is 49.
                        temp_a0 = c.A3;
                        temp_a1 = c.A1;
                        c.V0 = temp_a0 - temp_a1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(2, 7, 5, c.V0, temp_a0, temp_a1);
                        }
                        // The top four bits of the A0+0x100 word come from an unsigned shift right
                        // by 28. A value of 2 selects the func_8001FD08 branch; any of the other
                        // fifteen values selects the direct clamp.
                        c.V1 = ram.ReadU32(c.S0 + 0x100);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S0 + 0x100, c.V1);
                        }
                        temp_v0 = c.V0;
                        c.A0 = c.V0 - 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4, 2, (short)(-1), c.A0, temp_v0);
                        }
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        temp_srl_cmp = c.V1;
                        c.V1 = c.V1 >> 28;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Srl(3, 3, 28, c.V1, temp_srl_cmp);
                        }
                        if (c.V1 != c.V0)
                        {
                            // This A1 is overwritten on the next line, so the value actually
                            // compared is the word at A1-structure+4, read through S3.
                            c.A1 = c.A2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 6, c.A1);
                            }
                            c.A1 = ram.ReadU32(c.S3 + 0x4);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(5, c.S3 + 0x4, c.A1);
                            }
                            // Together with the test that follows, this leaves A1 = max(min(S3+4
                            // word, old A2+4 word), A0), all signed. Example: 30 and 60 give min
                            // 30, and the max with 49 stores 49.
                            temp_slt_cmp = c.A1;
                            temp_sltu_cmp = c.A2;
                            c.V0 = (int)temp_slt_cmp < (int)temp_sltu_cmp ? 1U : 0U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slt(2, 5, 6, c.V0, temp_slt_cmp, temp_sltu_cmp);
                            }
                            if (c.V0 != 0)
                            {
                                temp_slt_cmp = c.A1;
                                temp_a0 = c.A0;
                                c.V0 = (int)temp_slt_cmp < (int)temp_a0 ? 1U : 0U;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Slt(2, 5, 4, c.V0, temp_slt_cmp, temp_a0);
                                }
                            }
                            else
                            {
                                temp_slt_cmp = c.A1;
                                temp_a0 = c.A0;
                                c.V0 = (int)temp_slt_cmp < (int)temp_a0 ? 1U : 0U;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Slt(2, 5, 4, c.V0, temp_slt_cmp, temp_a0);
                                }
                                c.A1 = c.A2;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(5, 6, c.A1);
                                }
                                temp_slt_cmp = c.A1;
                                temp_a0 = c.A0;
                                c.V0 = (int)temp_slt_cmp < (int)temp_a0 ? 1U : 0U;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Slt(2, 5, 4, c.V0, temp_slt_cmp, temp_a0);
                                }
                            }
                            if (c.V0 != 0)
                            {
                                c.A1 = c.A0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(5, 4, c.A1);
                                }
                            }
                            // That value is written to A2+4. It is then reloaded together with the
                            // 0x40 word and the stack word to check an upper bound.
                            ram.WriteU32(c.S2 + 0x4, c.A1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(5, c.S2 + 0x4, c.A1);
                            }
                            c.V1 = ram.ReadU32(c.S0 + 0x8);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.S0 + 0x8, c.V1);
                            }
                            c.V0 = ram.ReadU32(c.S2 + 0x4);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.S2 + 0x4, c.V0);
                            }
                            c.A0 = ram.ReadU32(c.V1 + 0x40);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.V1 + 0x40, c.A0);
                            }
                            c.V1 = ram.ReadU32(c.SP + 0x18);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.SP + 0x18, c.V1);
                            }
                            temp_a0 = c.V0;
                            temp_v0 = c.A0;
                            c.V0 = temp_a0 + temp_v0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 4, c.V0, temp_a0, temp_v0);
                            }
                            // If value + 0x40 word exceeds the stack word (signed), A2+4 is
                            // rewritten as stack word − 0x40 word − 1. Example: 49 + 50 = 99
                            // against 120 keeps 49, but against 90 it stores 90 − 50 − 1 = 39.
                            temp_v1 = c.V1;
                            temp_v0 = c.V0;
                            c.V0 = (int)temp_v1 < (int)temp_v0 ? 1U : 0U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slt(2, 3, 2, c.V0, temp_v1, temp_v0);
                            }
                            if (c.V0 == 0)
                            {
                                temp_v1 = c.V1;
                                temp_v0 = c.A0;
                                c.V0 = temp_v1 - temp_v0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sub(2, 3, 4, c.V0, temp_v1, temp_v0);
                                }
                            }
                            else
                            {
                                temp_v1 = c.V1;
                                temp_v0 = c.A0;
                                c.V0 = temp_v1 - temp_v0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sub(2, 3, 4, c.V0, temp_v1, temp_v0);
                                }
                                temp_v0 = c.V0;
                                c.V0 = c.V0 - 1;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(2, 2, (short)(-1), c.V0, temp_v0);
                                }
                                ram.WriteU32(c.S2 + 0x4, c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(2, c.S2 + 0x4, c.V0);
                                }
                            }
                        }
                        else
                        {
                            // With the top bits equal to 2, A1 becomes the signed minimum of A0
                            // and the old A2+4 word. func_8001FD08 then receives the S3+4 word,
                            // that minimum and 0x4E20, and its V0 replaces A2+4.
                            c.A1 = c.A2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 6, c.A1);
                            }
                            temp_slt_cmp = c.A0;
                            temp_a1 = c.A1;
                            c.V0 = (int)temp_slt_cmp < (int)temp_a1 ? 1U : 0U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slt(2, 4, 5, c.V0, temp_slt_cmp, temp_a1);
                            }
                            if (c.V0 != 0)
                            {
                                c.A1 = c.A0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(5, 4, c.A1);
                                }
                            }
                            c.A0 = ram.ReadU32(c.S3 + 0x4);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.S3 + 0x4, c.A0);
                            }
                            c.A2 = 0x4E20;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(6, c.A2);
                            }
                            c.RA = 0x8002CC90;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_8001FD08(c, m);
                            ram.WriteU32(c.S2 + 0x4, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.S2 + 0x4, c.V0);
                            }
                        }
                    }
                    // Every path that passed the overlap test ends here. Bit 0x80 is ORed into the
                    // A0+0xA8 word, and a positive word at A0+0x88 is cleared. Zero or negative
                    // values at 0x88 are left as they are.
                    c.V0 = ram.ReadU32(c.S0 + 0xA8);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S0 + 0xA8, c.V0);
                    }
                    c.V1 = ram.ReadU32(c.S0 + 0x88);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.S0 + 0x88, c.V1);
                    }
                    temp_v0_13 = c.V0;
                    c.V0 = c.V0 | 0x80;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Ori(2, 2, (ushort)0x80, c.V0, temp_v0_13);
                    }
                    if ((int)c.V1 <= 0)
                    {
                        ram.WriteU32(c.S0 + 0xA8, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S0 + 0xA8, c.V0);
                        }
                    }
                    else
                    {
                        ram.WriteU32(c.S0 + 0xA8, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S0 + 0xA8, c.V0);
                        }
                        ram.WriteU32(c.S0 + 0x88, 0U);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(0, c.S0 + 0x88, 0U);
                        }
                    }
                    // Marks the adjustment as finished so the fallback block is skipped.
                    done = true;
                }
            }
            // Reached when the call result equals the constant or the overlap test failed. Unless
            // the top four bits of A0+0x100 equal 2, only the scratch register V0 is loaded and
            // nothing in memory changes.
            if (!done)
            {
                c.V0 = ram.ReadU32(c.S0 + 0x100);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S0 + 0x100, c.V0);
                }
                c.V1 = 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(3, c.V1);
                }
                temp_v0_31 = c.V0;
                c.V0 = c.V0 >> 28;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Srl(2, 2, 28, c.V0, temp_v0_31);
                }
                temp_srl_cmp_2 = c.V0;
                temp_v1 = c.V1;
                if (temp_srl_cmp_2 != temp_v1)
                {
                    c.V0 = 0xC4650000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 0xC4650000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    temp_v0_20 = c.V0;
                    c.V0 = c.V0 | 0x3601;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Ori(2, 2, (ushort)0x3601, c.V0, temp_v0_20);
                    }
                    temp_srl_cmp_2 = c.V0;
                    temp_s3 = c.A3;
                    // For a result other than the constant, func_8001FD08 gets the S3+4 word,
                    // result − 0x40 word − 1 and 0x4E20, and its V0 goes to A2+4. Then
                    // func_8001DB38 is called with 0, the A0 pointer, 0x3300 and 1, and with the
                    // address SP+0x1C as fifth argument through SP+0x10.
                    if (temp_s3 != temp_srl_cmp_2)
                    {
                        c.A2 = 0x4E20;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(6, c.A2);
                        }
                        c.V0 = ram.ReadU32(c.S0 + 0x8);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S0 + 0x8, c.V0);
                        }
                        c.A0 = ram.ReadU32(c.S3 + 0x4);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(4, c.S3 + 0x4, c.A0);
                        }
                        c.A1 = ram.ReadU32(c.V0 + 0x40);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(5, c.V0 + 0x40, c.A1);
                        }
                        // SP+0x1C is zeroed before the first call; its address is handed to
                        // func_8001DB38 afterward.
                        ram.WriteU32(c.SP + 0x1C, 0U);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(0, c.SP + 0x1C, 0U);
                        }
                        temp_a0 = c.A3;
                        temp_a1 = c.A1;
                        c.A1 = temp_a0 - temp_a1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(5, 7, 5, c.A1, temp_a0, temp_a1);
                        }
                        temp_a1 = c.A1;
                        c.A1 = c.A1 - 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(5, 5, (short)(-1), c.A1, temp_a1);
                        }
                        c.RA = 0x8002CD50;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_8001FD08(c, m);
                        // A0–A3 are loaded before the A2+4 store. The store still writes
                        // func_8001FD08's result, because V0 is only overwritten afterward, when
                        // SP+0x1C is computed.
                        c.A0 = 0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 0, c.A0);
                        }
                        c.A1 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(5, 16, c.A1);
                        }
                        c.A2 = 0x3300;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(6, c.A2);
                        }
                        c.A3 = 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(7, c.A3);
                        }
                        ram.WriteU32(c.S2 + 0x4, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S2 + 0x4, c.V0);
                        }
                        temp_s3 = c.SP;
                        c.V0 = c.SP + 0x1C;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 29, (short)0x1C, c.V0, temp_s3);
                        }
                        ram.WriteU32(c.SP + 0x10, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
                        }
                        c.RA = 0x8002CD70;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_8001DB38(c, m);
                    }
                    else
                    {
                        // When the result equals the constant, the S3+4 word is copied unchanged
                        // into A2+4. The value placed in A2 is not used after this.
                        c.A2 = 0x4E20;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(6, c.A2);
                        }
                        c.V0 = ram.ReadU32(c.S3 + 0x4);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S3 + 0x4, c.V0);
                        }
                        ram.WriteU32(c.S2 + 0x4, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S2 + 0x4, c.V0);
                        }
                    }
                }
            }
            // Restores RA and S3–S0 from the slots they were saved in, and only then adds 0x38
            // back to SP. The loads address through the current SP, so releasing the frame must
            // come last.
            c.RA = ram.ReadU32(c.SP + 0x30);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 0x30, c.RA);
            }
            c.S3 = ram.ReadU32(c.SP + 0x2C);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 0x2C, c.S3);
            }
            c.S2 = ram.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 0x28, c.S2);
            }
            c.S1 = ram.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 0x24, c.S1);
            }
            c.S0 = ram.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 0x20, c.S0);
            }
            temp_s3 = c.SP;
            c.SP = c.SP + 0x38;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)0x38, c.SP, temp_s3);
            }
        }
    }
}
