using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001E4BC(CpuContext c, IMemory m)
        {
            // The cast assumes the IMemory passed in is a PSMemory; any other implementation
            // throws InvalidCastException here, before any register or memory changes.
            var mem = (PSMemory)m;
            // These two hold source operand values captured before an operation overwrites its
            // destination register, so the PgxpCpu call after it receives the pre-operation inputs
            // even when source and destination are the same register.
            uint __ptr_from;
            uint __ptr_to;
            // Frame layout: S0–S5 are saved at +48..+68 and RA at +72. The +16..+24 words form the
            // input vector for func_80020184, and +32..+40 receive its output.
            c.SP = c.SP - 80;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -80, c.SP, c.SP + 80); }
            mem.WriteU32(c.SP + 48, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 48, c.S0); }
            // S0 keeps the object pointer across every call below, because A0 is reused for call
            // arguments.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            mem.WriteU32(c.SP + 64, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 64, c.S4); }
            // S4 keeps the A1 record. Its +4 word is the clamp limit, its +8 word a scale factor,
            // its +20 word an argument to func_8001FAC8, and its +0 word a multiplier.
            c.S4 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 5, c.S4); }
            mem.WriteU32(c.SP + 68, c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 68, c.S5); }
            // V0 becomes the base of a global block. The fields at +60, +64 and +68 from this base
            // are loaded into S2, S1 and S3 below.
            c.V0 = (2147876864);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            __ptr_from = c.V0;
            c.V0 = c.V0 + (23496);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 23496, c.V0, __ptr_from); }
            mem.WriteU32(c.SP + 72, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 72, c.RA); }
            mem.WriteU32(c.SP + 60, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 60, c.S3); }
            mem.WriteU32(c.SP + 56, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 56, c.S2); }
            mem.WriteU32(c.SP + 52, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 52, c.S1); }
            // S1 is an amount that later scales the vector, S3 selects the later branches (8 is
            // the special value), and S2 is an input passed to both func_8003C2F0 and
            // func_8003C364.
            c.S1 = mem.ReadU32(c.V0 + 64);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.V0 + 64, c.S1); }
            c.S3 = mem.ReadU32(c.V0 + 68);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.V0 + 68, c.S3); }
            c.S2 = mem.ReadU32(c.V0 + 60);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.V0 + 60, c.S2); }
            __ptr_from = c.S1;
            // Signed comparison. An amount below 153, including any negative value, takes the
            // default path with S3 = 8 and S1 = 0.
            c.V1 = ((int)(c.S1) < 153) ? 1u : 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(3, 17, 153, c.V1, __ptr_from); }
            if (c.V1 == 0u) goto L_80014CC4;
            // A2 is copied into S5 on both paths so the distance step near the end reads the same
            // record whichever path ran.
            c.S5 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 6, c.S5); }
            goto L_80014D08;
            L_80014CC4:
            c.S5 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 6, c.S5); }
            // Bit 128 of the object's +172 word decides whether the loaded S1/S3 values are kept
            // and func_8001FAC8 is called. If the bit is clear, the defaults are used instead.
            c.V0 = mem.ReadU32(c.S0 + 172);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 172, c.V0); }
            __ptr_from = c.V0;
            c.V0 = c.V0 & 128;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 128, c.V0, __ptr_from); }
            if (c.V0 != 0u) { c.V0 = (2147876864); if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); } goto L_80014CEC; }
            c.V0 = (2147876864);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            L_80014D08:
            c.S3 = 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
            c.S1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
            goto L_80014DEC;
            L_80014CEC:
            c.A3 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            c.A1 = mem.ReadU32(c.V0 + 23972);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + 23972, c.A1); }
            c.A0 = mem.ReadU32(c.S0 + 148);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 148, c.A0); }
            c.A2 = mem.ReadU32(c.S4 + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S4 + 20, c.A2); }
            __ptr_from = c.A1;
            __ptr_to = c.S2;
            c.A1 = __ptr_from + __ptr_to;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 18, c.A1, __ptr_from, __ptr_to); }
            __ptr_from = c.A1;
            c.A1 = c.A1 & 4095;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 5, 4095, c.A1, __ptr_from); }
            // RA is set to the return address the emulated code expects. The callee itself is
            // invoked as a direct C# call.
            c.RA = 2147607872;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8001FAC8(c, m);
            mem.WriteU32(c.S0 + 148, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 148, c.V0); }
            L_80014DEC:
            c.V0 = (2147876864);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mem.ReadU32(c.V0 + 6780);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 6780, c.V0); }
            c.V1 = mem.ReadU32(c.V0 + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 24, c.V1); }
            __ptr_from = c.V1;
            // Unsigned comparison: any value of 103 or more clamps to 102. A negative value reads
            // as a large unsigned number and also becomes 102, so 500 becomes 102, -1 becomes 102,
            // and 50 stays 50.
            c.V0 = (c.V1 < 103) ? 1u : 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, 103, c.V0, __ptr_from); }
            if (c.V0 != 0u) goto L_80014E20;
            c.V1 = 102;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            L_80014E20:
            c.V0 = mem.ReadU32(c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S4, c.V0); }
            __ptr_from = c.V0;
            __ptr_to = c.V1;
            long result = (long)(int)__ptr_from * (long)(int)__ptr_to;
            c.LO = (uint)result;
            c.HI = (uint)(result >> 32 ); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, __ptr_from, __ptr_to, true);
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
            // Multiplying by this constant, taking HI, adding the dividend, shifting right
            // arithmetically by 9 and subtracting the dividend's sign bit gives a signed division
            // by 1020 that truncates toward zero. For example, 1020 gives 1, 1019 gives 0, and
            // -1020 gives -1.
            c.V1 = (2155872256);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            __ptr_from = c.V1;
            c.V1 = c.V1 | 32897;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 32897, c.V1, __ptr_from); }
            __ptr_from = c.V0;
            __ptr_to = c.V1;
            long result_1 = (long)(int)__ptr_from * (long)(int)__ptr_to;
            c.LO = (uint)result_1;
            c.HI = (uint)(result_1 >> 32 ); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, __ptr_from, __ptr_to, true);
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
            __ptr_from = c.V1;
            __ptr_to = c.V0;
            c.V1 = __ptr_from + __ptr_to;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, __ptr_from, __ptr_to); }
            __ptr_from = c.V1;
            c.V1 = (uint)((int)c.V1 >> 9);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 9, c.V1, __ptr_from); }
            __ptr_from = c.V0;
            c.V0 = (uint)((int)c.V0 >> 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 31, c.V0, __ptr_from); }
            __ptr_from = c.V1;
            __ptr_to = c.V0;
            c.V1 = __ptr_from - __ptr_to;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, __ptr_from, __ptr_to); }
            // The amount becomes (S1 × quotient) >> 8 using the low 32 bits. For example, S1 = 256
            // and quotient 10 give 10.
            __ptr_from = c.S1;
            __ptr_to = c.V1;
            long result_2 = (long)(int)__ptr_from * (long)(int)__ptr_to;
            c.LO = (uint)result_2;
            c.HI = (uint)(result_2 >> 32 ); if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 3, c.HI, c.LO, __ptr_from, __ptr_to, true);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
            __ptr_from = c.V1;
            c.S1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 3, 8, c.S1, __ptr_from); }
            c.RA = 2147607980;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // func_8003C2F0 receives S2 in A0. Its result is shifted right by 4, multiplied by the
            // scaled amount and shifted right by 8 to form the first vector component. For
            // example, 4096 gives 256, and 256 × 10 >> 8 gives 10.
            func_8003C2F0(c, m);
            __ptr_from = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, __ptr_from); }
            __ptr_from = c.V0;
            __ptr_to = c.S1;
            long result_3 = (long)(int)__ptr_from * (long)(int)__ptr_to;
            c.LO = (uint)result_3;
            c.HI = (uint)(result_3 >> 32 ); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 17, c.HI, c.LO, __ptr_from, __ptr_to, true);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
            // The middle vector component is always zero.
            mem.WriteU32(c.SP + 20, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20, 0); }
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
            __ptr_from = c.V1;
            c.V0 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 8, c.V0, __ptr_from); }
            mem.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
            c.RA = 2147608012;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // func_8003C364 receives the same S2 argument, and its result gets the same >>4,
            // multiply and >>8 scaling to form the third component at SP+24.
            func_8003C364(c, m);
            __ptr_from = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, __ptr_from); }
            __ptr_from = c.V0;
            __ptr_to = c.S1;
            long result_4 = (long)(int)__ptr_from * (long)(int)__ptr_to;
            c.LO = (uint)result_4;
            c.HI = (uint)(result_4 >> 32 ); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 17, c.HI, c.LO, __ptr_from, __ptr_to, true);
            // func_80020184 receives the input vector's address in A0 and the output area's
            // address in A1. Only the output words at SP+32 and SP+40 are read afterwards.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, c.SP); }
            c.A1 = c.SP + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 32, c.A1, c.SP); }
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
            __ptr_from = c.V1;
            c.V0 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 8, c.V0, __ptr_from); }
            mem.WriteU32(c.SP + 24, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24, c.V0); }
            c.RA = 2147608044;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80020184(c, m);
            // The output words are added to the object's +132 and +140 words with 32-bit
            // wraparound.
            c.V0 = mem.ReadU32(c.S0 + 132);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 132, c.V0); }
            c.V1 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 32, c.V1); }
            __ptr_from = c.V0;
            __ptr_to = c.V1;
            c.V0 = __ptr_from + __ptr_to;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __ptr_from, __ptr_to); }
            mem.WriteU32(c.S0 + 132, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 132, c.V0); }
            c.V0 = mem.ReadU32(c.S0 + 140);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 140, c.V0); }
            c.V1 = mem.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 40, c.V1); }
            __ptr_from = c.V0;
            __ptr_to = c.V1;
            c.V0 = __ptr_from + __ptr_to;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __ptr_from, __ptr_to); }
            mem.WriteU32(c.S0 + 140, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 140, c.V0); }
            // When S3 is 8, damping always runs and its factor depends on the flag. Otherwise, bit
            // 0x2000000 of the object's +168 word being set skips damping entirely, and only the
            // clamp below still runs.
            c.V0 = 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.S3 == c.V0)
            {
                c.V1 = 33554432;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            }
            else
            {
                c.V1 = 33554432;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V0 = mem.ReadU32(c.S0 + 168);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 168, c.V0); }
                __ptr_from = c.V0;
                __ptr_to = c.V1;
                c.V0 = __ptr_from & __ptr_to;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, __ptr_from, __ptr_to); }
                if (c.V0 != 0u) goto L_80014FE8;
            }
            // The factor is the A1 record's +8 word when bit 0x2000000 of +168 is set, and 199
            // when it is clear. On the S3 != 8 path this point is reached only with the bit clear,
            // so the factor there is always 199.
            c.V1 = 33554432;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V0 = mem.ReadU32(c.S0 + 168);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 168, c.V0); }
            c.A0 = mem.ReadU32(c.S4 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S4 + 8, c.A0); }
            __ptr_from = c.V0;
            __ptr_to = c.V1;
            c.V0 = __ptr_from & __ptr_to;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, __ptr_from, __ptr_to); }
            if (c.V0 != 0u) goto L_80014FE4;
            c.A0 = 199;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            L_80014FE4:
            c.V0 = mem.ReadU32(c.S0 + 132);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 132, c.V0); }
            __ptr_from = c.V0;
            __ptr_to = c.A0;
            long result_5 = (long)(int)__ptr_from * (long)(int)__ptr_to;
            c.LO = (uint)result_5;
            c.HI = (uint)(result_5 >> 32 ); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, __ptr_from, __ptr_to, true);
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(9, c.T1, c.LO); }
            c.V0 = mem.ReadU32(c.S0 + 140);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 140, c.V0); }
            __ptr_from = c.V0;
            __ptr_to = c.A0;
            long result_6 = (long)(int)__ptr_from * (long)(int)__ptr_to;
            c.LO = (uint)result_6;
            c.HI = (uint)(result_6 >> 32 ); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, __ptr_from, __ptr_to, true);
            __ptr_from = c.T1;
            c.V0 = (uint)((int)c.T1 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 9, 8, c.V0, __ptr_from); }
            mem.WriteU32(c.S0 + 132, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 132, c.V0); }
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
            __ptr_from = c.V1;
            c.V0 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 8, c.V0, __ptr_from); }
            mem.WriteU32(c.S0 + 140, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 140, c.V0); }
            L_80014FE8:
            c.A0 = mem.ReadU32(c.S0 + 132);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 132, c.A0); }
            c.V1 = mem.ReadU32(c.S4 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S4 + 4, c.V1); }
            __ptr_from = c.A0;
            __ptr_to = c.V1;
            c.V0 = ((int)__ptr_from < (int)__ptr_to) ? 1u : 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 3, c.V0, __ptr_from, __ptr_to); }
            // At or above L the result is L itself. Below L, -L is computed and kept only if the
            // value is below it; otherwise the value passes through unchanged.
            if (c.V0 != 0u) goto L_8001508C;
            __ptr_from = 0;
            __ptr_to = c.V1;
            c.V0 = __ptr_from - __ptr_to;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 3, c.V0, __ptr_from, __ptr_to); }
            goto L_800150C0;
            L_8001508C:
            __ptr_from = 0;
            __ptr_to = c.V1;
            c.V0 = __ptr_from - __ptr_to;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 3, c.V0, __ptr_from, __ptr_to); }
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
            __ptr_from = c.A0;
            __ptr_to = c.V1;
            c.V0 = ((int)__ptr_from < (int)__ptr_to) ? 1u : 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 3, c.V0, __ptr_from, __ptr_to); }
            if (c.V0 != 0u) goto L_800150C0;
            c.V1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
            L_800150C0:
            c.A0 = mem.ReadU32(c.S0 + 140);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 140, c.A0); }
            mem.WriteU32(c.S0 + 132, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 132, c.V1); }
            c.V1 = mem.ReadU32(c.S4 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S4 + 4, c.V1); }
            __ptr_from = c.A0;
            __ptr_to = c.V1;
            c.V0 = ((int)__ptr_from < (int)__ptr_to) ? 1u : 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 3, c.V0, __ptr_from, __ptr_to); }
            if (c.V0 != 0u) goto L_800150F0;
            __ptr_from = 0;
            __ptr_to = c.V1;
            c.V0 = __ptr_from - __ptr_to;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 3, c.V0, __ptr_from, __ptr_to); }
            goto L_80015124;
            L_800150F0:
            __ptr_from = 0;
            __ptr_to = c.V1;
            c.V0 = __ptr_from - __ptr_to;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 3, c.V0, __ptr_from, __ptr_to); }
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
            __ptr_from = c.A0;
            __ptr_to = c.V1;
            c.V0 = ((int)__ptr_from < (int)__ptr_to) ? 1u : 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 3, c.V0, __ptr_from, __ptr_to); }
            if (c.V0 != 0u) goto L_80015124;
            c.V1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
            L_80015124:
            c.V0 = mem.ReadU32(c.S0 + 96);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96, c.V0); }
            mem.WriteU32(c.S0 + 140, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 140, c.V1); }
            c.V1 = mem.ReadU32(c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S5, c.V1); }
            __ptr_from = c.V0;
            __ptr_to = c.V1;
            c.V0 = __ptr_from - __ptr_to;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, __ptr_from, __ptr_to); }
            __ptr_from = c.V0;
            c.V0 = (uint)((int)c.V0 >> 6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 6, c.V0, __ptr_from); }
            __ptr_from = c.V0;
            __ptr_to = c.V0;
            long result_7 = (long)(int)__ptr_from * (long)(int)__ptr_to;
            c.LO = (uint)result_7;
            c.HI = (uint)(result_7 >> 32 ); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, __ptr_from, __ptr_to, true);
            c.V0 = mem.ReadU32(c.S0 + 104);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 104, c.V0); }
            c.V1 = mem.ReadU32(c.S5 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S5 + 8, c.V1); }
            c.A0 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(4, c.A0, c.LO); }
            __ptr_from = c.V0;
            __ptr_to = c.V1;
            c.V0 = __ptr_from - __ptr_to;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, __ptr_from, __ptr_to); }
            __ptr_from = c.V0;
            c.V0 = (uint)((int)c.V0 >> 6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 6, c.V0, __ptr_from); }
            __ptr_from = c.V0;
            __ptr_to = c.V0;
            long result_8 = (long)(int)__ptr_from * (long)(int)__ptr_to;
            c.LO = (uint)result_8;
            c.HI = (uint)(result_8 >> 32 ); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, __ptr_from, __ptr_to, true);
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
            __ptr_from = c.A0;
            __ptr_to = c.V1;
            c.A0 = __ptr_from + __ptr_to;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 3, c.A0, __ptr_from, __ptr_to); }
            c.RA = 2147608348;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The result r of func_8003D9DC is multiplied by 7680 through (r<<12 − r<<8)<<1. For
            // example, r = 3 gives 23040 and r = 4 gives 30720.
            func_8003D9DC(c, m);
            __ptr_from = c.V0;
            c.V1 = c.V0 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 8, c.V1, __ptr_from); }
            __ptr_from = c.V0;
            c.V0 = c.V0 << 12;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 12, c.V0, __ptr_from); }
            __ptr_from = c.V0;
            __ptr_to = c.V1;
            c.V0 = __ptr_from - __ptr_to;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, __ptr_from, __ptr_to); }
            __ptr_from = c.V0;
            c.V1 = c.V0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, __ptr_from); }
            __ptr_from = c.V1;
            // Values of 25600 or more are capped at the A1 record's +4 word. For example, 30720
            // with a limit of 28000 stores 28000.
            c.V0 = ((int)c.V1 < (25600)) ? 1u : 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 25600, c.V0, __ptr_from); }
            if (c.V0 != 0u) goto L_800151D0;
            mem.WriteU32(c.S0 + 260, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 260, c.V1); }
            c.A1 = mem.ReadU32(c.S4 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S4 + 4, c.A1); }
            __ptr_from = c.A1;
            __ptr_to = c.V1;
            c.V0 = ((int)__ptr_from < (int)__ptr_to) ? 1u : 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 3, c.V0, __ptr_from, __ptr_to); }
            if (c.V0 == 0u) goto L_80015260;
            mem.WriteU32(c.S0 + 260, c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S0 + 260, c.A1); }
            goto L_80015260;
            L_800151D0:
            mem.WriteU32(c.S0 + 260, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 260, c.V1); }
            c.V0 = 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.S3 == c.V0) goto L_80015260;
            c.V0 = (25600);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU32(c.S0 + 260, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 260, c.V0); }
            L_80015260:
            c.RA = mem.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 72, c.RA); }
            c.S5 = mem.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 68, c.S5); }
            c.S4 = mem.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 64, c.S4); }
            c.S3 = mem.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 60, c.S3); }
            c.S2 = mem.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 56, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 52, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 48, c.S0); }
            c.SP = c.SP + 80;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 80, c.SP, c.SP - 80); }
        }
    }
}
