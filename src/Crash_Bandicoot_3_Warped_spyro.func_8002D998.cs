/*
 * Runs one pass over a block of globals near 0x80070000 through an emulated register context (c)
 * and memory (m). It adjusts the byte at 0x80074CCE and clamps the word at 0x80074D18 to 4..16. It
 * scales several words by the caller's S3 in 1/8192 steps, builds three words at 0x80073060, and
 * builds three 12-bit halfwords at 0x80073084. Helpers take their inputs in A0–A3 and a scratch
 * area at SP+0x10..0x25 and return results in V0. It then derives bytes at 0x80074CCC and
 * 0x80074CCD, runs a chain of helpers and one dispatched call, and walks 0x58-byte records up to a
 * 0xFF marker. S0 and S3 carry inputs on entry, and SP must already address a 0x70-byte frame
 * whose saved registers are reloaded at the end.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;


namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// The method cannot be inlined by the JIT, so it always runs as its own call from whatever
        /// invokes it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002D998(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any IMemory other than PSMemory; the
            // original m, not the cast result, is what gets passed on to every helper called
            // below.
            PSMemory memory = (PSMemory)m;
            // S0 arrives from the caller and is the only input handed to func_80016F04, as its
            // first argument in A0.
            c.A0 = c.S0;
            // Every PgxpCpu call mirrors the register operation just done to the precision
            // tracker, and only when Pgxp.CpuTracking is on; the small numbers are standard MIPS
            // register indices (2 is V0, 3 is V1, 4 is A0, 16 is S0, 29 is SP, 31 is RA).
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4,16,c.A0); }
            // RA is set to a fixed return address before each helper runs; after func_80014160
            // near the end the method compares RA against the value it set to decide whether to
            // return early.
            c.RA = 0x8002D9A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80016F04(c, m);
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
            // Reads the unsigned byte at 0x80074CCE (0x80070000 + 0x4CCE). Byte loads are not
            // tracked as loads: Invalidate just drops any precision data held for the destination
            // register.
            c.V1 = memory.ReadU8(c.V1 + 0x4cce);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            uint temp_S6 = c.V0;
            // The func_80016F04 result is shifted right arithmetically by 2, keeping its sign and
            // rounding toward minus infinity: 20 gives 5, -7 gives -2.
            c.V0 = (uint)((int)c.V0 >> 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2,2,2,c.V0,temp_S6); }
            uint temp_S5 = c.V1;
            uint temp_S4 = c.V0;
            // The byte minus the shifted value is written back as its low 8 bits, so the result
            // wraps modulo 256: byte 10 with a result of 20 gives 10 - 5 = 5, while byte 3 with a
            // result of 40 gives 3 - 10 = -7, stored as 249.
            c.V1 = (uint)(temp_S5 - temp_S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3,3,2,c.V1,temp_S5,temp_S4); }
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
            memory.WriteU8(c.At + 0x4cce, (byte)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 0x4cce, c.V1); }
            uint temp_S7 = c.SP;
            // A0 points at the scratch area at SP+0x10 in the caller-provided frame and A1 is 0
            // for func_800167F8; that same area later holds words at SP+0x10..0x18 and halfwords
            // at SP+0x20..0x24.
            c.A0 = (uint)(c.SP + 0x10);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4,29,0x10,c.A0,temp_S7); }
            c.A1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5,0,c.A1); }
            c.RA = 0x8002D9C4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800167F8(c, m);
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
            uint temp_S5_2 = c.V1;
            c.V1 = (uint)(c.V1 + 0x4d18);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3,3,0x4d18,c.V1,temp_S5_2); }
            uint temp_S6_2 = c.V0;
            // The func_800167F8 result is halved with an arithmetic shift and stored as a word at
            // 0x80074D18; V1 keeps that address through both clamp tests below.
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2,2,1,c.V0,temp_S6_2); }
            memory.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.V1,c.V0); }
            uint temp_S6_3 = c.V0;
            // The two tests clamp the stored word to 4..16. V0 gets the bound on both paths, but
            // only the out-of-range path writes it back: a call result of 5 halves to 2 and
            // becomes 4, a result of 20 halves to 10 and stays.
            c.V0 = (uint)((int)c.V0 < 0x4 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2,2,4,c.V0,temp_S6_3); }
            if (c.V0 == 0)
            {
                c.V0 = 0x4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            else
            {
                c.V0 = 0x4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                memory.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.V1,c.V0); }
            }
            // The word is reloaded so the upper test sees the value after the lower clamp; a call
            // result of 40 halves to 20, fails the below-17 test and is replaced with 16. After
            // this block V0 holds 16 whichever path ran.
            c.V0 = memory.ReadU32(c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V1,c.V0); }
            uint temp_S6_4 = c.V0;
            c.V0 = (uint)((int)c.V0 < 0x11 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2,2,17,c.V0,temp_S6_4); }
            if (c.V0 != 0)
            {
                c.V0 = 0x10;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            else
            {
                c.V0 = 0x10;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                memory.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.V1,c.V0); }
            }
            // S0 = 0x80073314. The word there goes to A0 and the word 12 bytes below it, at
            // 0x80073308, goes to A1; both registers still hold them when func_80016F24 is called
            // on either path.
            c.S0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16,c.S0); }
            uint temp_S1 = c.S0;
            c.S0 = (uint)(c.S0 + 0x3314);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16,16,0x3314,c.S0,temp_S1); }
            c.A0 = memory.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.S0,c.A0); }
            c.A1 = memory.ReadU32(c.S0 - 0xc);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5,c.S0 - 0xc,c.A1); }
            uint var_t9 = c.A0;
            uint var_t9_2 = c.A1;
            c.V0 = (uint)(var_t9 - var_t9_2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2,4,5,c.V0,var_t9,var_t9_2); }
            uint temp_S6_5 = c.V0;
            // The difference is reduced modulo 4096 and compared with 0x800 (2048). For example,
            // 0x100 - 0xF00 masks to 0x200 and takes the adding path, while a difference of 0x900
            // takes the subtracting path. A masked value of exactly 0x800 counts as the adding
            // case.
            c.V0 = (uint)(c.V0 & 0xfff);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,0xfff,c.V0,temp_S6_5); }
            uint temp_S6_6 = c.V0;
            c.V0 = (uint)((int)c.V0 < 0x801 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2,2,0x801,c.V0,temp_S6_6); }
            if (c.V0 != 0)
            {
                c.RA = 0x8002DA2C;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80016F24(c, m);
                uint temp_s2 = c.V0;
                uint temp_s3 = c.S3;
                // The signed product is formed in 64 bits and split into LO and HI as the hardware
                // register pair would hold it; only LO is read afterwards, so any part above 32
                // bits is lost. S3 comes in from the caller and acts as the scale factor here and
                // in the next two blends.
                long double_t0_param = (long)(int)temp_s2 * (long)(int)temp_s3;
                c.LO = (uint)(double_t0_param & 0xffffffff);
                c.HI = (uint)((double_t0_param >> 32) & 0xffffffff);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(2,19,c.HI,c.LO,temp_s2,temp_s3,true); }
                c.V1 = memory.ReadU32(c.S0 - 0xc);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.S0 - 0xc,c.V1); }
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8,c.T0,c.LO); }
                uint temp_t0 = c.T0;
                // S1 = word at 0x80073308 + ((result * S3) >> 13). Shifting by 13 divides by 8192,
                // so a result of 4096 with S3 = 2048 adds 8,388,608 >> 13 = 1024.
                c.V0 = (uint)((int)c.T0 >> 13);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2,8,13,c.V0,temp_t0); }
                uint temp_v1 = c.V1;
                uint temp_v0_2 = c.V0;
                c.S1 = (uint)(temp_v1 + temp_v0_2);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(17,3,2,c.S1,temp_v1,temp_v0_2); }
            }
            else
            {
                c.RA = 0x8002DA4C;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80016F24(c, m);
                uint temp_s2_2 = c.V0;
                uint temp_s3_2 = c.S3;
                long double_s0_param = (long)(int)temp_s2_2 * (long)(int)temp_s3_2;
                c.LO = (uint)(double_s0_param & 0xffffffff);
                c.HI = (uint)((double_s0_param >> 32) & 0xffffffff);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(2,19,c.HI,c.LO,temp_s2_2,temp_s3_2,true); }
                c.V1 = memory.ReadU32(c.S0 - 0xc);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.S0 - 0xc,c.V1); }
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8,c.T0,c.LO); }
                uint temp_t0_2 = c.T0;
                c.V0 = (uint)((int)c.T0 >> 13);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2,8,13,c.V0,temp_t0_2); }
                uint temp_v1_2 = c.V1;
                uint temp_v0_4 = c.V0;
                // Same scaled step as the adding path, but subtracted from the word at 0x80073308;
                // S1 carries the outcome of either path into the calls below.
                c.S1 = (uint)(temp_v1_2 - temp_v0_4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(17,3,2,c.S1,temp_v1_2,temp_v0_4); }
            }
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
            c.V0 = memory.ReadU32(c.V0 + 0x3318);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 + 0x3318,c.V0); }
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
            c.V1 = memory.ReadU32(c.V1 + 0x330c);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.V1 + 0x330c,c.V1); }
            uint temp_v0_6 = c.V0;
            uint temp_v1_4 = c.V1;
            // Computes S2 = a + (((b - a) * S3) >> 13), with a at 0x8007330C and b at 0x80073318.
            // This moves a toward b by S3/8192 of the gap: a = 1000, b = 3000 and S3 = 4096 give
            // 1000 + 1000 = 2000.
            c.V0 = (uint)(temp_v0_6 - temp_v1_4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2,2,3,c.V0,temp_v0_6,temp_v1_4); }
            uint temp_v0_7 = c.V0;
            uint temp_s3_3 = c.S3;
            long double_at_param = (long)(int)temp_v0_7 * (long)(int)temp_s3_3;
            c.LO = (uint)(double_at_param & 0xffffffff);
            c.HI = (uint)((double_at_param >> 32) & 0xffffffff);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2,19,c.HI,c.LO,temp_v0_7,temp_s3_3,true); }
            // S1 from the branch above is the A0 argument to func_800162AC here and to
            // func_80016254 below; both results are then scaled by S2.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4,17,c.A0); }
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(9,c.T1,c.LO); }
            uint temp_t1 = c.T1;
            c.V0 = (uint)((int)c.T1 >> 13);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2,9,13,c.V0,temp_t1); }
            uint temp_v1_5 = c.V1;
            uint temp_v0_9 = c.V0;
            c.S2 = (uint)(temp_v1_5 + temp_v0_9);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(18,3,2,c.S2,temp_v1_5,temp_v0_9); }
            c.RA = 0x8002DA90;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800162AC(c, m);
            // The func_800162AC result times S2, shifted right by 12 (divided by 4096), is added
            // to a structure word and stored at 0x80073060. For example, a result of 2048 with S2
            // = 400 adds 819,200 >> 12 = 200.
            uint temp_v0_10 = c.V0;
            uint temp_s2_3 = c.S2;
            long double_s3_param = (long)(int)temp_v0_10 * (long)(int)temp_s2_3;
            c.LO = (uint)(double_s3_param & 0xffffffff);
            c.HI = (uint)((double_s3_param >> 32) & 0xffffffff);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2,18,c.HI,c.LO,temp_v0_10,temp_s2_3,true); }
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
            c.V0 = memory.ReadU32(c.V0 + 0x3328);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 + 0x3328,c.V0); }
            // 0x80073328 holds an address, and this load reads the word at offset 0xC of the
            // structure it points to, so that pointer must refer to readable memory.
            c.V0 = memory.ReadU32(c.V0 + 0xc);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 + 0xc,c.V0); }
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3,c.V1,c.LO); }
            uint temp_v1_6 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 12);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3,3,12,c.V1,temp_v1_6); }
            uint temp_v0_12 = c.V0;
            uint temp_v1_7 = c.V1;
            c.V0 = (uint)(temp_v0_12 + temp_v1_7);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,3,c.V0,temp_v0_12,temp_v1_7); }
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
            memory.WriteU32(c.At + 0x3060, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.At + 0x3060,c.V0); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4,17,c.A0); }
            c.RA = 0x8002DAC0;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80016254(c, m);
            uint temp_v0_14 = c.V0;
            uint temp_s2_4 = c.S2;
            long double_s3_param_2 = (long)(int)temp_v0_14 * (long)(int)temp_s2_4;
            c.LO = (uint)(double_s3_param_2 & 0xffffffff);
            c.HI = (uint)((double_s3_param_2 >> 32) & 0xffffffff);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2,18,c.HI,c.LO,temp_v0_14,temp_s2_4,true); }
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
            c.V0 = memory.ReadU32(c.V0 + 0x331c);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 + 0x331c,c.V0); }
            c.A0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }
            c.A0 = memory.ReadU32(c.A0 + 0x3310);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.A0 + 0x3310,c.A0); }
            // Two products are in flight at this point. LO first holds the func_80016254 result
            // times S2 and is copied to V1 here, before the next multiplication overwrites LO.
            // Shifted right by 12 and added to the word at offset 0x10 of the 0x80073328
            // structure, it becomes the word at 0x80073064.
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3,c.V1,c.LO); }
            uint temp_v0_15 = c.V0;
            uint temp_a0 = c.A0;
            c.V0 = (uint)(temp_v0_15 - temp_a0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2,2,4,c.V0,temp_v0_15,temp_a0); }
            uint temp_v0_17 = c.V0;
            uint temp_s3_4 = c.S3;
            // The second product is (word 0x8007331C - word 0x80073310) * S3, the same pattern
            // used for S2. After the >> 13 it is added to the word at 0x80073310 and stored at
            // 0x80073068, completing three consecutive words at 0x80073060..0x80073068.
            long double_at_param_2 = (long)(int)temp_v0_17 * (long)(int)temp_s3_4;
            c.LO = (uint)(double_at_param_2 & 0xffffffff);
            c.HI = (uint)((double_at_param_2 >> 32) & 0xffffffff);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2,19,c.HI,c.LO,temp_v0_17,temp_s3_4,true); }
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
            c.V0 = memory.ReadU32(c.V0 + 0x3328);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 + 0x3328,c.V0); }
            c.V0 = memory.ReadU32(c.V0 + 0x10);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 + 0x10,c.V0); }
            uint temp_v1_8 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 12);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3,3,12,c.V1,temp_v1_8); }
            uint temp_v0_19 = c.V0;
            uint temp_v1_9 = c.V1;
            c.V0 = (uint)(temp_v0_19 + temp_v1_9);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,3,c.V0,temp_v0_19,temp_v1_9); }
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
            memory.WriteU32(c.At + 0x3064, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.At + 0x3064,c.V0); }
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(9,c.T1,c.LO); }
            uint temp_t1_2 = c.T1;
            c.V0 = (uint)((int)c.T1 >> 13);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2,9,13,c.V0,temp_t1_2); }
            uint temp_a0_2 = c.A0;
            uint temp_v0_21 = c.V0;
            c.A0 = (uint)(temp_a0_2 + temp_v0_21);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4,4,2,c.A0,temp_a0_2,temp_v0_21); }
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
            c.V0 = memory.ReadU32(c.V0 + 0x32d8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 + 0x32d8,c.V0); }
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
            memory.WriteU32(c.At + 0x3068, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4,c.At + 0x3068,c.A0); }
            c.A0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }
            c.A0 = memory.ReadU32(c.A0 + 0x32d4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.A0 + 0x32d4,c.A0); }
            uint temp_v1_10 = c.V0;
            // Here V0 is the word at 0x800732D8, A0 the word at 0x800732D4, and V1 the first minus
            // 16. The block below runs only when the 0x800732D4 word is at least that limit; with
            // 0x800732D8 = 100, values of 84 and up enter.
            c.V1 = (uint)(c.V0 - 0x10);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3,2,-0x10,c.V1,temp_v1_10); }
            uint temp_v0_23 = c.A0;
            uint temp_v0_24 = c.V1;
            c.V0 = (uint)((int)temp_v0_23 < (int)temp_v0_24 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2,4,3,c.V0,temp_v0_23,temp_v0_24); }
            if (c.V0 == 0)
            {
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
                // 0x80070000 - 0x924 is 0x8006F6DC, the same word later passed to the dispatched
                // call. The writes below happen only when the 0x800732D4 word minus this word is
                // still under the limit in V1.
                c.V0 = memory.ReadU32(c.V0 - 0x924);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 - 0x924,c.V0); }
                uint temp_a0_3 = c.A0;
                uint temp_v0_25 = c.V0;
                c.V0 = (uint)(temp_a0_3 - temp_v0_25);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2,4,2,c.V0,temp_a0_3,temp_v0_25); }
                uint temp_v0_26 = c.V0;
                uint temp_v1_11 = c.V1;
                c.V0 = (uint)((int)temp_v0_26 < (int)temp_v1_11 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2,2,3,c.V0,temp_v0_26,temp_v1_11); }
                if (c.V0 == 0)
                {
                    c.V1 = 0x3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                }
                else
                {
                    c.V1 = 0x3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                    c.V0 = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
                    // The old byte at 0x80074CDF is read before that byte is cleared, so it can be
                    // copied into 0x80074CDE by the last store; clearing first would copy 0
                    // instead.
                    c.V0 = memory.ReadU8(c.V0 + 0x4cdf);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
                    memory.WriteU8(c.At + 0x4cd9, (byte)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 0x4cd9, c.V1); }
                    c.V1 = 0xc;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
                    memory.WriteU8(c.At + 0x4cdf, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 0x4cdf, 0); }
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
                    memory.WriteU8(c.At + 0x4ce4, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 0x4ce4, 0); }
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
                    // Overwrites the word at 0x80074D18 with 12, replacing the clamped value from
                    // above. It still lies within 4..16 and is the value read back later as A0 for
                    // func_80039C8C.
                    memory.WriteU32(c.At + 0x4d18, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3,c.At + 0x4d18,c.V1); }
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
                    memory.WriteU8(c.At + 0x4cde, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 0x4cde, c.V0); }
                }
            }
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
            c.V1 = memory.ReadU32(c.V1 + 0x32c0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.V1 + 0x32c0,c.V1); }
            c.V0 = 0x1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Only a word of exactly 1 at 0x800732C0 runs the block below. For any other value
            // only A0 is set, and the halfwords at 0x80073084..0x80073088 keep their previous
            // contents.
            if (c.V1 != c.V0)
            {
                uint temp_sp_a = c.SP;
                c.A0 = (uint)(c.SP + 0x10);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4,29,0x10,c.A0,temp_sp_a); }
            }
            else
            {
                uint temp_sp_b = c.SP;
                c.A0 = (uint)(c.SP + 0x10);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4,29,0x10,c.A0,temp_sp_b); }
                // func_80016D54 gets three arguments: the scratch area, the address 0x80074CC0,
                // and the address 0xC bytes into the structure pointed to by 0x80073328. That last
                // address is the same location whose word fed 0x80073060.
                c.A2 = 0x80070000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(6,c.A2); }
                c.A2 = memory.ReadU32(c.A2 + 0x3328);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(6,c.A2 + 0x3328,c.A2); }
                c.A1 = 0x80070000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5,c.A1); }
                uint temp_a1 = c.A1;
                c.A1 = (uint)(c.A1 + 0x4cc0);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5,5,0x4cc0,c.A1,temp_a1); }
                uint temp_a2 = c.A2;
                c.A2 = (uint)(c.A2 + 0xc);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6,6,0xc,c.A2,temp_a2); }
                c.RA = 0x8002DDC8;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80016D54(c, m);
                uint temp_sp_c = c.SP;
                c.A0 = (uint)(c.SP + 0x10);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4,29,0x10,c.A0,temp_sp_c); }
                c.A1 = 0x1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.RA = 0x8002DDD4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // func_80016CC4 then runs on the same scratch area, with A1 = 1.
                func_80016CC4(c, m);
                uint temp_sp_d = c.SP;
                c.A0 = (uint)(c.SP + 0x10);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4,29,0x10,c.A0,temp_sp_d); }
                c.A2 = 0x80070000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(6,c.A2); }
                uint temp_a2_2 = c.A2;
                c.A2 = (uint)(c.A2 + 0x3060);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6,6,0x3060,c.A2,temp_a2_2); }
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5,4,c.A1); }
                c.RA = 0x8002DDE8;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // func_80016D88 receives the scratch area twice, as A0 and A1, plus the address of
                // the three words built at 0x80073060. Those three stores must therefore happen
                // before this call.
                func_80016D88(c, m);
                c.V1 = 0x80070000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
                c.V1 = memory.ReadU32(c.V1 + 0x32d4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.V1 + 0x32d4,c.V1); }
                uint temp_v1_12 = c.V1;
                // With n the word at 0x800732D4 and L the word at 0x800732D8, this picks one of
                // three cases. For n below 16, each stored halfword gains a helper result scaled
                // by n/16. For n from 16 up to L - 33, the halfwords are set outright. For n of at
                // least L - 32, they are rebuilt from scratch values plus a correction scaled by
                // (n - L + 32)/64.
                c.V0 = (uint)((int)c.V1 < 0x10 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2,3,16,c.V0,temp_v1_12); }
                if (c.V0 == 0)
                {
                    uint temp_sp_2 = c.SP;
                    c.A0 = (uint)(c.SP + 0x10);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4,29,0x10,c.A0,temp_sp_2); }
                    c.V0 = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
                    c.V0 = memory.ReadU32(c.V0 + 0x32d8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 + 0x32d8,c.V0); }
                    uint temp_v1_20 = c.V0;
                    c.V0 = (uint)(c.V0 - 0x20);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,2,-0x20,c.V0,temp_v1_20); }
                    uint temp_v0_47 = c.V1;
                    uint temp_v1_21 = c.V0;
                    // V0 = L - 32 and V1 still holds n. With L = 100, n of 68 or more takes the
                    // branch that reads the structure, and smaller n (still at least 16) takes the
                    // plain store branch.
                    c.V0 = (uint)((int)temp_v0_47 < (int)temp_v1_21 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2,3,2,c.V0,temp_v0_47,temp_v1_21); }
                    if (c.V0 == 0)
                    {
                        c.A1 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5,0,c.A1); }
                        c.V0 = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
                        c.V0 = memory.ReadU32(c.V0 + 0x3328);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 + 0x3328,c.V0); }
                        uint temp_sp_13 = c.SP;
                        c.A0 = (uint)(c.SP + 0x10);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4,29,0x10,c.A0,temp_sp_13); }
                        // The word at 0x80073328 is itself an address, and S0 gets the word stored
                        // there, so the pointer is followed twice. The words at offsets 0xC, 0x10
                        // and 0x14 of S0 feed the three func_80016F68 calls below.
                        c.S0 = memory.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16,c.V0,c.S0); }
                        // The halfword at SP+0x20 is zeroed, so the first of the three scratch
                        // values is always 0. The words at SP+0x10, 0x14 and 0x18 are read after
                        // func_800167F8 returns.
                        memory.WriteU16(c.SP + 0x20, 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0,c.SP + 0x20,0); }
                        c.RA = 0x8002DF6C;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_800167F8(c, m);
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4,2,c.A0); }
                        c.A1 = memory.ReadU32(c.SP + 0x18);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5,c.SP + 0x18,c.A1); }
                        c.A2 = 0x1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                        uint var_a3_7 = 0;
                        uint temp_a1_17 = c.A1;
                        // A1 = -(word at SP+0x18), formed as 0 - x, while A0 is the func_800167F8
                        // result. The func_800160B0 result is kept as a 16-bit value at SP+0x22.
                        c.A1 = (uint)(var_a3_7 - temp_a1_17);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(5,0,5,c.A1,var_a3_7,temp_a1_17); }
                        c.RA = 0x8002DF80;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_800160B0(c, m);
                        c.A0 = memory.ReadU32(c.SP + 0x10);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.SP + 0x10,c.A0); }
                        c.A1 = memory.ReadU32(c.SP + 0x14);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5,c.SP + 0x14,c.A1); }
                        c.A2 = 0x1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                        memory.WriteU16(c.SP + 0x22, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2,c.SP + 0x22,c.V0); }
                        c.RA = 0x8002DF94;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // A second func_800160B0 call, on the words at SP+0x10 and SP+0x14 with A2
                        // = 1, gives the value kept at SP+0x24. SP+0x20, 0x22 and 0x24 now hold
                        // three 16-bit values.
                        func_800160B0(c, m);
                        memory.WriteU16(c.SP + 0x24, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2,c.SP + 0x24,c.V0); }
                        c.A0 = memory.ReadU32(c.S0 + 0xc);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.S0 + 0xc,c.A0); }
                        c.A1 = (uint)(short)memory.ReadU16(c.SP + 0x20);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5,c.SP + 0x20,c.A1); }
                        c.RA = 0x8002DFA8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_80016F68(c, m);
                        c.V1 = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
                        c.V1 = memory.ReadU32(c.V1 + 0x32d4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.V1 + 0x32d4,c.V1); }
                        c.A0 = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }
                        c.A0 = memory.ReadU32(c.A0 + 0x32d8);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.A0 + 0x32d8,c.A0); }
                        // Each of the three halfwords is built the same way. func_80016F68 gets a
                        // structure word and the matching scratch halfword, and its result is
                        // multiplied by n - L + 32 and shifted right by 6. That is added to the
                        // scratch halfword and masked to 12 bits. With n = L the factor is 32, so
                        // a result of 200 adds 100; with n = L - 32 nothing is added.
                        uint temp_s4 = c.V1;
                        uint temp_s5 = c.A0;
                        c.V1 = (uint)(temp_s4 - temp_s5);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3,3,4,c.V1,temp_s4,temp_s5); }
                        uint temp_v1_22 = c.V1;
                        c.V1 = (uint)(c.V1 + 0x20);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3,3,0x20,c.V1,temp_v1_22); }
                        uint temp_v0_51 = c.V0;
                        uint temp_v1_23 = c.V1;
                        long double_t0_param_6 = (long)(int)temp_v0_51 * (long)(int)temp_v1_23;
                        c.LO = (uint)(double_t0_param_6 & 0xffffffff);
                        c.HI = (uint)((double_t0_param_6 >> 32) & 0xffffffff);
                        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2,3,c.HI,c.LO,temp_v0_51,temp_v1_23,true); }
                        c.A1 = (uint)(short)memory.ReadU16(c.SP + 0x22);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5,c.SP + 0x22,c.A1); }
                        c.V0 = memory.ReadU16(c.SP + 0x20);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2,c.SP + 0x20,c.V0); }
                        c.T0 = c.LO;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8,c.T0,c.LO); }
                        uint temp_t0_11 = c.T0;
                        c.V1 = (uint)((int)c.T0 >> 6);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3,8,6,c.V1,temp_t0_11); }
                        uint temp_v0_53 = c.V0;
                        uint temp_v1_24 = c.V1;
                        c.V0 = (uint)(temp_v0_53 + temp_v1_24);
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,3,c.V0,temp_v0_53,temp_v1_24); }
                        uint temp_v0_54 = c.V0;
                        // The 0xFFF mask keeps 0..4095 and wraps anything outside that range: 4000
                        // + 200 = 4200 becomes 104, and a sum of -100 becomes 3996.
                        c.V0 = (uint)(c.V0 & 0xfff);
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,0xfff,c.V0,temp_v0_54); }
                        c.At = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
                        memory.WriteU16(c.At + 0x3084, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2,c.At + 0x3084,c.V0); }
                        // The second call pairs the structure word at offset 0x10 with the SP+0x22
                        // halfword already loaded into A1; the third pairs offset 0x14 with
                        // SP+0x24.
                        c.A0 = memory.ReadU32(c.S0 + 0x10);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.S0 + 0x10,c.A0); }
                        c.RA = 0x8002DFF4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_80016F68(c, m);
                        c.V1 = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
                        c.V1 = memory.ReadU32(c.V1 + 0x32d4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.V1 + 0x32d4,c.V1); }
                        c.A0 = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }
                        c.A0 = memory.ReadU32(c.A0 + 0x32d8);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.A0 + 0x32d8,c.A0); }
                        uint temp_s4_2 = c.V1;
                        uint temp_s5_2 = c.A0;
                        c.V1 = (uint)(temp_s4_2 - temp_s5_2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3,3,4,c.V1,temp_s4_2,temp_s5_2); }
                        uint temp_v1_25 = c.V1;
                        c.V1 = (uint)(c.V1 + 0x20);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3,3,0x20,c.V1,temp_v1_25); }
                        uint temp_v0_56 = c.V0;
                        uint temp_v1_26 = c.V1;
                        long double_t0_param_7 = (long)(int)temp_v0_56 * (long)(int)temp_v1_26;
                        c.LO = (uint)(double_t0_param_7 & 0xffffffff);
                        c.HI = (uint)((double_t0_param_7 >> 32) & 0xffffffff);
                        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2,3,c.HI,c.LO,temp_v0_56,temp_v1_26,true); }
                        c.A1 = (uint)(short)memory.ReadU16(c.SP + 0x24);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5,c.SP + 0x24,c.A1); }
                        c.V0 = memory.ReadU16(c.SP + 0x22);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2,c.SP + 0x22,c.V0); }
                        c.T0 = c.LO;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8,c.T0,c.LO); }
                        uint temp_t0_13 = c.T0;
                        c.V1 = (uint)((int)c.T0 >> 6);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3,8,6,c.V1,temp_t0_13); }
                        uint temp_v0_58 = c.V0;
                        uint temp_v1_27 = c.V1;
                        c.V0 = (uint)(temp_v0_58 + temp_v1_27);
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,3,c.V0,temp_v0_58,temp_v1_27); }
                        uint temp_v0_59 = c.V0;
                        c.V0 = (uint)(c.V0 & 0xfff);
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,0xfff,c.V0,temp_v0_59); }
                        c.At = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
                        memory.WriteU16(c.At + 0x3086, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2,c.At + 0x3086,c.V0); }
                        c.A0 = memory.ReadU32(c.S0 + 0x14);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.S0 + 0x14,c.A0); }
                        c.RA = 0x8002E040;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_80016F68(c, m);
                        c.V1 = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
                        c.V1 = memory.ReadU32(c.V1 + 0x32d4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.V1 + 0x32d4,c.V1); }
                        c.A0 = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }
                        c.A0 = memory.ReadU32(c.A0 + 0x32d8);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.A0 + 0x32d8,c.A0); }
                        uint temp_s4_4 = c.V1;
                        uint temp_s5_4 = c.A0;
                        c.V1 = (uint)(temp_s4_4 - temp_s5_4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3,3,4,c.V1,temp_s4_4,temp_s5_4); }
                        uint temp_v1_28 = c.V1;
                        c.V1 = (uint)(c.V1 + 0x20);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3,3,0x20,c.V1,temp_v1_28); }
                        uint temp_v0_61 = c.V0;
                        uint temp_v1_29 = c.V1;
                        long double_t0_param_8 = (long)(int)temp_v0_61 * (long)(int)temp_v1_29;
                        c.LO = (uint)(double_t0_param_8 & 0xffffffff);
                        c.HI = (uint)((double_t0_param_8 >> 32) & 0xffffffff);
                        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2,3,c.HI,c.LO,temp_v0_61,temp_v1_29,true); }
                        c.V0 = memory.ReadU16(c.SP + 0x24);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2,c.SP + 0x24,c.V0); }
                        c.T0 = c.LO;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8,c.T0,c.LO); }
                        uint temp_t0_15 = c.T0;
                        c.V1 = (uint)((int)c.T0 >> 6);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3,8,6,c.V1,temp_t0_15); }
                        uint temp_v0_63 = c.V0;
                        uint temp_v1_30 = c.V1;
                        c.V0 = (uint)(temp_v0_63 + temp_v1_30);
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,3,c.V0,temp_v0_63,temp_v1_30); }
                        uint temp_v0_64 = c.V0;
                        // The third value is left in V0 and is written to 0x80073088 after the
                        // branches join.
                        c.V0 = (uint)(c.V0 & 0xfff);
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,0xfff,c.V0,temp_v0_64); }
                    }
                    else
                    {
                        c.A1 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5,0,c.A1); }
                        c.At = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
                        // For n in 16..L - 33 the first halfword is simply 0, and the other two
                        // come straight from func_800160B0 with no scaling or masking.
                        memory.WriteU16(c.At + 0x3084, 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0,c.At + 0x3084,0); }
                        c.A1 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5,0,c.A1); }
                        c.RA = 0x8002DF20;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_800167F8(c, m);
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4,2,c.A0); }
                        c.A1 = memory.ReadU32(c.SP + 0x18);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5,c.SP + 0x18,c.A1); }
                        c.A2 = 0x1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                        uint var_a3_6 = 0;
                        uint temp_a1_14 = c.A1;
                        c.A1 = (uint)(var_a3_6 - temp_a1_14);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(5,0,5,c.A1,var_a3_6,temp_a1_14); }
                        c.RA = 0x8002DF34;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_800160B0(c, m);
                        c.A0 = memory.ReadU32(c.SP + 0x10);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.SP + 0x10,c.A0); }
                        c.A1 = memory.ReadU32(c.SP + 0x14);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5,c.SP + 0x14,c.A1); }
                        c.At = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
                        // A0 still points at SP+0x10 from before the branch; the first
                        // func_800160B0 result is stored as-is at 0x80073086.
                        memory.WriteU16(c.At + 0x3086, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2,c.At + 0x3086,c.V0); }
                        c.A2 = 0x1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                        c.RA = 0x8002DF4C;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // This result stays in V0 and becomes the halfword at 0x80073088 at the
                        // join.
                        func_800160B0(c, m);
                    }
                }
                else
                {
                    uint temp_sp_3 = c.SP;
                    c.A0 = (uint)(c.SP + 0x10);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4,29,0x10,c.A0,temp_sp_3); }
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5,0,c.A1); }
                    // For n below 16, the same three scratch values are produced as in the n ≥ L -
                    // 32 case: 0, then two func_800160B0 results. The stored halfwords, however,
                    // are updated from their current contents rather than rebuilt from the scratch
                    // values.
                    memory.WriteU16(c.SP + 0x20, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(0,c.SP + 0x20,0); }
                    c.RA = 0x8002DE0C;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_800167F8(c, m);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4,2,c.A0); }
                    c.A1 = memory.ReadU32(c.SP + 0x18);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5,c.SP + 0x18,c.A1); }
                    c.A2 = 0x1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    uint var_a3_3 = 0;
                    uint temp_a1_7 = c.A1;
                    c.A1 = (uint)(var_a3_3 - temp_a1_7);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(5,0,5,c.A1,var_a3_3,temp_a1_7); }
                    c.RA = 0x8002DE20;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_800160B0(c, m);
                    c.A0 = memory.ReadU32(c.SP + 0x10);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.SP + 0x10,c.A0); }
                    c.A1 = memory.ReadU32(c.SP + 0x14);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5,c.SP + 0x14,c.A1); }
                    c.A2 = 0x1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    memory.WriteU16(c.SP + 0x22, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2,c.SP + 0x22,c.V0); }
                    c.RA = 0x8002DE34;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_800160B0(c, m);
                    // func_80016F68 gets the scratch halfword and the current halfword at
                    // 0x80073084, both sign-extended. Its result times n, shifted right by 4, is
                    // added to the current halfword and masked to 12 bits. With n = 8 and a result
                    // of 100, 50 is added; n = 0 leaves the value unchanged, and a negative n
                    // subtracts.
                    c.A0 = (uint)(short)memory.ReadU16(c.SP + 0x20);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(4,c.SP + 0x20,c.A0); }
                    c.A1 = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5,c.A1); }
                    c.A1 = (uint)(short)memory.ReadU16(c.A1 + 0x3084);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(5,c.A1 + 0x3084,c.A1); }
                    memory.WriteU16(c.SP + 0x24, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2,c.SP + 0x24,c.V0); }
                    c.RA = 0x8002DE48;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_80016F68(c, m);
                    c.V1 = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
                    c.V1 = memory.ReadU32(c.V1 + 0x32d4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.V1 + 0x32d4,c.V1); }
                    uint temp_v0_29 = c.V0;
                    uint temp_v1_13 = c.V1;
                    long double_t0_param_2 = (long)(int)temp_v0_29 * (long)(int)temp_v1_13;
                    c.LO = (uint)(double_t0_param_2 & 0xffffffff);
                    c.HI = (uint)((double_t0_param_2 >> 32) & 0xffffffff);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mult(2,3,c.HI,c.LO,temp_v0_29,temp_v1_13,true); }
                    c.A0 = (uint)(short)memory.ReadU16(c.SP + 0x22);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(4,c.SP + 0x22,c.A0); }
                    c.A1 = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5,c.A1); }
                    c.A1 = (uint)(short)memory.ReadU16(c.A1 + 0x3086);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(5,c.A1 + 0x3086,c.A1); }
                    c.V0 = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
                    // The base halfword is reloaded from memory for the sum; only its low 12 bits
                    // survive the mask that follows.
                    c.V0 = memory.ReadU16(c.V0 + 0x3084);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2,c.V0 + 0x3084,c.V0); }
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8,c.T0,c.LO); }
                    uint temp_t0_3 = c.T0;
                    c.V1 = (uint)((int)c.T0 >> 4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(3,8,4,c.V1,temp_t0_3); }
                    uint temp_v0_31 = c.V0;
                    uint temp_v1_14 = c.V1;
                    c.V0 = (uint)(temp_v0_31 + temp_v1_14);
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,3,c.V0,temp_v0_31,temp_v1_14); }
                    uint temp_v0_32 = c.V0;
                    c.V0 = (uint)(c.V0 & 0xfff);
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,0xfff,c.V0,temp_v0_32); }
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
                    memory.WriteU16(c.At + 0x3084, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2,c.At + 0x3084,c.V0); }
                    c.RA = 0x8002DE8C;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_80016F68(c, m);
                    c.V1 = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
                    c.V1 = memory.ReadU32(c.V1 + 0x32d4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.V1 + 0x32d4,c.V1); }
                    uint temp_v0_34 = c.V0;
                    uint temp_v1_15 = c.V1;
                    long double_t0_param_3 = (long)(int)temp_v0_34 * (long)(int)temp_v1_15;
                    c.LO = (uint)(double_t0_param_3 & 0xffffffff);
                    c.HI = (uint)((double_t0_param_3 >> 32) & 0xffffffff);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mult(2,3,c.HI,c.LO,temp_v0_34,temp_v1_15,true); }
                    c.A0 = (uint)(short)memory.ReadU16(c.SP + 0x24);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(4,c.SP + 0x24,c.A0); }
                    c.A1 = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5,c.A1); }
                    // The third call pairs SP+0x24 with the halfword at 0x80073088; its sum is
                    // written at the join below.
                    c.A1 = (uint)(short)memory.ReadU16(c.A1 + 0x3088);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(5,c.A1 + 0x3088,c.A1); }
                    c.V0 = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
                    c.V0 = memory.ReadU16(c.V0 + 0x3086);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2,c.V0 + 0x3086,c.V0); }
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8,c.T0,c.LO); }
                    uint temp_t0_5 = c.T0;
                    c.V1 = (uint)((int)c.T0 >> 4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(3,8,4,c.V1,temp_t0_5); }
                    uint temp_v0_37 = c.V0;
                    uint temp_v1_16 = c.V1;
                    c.V0 = (uint)(temp_v0_37 + temp_v1_16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,3,c.V0,temp_v0_37,temp_v1_16); }
                    uint temp_v0_38 = c.V0;
                    c.V0 = (uint)(c.V0 & 0xfff);
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,0xfff,c.V0,temp_v0_38); }
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
                    memory.WriteU16(c.At + 0x3086, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2,c.At + 0x3086,c.V0); }
                    c.RA = 0x8002DED0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_80016F68(c, m);
                    c.V1 = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
                    c.V1 = memory.ReadU32(c.V1 + 0x32d4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.V1 + 0x32d4,c.V1); }
                    uint temp_v0_46 = c.V0;
                    uint temp_v1_19 = c.V1;
                    long double_t0_param_5 = (long)(int)temp_v0_46 * (long)(int)temp_v1_19;
                    c.LO = (uint)(double_t0_param_5 & 0xffffffff);
                    c.HI = (uint)((double_t0_param_5 >> 32) & 0xffffffff);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mult(2,3,c.HI,c.LO,temp_v0_46,temp_v1_19,true); }
                    c.V0 = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
                    c.V0 = memory.ReadU16(c.V0 + 0x3088);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2,c.V0 + 0x3088,c.V0); }
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8,c.T0,c.LO); }
                    uint temp_t0_9 = c.T0;
                    c.V1 = (uint)((int)c.T0 >> 4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(3,8,4,c.V1,temp_t0_9); }
                    uint temp_v0_43 = c.V0;
                    uint temp_v1_18 = c.V1;
                    c.V0 = (uint)(temp_v0_43 + temp_v1_18);
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,3,c.V0,temp_v0_43,temp_v1_18); }
                    uint temp_v0_44 = c.V0;
                    c.V0 = (uint)(c.V0 & 0xfff);
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,0xfff,c.V0,temp_v0_44); }
                }
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
                // Common store for all three cases: whatever value the chosen branch left in V0
                // becomes the halfword at 0x80073088.
                memory.WriteU16(c.At + 0x3088, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2,c.At + 0x3088,c.V0); }
            }
            c.S1 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(17,c.S1); }
            uint temp_S1_3 = c.S1;
            // S1 keeps the address 0x80074CCE, the byte changed at the start, so it can be read
            // again; 0xE below it is 0x80074CC0, used later. Each call below gets that byte times
            // 16, so a byte of 16 gives 256.
            c.S1 = (uint)(c.S1 + 0x4cce);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,0x4cce,c.S1,temp_S1_3); }
            c.A0 = memory.ReadU8(c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            uint temp_a0_6 = c.A0;
            c.A0 = (uint)(c.A0 << 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4,4,4,c.A0,temp_a0_6); }
            c.RA = 0x8002E090;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800162AC(c, m);
            // The byte is read again before each call rather than kept in a register. S0 holds the
            // func_800162AC result (c1) across the func_80016254 call, whose result is c2.
            c.A0 = memory.ReadU8(c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16,2,c.S0); }
            uint temp_a0_8 = c.A0;
            c.A0 = (uint)(c.A0 << 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4,4,4,c.A0,temp_a0_8); }
            c.RA = 0x8002E0A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80016254(c, m);
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
            c.V1 = memory.ReadU32(c.V1 + 0x4d64);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.V1 + 0x4d64,c.V1); }
            uint temp_v1_31 = c.V1;
            uint temp_s0 = c.S0;
            // With p the word at 0x80074D64 and q the word at 0x80074D68, the scratch word at
            // SP+0x10 becomes (p*c1 + q*c2) >> 12. Example: p = 100, q = 0, c1 = 4096 gives
            // 409,600 >> 12 = 100.
            long double_s5_param = (long)(int)temp_v1_31 * (long)(int)temp_s0;
            c.LO = (uint)(double_s5_param & 0xffffffff);
            c.HI = (uint)((double_s5_param >> 32) & 0xffffffff);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(3,16,c.HI,c.LO,temp_v1_31,temp_s0,true); }
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(5,c.A1,c.LO); }
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
            c.V1 = memory.ReadU32(c.V1 + 0x4d68);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.V1 + 0x4d68,c.V1); }
            uint temp_v1_32 = c.V1;
            uint temp_v0_67 = c.V0;
            long double_v0_param = (long)(int)temp_v1_32 * (long)(int)temp_v0_67;
            c.LO = (uint)(double_v0_param & 0xffffffff);
            c.HI = (uint)((double_v0_param >> 32) & 0xffffffff);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(3,2,c.HI,c.LO,temp_v1_32,temp_v0_67,true); }
            c.A0 = memory.ReadU8(c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            uint temp_a0_10 = c.A0;
            c.A0 = (uint)(c.A0 << 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4,4,4,c.A0,temp_a0_10); }
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3,c.V1,c.LO); }
            uint temp_a1_2 = c.A1;
            uint temp_v1_33 = c.V1;
            c.V0 = (uint)(temp_a1_2 + temp_v1_33);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2,5,3,c.V0,temp_a1_2,temp_v1_33); }
            uint temp_v0_69 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 12);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2,2,12,c.V0,temp_v0_69); }
            memory.WriteU32(c.SP + 0x10, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 0x10,c.V0); }
            c.RA = 0x8002E0E4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The byte is scaled again and both helpers are called again. Their results, c1 in S0
            // and c2 in V0, are then combined with p and q the other way round.
            func_800162AC(c, m);
            c.A0 = memory.ReadU8(c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16,2,c.S0); }
            uint temp_a0_12 = c.A0;
            c.A0 = (uint)(c.A0 << 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4,4,4,c.A0,temp_a0_12); }
            c.RA = 0x8002E0F4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80016254(c, m);
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
            c.V1 = memory.ReadU32(c.V1 + 0x4d68);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.V1 + 0x4d68,c.V1); }
            uint temp_v1_34 = c.V1;
            uint temp_s0_2 = c.S0;
            long double_s5_param_2 = (long)(int)temp_v1_34 * (long)(int)temp_s0_2;
            c.LO = (uint)(double_s5_param_2 & 0xffffffff);
            c.HI = (uint)((double_s5_param_2 >> 32) & 0xffffffff);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(3,16,c.HI,c.LO,temp_v1_34,temp_s0_2,true); }
            // SP+0x14 gets (q*c1 - p*c2) >> 12, the cross form of the SP+0x10 value, and SP+0x18
            // gets the word at 0x80074D6C. With p = 0, q = 100, c1 = 4096 and c2 = 0 this is 100.
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7,c.A3,c.LO); }
            c.V1 = memory.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.SP + 0x10,c.V1); }
            uint temp_v1_35 = c.V1;
            uint temp_v1_36 = c.V1;
            long double_v1_param = (long)(int)temp_v1_35 * (long)(int)temp_v1_36;
            c.LO = (uint)(double_v1_param & 0xffffffff);
            c.HI = (uint)((double_v1_param >> 32) & 0xffffffff);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(3,3,c.HI,c.LO,temp_v1_35,temp_v1_36,true); }
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(6,c.A2,c.LO); }
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
            c.V1 = memory.ReadU32(c.V1 + 0x4d6c);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.V1 + 0x4d6c,c.V1); }
            uint temp_v1_37 = c.V1;
            uint temp_v1_38 = c.V1;
            long double_v1_param_2 = (long)(int)temp_v1_37 * (long)(int)temp_v1_38;
            c.LO = (uint)(double_v1_param_2 & 0xffffffff);
            c.HI = (uint)((double_v1_param_2 >> 32) & 0xffffffff);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(3,3,c.HI,c.LO,temp_v1_37,temp_v1_38,true); }
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(5,c.A1,c.LO); }
            c.A0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }
            c.A0 = memory.ReadU32(c.A0 + 0x4d64);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.A0 + 0x4d64,c.A0); }
            uint temp_a0_14 = c.A0;
            uint temp_v0_73 = c.V0;
            long double_v0_param_2 = (long)(int)temp_a0_14 * (long)(int)temp_v0_73;
            c.LO = (uint)(double_v0_param_2 & 0xffffffff);
            c.HI = (uint)((double_v0_param_2 >> 32) & 0xffffffff);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(4,2,c.HI,c.LO,temp_a0_14,temp_v0_73,true); }
            memory.WriteU32(c.SP + 0x18, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3,c.SP + 0x18,c.V1); }
            uint temp_a2_3 = c.A2;
            uint temp_a1_3 = c.A1;
            // A0 = r*r + s*s, where r is the SP+0x10 value and s the word at 0x80074D6C. Only the
            // low 32 bits of each square are kept, so magnitudes above 46340 exceed the signed
            // 32-bit range and the sum wraps.
            c.A0 = (uint)(temp_a2_3 + temp_a1_3);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4,6,5,c.A0,temp_a2_3,temp_a1_3); }
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(9,c.T1,c.LO); }
            uint temp_a3_2 = c.A3;
            uint temp_t1_3 = c.T1;
            c.V0 = (uint)(temp_a3_2 - temp_t1_3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2,7,9,c.V0,temp_a3_2,temp_t1_3); }
            uint temp_v0_75 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 12);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2,2,12,c.V0,temp_v0_75); }
            memory.WriteU32(c.SP + 0x14, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 0x14,c.V0); }
            c.RA = 0x8002E158;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // func_80017034 receives that sum. Its result, together with the SP+0x14 word and A2 =
            // 1, goes to func_800160B0.
            func_80017034(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4,2,c.A0); }
            c.A1 = memory.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5,c.SP + 0x14,c.A1); }
            c.A2 = 0x1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.RA = 0x8002E168;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800160B0(c, m);
            c.A0 = memory.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.SP + 0x18,c.A0); }
            c.A1 = memory.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5,c.SP + 0x10,c.A1); }
            uint temp_zero = 0;
            uint temp_v0_neg = c.V0;
            // The func_800160B0 result is negated and only its low byte is stored at 0x80074CCC: a
            // result of 5 becomes -5, stored as 251.
            c.V0 = (uint)(temp_zero - temp_v0_neg);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2,0,2,c.V0,temp_zero,temp_v0_neg); }
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
            memory.WriteU8(c.At + 0x4ccc, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 0x4ccc, c.V0); }
            c.A2 = 0x1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.RA = 0x8002E184;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The second func_800160B0 call takes the SP+0x18 and SP+0x10 words; its negated low
            // byte goes to 0x80074CCD.
            func_800160B0(c, m);
            c.A0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }
            // A0 = the word at 0x80074D18, either clamped to 4..16 or set to 12 above, as the
            // argument to func_80039C8C. The two calls after it get no new arguments here.
            c.A0 = memory.ReadU32(c.A0 + 0x4d18);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.A0 + 0x4d18,c.A0); }
            uint temp_zero_2 = 0;
            uint temp_v0_neg_2 = c.V0;
            c.V0 = (uint)(temp_zero_2 - temp_v0_neg_2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2,0,2,c.V0,temp_zero_2,temp_v0_neg_2); }
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
            memory.WriteU8(c.At + 0x4ccd, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 0x4ccd, c.V0); }
            c.RA = 0x8002E1A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80039C8C(c, m);
            c.RA = 0x8002E1A8;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80046858(c, m);
            c.RA = 0x8002E1B0;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80047084(c, m);
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
            c.V0 = memory.ReadU32(c.V0 + 0x4cc8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 + 0x4cc8,c.V0); }
            uint temp_v0_76 = c.V0;
            // The word at 0x80074CC8 is raised by 0x400 before func_8004B11C runs. After that call
            // it is overwritten with the call's result plus 0x164, and the same result is also
            // kept at 0x80074D60.
            c.V0 = (uint)(c.V0 + 0x400);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,2,0x400,c.V0,temp_v0_76); }
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
            memory.WriteU32(c.At + 0x4cc8, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.At + 0x4cc8,c.V0); }
            uint temp_S1_4 = c.S1;
            // A0 = 0x80074CCE - 0xE = 0x80074CC0, the same address given to func_80016D54 earlier.
            c.A0 = (uint)(c.S1 - 0xe);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4,17,-0xe,c.A0,temp_S1_4); }
            c.RA = 0x8002E1D0;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8004B11C(c, m);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
            memory.WriteU32(c.At + 0x4d60, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.At + 0x4d60,c.V0); }
            uint temp_v0_77 = c.V0;
            c.V0 = (uint)(c.V0 + 0x164);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,2,0x164,c.V0,temp_v0_77); }
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
            memory.WriteU32(c.At + 0x4cc8, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.At + 0x4cc8,c.V0); }
            c.A0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4,0,c.A0); }
            c.RA = 0x8002E1EC;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // func_800471A4 is called with A0 = 0.
            func_800471A4(c, m);
            c.A0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }
            // A0 = the word at 0x8006F6DC, also used in the limit test above. V0 = the word at
            // 0x8006F6CC (0x80070000 - 0x934), which holds the address of the next call's target.
            c.A0 = memory.ReadU32(c.A0 - 0x924);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.A0 - 0x924,c.A0); }
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
            c.V0 = memory.ReadU32(c.V0 - 0x934);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 - 0x934,c.V0); }
            c.RA = 0x8002F23C;
            // Dispatcher.Call runs the code at the address read into V0, with A0 as set just
            // above.
            Dispatcher.Call(c, m, c.V0);
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
            c.V0 = memory.ReadU32(c.V0 + 0x32c0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 + 0x32c0,c.V0); }
            // func_80014160 runs only when the signed word at 0x800732C0 is positive. If it
            // returns with RA changed from the value set here, the method returns at once, and the
            // register reload and SP release at the end do not happen.
            if ((int)c.V0 > 0)
            {
                c.RA = 0x8002F258;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80014160(c, m);
                if (c.RA != 0x8002F258) { return; }
            }
            c.S1 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(17,c.S1); }
            // S1 = the address stored at 0x8006F840 (0x80070000 - 0x7C0), the first of a run of
            // 0x58-byte records. The byte at offset 0x48 of each record is its marker, and 0xFF
            // there ends the run, so a first marker of 0xFF skips the loop entirely.
            c.S1 = memory.ReadU32(c.S1 - 0x7c0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17,c.S1 - 0x7c0,c.S1); }
            c.A0 = memory.ReadU8(c.S1 + 0x48);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            c.V0 = 0xff;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            uint temp_a0_16 = c.A0;
            c.V1 = (uint)(c.A0 & 0xff);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3,4,0xff,c.V1,temp_a0_16); }
            if (c.V1 == c.V0)
            {
                // S3 is reused here as the constant 0xFB, replacing the scale value used above,
                // and S2 holds the 0xFF end marker.
                c.S3 = 0xfb;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
            }
            else
            {
                c.S3 = 0xfb;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
                c.S2 = 0xff;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
                uint temp_s1_base = c.S1;
                // S0 points at the marker byte of the current record while S1 points at the
                // record's start; both advance by 0x58 per step.
                c.S0 = (uint)(c.S1 + 0x48);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16,17,0x48,c.S0,temp_s1_base); }
                while (true)
                {
                    // Interrupts.Poll is called once for each record visited.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // The signed halfword at marker - 0x12 (record offset 0x36) is compared with
                    // 0xFB. Because it is sign-extended, only 251 matches, never 0xFFFB.
                    c.V0 = (uint)(short)memory.ReadU16(c.S0 - 0x12);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2,c.S0 - 0x12,c.V0); }
                    if (c.V0 != c.S3)
                    {
                        uint temp_a0_17 = c.A0;
                        c.V0 = (uint)(c.A0 & 0xff);
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,4,0xff,c.V0,temp_a0_17); }
                    }
                    else
                    {
                        uint temp_a0_18 = c.A0;
                        c.V0 = (uint)(c.A0 & 0xff);
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,4,0xff,c.V0,temp_a0_18); }
                        uint temp_v0 = c.V0;
                        // func_8003984C is called with the record start only when that halfword is
                        // 0xFB and the record's marker byte is below 0x80 (0..127). Other records
                        // are just stepped over.
                        c.V0 = (uint)(c.V0 < 0x80 ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2,2,0x80,c.V0,temp_v0); }
                        if (c.V0 != 0)
                        {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4,17,c.A0); }
                            c.RA = 0x8002F2A4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_8003984C(c, m);
                        }
                    }
                    uint temp_s0_3 = c.S0;
                    c.S0 = (uint)(c.S0 + 0x58);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16,16,0x58,c.S0,temp_s0_3); }
                    // The next record's marker is read before S1 advances, so on a 0xFF marker the
                    // loop exits with S1 still on the last processed record.
                    c.A0 = memory.ReadU8(c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                    if (c.A0 == c.S2)
                    {
                        break;
                    }
                    uint temp_s1 = c.S1;
                    c.S1 = (uint)(c.S1 + 0x58);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,0x58,c.S1,temp_s1); }
                }
                uint temp_s1_4 = c.S1;
                // After the loop, S1 moves onto the record that holds the 0xFF marker; the reload
                // below replaces S1 anyway.
                c.S1 = (uint)(c.S1 + 0x58);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,0x58,c.S1,temp_s1_4); }
            }
            // Reloads RA and S0–S4 from SP+0x58..0x6C and releases the 0x70-byte frame. The caller
            // therefore gets back the S0–S4 values saved there, including S2 and S3, which this
            // method overwrote.
            c.RA = memory.ReadU32(c.SP + 0x6c);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31,c.SP + 0x6c,c.RA); }
            c.S4 = memory.ReadU32(c.SP + 0x68);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20,c.SP + 0x68,c.S4); }
            c.S3 = memory.ReadU32(c.SP + 0x64);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19,c.SP + 0x64,c.S3); }
            c.S2 = memory.ReadU32(c.SP + 0x60);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18,c.SP + 0x60,c.S2); }
            c.S1 = memory.ReadU32(c.SP + 0x5c);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17,c.SP + 0x5c,c.S1); }
            c.S0 = memory.ReadU32(c.SP + 0x58);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16,c.SP + 0x58,c.S0); }
            uint temp_sp = c.SP;
            c.SP = (uint)(c.SP + 0x70);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29,29,0x70,c.SP,temp_sp); }
        }
    }
}
