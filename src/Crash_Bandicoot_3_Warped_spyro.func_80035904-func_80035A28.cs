/*
 * Two routines run on a shared register context and emulated memory, following MIPS calling
 * conventions. Arguments arrive in A0–A3 plus stack slots, results return in V0, and the
 * callee-saved S registers and RA are spilled to a frame cut from SP and restored before
 * returning. func_80035904 takes the differences of the first two 32-bit words of two records and
 * passes them by address to func_800167F8. It divides that result by a caller-supplied divisor
 * and, when the quotient is nonzero, derives a second value from the third-word difference and a
 * scale factor. func_80035A28 scores each 16-byte entry of a counted table against one record
 * through func_80016F8C, returns the smallest score and can store its index. Each register or
 * memory step is followed by a PgxpCpu call that runs only when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        /// <summary>
        /// Expects A0 and A1 to point at records of at least three 32-bit words, A2 to hold a
        /// signed divisor, A3 a scale factor, and the caller's first stack-argument slot (caller
        /// SP+0x10) an optional output pointer. V0 returns 0, or -(dz + (A3*q*q &gt;&gt; 1)) / q,
        /// where q is func_800167F8's result divided by A2 and dz is the third-word difference.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80035904(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint ctx_sp_0x0 = c.SP;
            // The 0x30-byte frame holds the scratch pair at 0x10/0x14 that func_800167F8 receives,
            // S0–S4 at 0x18–0x28 and RA at 0x2C.
            c.SP -= 0x30;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -48, c.SP, ctx_sp_0x0); }
            mem.WriteU32(c.SP + 0x1C, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x1C, c.S1); }
            // The arguments move into S registers so they survive the call to func_800167F8, which
            // may overwrite A and V registers under these conventions.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
            mem.WriteU32(c.SP + 0x20, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 0x20, c.S2); }
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
            mem.WriteU32(c.SP + 0x18, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x18, c.S0); }
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 6, c.S0); }
            mem.WriteU32(c.SP + 0x28, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 0x28, c.S4); }
            c.S4 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 7, c.S4); }
            uint ctx_sp_0x30 = c.SP;
            // A0 points at the scratch pair, so the two differences stored below reach
            // func_800167F8 by address.
            c.A0 = c.SP + 0x10;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, ctx_sp_0x30); }
            mem.WriteU32(c.SP + 0x2C, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x2C, c.RA); }
            mem.WriteU32(c.SP + 0x24, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 0x24, c.S3); }
            c.V0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1, c.V0); }
            c.V1 = mem.ReadU32(c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2, c.V1); }
            // SP+0x40 is the caller's SP+0x10 slot. S3 keeps that optional output pointer, and
            // zero means no store.
            c.S3 = mem.ReadU32(c.SP + 0x40);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x40, c.S3); }
            uint lw_gte_0xc__v0_0x4c_ = c.V0;
            uint lw_gte_0xc__v1_0x50_ = c.V1;
            // The unsigned subtraction wraps, so 3 - 5 gives 0xFFFFFFFE, which the later signed
            // operations read as -2.
            c.V0 = lw_gte_0xc__v0_0x4c_ - lw_gte_0xc__v1_0x50_;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, lw_gte_0xc__v0_0x4c_, lw_gte_0xc__v1_0x50_); }
            mem.WriteU32(c.SP + 0x10, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x10, c.V0); }
            c.V0 = mem.ReadU32(c.S1 + 0x4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0x4, c.V0); }
            c.V1 = mem.ReadU32(c.S2 + 0x4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x4, c.V1); }
            c.A1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            uint lw_gte_0xc__v0_0x58_ = c.V0;
            uint lw_gte_0xc__v1_0x5c_ = c.V1;
            c.V0 = lw_gte_0xc__v0_0x58_ - lw_gte_0xc__v1_0x5c_;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, lw_gte_0xc__v0_0x58_, lw_gte_0xc__v1_0x5c_); }
            mem.WriteU32(c.SP + 0x14, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x14, c.V0); }
            // RA carries the call-site address into func_800167F8. The entry RA is already saved
            // at SP+0x2C and comes back at the end.
            c.RA = 0x8003_5960;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800167F8(c, m);
            uint divu_v0_0x6c_ = c.V0;
            uint divu_s0_0x68_ = c.S0;
            // This is a signed division of the call result by A2. LO gets the quotient truncated
            // toward zero and HI the remainder: 100 / 7 gives LO=14, HI=2, and -100 / 7 gives
            // LO=-14, HI=-2. A zero divisor leaves LO and HI unchanged. 0x80000000 / -1 is pinned
            // to LO=0x80000000, HI=0 rather than letting C# throw OverflowException.
            if (divu_s0_0x68_ != 0) { if (divu_v0_0x6c_ == 0x8000_0000 && divu_s0_0x68_ == 0xFFFF_FFFF) { c.LO = 0x8000_0000; c.HI = 0x0000_0000; } else { c.LO = (uint)((int)divu_v0_0x6c_ / (int)divu_s0_0x68_); c.HI = (uint)((int)divu_v0_0x6c_ % (int)divu_s0_0x68_); } }
            if (Pgxp.CpuTracking) { PgxpCpu.Div(2, 16, c.HI, c.LO, divu_v0_0x6c_, divu_s0_0x68_, true); }
            // A zero divisor calls Bios.Break after the division step, so LO still holds its
            // earlier value.
            if (c.S0 == 0) { Bios.Break(c, m); }
            c.At = 0xFFFF_FFFF;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
            // At ends as 0x80000000 on both paths. With divisor -1, a dividend still in V0 equal
            // to 0x80000000 also calls Bios.Break.
            if (c.S0 != c.At) { c.At = 0x8000_0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); } }
            else { c.At = 0x8000_0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); } if (c.V0 == c.At) { Bios.Break(c, m); } }
            c.A0 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(4, c.A0, c.LO); }
            // The quotient is stored only when the output pointer is nonzero.
            if (c.S3 != 0) { mem.WriteU32(c.S3, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S3, c.A0); } }
            // A nonzero quotient is needed because it becomes the divisor below. A zero quotient
            // takes the else branch and returns 0.
            if (c.A0 != 0) {
                uint mult_a0_0x80_ = c.A0;
                uint mult_a0_0x84_ = c.A0;
                { long result = (long)(int)mult_a0_0x80_ * (long)(int)mult_a0_0x84_; c.LO = (uint)result; c.HI = (uint)(result >> 32); }
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 4, c.HI, c.LO, mult_a0_0x80_, mult_a0_0x84_, true); }
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
                uint mult_s4_0xb4_ = c.S4;
                uint mult_t0_0xb8_ = c.T0;
                { long result = (long)(int)mult_s4_0xb4_ * (long)(int)mult_t0_0xb8_; c.LO = (uint)result; c.HI = (uint)(result >> 32); }
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(20, 8, c.HI, c.LO, mult_s4_0xb4_, mult_t0_0xb8_, true); }
                c.V0 = mem.ReadU32(c.S1 + 0x8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0x8, c.V0); }
                c.V1 = mem.ReadU32(c.S2 + 0x8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x8, c.V1); }
                uint lw_gte_0xc__v0_0xc4_ = c.V0;
                uint lw_gte_0xc__v1_0xc8_ = c.V1;
                c.V0 = lw_gte_0xc__v0_0xc4_ - lw_gte_0xc__v1_0xc8_;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, lw_gte_0xc__v0_0xc4_, lw_gte_0xc__v1_0xc8_); }
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
                uint sra_t0_0xcc_ = c.T0;
                // The arithmetic shift halves the product, rounding toward negative infinity, so
                // -201 gives -101.
                c.V1 = (uint)((int)c.T0 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 8, 1, c.V1, sra_t0_0xcc_); }
                uint addu_v0_0xd0_ = c.V0;
                uint addu_v1_0xd4_ = c.V1;
                c.V0 = addu_v0_0xd0_ + addu_v1_0xd4_;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, addu_v0_0xd0_, addu_v1_0xd4_); }
                uint subu_zero_0xd8_ = 0;
                uint subu_v0_0xdc_ = c.V0;
                // Subtracting from zero negates the sum.
                c.V0 = subu_zero_0xd8_ - subu_v0_0xdc_;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, subu_zero_0xd8_, subu_v0_0xdc_); }
                uint divu_v0_0xe0_ = c.V0;
                uint divu_a0_0xe4_ = c.A0;
                // The second signed division is by q itself, with the same zero and overflow
                // handling as the first. Worked example: call result 100 and A2 10 give q 10. With
                // A3 -2, -2*100 = -200, shifted gives -100. With dz 30, 30 + -100 = -70, negated
                // to 70, divided by 10 gives 7 in V0.
                if (divu_a0_0xe4_ != 0) { if (divu_v0_0xe0_ == 0x8000_0000 && divu_a0_0xe4_ == 0xFFFF_FFFF) { c.LO = 0x8000_0000; c.HI = 0x0000_0000; } else { c.LO = (uint)((int)divu_v0_0xe0_ / (int)divu_a0_0xe4_); c.HI = (uint)((int)divu_v0_0xe0_ % (int)divu_a0_0xe4_); } }
                if (Pgxp.CpuTracking) { PgxpCpu.Div(2, 4, c.HI, c.LO, divu_v0_0xe0_, divu_a0_0xe4_, true); }
                if (c.A0 == 0) { Bios.Break(c, m); }
                c.At = 0xFFFF_FFFF;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
                if (c.A0 != c.At) { c.At = 0x8000_0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); } }
                else { c.At = 0x8000_0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); } if (c.V0 == c.At) { Bios.Break(c, m); } }
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
            } else {
                uint mult_a0_0xa0_ = c.A0;
                uint mult_a0_0xa4_ = c.A0;
                { long result = (long)(int)mult_a0_0xa0_ * (long)(int)mult_a0_0xa4_; c.LO = (uint)result; c.HI = (uint)(result >> 32); }
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 4, c.HI, c.LO, mult_a0_0xa0_, mult_a0_0xa4_, true); }
                // A zero quotient returns 0 in V0.
                c.V0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            }
            // The callee-saved registers and RA are reloaded from the frame, and SP goes back to
            // its entry value, so the caller sees S0–S4 as they were on entry.
            c.RA = mem.ReadU32(c.SP + 0x2C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x2C, c.RA); }
            c.S4 = mem.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 0x28, c.S4); }
            c.S3 = mem.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x24, c.S3); }
            c.S2 = mem.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x20, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x1C, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x18, c.S0); }
            uint ctx_sp_0x30_0xcf0 = c.SP;
            c.SP += 0x30;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, ctx_sp_0x30_0xcf0); }
        }

        /// <summary>
        /// Expects A0 to point at a record whose data at offset 0xC goes to func_80016F8C. A1
        /// points at a table whose first byte is the entry count, with 16-byte entries from offset
        /// 8. A2 is an optional pointer that receives the winning index. V0 returns the smallest
        /// signed func_80016F8C result below the starting value 0x00FFFFFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80035A28(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint ctx_sp_0x0 = c.SP;
            c.SP -= 0x38;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -56, c.SP, ctx_sp_0x0); }
            mem.WriteU32(c.SP + 0x28, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 0x28, c.S4); }
            c.S4 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 4, c.S4); }
            mem.WriteU32(c.SP + 0x20, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 0x20, c.S2); }
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
            mem.WriteU32(c.SP + 0x30, c.S6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 0x30, c.S6); }
            c.S6 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 6, c.S6); }
            mem.WriteU32(c.SP + 0x24, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 0x24, c.S3); }
            // S3, built from lui plus ori as 0x00FFFFFF, is the running minimum. A result must be
            // strictly below it to replace it.
            c.S3 = 0x00FF_0000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(19, c.S3); }
            uint ori_s3_s3_0x98_ = c.S3;
            c.S3 = c.S3 | 0xFFFF;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(19, 19, 65535, c.S3, ori_s3_s3_0x98_); }
            mem.WriteU32(c.SP + 0x34, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x34, c.RA); }
            mem.WriteU32(c.SP + 0x2C, c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 0x2C, c.S5); }
            mem.WriteU32(c.SP + 0x1C, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x1C, c.S1); }
            mem.WriteU32(c.SP + 0x18, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x18, c.S0); }
            // The count is a zero-extended byte, so the <= 0 test holds only for 0. An empty table
            // skips the loop, and V0 returns 0x00FFFFFF.
            c.V0 = mem.ReadU8(c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            if ((int)c.V0 <= 0) {
                c.S0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            } else {
                c.S0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                // S1 is the byte offset of the current entry, 8 + 16*i: entry 0 is at 8, entry 1
                // at 24 and entry 2 at 40.
                c.S1 = 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
                do {
                    // Poll runs once at the top of every iteration, before the entry is scored.
                    Poll(c, m);
                    uint ctx_s4_0x0 = c.S4;
                    // The same record address, A0 + 0xC, is passed for every entry. Only A1 moves
                    // through the table.
                    c.A0 = c.S4 + 0xC;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 20, 12, c.A0, ctx_s4_0x0); }
                    uint ctx_s2_0x0 = c.S2;
                    uint ctx_s1_0x0 = c.S1;
                    c.A1 = ctx_s2_0x0 + ctx_s1_0x0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 18, 17, c.A1, ctx_s2_0x0, ctx_s1_0x0); }
                    c.RA = 0x8003_5A80;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_80016F8C(c, m);
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                    uint ctx_v1_0x34 = c.V1;
                    uint ctx_s3_0x34 = c.S3;
                    // The comparison is signed and strict, so on equal results the earlier index
                    // is kept and the first entry with the minimum wins.
                    c.V0 = (int)ctx_v1_0x34 < (int)ctx_s3_0x34 ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 19, c.V0, ctx_v1_0x34, ctx_s3_0x34); }
                    if (c.V0 != 0) {
                        c.S3 = c.V1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 3, c.S3); }
                        // S5 is assigned only here, whenever a new minimum is found.
                        c.S5 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 16, c.S5); }
                    }
                    // The count byte is reread each iteration, so the bound follows the table's
                    // current first byte. Example: count 3 with results 500, 200, 300 moves the
                    // minimum to 500 at index 0, then to 200 at index 1, and 300 does not replace
                    // it. V0 returns 200 and the stored index is 1.
                    c.V0 = mem.ReadU8(c.S2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    uint ctx_s0_0x3c = c.S0;
                    c.S0 = c.S0 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, ctx_s0_0x3c); }
                    uint ctx_s0_0x40 = c.S0;
                    uint ctx_v0_0x40 = c.V0;
                    c.V0 = (int)ctx_s0_0x40 < (int)ctx_v0_0x40 ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 2, c.V0, ctx_s0_0x40, ctx_v0_0x40); }
                    // The loop stops once the incremented index reaches the count. S1 advances
                    // only when another entry follows.
                    if (c.V0 == 0) { break; }
                    uint ctx_s1_0x58 = c.S1;
                    c.S1 = c.S1 + 0x10;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 16, c.S1, ctx_s1_0x58); }
                } while (true);
                uint ctx_s1_0x6c = c.S1;
                c.S1 = c.S1 + 0x10;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 16, c.S1, ctx_s1_0x6c); }
            }
            // Both branches return the minimum in V0. The index in S5 is written through A2 only
            // when A2 is nonzero.
            if (c.S6 == 0) {
                c.V0 = c.S3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 19, c.V0); }
            } else {
                c.V0 = c.S3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 19, c.V0); }
                mem.WriteU32(c.S6, c.S5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.S6, c.S5); }
            }
            // The registers are reloaded from the frame slots they were saved to, and SP moves
            // back by 0x38 to its entry value.
            c.RA = mem.ReadU32(c.SP + 0x34);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x34, c.RA); }
            c.S6 = mem.ReadU32(c.SP + 0x30);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 0x30, c.S6); }
            c.S5 = mem.ReadU32(c.SP + 0x2C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 0x2C, c.S5); }
            c.S4 = mem.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 0x28, c.S4); }
            c.S3 = mem.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x24, c.S3); }
            c.S2 = mem.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x20, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x1C, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x18, c.S0); }
            uint ctx_sp_0x38_0x7a8 = c.SP;
            c.SP += 0x38;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 56, c.SP, ctx_sp_0x38_0x7a8); }
        }
    }
}
