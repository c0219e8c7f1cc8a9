/*
 * Updates words, halfwords and bytes in the region at 0x80080000 of emulated memory, then walks a
 * table of 88-byte records. CpuContext fields serve as the registers and PSMemory does the reads
 * and writes. First, a result from func_800167F8 is halved, clamped into 4..16 and stored; three
 * words are blended by the factor S3/8192 and combined with results from func_800162AC and
 * func_80016254. Next, three 12-bit halfwords at +12420..+12424 are set on one of three paths
 * chosen by the word at +13012, and two bytes at +19660/+19661 come from a chain of calls before
 * an indirect call through Dispatcher. Callees get arguments in A0–A2, return them in V0 and share
 * the stack buffer SP+16..SP+36. The body expects a 112-byte frame already holding RA and S0–S4 at
 * SP+88..SP+108, and reads S3 as it stands on entry.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002D9B8(CpuContext c, IMemory m)
    {
        // psm is the same memory object cast to PSMemory for typed reads and writes; the cast
        // throws if m is another IMemory type, while m itself is what gets passed on to every
        // callee.
        var psm = (PSMemory)m;
        // tSP and the other t-prefixed locals capture a register before it is overwritten, so the
        // PgxpCpu hook receives the operand as it was before the write, alongside the new value.
        uint tSP = c.SP;
        // A0 points at the stack buffer SP+16 and A1 is 0. The hooks name registers by MIPS number
        // (4 = A0, 5 = A1, 29 = SP, 0 = the zero register) and are called only while
        // Pgxp.CpuTracking is on.
        c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tSP);
        c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        // Each call is preceded by loading RA with a fixed address; only after func_80014160 is
        // that value checked, to decide whether to return early.
        c.RA = 0x8002D9C4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800167F8(c, m);
        c.V1 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint tV1_1 = c.V1;
        c.V1 = c.V1 + 19736; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 19736, c.V1, tV1_1);
        uint tV0_1 = c.V0;
        // The V0 result of func_800167F8 is halved with an arithmetic shift, so negatives round
        // toward minus infinity (9 gives 4, -9 gives -5), and stored at base+19736 before the
        // clamps below.
        c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, tV0_1);
        psm.WriteU32(c.V1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
        uint tV0_2 = c.V0;
        // Lower clamp: the comparison leaves 1 in V0 when the stored value is below 4 (signed),
        // and only then is 4 written back. Both branches load 4 into V0, so V0 is 4 either way.
        // Example: a result of 5 halves to 2, which becomes 4.
        c.V0 = (uint)((int)c.V0 < 4 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 4, c.V0, tV0_2);
        if (c.V0 == 0)
        {
            c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psm.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
        }
        // The clamped word is reloaded and bounded above: values of 17 or more are replaced by 16,
        // so the word at +19736 ends in 4..16. Example: a result of 50 halves to 25 and is stored
        // as 16; a result of 20 halves to 10 and stays.
        c.V0 = psm.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
        uint tV0_3 = c.V0;
        c.V0 = (uint)((int)c.V0 < 17 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 17, c.V0, tV0_3);
        if (c.V0 != 0)
        {
            c.V0 = 16; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 16; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psm.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
        }
        // S0 holds the address base+13076 through this stretch; the word 12 bytes below it
        // (+13064) is the start value of the first blend and is read through S0 − 12.
        c.S0 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        uint tS0_1 = c.S0;
        c.S0 = c.S0 + 13076; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 13076, c.S0, tS0_1);
        c.A0 = psm.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
        c.A1 = psm.ReadU32(c.S0 - 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 - 12u, c.A1);
        uint tA0_1 = c.A0;
        uint tA1_1 = c.A1;
        // The difference word(+13076) − word(+13064) keeps its low 12 bits and is tested for being
        // at most 2048, half of 4096; the result picks whether the scaled step is added or
        // subtracted. Example: 5000 − 1000 = 4000, over 2048, so the subtracting branch runs; 1100
        // − 1000 = 100 takes the adding branch.
        c.V0 = tA0_1 - tA1_1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 5, c.V0, tA0_1, tA1_1);
        uint tV0_4 = c.V0;
        c.V0 = c.V0 & 4095; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, tV0_4);
        uint tV0_5 = c.V0;
        c.V0 = (uint)((int)c.V0 < 2049 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2049, c.V0, tV0_5);
        if (c.V0 != 0)
        {
            // func_80016F24 receives A0 = word(+13076) and A1 = word(+13064) as loaded above; its
            // V0 is multiplied by S3, which this body has not set and so holds the caller's value.
            c.RA = 0x8002DA2C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016F24(c, m);
            uint tV0_6 = c.V0;
            uint tS3_1 = c.S3;
            // Signed 32×32 multiply into HI:LO as a 64-bit product; only LO is read afterwards, so
            // a product past 32 bits keeps just its low half.
            long tmul = (long)(int)tV0_6 * (long)(int)tS3_1;
            c.LO = (uint)tmul; c.HI = (uint)(tmul >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 19, c.HI, c.LO, tV0_6, tS3_1, true);
            // The word at +13064 is read again rather than reusing A1, because argument registers
            // are not preserved across the call.
            c.V1 = psm.ReadU32(c.S0 - 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 - 12u, c.V1);
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
            uint tT0_1 = c.T0;
            // S1 = word(+13064) + (V0·S3 >> 13), a step of V0 scaled by S3/8192. Example: V0 =
            // 4096 and S3 = 2048 give 8388608 >> 13 = 1024 added. S1 is callee-saved and carries
            // this value into both later call chains.
            c.V0 = (uint)((int)c.T0 >> 13); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 13, c.V0, tT0_1);
            uint tV1_2 = c.V1;
            uint tV0_7 = c.V0;
            c.S1 = tV1_2 + tV0_7; if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, tV1_2, tV0_7);
        }
        else
        {
            // Same sequence as the adding branch except the scaled step is subtracted: with V0 =
            // 4096 and S3 = 2048, S1 = word(+13064) − 1024.
            c.RA = 0x8002DA4C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016F24(c, m);
            uint tV0_8 = c.V0;
            uint tS3_2 = c.S3;
            long tmul2 = (long)(int)tV0_8 * (long)(int)tS3_2;
            c.LO = (uint)tmul2; c.HI = (uint)(tmul2 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 19, c.HI, c.LO, tV0_8, tS3_2, true);
            c.V1 = psm.ReadU32(c.S0 - 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 - 12u, c.V1);
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
            uint tT0_2 = c.T0;
            c.V0 = (uint)((int)c.T0 >> 13); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 13, c.V0, tT0_2);
            uint tV1_3 = c.V1;
            uint tV0_9 = c.V0;
            c.S1 = tV1_3 - tV0_9; if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 3, 2, c.S1, tV1_3, tV0_9);
        }
        // Second blend: V0 = word(+13080) − word(+13068), while V1 keeps word(+13068) through the
        // multiply as the start point.
        c.V0 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = psm.ReadU32(c.V0 + 13080); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 13080, c.V0);
        c.V1 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = psm.ReadU32(c.V1 + 13068); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 13068, c.V1);
        uint tV0_10 = c.V0;
        uint tV1_4 = c.V1;
        c.V0 = tV0_10 - tV1_4; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tV0_10, tV1_4);
        uint tV0_11 = c.V0;
        uint tS3_3 = c.S3;
        long tmul3 = (long)(int)tV0_11 * (long)(int)tS3_3;
        c.LO = (uint)tmul3; c.HI = (uint)(tmul3 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 19, c.HI, c.LO, tV0_11, tS3_3, true);
        // A0 = S1 is the argument for func_800162AC below; setting it between the multiply and the
        // LO read leaves both untouched.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.T1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
        uint tT1_1 = c.T1;
        // S2 = word(+13068) + ((word(+13080) − word(+13068))·S3 >> 13), a move from +13068 toward
        // +13080 by S3/8192. Example: 1000 and 2000 with S3 = 4096 give 1000 + (4096000 >> 13) =
        // 1500; S3 = 8192 lands on 2000 exactly.
        c.V0 = (uint)((int)c.T1 >> 13); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 13, c.V0, tT1_1);
        uint tV1_5 = c.V1;
        uint tV0_12 = c.V0;
        c.S2 = tV1_5 + tV0_12; if (Pgxp.CpuTracking) PgxpCpu.Add(18, 3, 2, c.S2, tV1_5, tV0_12);
        c.RA = 0x8002DA90; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800162AC(c, m);
        uint tV0_13 = c.V0;
        uint tS2_1 = c.S2;
        // The result of func_800162AC(S1) is scaled by S2; LO is read only after the pointer loads
        // below, and must be taken before the next multiply replaces it.
        long tmul4 = (long)(int)tV0_13 * (long)(int)tS2_1;
        c.LO = (uint)tmul4; c.HI = (uint)(tmul4 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 18, c.HI, c.LO, tV0_13, tS2_1, true);
        c.V0 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The word at +13096 is a pointer; the field 12 bytes into the record it points to is the
        // base added to the scaled product.
        c.V0 = psm.ReadU32(c.V0 + 13096); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 13096, c.V0);
        c.V0 = psm.ReadU32(c.V0 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12, c.V0);
        // word(+12384) = record[+12] + (func_800162AC(S1)·S2 >> 12). Example: result 2048 with S2
        // = 1500 gives 3072000 >> 12 = 750 added to the record field.
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
        uint tV1_6 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 12); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 12, c.V1, tV1_6);
        uint tV0_14 = c.V0;
        uint tV1_7 = c.V1;
        c.V0 = tV0_14 + tV1_7; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tV0_14, tV1_7);
        c.At = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At + 12384, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12384, c.V0);
        // The second call, to func_80016254, uses the same S1 argument and its result is also
        // scaled by S2.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x8002DAC0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016254(c, m);
        uint tV0_15 = c.V0;
        uint tS2_2 = c.S2;
        long tmul5 = (long)(int)tV0_15 * (long)(int)tS2_2;
        c.LO = (uint)tmul5; c.HI = (uint)(tmul5 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 18, c.HI, c.LO, tV0_15, tS2_2, true);
        c.V0 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = psm.ReadU32(c.V0 + 13084); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 13084, c.V0);
        c.A0 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = psm.ReadU32(c.A0 + 13072); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 13072, c.A0);
        // The func_80016254·S2 product is moved out of LO here, before the multiply by S3 below
        // overwrites LO.
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
        uint tV0_16 = c.V0;
        uint tA0_2 = c.A0;
        // Third blend: V0 = word(+13084) − word(+13072), with A0 keeping word(+13072) as the start
        // point.
        c.V0 = tV0_16 - tA0_2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, tV0_16, tA0_2);
        uint tV0_17 = c.V0;
        uint tS3_4 = c.S3;
        long tmul6 = (long)(int)tV0_17 * (long)(int)tS3_4;
        c.LO = (uint)tmul6; c.HI = (uint)(tmul6 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 19, c.HI, c.LO, tV0_17, tS3_4, true);
        c.V0 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = psm.ReadU32(c.V0 + 13096); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 13096, c.V0);
        c.V0 = psm.ReadU32(c.V0 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16, c.V0);
        uint tV1_8 = c.V1;
        // word(+12388) = record[+16] + (func_80016254(S1)·S2 >> 12), using the record pointer
        // re-read from +13096.
        c.V1 = (uint)((int)c.V1 >> 12); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 12, c.V1, tV1_8);
        uint tV0_18 = c.V0;
        uint tV1_9 = c.V1;
        c.V0 = tV0_18 + tV1_9; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tV0_18, tV1_9);
        c.At = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At + 12388, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12388, c.V0);
        // word(+12392) = word(+13072) + ((word(+13084) − word(+13072))·S3 >> 13), the same S3/8192
        // blend as S1 and S2. The three words at +12384, +12388 and +12392 are adjacent and are
        // later passed as one address to func_80016D88.
        c.T1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
        uint tT1_2 = c.T1;
        c.V0 = (uint)((int)c.T1 >> 13); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 13, c.V0, tT1_2);
        uint tA0_3 = c.A0;
        uint tV0_19 = c.V0;
        c.A0 = tA0_3 + tV0_19; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, tA0_3, tV0_19);
        c.V0 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = psm.ReadU32(c.V0 + 13016); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 13016, c.V0);
        c.At = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At + 12392, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 12392, c.A0);
        c.A0 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = psm.ReadU32(c.A0 + 13012); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 13012, c.A0);
        uint tV0_20 = c.V0;
        // Threshold test: V1 = word(+13016) − 16. When word(+13012) is below V1 (signed), nothing
        // in this block runs.
        c.V1 = c.V0 - 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -16, c.V1, tV0_20);
        uint tA0_4 = c.A0;
        uint tV1_10 = c.V1;
        c.V0 = (uint)((int)tA0_4 < (int)tV1_10 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, tA0_4, tV1_10);
        if (c.V0 == 0)
        {
            c.V0 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The word at base − 2340 is subtracted from word(+13012) and compared with the same
            // threshold, so the writes run only when the value is at or above it but the value
            // minus that word is below it. Example: threshold 84 and value 90: a step of 10 gives
            // 80 and the writes run; a step of 5 gives 85 and they don't.
            c.V0 = psm.ReadU32(c.V0 - 2340); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2340, c.V0);
            uint tA0_5 = c.A0;
            uint tV0_21 = c.V0;
            c.V0 = tA0_5 - tV0_21; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, tA0_5, tV0_21);
            uint tV0_22 = c.V0;
            uint tV1_11 = c.V1;
            c.V0 = (uint)((int)tV0_22 < (int)tV1_11 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tV0_22, tV1_11);
            if (c.V0 == 0)
            {
                c.V1 = 3; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            }
            else
            {
                c.V1 = 3; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.V0 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Byte +19679 is read before it is cleared below so its old value can be copied to
                // +19678 at the end; reading it after the clear would copy 0.
                c.V0 = psm.ReadU8(c.V0 + 19679); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.At = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // Byte +19673 gets 3, bytes +19679 and +19684 are cleared, and the word at +19736
                // is set to 12, replacing the value clamped into 4..16 at the start of this body.
                psm.WriteU8(c.At + 19673, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19673, c.V1);
                c.V1 = 12; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.At = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU8(c.At + 19679, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19679, 0u);
                c.At = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU8(c.At + 19684, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19684, 0u);
                c.At = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At + 19736, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 19736, c.V1);
                c.At = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // The saved old byte of +19679 is stored at +19678.
                psm.WriteU8(c.At + 19678, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19678, c.V0);
            }
        }
        c.V1 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The next block runs only when the word at +12992 equals exactly 1; any other value goes
        // straight to the byte-driven calculation further down.
        c.V1 = psm.ReadU32(c.V1 + 12992); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 12992, c.V1);
        c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0)
        {
            uint tSP_2 = c.SP;
            c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tSP_2);
        }
        else
        {
            uint tSP_3 = c.SP;
            c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tSP_3);
            // func_80016D54 gets the buffer SP+16 in A0, the address base+19648 in A1 and, in A2,
            // the address of field +12 in the record pointed to by +13096.
            c.A2 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.A2 = psm.ReadU32(c.A2 + 13096); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 13096, c.A2);
            c.A1 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint tA1_2 = c.A1;
            c.A1 = c.A1 + 19648; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 19648, c.A1, tA1_2);
            uint tA2_1 = c.A2;
            c.A2 = c.A2 + 12; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 12, c.A2, tA2_1);
            c.RA = 0x8002DDC8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016D54(c, m);
            uint tSP_4 = c.SP;
            c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tSP_4);
            // func_80016CC4 is then called on the same buffer with A1 = 1.
            c.A1 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8002DDD4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016CC4(c, m);
            uint tSP_5 = c.SP;
            c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tSP_5);
            c.A2 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            // func_80016D88 receives the buffer as both A0 and A1 and the three words written at
            // +12384..+12392 as A2, so those stores must come before this call.
            uint tA2_2 = c.A2;
            c.A2 = c.A2 + 12384; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 12384, c.A2, tA2_2);
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.RA = 0x8002DDE8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016D88(c, m);
            c.V1 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The word at +13012 picks how the halfwords at +12420, +12422 and +12424 are set:
            // below 16 they are stepped from their current values; from 16 up to word(+13016) − 33
            // they are replaced outright; at word(+13016) − 32 or more they are rebuilt from a
            // fresh base plus a scaled step.
            c.V1 = psm.ReadU32(c.V1 + 13012); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 13012, c.V1);
            uint tV1_12 = c.V1;
            c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 16, c.V0, tV1_12);
            if (c.V0 == 0)
            {
                uint tSP_6 = c.SP;
                c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tSP_6);
                c.V0 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = psm.ReadU32(c.V0 + 13016); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 13016, c.V0);
                uint tV0_23 = c.V0;
                c.V0 = c.V0 - 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -32, c.V0, tV0_23);
                uint tV1_13 = c.V1;
                uint tV0_24 = c.V0;
                c.V0 = (uint)((int)tV1_13 < (int)tV0_24 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, tV1_13, tV0_24);
                if (c.V0 == 0)
                {
                    // S0 takes the first word of the record pointed to by +13096; the fields at
                    // +12, +16 and +20 of what it points to feed func_80016F68 below. The halfword
                    // at SP+32 is cleared so the first 12-bit value starts from 0.
                    c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.V0 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = psm.ReadU32(c.V0 + 13096); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 13096, c.V0);
                    uint tSP_7 = c.SP;
                    c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tSP_7);
                    c.S0 = psm.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V0, c.S0);
                    psm.WriteU16(c.SP + 32, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 32u, 0u);
                    c.RA = 0x8002DF6C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_800167F8 is called on the buffer again; its V0 becomes A0 and the
                    // negated word at SP+24 becomes A1 for func_800160B0 with A2 = 1, whose result
                    // is kept at SP+34.
                    func_800167F8(c, m);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    c.A1 = psm.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 24u, c.A1);
                    c.A2 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    uint tA1_4 = c.A1;
                    c.A1 = 0u - tA1_4; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, 0u, tA1_4);
                    c.RA = 0x8002DF80; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800160B0(c, m);
                    // A second func_800160B0 call takes the buffer's words at SP+16 and SP+20 with
                    // A2 = 1, and its result goes to SP+36. The store to SP+34 comes after the
                    // argument loads but before this call, so it holds the first result.
                    c.A0 = psm.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16u, c.A0);
                    c.A1 = psm.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20u, c.A1);
                    c.A2 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    psm.WriteU16(c.SP + 34, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                    c.RA = 0x8002DF94; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800160B0(c, m);
                    psm.WriteU16(c.SP + 36, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36u, c.V0);
                    // func_80016F68 gets record field +12 in A0 and the sign-extended halfword at
                    // SP+32, which is 0 here, in A1.
                    c.A0 = psm.ReadU32(c.S0 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 12u, c.A0);
                    c.A1 = (uint)(short)psm.ReadU16(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 32u, c.A1);
                    c.RA = 0x8002DFA8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016F68(c, m);
                    c.V1 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = psm.ReadU32(c.V1 + 13012); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 13012, c.V1);
                    c.A0 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = psm.ReadU32(c.A0 + 13016); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 13016, c.A0);
                    uint tV1_14 = c.V1;
                    uint tA0_6 = c.A0;
                    // The step factor is word(+13012) − word(+13016) + 32, which is 0 or more on
                    // this path. Example: +13016 = 200 and +13012 = 180 give 12; a func_80016F68
                    // result of 64 then adds 64·12 >> 6 = 12.
                    c.V1 = tV1_14 - tA0_6; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, tV1_14, tA0_6);
                    uint tV1_15 = c.V1;
                    c.V1 = c.V1 + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 32, c.V1, tV1_15);
                    uint tV0_25 = c.V0;
                    uint tV1_16 = c.V1;
                    long tmul7 = (long)(int)tV0_25 * (long)(int)tV1_16;
                    c.LO = (uint)tmul7; c.HI = (uint)(tmul7 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, tV0_25, tV1_16, true);
                    c.A1 = (uint)(short)psm.ReadU16(c.SP + 34); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 34u, c.A1);
                    // halfword(+12420) = (halfword SP+32 + step) & 4095, so the stored value wraps
                    // into 0..4095; a sum of 4102 would store 6. V0 is read zero-extended while A1
                    // is sign-extended, but the two readings differ by 65536, a multiple of 4096,
                    // so the masked result is the same.
                    c.V0 = psm.ReadU16(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 32u, c.V0);
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    uint tT0_3 = c.T0;
                    c.V1 = (uint)((int)c.T0 >> 6); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 6, c.V1, tT0_3);
                    uint tV0_26 = c.V0;
                    uint tV1_17 = c.V1;
                    c.V0 = tV0_26 + tV1_17; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tV0_26, tV1_17);
                    uint tV0_27 = c.V0;
                    c.V0 = c.V0 & 4095; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, tV0_27);
                    c.At = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    psm.WriteU16(c.At + 12420, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 12420, c.V0);
                    // The step is repeated for record field +16 with A1 = halfword SP+34, loaded
                    // just above, giving the value for +12422 from the SP+34 base.
                    c.A0 = psm.ReadU32(c.S0 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 16u, c.A0);
                    c.RA = 0x8002DFF4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016F68(c, m);
                    c.V1 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = psm.ReadU32(c.V1 + 13012); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 13012, c.V1);
                    c.A0 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = psm.ReadU32(c.A0 + 13016); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 13016, c.A0);
                    uint tV1_18 = c.V1;
                    uint tA0_7 = c.A0;
                    c.V1 = tV1_18 - tA0_7; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, tV1_18, tA0_7);
                    uint tV1_19 = c.V1;
                    c.V1 = c.V1 + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 32, c.V1, tV1_19);
                    uint tV0_28 = c.V0;
                    uint tV1_20 = c.V1;
                    long tmul8 = (long)(int)tV0_28 * (long)(int)tV1_20;
                    c.LO = (uint)tmul8; c.HI = (uint)(tmul8 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, tV0_28, tV1_20, true);
                    c.A1 = (uint)(short)psm.ReadU16(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 36u, c.A1);
                    c.V0 = psm.ReadU16(c.SP + 34); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 34u, c.V0);
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    uint tT0_4 = c.T0;
                    c.V1 = (uint)((int)c.T0 >> 6); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 6, c.V1, tT0_4);
                    uint tV0_29 = c.V0;
                    uint tV1_21 = c.V1;
                    c.V0 = tV0_29 + tV1_21; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tV0_29, tV1_21);
                    uint tV0_30 = c.V0;
                    c.V0 = c.V0 & 4095; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, tV0_30);
                    c.At = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    psm.WriteU16(c.At + 12422, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 12422, c.V0);
                    c.A0 = psm.ReadU32(c.S0 + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 20u, c.A0);
                    c.RA = 0x8002E040; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016F68(c, m);
                    c.V1 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = psm.ReadU32(c.V1 + 13012); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 13012, c.V1);
                    c.A0 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = psm.ReadU32(c.A0 + 13016); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 13016, c.A0);
                    uint tV1_22 = c.V1;
                    uint tA0_8 = c.A0;
                    c.V1 = tV1_22 - tA0_8; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, tV1_22, tA0_8);
                    uint tV1_23 = c.V1;
                    c.V1 = c.V1 + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 32, c.V1, tV1_23);
                    uint tV0_31 = c.V0;
                    uint tV1_24 = c.V1;
                    long tmul9 = (long)(int)tV0_31 * (long)(int)tV1_24;
                    c.LO = (uint)tmul9; c.HI = (uint)(tmul9 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, tV0_31, tV1_24, true);
                    // Third step, for record field +20 from the SP+36 base; the masked value stays
                    // in V0 and is written to +12424 where the branches join.
                    c.V0 = psm.ReadU16(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 36u, c.V0);
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    uint tT0_5 = c.T0;
                    c.V1 = (uint)((int)c.T0 >> 6); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 6, c.V1, tT0_5);
                    uint tV0_32 = c.V0;
                    uint tV1_25 = c.V1;
                    c.V0 = tV0_32 + tV1_25; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tV0_32, tV1_25);
                    uint tV0_33 = c.V0;
                    c.V0 = c.V0 & 4095; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, tV0_33);
                }
                else
                {
                    // Middle range: +12420 is set to 0, and the two func_800160B0 results go
                    // straight to +12422 and, through V0, to +12424 with no stepping.
                    c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.At = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    psm.WriteU16(c.At + 12420, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At + 12420, 0u);
                    c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.RA = 0x8002DF20; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800167F8(c, m);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    c.A1 = psm.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 24u, c.A1);
                    c.A2 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    uint tA1_5 = c.A1;
                    c.A1 = 0u - tA1_5; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, 0u, tA1_5);
                    c.RA = 0x8002DF34; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800160B0(c, m);
                    c.A0 = psm.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16u, c.A0);
                    c.A1 = psm.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20u, c.A1);
                    c.At = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    psm.WriteU16(c.At + 12422, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 12422, c.V0);
                    c.A2 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.RA = 0x8002DF4C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800160B0(c, m);
                }
            }
            else
            {
                // Below 16: the same three base values are built at SP+32..SP+36 as on the high
                // path, a cleared 0 and two func_800160B0 results.
                uint tSP_8 = c.SP;
                c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tSP_8);
                c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                psm.WriteU16(c.SP + 32, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 32u, 0u);
                c.RA = 0x8002DE0C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800167F8(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.A1 = psm.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 24u, c.A1);
                c.A2 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                uint tA1_6 = c.A1;
                c.A1 = 0u - tA1_6; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, 0u, tA1_6);
                c.RA = 0x8002DE20; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800160B0(c, m);
                c.A0 = psm.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16u, c.A0);
                c.A1 = psm.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20u, c.A1);
                c.A2 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                psm.WriteU16(c.SP + 34, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                c.RA = 0x8002DE34; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800160B0(c, m);
                // func_80016F68 now pairs each buffer halfword with the current sign-extended
                // halfword at +12420, +12422 or +12424 as A1.
                c.A0 = (uint)(short)psm.ReadU16(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 32u, c.A0);
                c.A1 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = (uint)(short)psm.ReadU16(c.A1 + 12420); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A1 + 12420, c.A1);
                psm.WriteU16(c.SP + 36, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36u, c.V0);
                c.RA = 0x8002DE48; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016F68(c, m);
                c.V1 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // halfword(+12420) += (func_80016F68 result × word(+13012)) >> 4, then & 4095. The
                // word is below 16 (signed) here, so for non-negative values the step stays under
                // the full result. Example: result 32 and word 8 give 256 >> 4 = 16.
                c.V1 = psm.ReadU32(c.V1 + 13012); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 13012, c.V1);
                uint tV0_34 = c.V0;
                uint tV1_26 = c.V1;
                long tmul10 = (long)(int)tV0_34 * (long)(int)tV1_26;
                c.LO = (uint)tmul10; c.HI = (uint)(tmul10 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, tV0_34, tV1_26, true);
                c.A0 = (uint)(short)psm.ReadU16(c.SP + 34); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 34u, c.A0);
                c.A1 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = (uint)(short)psm.ReadU16(c.A1 + 12422); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A1 + 12422, c.A1);
                c.V0 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = psm.ReadU16(c.V0 + 12420); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 12420, c.V0);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                uint tT0_6 = c.T0;
                c.V1 = (uint)((int)c.T0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 4, c.V1, tT0_6);
                uint tV0_35 = c.V0;
                uint tV1_27 = c.V1;
                c.V0 = tV0_35 + tV1_27; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tV0_35, tV1_27);
                uint tV0_36 = c.V0;
                c.V0 = c.V0 & 4095; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, tV0_36);
                c.At = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU16(c.At + 12420, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 12420, c.V0);
                // The same step is applied to +12422 and then to +12424; each reads the halfword
                // it updates, and the +12424 value joins the other paths at the shared store
                // below.
                c.RA = 0x8002DE8C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016F68(c, m);
                c.V1 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = psm.ReadU32(c.V1 + 13012); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 13012, c.V1);
                uint tV0_37 = c.V0;
                uint tV1_28 = c.V1;
                long tmul11 = (long)(int)tV0_37 * (long)(int)tV1_28;
                c.LO = (uint)tmul11; c.HI = (uint)(tmul11 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, tV0_37, tV1_28, true);
                c.A0 = (uint)(short)psm.ReadU16(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 36u, c.A0);
                c.A1 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = (uint)(short)psm.ReadU16(c.A1 + 12424); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A1 + 12424, c.A1);
                c.V0 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = psm.ReadU16(c.V0 + 12422); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 12422, c.V0);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                uint tT0_7 = c.T0;
                c.V1 = (uint)((int)c.T0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 4, c.V1, tT0_7);
                uint tV0_38 = c.V0;
                uint tV1_29 = c.V1;
                c.V0 = tV0_38 + tV1_29; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tV0_38, tV1_29);
                uint tV0_39 = c.V0;
                c.V0 = c.V0 & 4095; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, tV0_39);
                c.At = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU16(c.At + 12422, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 12422, c.V0);
                c.RA = 0x8002DED0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016F68(c, m);
                c.V1 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = psm.ReadU32(c.V1 + 13012); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 13012, c.V1);
                uint tV0_40 = c.V0;
                uint tV1_30 = c.V1;
                long tmul12 = (long)(int)tV0_40 * (long)(int)tV1_30;
                c.LO = (uint)tmul12; c.HI = (uint)(tmul12 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, tV0_40, tV1_30, true);
                c.V0 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = psm.ReadU16(c.V0 + 12424); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 12424, c.V0);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                uint tT0_8 = c.T0;
                c.V1 = (uint)((int)c.T0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 4, c.V1, tT0_8);
                uint tV0_41 = c.V0;
                uint tV1_31 = c.V1;
                c.V0 = tV0_41 + tV1_31; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tV0_41, tV1_31);
                uint tV0_42 = c.V0;
                c.V0 = c.V0 & 4095; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, tV0_42);
            }
            // Shared store for all three paths: V0 holds the third 12-bit value.
            c.At = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU16(c.At + 12424, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 12424, c.V0);
        }
        // S1 = base+19662, the address of a byte that is re-read before each call and shifted left
        // by 4 as the argument, because A0 is not preserved across calls. Example: byte 5 gives
        // argument 80.
        c.S1 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        uint tS1_1 = c.S1;
        c.S1 = c.S1 + 19662; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 19662, c.S1, tS1_1);
        c.A0 = psm.ReadU8(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        uint tA0_9 = c.A0;
        c.A0 = c.A0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, tA0_9);
        c.RA = 0x8002E090; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_800162AC and func_80016254 are called on the same argument; the first result is
        // kept in callee-saved S0 and the second stays in V0.
        func_800162AC(c, m);
        c.A0 = psm.ReadU8(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        uint tA0_10 = c.A0;
        c.A0 = c.A0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, tA0_10);
        c.RA = 0x8002E0A0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016254(c, m);
        c.V1 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = psm.ReadU32(c.V1 + 19812); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19812, c.V1);
        uint tV1_32 = c.V1;
        uint tS0_2 = c.S0;
        // word SP+16 = (word(+19812)·first + word(+19816)·second) >> 12. Example: words 100 and
        // 200 with results 4096 and 0 give 409600 >> 12 = 100.
        long tmul13 = (long)(int)tV1_32 * (long)(int)tS0_2;
        c.LO = (uint)tmul13; c.HI = (uint)(tmul13 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 16, c.HI, c.LO, tV1_32, tS0_2, true);
        c.A1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
        c.V1 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = psm.ReadU32(c.V1 + 19816); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19816, c.V1);
        uint tV1_33 = c.V1;
        uint tV0_43 = c.V0;
        long tmul14 = (long)(int)tV1_33 * (long)(int)tV0_43;
        c.LO = (uint)tmul14; c.HI = (uint)(tmul14 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, tV1_33, tV0_43, true);
        c.A0 = psm.ReadU8(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        uint tA0_11 = c.A0;
        c.A0 = c.A0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, tA0_11);
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
        uint tA1_7 = c.A1;
        uint tV1_34 = c.V1;
        c.V0 = tA1_7 + tV1_34; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 3, c.V0, tA1_7, tV1_34);
        uint tV0_44 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 12); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 12, c.V0, tV0_44);
        psm.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        c.RA = 0x8002E0E4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The pair of calls is repeated on the re-read byte, giving fresh results in S0 and V0 for
        // the second combination.
        func_800162AC(c, m);
        c.A0 = psm.ReadU8(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        uint tA0_12 = c.A0;
        c.A0 = c.A0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, tA0_12);
        c.RA = 0x8002E0F4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016254(c, m);
        c.V1 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = psm.ReadU32(c.V1 + 19816); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19816, c.V1);
        uint tV1_35 = c.V1;
        uint tS0_3 = c.S0;
        // word SP+20 = (word(+19816)·first − word(+19812)·second) >> 12, and meanwhile A0 =
        // (SP+16)² + word(+19820)² with word(+19820) saved at SP+24. Each LO is read before the
        // next multiply. Example: 100 and 200 with results 4096 and 0 give SP+20 = 200.
        long tmul15 = (long)(int)tV1_35 * (long)(int)tS0_3;
        c.LO = (uint)tmul15; c.HI = (uint)(tmul15 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 16, c.HI, c.LO, tV1_35, tS0_3, true);
        c.A3 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
        c.V1 = psm.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 16u, c.V1);
        uint tV1_36 = c.V1;
        long tmul16 = (long)(int)tV1_36 * (long)(int)tV1_36;
        c.LO = (uint)tmul16; c.HI = (uint)(tmul16 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 3, c.HI, c.LO, tV1_36, tV1_36, true);
        c.A2 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
        c.V1 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = psm.ReadU32(c.V1 + 19820); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19820, c.V1);
        uint tV1_37 = c.V1;
        long tmul17 = (long)(int)tV1_37 * (long)(int)tV1_37;
        c.LO = (uint)tmul17; c.HI = (uint)(tmul17 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 3, c.HI, c.LO, tV1_37, tV1_37, true);
        c.A1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
        c.A0 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = psm.ReadU32(c.A0 + 19812); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 19812, c.A0);
        uint tA0_13 = c.A0;
        uint tV0_45 = c.V0;
        long tmul18 = (long)(int)tA0_13 * (long)(int)tV0_45;
        c.LO = (uint)tmul18; c.HI = (uint)(tmul18 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, tA0_13, tV0_45, true);
        psm.WriteU32(c.SP + 24, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 24u, c.V1);
        uint tA2_3 = c.A2;
        uint tA1_8 = c.A1;
        c.A0 = tA2_3 + tA1_8; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 6, 5, c.A0, tA2_3, tA1_8);
        c.T1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
        uint tA3_1 = c.A3;
        uint tT1_3 = c.T1;
        c.V0 = tA3_1 - tT1_3; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 9, c.V0, tA3_1, tT1_3);
        uint tV0_46 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 12); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 12, c.V0, tV0_46);
        psm.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
        c.RA = 0x8002E158; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80017034 takes the sum of squares in A0; each square keeps only the low 32 bits of
        // its product, and the sum wraps past 32 bits.
        func_80017034(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        c.A1 = psm.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20u, c.A1);
        c.A2 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x8002E168; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_800160B0(func_80017034 result, SP+20, 1) is negated and its low byte stored at
        // +19660. Example: a result of 5 stores 251 (0xFB).
        func_800160B0(c, m);
        c.A0 = psm.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24u, c.A0);
        c.A1 = psm.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 16u, c.A1);
        uint tV0_47 = c.V0;
        c.V0 = 0u - tV0_47; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, tV0_47);
        c.At = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU8(c.At + 19660, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19660, c.V0);
        c.A2 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x8002E184; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_800160B0(word(+19820) from SP+24, SP+16, 1) is negated the same way and stored at
        // +19661; A0 for the next call is word(+19736), the 4..16 value or the 12 written earlier.
        func_800160B0(c, m);
        c.A0 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = psm.ReadU32(c.A0 + 19736); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 19736, c.A0);
        uint tV0_48 = c.V0;
        c.V0 = 0u - tV0_48; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, tV0_48);
        c.At = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU8(c.At + 19661, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19661, c.V0);
        c.RA = 0x8002E1A0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80039C8C, func_80046858 and func_80047084 run in sequence with no registers set
        // between them.
        func_80039C8C(c, m);
        c.RA = 0x8002E1A8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80046858(c, m);
        c.RA = 0x8002E1B0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80047084(c, m);
        c.V0 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // word(+19656) is raised by 1024 before func_8004B11C runs; the store after that call
        // replaces it with the call's result + 356.
        c.V0 = psm.ReadU32(c.V0 + 19656); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19656, c.V0);
        uint tV0_49 = c.V0;
        c.V0 = c.V0 + 1024; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1024, c.V0, tV0_49);
        c.At = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At + 19656, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19656, c.V0);
        uint tS1_2 = c.S1;
        // A0 = S1 − 14 = base+19648, the same address passed as A1 to func_80016D54 above.
        c.A0 = c.S1 - 14; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, -14, c.A0, tS1_2);
        c.RA = 0x8002E1D0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8004B11C(c, m);
        c.At = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // func_8004B11C's result is kept at +19808 as returned and at +19656 with 356 added.
        // Example: 1000 stores 1000 and 1356.
        psm.WriteU32(c.At + 19808, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19808, c.V0);
        uint tV0_50 = c.V0;
        c.V0 = c.V0 + 356; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 356, c.V0, tV0_50);
        c.At = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At + 19656, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19656, c.V0);
        // func_800471A4 is called with A0 = 0.
        c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x8002E1EC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800471A4(c, m);
        c.A0 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // Indirect call: the target is the word at base − 2356 and A0 is the word at base − 2340,
        // the step used in the threshold test. Dispatcher.Call resolves the address at run time,
        // and RA is set here without a Pgxp hook.
        c.A0 = psm.ReadU32(c.A0 - 2340); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2340, c.A0);
        c.V0 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = psm.ReadU32(c.V0 - 2356); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2356, c.V0);
        c.RA = 0x8002F23C;
        Dispatcher.Call(c, m, c.V0);
        c.V0 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // func_80014160 is called only when word(+12992) is positive (signed). If RA comes back
        // changed, the body returns at once, skipping the table walk and the register restore at
        // the end.
        c.V0 = psm.ReadU32(c.V0 + 12992); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12992, c.V0);
        if ((int)c.V0 > 0)
        {
            c.RA = 0x8002F258; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80014160(c, m);
            if (c.RA != 0x8002F258) return;
        }
        c.S1 = 0x80080000; if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        // S1 = the pointer word at base − 1984, the start of a table of 88-byte records. The byte
        // at offset 72 of a record ends the table when it equals 255; if the first record has 255
        // there, the loop is skipped, though S3 is still set to 251.
        c.S1 = psm.ReadU32(c.S1 - 1984); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S1 - 1984u, c.S1);
        c.A0 = psm.ReadU8(c.S1 + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.V0 = 255; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        uint tA0_14 = c.A0;
        c.V1 = c.A0 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, 255, c.V1, tA0_14);
        if (c.V1 == c.V0)
        {
            c.S3 = 251; if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        }
        else
        {
            c.S3 = 251; if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            c.S2 = 255; if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            uint tS1_3 = c.S1;
            // S0 tracks S1 + 72 so the terminator byte can be read as the cursor moves; S0
            // advances before the terminator check and S1 after it, and the extra S1 step after
            // the loop restores S0 = S1 + 72.
            c.S0 = c.S1 + 72; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, 72, c.S0, tS1_3);
            while (true)
            {
                // Interrupts are polled once per record.
                Interrupts.Poll(c, m);
                // func_8003984C(record start) is called only for records whose signed halfword at
                // offset 54 (S0 − 18) equals 251 and whose offset-72 byte is below 128 (unsigned).
                // Example: halfword 251 with byte 0x10 calls it; byte 0x90 or halfword 250 skips
                // it.
                c.V0 = (uint)(short)psm.ReadU16(c.S0 - 18); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 - 18u, c.V0);
                if (c.V0 != c.S3)
                {
                    uint tA0_15 = c.A0;
                    c.V0 = c.A0 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 255, c.V0, tA0_15);
                }
                else
                {
                    uint tA0_16 = c.A0;
                    c.V0 = c.A0 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 255, c.V0, tA0_16);
                    uint tV0_51 = c.V0;
                    c.V0 = (uint)(c.V0 < 128 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 128, c.V0, tV0_51);
                    if (c.V0 != 0)
                    {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 0x8002F2A4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003984C(c, m);
                    }
                }
                uint tS0_4 = c.S0;
                c.S0 = c.S0 + 88; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 88, c.S0, tS0_4);
                c.A0 = psm.ReadU8(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                // The loop stops at the first following record whose offset-72 byte is 255; that
                // record is not examined.
                if (c.A0 == c.S2) break;
                uint tS1_4 = c.S1;
                c.S1 = c.S1 + 88; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 88, c.S1, tS1_4);
            }
            uint tS1_5 = c.S1;
            c.S1 = c.S1 + 88; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 88, c.S1, tS1_5);
        }
        // RA and S0–S4 are restored from SP+88..SP+108 and SP is raised by 112, so the S0–S3
        // values changed above don't reach the caller.
        c.RA = psm.ReadU32(c.SP + 108); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 108u, c.RA);
        c.S4 = psm.ReadU32(c.SP + 104); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 104u, c.S4);
        c.S3 = psm.ReadU32(c.SP + 100); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 100u, c.S3);
        c.S2 = psm.ReadU32(c.SP + 96); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 96u, c.S2);
        c.S1 = psm.ReadU32(c.SP + 92); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 92u, c.S1);
        c.S0 = psm.ReadU32(c.SP + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 88u, c.S0);
        uint tSP_9 = c.SP;
        c.SP = c.SP + 112; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 112, c.SP, tSP_9);
    }

}
