using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
#if CAP_FEAT_PGXP
using RecompOne.Runtime.Pgxp;
#endif
namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800435DC(CpuContext c, IMemory m)
    {
var mem = (PSMemory)m;
var rSP = c.SP;
c.SP -= 64;
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-64)), c.SP, rSP);
#endif
mem.WriteU32(c.SP + 16, c.S0);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
#endif
mem.WriteU32(c.SP + 20, c.S1);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
#endif
mem.WriteU32(c.SP + 24, c.S2);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
#endif
mem.WriteU32(c.SP + 28, c.S3);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
#endif
mem.WriteU32(c.SP + 32, c.S4);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
#endif
mem.WriteU32(c.SP + 36, c.S5);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
#endif
mem.WriteU32(c.SP + 40, c.S6);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40, c.S6);
#endif
mem.WriteU32(c.SP + 44, c.S7);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 44, c.S7);
#endif
mem.WriteU32(c.SP + 48, c.T8);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.SP + 48, c.T8);
#endif
mem.WriteU32(c.SP + 52, c.T9);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.SP + 52, c.T9);
#endif
mem.WriteU32(c.SP + 56, c.GP);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sw(28, c.SP + 56, c.GP);
#endif
mem.WriteU32(c.SP + 60, c.FP);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 60, c.FP);
#endif
c.T8 = 1365;
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);
#endif
Gte.WriteControl(29, c.T8); // ctc2 t8, $29
c.T8 = 1024;
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);
#endif
Gte.WriteControl(30, c.T8); // ctc2 t8, $30
c.FP = c.A0;
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Move(30, 4, c.FP);
#endif
c.V1 = 528482304;
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
#endif
mem.WriteU32(c.V1 + 888, c.RA);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.V1 + 888, c.RA);
#endif
mem.WriteU32(c.V1 + 0, c.SP);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sw(29, c.V1 + 0, c.SP);
#endif
c.T8 = mem.ReadU32(c.A1 + 12);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A1 + 12, c.T8);
#endif
c.S7 = mem.ReadU32(c.FP + 8);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.FP + 8, c.S7);
#endif
c.T9 = mem.ReadU32(c.T8 + 20);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.T8 + 20, c.T9);
#endif
c.A0 = mem.ReadU32(c.T8 + 24);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T8 + 24, c.A0);
#endif
c.A2 = mem.ReadU32(c.T8 + 28);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T8 + 28, c.A2);
#endif
c.T8 = 196608;
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
#endif
var rT8_1 = c.T8;
c.T8 = unchecked(c.T8 | 36864);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Ori(24, 24, 36864, c.T8, rT8_1);
#endif
var rT9_2 = c.T9;
var rT8_2 = c.T8;
c.T9 = unchecked(c.T9 - c.T8);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 25, 24, c.T9, rT9_2, rT8_2);
#endif
c.T8 = 196608;
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
#endif
var rT8_3 = c.T8;
c.T8 = unchecked(c.T8 | 32768);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Ori(24, 24, 32768, c.T8, rT8_3);
#endif
var rA2_3 = c.A2;
var rT8_4 = c.T8;
c.A2 = unchecked(c.A2 - c.T8);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 24, c.A2, rA2_3, rT8_4);
#endif
var rT9_5 = c.T9;
c.T0 = c.T9 >> 12;
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Srl(8, 25, 12, c.T0, rT9_5);
#endif
var rA2_6 = c.A2;
c.T2 = c.A2 >> 12;
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Srl(10, 6, 12, c.T2, rA2_6);
#endif
c.T4 = 4294836224;
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);
#endif
var rT4_2 = c.T4;
c.T4 = unchecked(c.T4 | 32768);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Ori(12, 12, 32768, c.T4, rT4_2);
#endif
c.T5 = 4294836224;
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lui(13, c.T5);
#endif
var rT5_4 = c.T5;
c.T5 = unchecked(c.T5 | 32768);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Ori(13, 13, 32768, c.T5, rT5_4);
#endif
var rT9_7 = c.T9;
c.T9 = unchecked(c.T9 & 4095);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, 4095, c.T9, rT9_7);
#endif
var rA2_8 = c.A2;
c.A2 = unchecked(c.A2 & 4095);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 4095, c.A2, rA2_8);
#endif
var rT4_9 = c.T4;
var rT9_9 = c.T9;
c.T4 = unchecked(c.T4 - c.T9);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sub(12, 12, 25, c.T4, rT4_9, rT9_9);
#endif
var rZ_10 = 0u;
var rA0_10 = c.A0;
c.T1 = unchecked(rZ_10 - c.A0);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 0, 4, c.T1, rZ_10, rA0_10);
#endif
var rT5_11 = c.T5;
var rA2_11 = c.A2;
c.T5 = unchecked(c.T5 - c.A2);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sub(13, 13, 6, c.T5, rT5_11, rA2_11);
#endif
var rT4_12 = c.T4;
c.T4 = (uint)((int)c.T4 >> 2);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sra(12, 12, 2, c.T4, rT4_12);
#endif
var rT1_13 = c.T1;
c.T1 = (uint)((int)c.T1 >> 3);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sra(9, 9, 3, c.T1, rT1_13);
#endif
var rT5_14 = c.T5;
c.T5 = (uint)((int)c.T5 >> 2);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sra(13, 13, 2, c.T5, rT5_14);
#endif
Gte.WriteControl(5, unchecked((uint)(0)));
Gte.WriteControl(6, unchecked((uint)(0)));
Gte.WriteControl(7, unchecked((uint)(0)));
Gte.WriteControl(21, unchecked((uint)(0)));
Gte.WriteControl(22, unchecked((uint)(0)));
Gte.WriteControl(23, unchecked((uint)(0)));
c.T8 = 14221312;
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
#endif
var rT8_16 = c.T8;
c.T8 = unchecked(c.T8 | 512);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Ori(24, 24, 512, c.T8, rT8_16);
#endif
mem.WriteU32(c.V1 + 896, c.T8);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 896, c.T8);
#endif
c.T8 = 192;
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);
#endif
while (true)
{
Interrupts.Poll(c, m);
var rT8_18 = c.T8;
var rV1_18 = c.V1;
c.T9 = unchecked(c.T8 + c.V1);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Add(25, 24, 3, c.T9, rT8_18, rV1_18);
#endif
mem.WriteU32(c.T9 + 292, 0);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.T9 + 292, 0);
#endif
if ((int)c.T8 <= 0) break;
var rT8_19 = c.T8;
c.T8 = unchecked(c.T8 - 4);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, unchecked((short)(-4)), c.T8, rT8_19);
#endif
}
var rT8_20 = c.T8;
c.T8 = unchecked(c.T8 - 4);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, unchecked((short)(-4)), c.T8, rT8_20);
#endif
c.T3 = mem.ReadU32(c.A1 + 184);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A1 + 184, c.T3);
#endif
c.A0 = mem.ReadU32(c.A1 + 0);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 0, c.A0);
#endif
c.T9 = mem.ReadU32(c.A1 + 180);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A1 + 180, c.T9);
#endif
c.T8 = mem.ReadU32(c.A0 + 16);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A0 + 16, c.T8);
#endif
mem.WriteU32(c.V1 + 880, c.T9);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 880, c.T9);
#endif
var rT8_21 = c.T8;
c.T8 = unchecked(c.T8 + 512);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, (short)512, c.T8, rT8_21);
#endif
var rT8_22 = c.T8;
c.T8 = unchecked(c.T8 << 20);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 20, c.T8, rT8_22);
#endif
if ((int)c.T8 < 0)
{
var rT8_23 = c.T8;
c.T8 = unchecked(c.T8 << 1);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 1, c.T8, rT8_23);
#endif
func_80043988(c, m);
return;
}
var rT8_24 = c.T8;
c.T8 = unchecked(c.T8 << 1);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 1, c.T8, rT8_24);
#endif
if ((int)c.T8 >= 0)
{
c.At = 2147745792;
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
#endif
c.At = 2147745792;
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
#endif
var rAt_25 = c.At;
c.At = unchecked(c.At + 15724);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)15724, c.At, rAt_25);
#endif
c.T8 = 2147745792;
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
#endif
var rT8_26 = c.T8;
c.T8 = unchecked(c.T8 + 15396);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, (short)15396, c.T8, rT8_26);
#endif
var rT0_27 = c.T0;
c.T0 = unchecked(c.T0 << 2);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 2, c.T0, rT0_27);
#endif
var rT2_27 = c.T2;
c.T2 = unchecked(c.T2 << 8);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 10, 8, c.T2, rT2_27);
#endif
}
else
{
c.At = 2147745792;
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
#endif
var rAt_31 = c.At;
c.At = unchecked(c.At + 15836);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)15836, c.At, rAt_31);
#endif
c.T8 = 2147745792;
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
#endif
var rT8_32 = c.T8;
c.T8 = unchecked(c.T8 + 15332);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, (short)15332, c.T8, rT8_32);
#endif
var rT0_33 = c.T0;
c.T0 = unchecked(c.T0 << 8);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 8, c.T0, rT0_33);
#endif
var rT2_33 = c.T2;
c.T2 = unchecked(c.T2 << 2);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 10, 2, c.T2, rT2_33);
#endif
}
mem.WriteU32(c.V1 + 884, c.T8);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 884, c.T8);
#endif
c.SP = 0;
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Const(29, c.SP);
#endif
c.T7 = 0;
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Const(15, c.T7);
#endif
do
{
Interrupts.Poll(c, m);
c.T8 = 2147876864;
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
#endif
var rT8_35 = c.T8;
c.T8 = unchecked(c.T8 - 11544);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, unchecked((short)(-11544)), c.T8, rT8_35);
#endif
var rT7_36 = c.T7;
c.T9 = c.T7 >> 7;
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 15, 7, c.T9, rT7_36);
#endif
var rT8_36 = c.T8;
var rT9_36 = c.T9;
c.T8 = unchecked(c.T8 + c.T9);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 25, c.T8, rT8_36, rT9_36);
#endif
c.T6 = mem.ReadU8(c.T8);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(14);
#endif
c.GP = mem.ReadU8(c.T8 + 1);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(28);
#endif
c.RA = 2147759952;
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
#endif
func_800437A4(c, m);
var rT7_38 = c.T7;
c.T7 = unchecked(c.T7 + 256);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, (short)256, c.T7, rT7_38);
#endif
var rT7_39 = c.T7;
c.T9 = unchecked(c.T7 - 6400);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 15, unchecked((short)(-6400)), c.T9, rT7_39);
#endif
} while ((int)c.T9 < 0);
c.RA = mem.ReadU32(c.V1 + 888);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1 + 888, c.RA);
#endif
c.SP = mem.ReadU32(c.V1 + 0);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.V1 + 0, c.SP);
#endif
mem.WriteU32(c.FP + 8, c.S7);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.FP + 8, c.S7);
#endif
c.FP = mem.ReadU32(c.SP + 60);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 60, c.FP);
#endif
c.GP = mem.ReadU32(c.SP + 56);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.SP + 56, c.GP);
#endif
c.T9 = mem.ReadU32(c.SP + 52);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.SP + 52, c.T9);
#endif
c.T8 = mem.ReadU32(c.SP + 48);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 48, c.T8);
#endif
c.S7 = mem.ReadU32(c.SP + 44);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 44, c.S7);
#endif
c.S6 = mem.ReadU32(c.SP + 40);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40, c.S6);
#endif
c.S5 = mem.ReadU32(c.SP + 36);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
#endif
c.S4 = mem.ReadU32(c.SP + 32);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
#endif
c.S3 = mem.ReadU32(c.SP + 28);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
#endif
c.S2 = mem.ReadU32(c.SP + 24);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
#endif
c.S1 = mem.ReadU32(c.SP + 20);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
#endif
c.S0 = mem.ReadU32(c.SP + 16);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
#endif
var rSP_47 = c.SP;
c.SP = unchecked(c.SP + 64);
#if CAP_FEAT_PGXP
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)64, c.SP, rSP_47);
#endif
}
}
