/*
 * Computes a colour word for one vertex from how close it lies to two reference points held in the
 * block at V1, and drives that computation over three or four vertices. For a vertex given as a
 * packed pair of 16-bit halves in T8 and a single value in A0, it subtracts the absolute
 * differences from a budget of 0x834 for each reference: T0 with T3 (V1+128 and V1+124), then At
 * with S2 (V1+140 and V1+136). The leftover margins become a factor, and the result lands in Gte
 * register 22 in one of three ways: copied from V1+220, set to zero, or produced by Gte.Dpcs. When
 * the vertex is outside both budgets, the code can instead store Gte registers 12–14 and a header
 * word at S7 and jump to the address read from V1+112. The blocks at l_80042EF8 and l_80042F70
 * save the caller's words at V1+176 onward, then call this routine once directly and afterwards
 * through the address it leaves in T2, and finally tail-call func_80041768 or func_80042FF0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
namespace Recompiled
{
public static partial class Crash_Bandicoot_3_Warped_main
{
/// <summary>
/// Inputs are V1 (state block base), A0 and T8 (the vertex), T9 (flag word tested at l_80042D2C),
/// T2 (three- or four-word selector used at l_80042E10), S4 and S7 (used only on the flush path).
/// Each arithmetic step is followed by a PgxpCpu call, made only when Pgxp.CpuTracking is set, that
/// repeats the operation using MIPS register indices (11 is T3, 24 is T8 and so on). Lwc2 and Swc2
/// are reported unconditionally.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80042C58(CpuContext c, IMemory m)
{
var mem = (PSMemory)m;
// Loads the first reference (T0, and T3 as a packed pair) and the second (At, and S2 as a packed
// pair) once. Later blocks reuse them without reloading, so a jump into a later label depends on
// these registers still being set.
l_80042C58:
c.T3 = mem.ReadU32(c.V1 + 124);
if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 124, c.T3);
c.S2 = mem.ReadU32(c.V1 + 136);
if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.V1 + 136, c.S2);
c.T0 = mem.ReadU32(c.V1 + 128);
if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1 + 128, c.T0);
c.At = mem.ReadU32(c.V1 + 140);
if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.V1 + 140, c.At);
// The first-reference test starts here: A3 is the budget 0x834 = 2100 and A2 the signed difference
// on the single-value axis.
c.A2 = c.A0 - c.T0;
if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 4, 8, c.A2, c.A0, c.T0);
c.A3 = 0x834;
if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
// This is an absolute-value step: a negative A2 falls through to the negation at l_80042C78. S6 =
// T8 - T3 is written on both arms so it holds the packed difference whichever way the branch goes.
if ((int)c.A2 >= 0)
{
c.S6 = c.T8 - c.T3;
if (Pgxp.CpuTracking) PgxpCpu.Sub(22, 24, 11, c.S6, c.T8, c.T3);
goto l_80042C7C;
}
c.S6 = c.T8 - c.T3;
if (Pgxp.CpuTracking) PgxpCpu.Sub(22, 24, 11, c.S6, c.T8, c.T3);
l_80042C78:
var t0x1 = c.A2;
c.A2 = 0 - t0x1;
if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 0, 6, c.A2, 0, t0x1);
l_80042C7C:
var t0x2 = c.A3;
// Each absolute difference is taken off the budget. As soon as A3 drops below zero the vertex is
// outside the first reference, and control leaves for l_80042DA0. For example, differences of 100,
// 200 and 300 leave A3 = 2100 - 600 = 1500.
c.A3 = t0x2 - c.A2;
if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 6, c.A3, t0x2, c.A2);
if ((int)c.A3 < 0)
{
// An arithmetic shift by 16 yields the upper half of the packed difference, sign-extended. It is
// computed before the exit so A2 is set on both paths.
c.A2 = (uint)((int)c.S6 >> 16);
if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 22, 16, c.A2, c.S6);
goto l_80042DA0;
}
c.A2 = (uint)((int)c.S6 >> 16);
if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 22, 16, c.A2, c.S6);
l_80042C88:
if ((int)c.A2 >= 0)
{
var t0x3 = c.S6;
c.S6 = t0x3 << 16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 22, 16, c.S6, t0x3);
goto l_80042C94;
}
var t0x4 = c.S6;
c.S6 = t0x4 << 16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 22, 16, c.S6, t0x4);
l_80042C90:
var t0x5 = c.A2;
c.A2 = 0 - t0x5;
if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 0, 6, c.A2, 0, t0x5);
l_80042C94:
var t0x6 = c.A3;
c.A3 = t0x6 - c.A2;
if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 6, c.A3, t0x6, c.A2);
if ((int)c.A3 < 0)
{
c.A2 = (uint)((int)c.S6 >> 16);
if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 22, 16, c.A2, c.S6);
goto l_80042DA0;
}
c.A2 = (uint)((int)c.S6 >> 16);
if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 22, 16, c.A2, c.S6);
// This is the third absolute difference, on the lower half. When it leaves A3 at zero or above,
// the vertex is within the first budget and the second reference is tested.
l_80042CA0:
if ((int)c.A2 >= 0)
{
goto l_80042CAC;
}
l_80042CA8:
var t0x7 = c.A2;
c.A2 = 0 - t0x7;
if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 0, 6, c.A2, 0, t0x7);
l_80042CAC:
var t0x8 = c.A3;
c.A3 = t0x8 - c.A2;
if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 6, c.A3, t0x8, c.A2);
if ((int)c.A3 < 0)
{
goto l_80042DA0;
}
// The second reference repeats the same three-step budget test with A0 - At and T8 - S2,
// accumulating in A2. The result is that A0 is overwritten with its absolute difference.
l_80042CB8:
var t0x9 = c.A0;
c.A0 = t0x9 - c.At;
if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 1, c.A0, t0x9, c.At);
c.A2 = 0x834;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
if ((int)c.A0 >= 0)
{
c.S6 = c.T8 - c.S2;
if (Pgxp.CpuTracking) PgxpCpu.Sub(22, 24, 18, c.S6, c.T8, c.S2);
goto l_80042CCC;
}
c.S6 = c.T8 - c.S2;
if (Pgxp.CpuTracking) PgxpCpu.Sub(22, 24, 18, c.S6, c.T8, c.S2);
l_80042CC8:
var t0x10 = c.A0;
c.A0 = 0 - t0x10;
if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, 0, t0x10);
l_80042CCC:
var t0x11 = c.A2;
c.A2 = t0x11 - c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 4, c.A2, t0x11, c.A0);
// A negative margin here means the vertex is inside only the first budget, which is handled at
// l_80042EDC with A3 still holding the first margin.
if ((int)c.A2 < 0)
{
c.A0 = (uint)((int)c.S6 >> 16);
if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 22, 16, c.A0, c.S6);
goto l_80042EDC;
}
c.A0 = (uint)((int)c.S6 >> 16);
if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 22, 16, c.A0, c.S6);
l_80042CD8:
if ((int)c.A0 >= 0)
{
var t0x12 = c.S6;
c.S6 = t0x12 << 16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 22, 16, c.S6, t0x12);
goto l_80042CE4;
}
var t0x13 = c.S6;
c.S6 = t0x13 << 16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 22, 16, c.S6, t0x13);
l_80042CE0:
var t0x14 = c.A0;
c.A0 = 0 - t0x14;
if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, 0, t0x14);
l_80042CE4:
var t0x15 = c.A2;
c.A2 = t0x15 - c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 4, c.A2, t0x15, c.A0);
if ((int)c.A2 < 0)
{
c.A0 = (uint)((int)c.S6 >> 16);
if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 22, 16, c.A0, c.S6);
goto l_80042EDC;
}
c.A0 = (uint)((int)c.S6 >> 16);
if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 22, 16, c.A0, c.S6);
l_80042CF0:
if ((int)c.A0 >= 0)
{
goto l_80042CFC;
}
l_80042CF8:
var t0x16 = c.A0;
c.A0 = 0 - t0x16;
if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, 0, t0x16);
l_80042CFC:
var t0x17 = c.A2;
c.A2 = t0x17 - c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 4, c.A2, t0x17, c.A0);
if ((int)c.A2 < 0)
{
goto l_80042EDC;
}
// The vertex is within both budgets. T2 is set to 0x80042BA4, which the three- and four-vertex
// drivers later use as the address for the remaining vertices. Each margin is then reduced by
// 0x320 = 800.
l_80042D08:
c.T2 = 0x80040000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
var t0x18 = c.T2;
c.T2 = t0x18 + 0x2BA4;
if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, unchecked((short)0x2BA4), c.T2, t0x18);
var t0x19 = c.A3;
c.A3 = t0x19 - 0x320;
if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)-0x320), c.A3, t0x19);
// If the first margin minus 800 is negative, l_80042D1C clamps A3 to zero. This keeps a vertex
// barely inside one budget from lowering the sum.
if ((int)c.A3 >= 0)
{
var t0x20 = c.A2;
c.A2 = t0x20 - 0x320;
if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)-0x320), c.A2, t0x20);
goto l_80042D20;
}
var t0x21 = c.A2;
c.A2 = t0x21 - 0x320;
if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)-0x320), c.A2, t0x21);
l_80042D1C:
c.A3 = 0;
if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
// Combines the margins: when A2 - 800 is non-negative the result is A3 + A2, otherwise only A3
// (l_80042D28). For example, margins 900 and 850 give 100 + 50 = 150, while margins 700 and 1000
// give 0 + 200 = 200.
l_80042D20:
if ((int)c.A2 >= 0)
{
var t0x22 = c.A2;
c.A2 = c.A3 + t0x22;
if (Pgxp.CpuTracking) PgxpCpu.Add(6, 7, 6, c.A2, c.A3, t0x22);
goto l_80042D2C;
}
var t0x23 = c.A2;
c.A2 = c.A3 + t0x23;
if (Pgxp.CpuTracking) PgxpCpu.Add(6, 7, 6, c.A2, c.A3, t0x23);
l_80042D28:
c.A2 = c.A3;
if (Pgxp.CpuTracking) PgxpCpu.Move(6, 7, c.A2);
// The combine paths all end here with the combined excess in A2. Interrupts are polled once per
// vertex before A2 is scaled by 4, so 150 becomes 600.
l_80042D2C:
Interrupts.Poll(c, m);
var t0x24 = c.A2;
c.A2 = t0x24 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, t0x24);
// T9 shifted left by 12 puts its bit 19 in the sign position. When bit 19 is set, l_80042D50 adds
// offsets to A2. When it is clear, bit 13's shift exposes bit 18.
c.T8 = c.T9 << 12;
if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 25, 12, c.T8, c.T9);
if ((int)c.T8 < 0)
{
c.T8 = c.T9 << 13;
if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 25, 13, c.T8, c.T9);
goto l_80042D50;
}
c.T8 = c.T9 << 13;
if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 25, 13, c.T8, c.T9);
// This branch is taken when bit 19 is clear. With bit 18 also clear, A2 goes unchanged to the
// factor step; with bit 18 set, the word at V1+220 is copied straight into Gte register 22 and
// nothing else is computed.
l_80042D3C:
if ((int)c.T8 >= 0)
{
goto l_80042D60;
}
l_80042D44:
var t0x25 = mem.ReadU32(c.V1 + 220);
Gte.Write(22, t0x25);
PgxpCpu.Lwc2(22, c.V1 + 220, t0x25);
return;
// This is the bit-19 case: 0x199 is added, then 0x332 on either arm of the bit-18 test. A2
// therefore grows by 0x4CB (1227) in total, for example from 600 to 1827.
l_80042D50:
var t0x26 = c.A2;
c.A2 = t0x26 + 0x199;
if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)0x199), c.A2, t0x26);
c.T8 = c.T9 << 13;
if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 25, 13, c.T8, c.T9);
if ((int)c.T8 >= 0)
{
var t0x27 = c.A2;
c.A2 = t0x27 + 0x332;
if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)0x332), c.A2, t0x27);
}
else
{
var t0x28 = c.A2;
c.A2 = t0x28 + 0x332;
if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)0x332), c.A2, t0x28);
}
// An A2 of zero produces a zero colour in register 22 (l_80042D94), not the stored word. T8 is
// loaded with 0x1000 on both arms for the subtraction below.
l_80042D60:
if (c.A2 == 0)
{
c.T8 = 0x1000;
if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);
goto l_80042D94;
}
c.T8 = 0x1000;
if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);
// Sets the factor A2 = 0x1000 - A2, written to Gte register 8, with the word at V1+220 placed in
// register 6. For example, 600 gives 4096 - 600 = 3496, which is positive, so Gte.Dpcs runs. A
// value of 1827 gives 2269, also positive.
l_80042D68:
var t0x29 = c.A2;
c.A2 = c.T8 - t0x29;
if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 24, 6, c.A2, c.T8, t0x29);
Gte.Write(8, c.A2);
if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 6, c.A2);
var t0x30 = mem.ReadU32(c.V1 + 220);
Gte.Write(6, t0x30);
PgxpCpu.Lwc2(6, c.V1 + 220, t0x30);
// A factor of zero or less, for example from A2 = 6800, skips Gte.Dpcs and copies the V1+220 word
// into register 22 unchanged.
if ((int)c.A2 <= 0)
{
goto l_80042D88;
}
// The return leaves the Gte.Dpcs result in the Gte, where the drivers read it from register 22.
l_80042D7C:
Gte.Dpcs(12, false);
return;
l_80042D88:
var t0x31 = mem.ReadU32(c.V1 + 220);
Gte.Write(22, t0x31);
PgxpCpu.Lwc2(22, c.V1 + 220, t0x31);
return;
// This is the zero-excess case: register 22 is cleared, not filled from V1+220.
l_80042D94:
Gte.Write(22, 0x0);
if (Pgxp.CpuTracking) PgxpCpu.Mtc2(22, 0, 0x0);
return;
uint t0x60;
// The vertex lies outside the first budget. The loop runs the second-reference test on A0 - At and
// T8 - S2, and any negative step sends control to l_80042E10. The while (true) wrappers only give
// the address dispatch below a way to re-enter these labels with continue.
l_80042DA0:
while (true)
{
var t0x32 = c.A0;
c.A0 = t0x32 - c.At;
if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 1, c.A0, t0x32, c.At);
c.A2 = 0x834;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
if ((int)c.A0 >= 0)
{
c.S6 = c.T8 - c.S2;
if (Pgxp.CpuTracking) PgxpCpu.Sub(22, 24, 18, c.S6, c.T8, c.S2);
goto l_80042DB4;
}
c.S6 = c.T8 - c.S2;
if (Pgxp.CpuTracking) PgxpCpu.Sub(22, 24, 18, c.S6, c.T8, c.S2);
l_80042DB0:
var t0x33 = c.A0;
c.A0 = 0 - t0x33;
if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, 0, t0x33);
l_80042DB4:
while (true)
{
var t0x34 = c.A2;
c.A2 = t0x34 - c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 4, c.A2, t0x34, c.A0);
if ((int)c.A2 < 0)
{
c.A0 = (uint)((int)c.S6 >> 16);
if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 22, 16, c.A0, c.S6);
goto l_80042E10;
}
c.A0 = (uint)((int)c.S6 >> 16);
if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 22, 16, c.A0, c.S6);
l_80042DC0:
if ((int)c.A0 >= 0)
{
var t0x35 = c.S6;
c.S6 = t0x35 << 16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 22, 16, c.S6, t0x35);
goto l_80042DCC;
}
var t0x36 = c.S6;
c.S6 = t0x36 << 16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 22, 16, c.S6, t0x36);
l_80042DC8:
var t0x37 = c.A0;
c.A0 = 0 - t0x37;
if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, 0, t0x37);
l_80042DCC:
var t0x38 = c.A2;
c.A2 = t0x38 - c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 4, c.A2, t0x38, c.A0);
if ((int)c.A2 < 0)
{
c.A0 = (uint)((int)c.S6 >> 16);
if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 22, 16, c.A0, c.S6);
goto l_80042E10;
}
c.A0 = (uint)((int)c.S6 >> 16);
if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 22, 16, c.A0, c.S6);
l_80042DD8:
if ((int)c.A0 >= 0)
{
goto l_80042DE4;
}
l_80042DE0:
var t0x39 = c.A0;
c.A0 = 0 - t0x39;
if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, 0, t0x39);
l_80042DE4:
var t0x40 = c.A2;
c.A2 = t0x40 - c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 4, c.A2, t0x40, c.A0);
if ((int)c.A2 < 0)
{
var t0x41 = c.A2;
c.A2 = t0x41 - 0x320;
if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)-0x320), c.A2, t0x41);
goto l_80042E10;
}
var t0x42 = c.A2;
c.A2 = t0x42 - 0x320;
if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)-0x320), c.A2, t0x42);
// The vertex is inside the second budget only. T2 becomes 0x80042B4C, the second reference is
// copied over the first (T3 = S2, T0 = At), and the excess over 800 is clamped at zero before
// shading.
l_80042DF0:
c.T2 = 0x80040000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
var t0x43 = c.T2;
c.T2 = t0x43 + 0x2B4C;
if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, unchecked((short)0x2B4C), c.T2, t0x43);
c.T3 = c.S2;
if (Pgxp.CpuTracking) PgxpCpu.Move(11, 18, c.T3);
c.T0 = c.At;
if (Pgxp.CpuTracking) PgxpCpu.Move(8, 1, c.T0);
if ((int)c.A2 >= 0)
{
goto l_80042D2C;
}
l_80042E08:
c.A2 = 0;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
goto l_80042D2C;
// Outside both budgets. A non-zero T2 selects the four-word variant at l_80042E74, and zero
// selects the three-word one. Both set T2 to 0x80042B44 first, so the selector is consumed here.
l_80042E10:
while (true)
{
if (c.T2 != 0)
{
c.T2 = 0x80040000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
goto l_80042E74;
}
c.T2 = 0x80040000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
l_80042E18:
var t0x44 = c.T2;
c.T2 = t0x44 + 0x2B44;
if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, unchecked((short)0x2B44), c.T2, t0x44);
// The words at V1+176, +180 and +184 are ORed together. A shift left by 12 followed by a logical
// shift right by 30 keeps only bits 19 and 18 of that OR, giving a value from 0 to 3.
c.T8 = mem.ReadU32(c.V1 + 176);
if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 176, c.T8);
c.A0 = mem.ReadU32(c.V1 + 180);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 180, c.A0);
c.S6 = mem.ReadU32(c.V1 + 184);
if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.V1 + 184, c.S6);
var t0x45 = c.T8;
c.T8 = t0x45 | c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 4, c.T8, t0x45, c.A0);
var t0x46 = c.T8;
c.T8 = t0x46 | c.S6;
if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 22, c.T8, t0x46, c.S6);
var t0x47 = c.T8;
c.T8 = t0x47 << 12;
if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 12, c.T8, t0x47);
var t0x48 = c.T8;
c.T8 = t0x48 >> 30;
if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 30, c.T8, t0x48);
// When any saved word has bit 19 or 18 set, the vertex is shaded with a zero excess through
// l_80042D2C and the flush below is skipped.
if (c.T8 != 0)
{
c.A2 = 0;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
goto l_80042D2C;
}
c.A2 = 0;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
// Reloads T3, S6, T2 and S2 from the state block, then stores Gte registers 12, 13 and 14 at S7+8,
// +12 and +16 with 0x20000000 at S7+4. It sets A0 = 0x14 and T9 = 0x4000000, then continues at the
// address read from V1+112.
l_80042E40:
c.T3 = mem.ReadU32(c.V1 + 120);
if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 120, c.T3);
c.S6 = mem.ReadU32(c.V1 + 472);
if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.V1 + 472, c.S6);
c.T2 = mem.ReadU32(c.V1 + 476);
if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 476, c.T2);
c.S2 = mem.ReadU32(c.S4 + 660);
if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S4 + 660, c.S2);
var t0x49 = Gte.Read(12);
mem.WriteU32(c.S7 + 8, t0x49);
PgxpCpu.Swc2(12, c.S7 + 8, t0x49);
var t0x50 = Gte.Read(13);
mem.WriteU32(c.S7 + 12, t0x50);
PgxpCpu.Swc2(13, c.S7 + 12, t0x50);
var t0x51 = Gte.Read(14);
mem.WriteU32(c.S7 + 16, t0x51);
PgxpCpu.Swc2(14, c.S7 + 16, t0x51);
c.T8 = 0x20000000;
if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
mem.WriteU32(c.S7 + 4, c.T8);
if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 4, c.T8);
c.T9 = mem.ReadU32(c.V1 + 112);
if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 112, c.T9);
c.A0 = 0x14;
if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
var t0x52 = c.T9;
c.T9 = 0x4000000;
if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
// This is a binary search over the target address. A target equal to one of this method's labels
// jumps there directly, and 0x80042E10 re-enters its own loop with continue. Any other value falls
// out of the tree to the Dispatcher.
if (t0x52 <= 0x80042D7Cu)
{
if (t0x52 <= 0x80042CE0u)
{
if (t0x52 <= 0x80042CA0u)
{
if (t0x52 <= 0x80042C7Cu)
{
if (t0x52 == 0x80042C58u)
{
goto l_80042C58;
}
else if (t0x52 == 0x80042C78u)
{
goto l_80042C78;
}
else if (t0x52 == 0x80042C7Cu)
{
goto l_80042C7C;
}
}
else if (t0x52 <= 0x80042C90u)
{
if (t0x52 == 0x80042C88u)
{
goto l_80042C88;
}
else if (t0x52 == 0x80042C90u)
{
goto l_80042C90;
}
}
else
{
if (t0x52 == 0x80042C94u)
{
goto l_80042C94;
}
else if (t0x52 == 0x80042CA0u)
{
goto l_80042CA0;
}
}
}
else if (t0x52 <= 0x80042CB8u)
{
if (t0x52 == 0x80042CA8u)
{
goto l_80042CA8;
}
else if (t0x52 == 0x80042CACu)
{
goto l_80042CAC;
}
else if (t0x52 == 0x80042CB8u)
{
goto l_80042CB8;
}
}
else if (t0x52 <= 0x80042CCCu)
{
if (t0x52 == 0x80042CC8u)
{
goto l_80042CC8;
}
else if (t0x52 == 0x80042CCCu)
{
goto l_80042CCC;
}
}
else
{
if (t0x52 == 0x80042CD8u)
{
goto l_80042CD8;
}
else if (t0x52 == 0x80042CE0u)
{
goto l_80042CE0;
}
}
}
else if (t0x52 <= 0x80042D20u)
{
if (t0x52 <= 0x80042CF8u)
{
if (t0x52 == 0x80042CE4u)
{
goto l_80042CE4;
}
else if (t0x52 == 0x80042CF0u)
{
goto l_80042CF0;
}
else if (t0x52 == 0x80042CF8u)
{
goto l_80042CF8;
}
}
else if (t0x52 <= 0x80042D08u)
{
if (t0x52 == 0x80042CFCu)
{
goto l_80042CFC;
}
else if (t0x52 == 0x80042D08u)
{
goto l_80042D08;
}
}
else
{
if (t0x52 == 0x80042D1Cu)
{
goto l_80042D1C;
}
else if (t0x52 == 0x80042D20u)
{
goto l_80042D20;
}
}
}
else if (t0x52 <= 0x80042D44u)
{
if (t0x52 <= 0x80042D2Cu)
{
if (t0x52 == 0x80042D28u)
{
goto l_80042D28;
}
else if (t0x52 == 0x80042D2Cu)
{
goto l_80042D2C;
}
}
else
{
if (t0x52 == 0x80042D3Cu)
{
goto l_80042D3C;
}
else if (t0x52 == 0x80042D44u)
{
goto l_80042D44;
}
}
}
else if (t0x52 <= 0x80042D60u)
{
if (t0x52 == 0x80042D50u)
{
goto l_80042D50;
}
else if (t0x52 == 0x80042D60u)
{
goto l_80042D60;
}
}
else
{
if (t0x52 == 0x80042D68u)
{
goto l_80042D68;
}
else if (t0x52 == 0x80042D7Cu)
{
goto l_80042D7C;
}
}
}
else if (t0x52 <= 0x80042E10u)
{
if (t0x52 <= 0x80042DC8u)
{
if (t0x52 <= 0x80042DA0u)
{
if (t0x52 == 0x80042D88u)
{
goto l_80042D88;
}
else if (t0x52 == 0x80042D94u)
{
goto l_80042D94;
}
else if (t0x52 == 0x80042DA0u)
{
goto l_80042DA0;
}
}
else if (t0x52 <= 0x80042DB4u)
{
if (t0x52 == 0x80042DB0u)
{
goto l_80042DB0;
}
else if (t0x52 == 0x80042DB4u)
{
goto l_80042DB4;
}
}
else
{
if (t0x52 == 0x80042DC0u)
{
goto l_80042DC0;
}
else if (t0x52 == 0x80042DC8u)
{
goto l_80042DC8;
}
}
}
else if (t0x52 <= 0x80042DE0u)
{
if (t0x52 == 0x80042DCCu)
{
goto l_80042DCC;
}
else if (t0x52 == 0x80042DD8u)
{
goto l_80042DD8;
}
else if (t0x52 == 0x80042DE0u)
{
goto l_80042DE0;
}
}
else if (t0x52 <= 0x80042DF0u)
{
if (t0x52 == 0x80042DE4u)
{
goto l_80042DE4;
}
else if (t0x52 == 0x80042DF0u)
{
goto l_80042DF0;
}
}
else
{
if (t0x52 == 0x80042E08u)
{
goto l_80042E08;
}
else if (t0x52 == 0x80042E10u)
{
continue;
}
}
}
else if (t0x52 <= 0x80042EF8u)
{
if (t0x52 <= 0x80042E74u)
{
if (t0x52 == 0x80042E18u)
{
goto l_80042E18;
}
else if (t0x52 == 0x80042E40u)
{
goto l_80042E40;
}
else if (t0x52 == 0x80042E74u)
{
goto l_80042E74;
}
}
else if (t0x52 <= 0x80042EDCu)
{
if (t0x52 == 0x80042EA8u)
{
goto l_80042EA8;
}
else if (t0x52 == 0x80042EDCu)
{
goto l_80042EDC;
}
}
else
{
if (t0x52 == 0x80042EF0u)
{
goto l_80042EF0;
}
else if (t0x52 == 0x80042EF8u)
{
goto l_80042EF8;
}
}
}
else if (t0x52 <= 0x80042F70u)
{
if (t0x52 <= 0x80042F3Cu)
{
if (t0x52 == 0x80042F24u)
{
goto l_80042F24;
}
else if (t0x52 == 0x80042F3Cu)
{
goto l_80042F3C;
}
}
else
{
if (t0x52 == 0x80042F54u)
{
goto l_80042F54;
}
else if (t0x52 == 0x80042F70u)
{
goto l_80042F70;
}
}
}
else if (t0x52 <= 0x80042FB8u)
{
if (t0x52 == 0x80042FA0u)
{
goto l_80042FA0;
}
else if (t0x52 == 0x80042FB8u)
{
goto l_80042FB8;
}
}
else
{
if (t0x52 == 0x80042FD0u)
{
goto l_80042FD0;
}
else if (t0x52 == 0x80042FE8u)
{
goto l_80042FE8;
}
}
// Any target not matched above is run through the Dispatcher, and this method then returns without
// writing a colour.
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, t0x52);
return;
// The four-word variant is the same as l_80042E18 but also ORs V1+188 into the bit 19/18 test.
l_80042E74:
c.T2 = 0x80040000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
var t0x53 = c.T2;
c.T2 = t0x53 + 0x2B44;
if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, unchecked((short)0x2B44), c.T2, t0x53);
c.T8 = mem.ReadU32(c.V1 + 176);
if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 176, c.T8);
c.A0 = mem.ReadU32(c.V1 + 180);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 180, c.A0);
c.S6 = mem.ReadU32(c.V1 + 184);
if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.V1 + 184, c.S6);
var t0x54 = c.T8;
c.T8 = t0x54 | c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 4, c.T8, t0x54, c.A0);
c.A0 = mem.ReadU32(c.V1 + 188);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 188, c.A0);
var t0x55 = c.T8;
c.T8 = t0x55 | c.S6;
if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 22, c.T8, t0x55, c.S6);
var t0x56 = c.T8;
c.T8 = t0x56 | c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 4, c.T8, t0x56, c.A0);
var t0x57 = c.T8;
c.T8 = t0x57 << 12;
if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, 12, c.T8, t0x57);
var t0x58 = c.T8;
c.T8 = t0x58 >> 30;
if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 30, c.T8, t0x58);
if (c.T8 != 0)
{
c.A2 = 0;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
goto l_80042D2C;
}
c.A2 = 0;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
// The four-word flush stores Gte registers 12–14 one word later (S7+12 to S7+20), writes the
// header 0x28000000, and sets A0 = 0x18 and T9 = 0x5000000. It then dispatches on the V1+112
// address, held in t0x60.
l_80042EA8:
while (true)
{
c.T3 = mem.ReadU32(c.V1 + 120);
if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 120, c.T3);
c.S6 = mem.ReadU32(c.V1 + 472);
if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.V1 + 472, c.S6);
c.T2 = mem.ReadU32(c.V1 + 476);
if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 476, c.T2);
c.S2 = mem.ReadU32(c.S4 + 660);
if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S4 + 660, c.S2);
var t0x59 = Gte.Read(12);
mem.WriteU32(c.S7 + 12, t0x59);
PgxpCpu.Swc2(12, c.S7 + 12, t0x59);
var t0x61 = Gte.Read(13);
mem.WriteU32(c.S7 + 16, t0x61);
PgxpCpu.Swc2(13, c.S7 + 16, t0x61);
var t0x62 = Gte.Read(14);
mem.WriteU32(c.S7 + 20, t0x62);
PgxpCpu.Swc2(14, c.S7 + 20, t0x62);
c.T8 = 0x28000000;
if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
mem.WriteU32(c.S7 + 4, c.T8);
if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S7 + 4, c.T8);
c.T9 = mem.ReadU32(c.V1 + 112);
if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 112, c.T9);
c.A0 = 0x18;
if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
t0x60 = c.T9;
c.T9 = 0x5000000;
if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
// This is the same address search as the three-word flush, written with early exits to l_dispatch.
// Targets 0x80042EA8 and above leave through the break statements below or through
// l_dispatch_upper.
if (t0x60 <= 0x80042D7Cu)
{
if (t0x60 <= 0x80042CE0u)
{
if (t0x60 <= 0x80042CA0u)
{
if (t0x60 <= 0x80042C7Cu)
{
if (t0x60 == 0x80042C58u)
{
goto l_80042C58;
}
if (t0x60 == 0x80042C78u)
{
goto l_80042C78;
}
if (t0x60 == 0x80042C7Cu)
{
goto l_80042C7C;
}
goto l_dispatch;
}
if (t0x60 <= 0x80042C90u)
{
if (t0x60 == 0x80042C88u)
{
goto l_80042C88;
}
if (t0x60 == 0x80042C90u)
{
goto l_80042C90;
}
goto l_dispatch;
}
if (t0x60 == 0x80042C94u)
{
goto l_80042C94;
}
if (t0x60 == 0x80042CA0u)
{
goto l_80042CA0;
}
goto l_dispatch;
}
if (t0x60 <= 0x80042CB8u)
{
if (t0x60 == 0x80042CA8u)
{
goto l_80042CA8;
}
if (t0x60 == 0x80042CACu)
{
goto l_80042CAC;
}
if (t0x60 == 0x80042CB8u)
{
goto l_80042CB8;
}
goto l_dispatch;
}
if (t0x60 <= 0x80042CCCu)
{
if (t0x60 == 0x80042CC8u)
{
goto l_80042CC8;
}
if (t0x60 == 0x80042CCCu)
{
goto l_80042CCC;
}
goto l_dispatch;
}
if (t0x60 == 0x80042CD8u)
{
goto l_80042CD8;
}
if (t0x60 == 0x80042CE0u)
{
goto l_80042CE0;
}
goto l_dispatch;
}
if (t0x60 <= 0x80042D20u)
{
if (t0x60 <= 0x80042CF8u)
{
if (t0x60 == 0x80042CE4u)
{
goto l_80042CE4;
}
if (t0x60 == 0x80042CF0u)
{
goto l_80042CF0;
}
if (t0x60 == 0x80042CF8u)
{
goto l_80042CF8;
}
goto l_dispatch;
}
if (t0x60 <= 0x80042D08u)
{
if (t0x60 == 0x80042CFCu)
{
goto l_80042CFC;
}
if (t0x60 == 0x80042D08u)
{
goto l_80042D08;
}
goto l_dispatch;
}
if (t0x60 == 0x80042D1Cu)
{
goto l_80042D1C;
}
if (t0x60 == 0x80042D20u)
{
goto l_80042D20;
}
goto l_dispatch;
}
if (t0x60 <= 0x80042D44u)
{
if (t0x60 <= 0x80042D2Cu)
{
if (t0x60 == 0x80042D28u)
{
goto l_80042D28;
}
if (t0x60 == 0x80042D2Cu)
{
goto l_80042D2C;
}
goto l_dispatch;
}
if (t0x60 == 0x80042D3Cu)
{
goto l_80042D3C;
}
if (t0x60 == 0x80042D44u)
{
goto l_80042D44;
}
goto l_dispatch;
}
if (t0x60 <= 0x80042D60u)
{
if (t0x60 == 0x80042D50u)
{
goto l_80042D50;
}
if (t0x60 == 0x80042D60u)
{
goto l_80042D60;
}
goto l_dispatch;
}
if (t0x60 == 0x80042D68u)
{
goto l_80042D68;
}
if (t0x60 == 0x80042D7Cu)
{
goto l_80042D7C;
}
goto l_dispatch;
}
if (t0x60 <= 0x80042E10u)
{
if (t0x60 <= 0x80042DC8u)
{
if (t0x60 <= 0x80042DA0u)
{
if (t0x60 == 0x80042D88u)
{
goto l_80042D88;
}
if (t0x60 == 0x80042D94u)
{
goto l_80042D94;
}
if (t0x60 == 0x80042DA0u)
{
goto l_80042DA0;
}
goto l_dispatch;
}
if (t0x60 <= 0x80042DB4u)
{
if (t0x60 == 0x80042DB0u)
{
goto l_80042DB0;
}
if (t0x60 == 0x80042DB4u)
{
goto l_80042DB4;
}
goto l_dispatch;
}
if (t0x60 == 0x80042DC0u)
{
goto l_80042DC0;
}
if (t0x60 == 0x80042DC8u)
{
goto l_80042DC8;
}
goto l_dispatch;
}
if (t0x60 <= 0x80042DE0u)
{
if (t0x60 == 0x80042DCCu)
{
goto l_80042DCC;
}
if (t0x60 == 0x80042DD8u)
{
goto l_80042DD8;
}
if (t0x60 == 0x80042DE0u)
{
goto l_80042DE0;
}
goto l_dispatch;
}
if (t0x60 <= 0x80042DF0u)
{
if (t0x60 == 0x80042DE4u)
{
goto l_80042DE4;
}
if (t0x60 == 0x80042DF0u)
{
goto l_80042DF0;
}
goto l_dispatch;
}
if (t0x60 == 0x80042E08u)
{
goto l_80042E08;
}
if (t0x60 == 0x80042E10u)
{
goto l_80042E10;
}
goto l_dispatch;
}
// Targets past 0x80042EF8 belong to the vertex drivers and are searched at l_dispatch_upper.
if (t0x60 > 0x80042EF8u)
{
goto l_dispatch_upper;
}
if (t0x60 <= 0x80042E74u)
{
if (t0x60 == 0x80042E18u)
{
goto l_80042E18;
}
if (t0x60 == 0x80042E40u)
{
goto l_80042E40;
}
if (t0x60 == 0x80042E74u)
{
goto l_80042E74;
}
goto l_dispatch;
}
if (t0x60 <= 0x80042EDCu)
{
if (t0x60 == 0x80042EA8u)
{
continue;
}
if (t0x60 == 0x80042EDCu)
{
goto l_80042EDC;
}
goto l_dispatch;
}
// A target between 0x80042EDC and 0x80042EF8 breaks out of all four nested loops to reach the
// 0x80042EF0/0x80042EF8 check after them.
break;
}
break;
}
break;
}
break;
}
if (t0x60 == 0x80042EF0u)
{
goto l_80042EF0;
}
if (t0x60 == 0x80042EF8u)
{
goto l_80042EF8;
}
goto l_dispatch;
// Matches the resume points inside the two vertex drivers. Anything unmatched falls through to the
// Dispatcher.
l_dispatch_upper:
if (t0x60 <= 0x80042F70u)
{
if (t0x60 <= 0x80042F3Cu)
{
if (t0x60 == 0x80042F24u)
{
goto l_80042F24;
}
else if (t0x60 == 0x80042F3Cu)
{
goto l_80042F3C;
}
}
else
{
if (t0x60 == 0x80042F54u)
{
goto l_80042F54;
}
else if (t0x60 == 0x80042F70u)
{
goto l_80042F70;
}
}
}
else if (t0x60 <= 0x80042FB8u)
{
if (t0x60 == 0x80042FA0u)
{
goto l_80042FA0;
}
else if (t0x60 == 0x80042FB8u)
{
goto l_80042FB8;
}
}
else
{
if (t0x60 == 0x80042FD0u)
{
goto l_80042FD0;
}
else if (t0x60 == 0x80042FE8u)
{
goto l_80042FE8;
}
}
l_dispatch:
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, t0x60);
return;
// The vertex is inside only the first budget. T2 becomes 0x80042B4C and the excess is the first
// margin minus 800, clamped at zero. For example, a margin of 1500 gives 700, then 2800 after
// scaling.
l_80042EDC:
c.T2 = 0x80040000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
var t0x63 = c.T2;
c.T2 = t0x63 + 0x2B4C;
if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, unchecked((short)0x2B4C), c.T2, t0x63);
c.A2 = c.A3 - 0x320;
if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 7, unchecked((short)-0x320), c.A2, c.A3);
if ((int)c.A2 >= 0)
{
goto l_80042D2C;
}
l_80042EF0:
c.A2 = 0;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
goto l_80042D2C;
// The three-vertex driver saves At, A3 and T0 at V1+176..184, T3 at V1+120 and RA at V1+392, since
// the calls below overwrite them. T2 = 0 selects the three-word flush if a vertex is outside both
// budgets.
l_80042EF8:
mem.WriteU32(c.V1 + 176, c.At);
if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.V1 + 176, c.At);
mem.WriteU32(c.V1 + 180, c.A3);
if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1 + 180, c.A3);
mem.WriteU32(c.V1 + 184, c.T0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1 + 184, c.T0);
mem.WriteU32(c.V1 + 120, c.T3);
if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V1 + 120, c.T3);
mem.WriteU32(c.V1 + 392, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.V1 + 392, c.RA);
c.T2 = 0;
if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
// The first vertex comes from Gte registers 0 and 1, with its flag word in T9 and the colour from
// T5 stored at V1+220 for the shading step to read.
c.T8 = Gte.Read(0);
if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 0, c.T8);
c.A0 = Gte.Read(1);
if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 1, c.A0);
c.T9 = mem.ReadU32(c.V1 + 176);
if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 176, c.T9);
mem.WriteU32(c.V1 + 220, c.T5);
if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.V1 + 220, c.T5);
// This direct self-call sets RA to the resume address first. If the call ended through the
// Dispatcher with a different RA, this invocation returns at once rather than carry on with the
// next vertex.
c.RA = 0x80042F24u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_80042C58(c, m);
if(c.RA != 0x80042F24) return;
// The first result moves into T5, and the second vertex (Gte registers 2 and 3, flags from V1+180,
// colour from T6) is run at the address left in T2. That address is one of the three constants set
// by the classification paths, or a value reloaded from V1+476 on the flush path.
l_80042F24:
c.T8 = Gte.Read(2);
if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 2, c.T8);
c.A0 = Gte.Read(3);
if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 3, c.A0);
c.T5 = Gte.Read(22);
if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 22, c.T5);
c.T9 = mem.ReadU32(c.V1 + 180);
if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 180, c.T9);
mem.WriteU32(c.V1 + 220, c.T6);
if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.V1 + 220, c.T6);
c.RA = 0x80042F3Cu;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
// The third vertex uses Gte registers 4 and 5, flags from V1+184 and colour from T7, again through
// T2. It must follow the second call because T6 takes that call's result from register 22.
l_80042F3C:
c.T8 = Gte.Read(4);
if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 4, c.T8);
c.A0 = Gte.Read(5);
if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 5, c.A0);
c.T6 = Gte.Read(22);
if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 22, c.T6);
c.T9 = mem.ReadU32(c.V1 + 184);
if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 184, c.T9);
mem.WriteU32(c.V1 + 220, c.T7);
if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.V1 + 220, c.T7);
c.RA = 0x80042F54u;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
// Takes the last result into T7 and restores T3, S6, T2 and RA from the block, then tail-calls
// func_80041768 with the three colours in T5, T6 and T7.
l_80042F54:
c.T7 = Gte.Read(22);
if (Pgxp.CpuTracking) PgxpCpu.Mfc2(15, 22, c.T7);
c.T3 = mem.ReadU32(c.V1 + 120);
if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 120, c.T3);
c.S6 = mem.ReadU32(c.V1 + 472);
if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.V1 + 472, c.S6);
c.T2 = mem.ReadU32(c.V1 + 476);
if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 476, c.T2);
c.RA = mem.ReadU32(c.V1 + 392);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1 + 392, c.RA);
func_80041768(c, m);
return;
// The four-vertex driver also saves A0 at V1+188. It sets T2 = 1 so a vertex outside both budgets
// takes the four-word flush.
l_80042F70:
mem.WriteU32(c.V1 + 176, c.At);
if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.V1 + 176, c.At);
mem.WriteU32(c.V1 + 180, c.A3);
if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1 + 180, c.A3);
mem.WriteU32(c.V1 + 184, c.T0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1 + 184, c.T0);
mem.WriteU32(c.V1 + 188, c.A0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 188, c.A0);
mem.WriteU32(c.V1 + 120, c.T3);
if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V1 + 120, c.T3);
mem.WriteU32(c.V1 + 392, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.V1 + 392, c.RA);
c.T2 = 1;
if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
// The first vertex in this driver is read from V1+436 and V1+440, not from the Gte. The three
// vertices after it use Gte registers 2–3, 4–5 and then 0–1.
c.T8 = mem.ReadU32(c.V1 + 436);
if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 436, c.T8);
c.A0 = mem.ReadU32(c.V1 + 440);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 440, c.A0);
c.T9 = mem.ReadU32(c.V1 + 176);
if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 176, c.T9);
mem.WriteU32(c.V1 + 220, c.T5);
if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.V1 + 220, c.T5);
c.RA = 0x80042FA0u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// As in the three-vertex driver, a changed RA on return means control was passed elsewhere, and
// this invocation stops.
func_80042C58(c, m);
if(c.RA != 0x80042FA0) return;
l_80042FA0:
c.T8 = Gte.Read(2);
if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 2, c.T8);
c.A0 = Gte.Read(3);
if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 3, c.A0);
c.T5 = Gte.Read(22);
if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 22, c.T5);
c.T9 = mem.ReadU32(c.V1 + 180);
if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 180, c.T9);
mem.WriteU32(c.V1 + 220, c.T6);
if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.V1 + 220, c.T6);
c.RA = 0x80042FB8u;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
l_80042FB8:
c.T8 = Gte.Read(4);
if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 4, c.T8);
c.A0 = Gte.Read(5);
if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 5, c.A0);
c.T6 = Gte.Read(22);
if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 22, c.T6);
c.T9 = mem.ReadU32(c.V1 + 184);
if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 184, c.T9);
mem.WriteU32(c.V1 + 220, c.T7);
if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.V1 + 220, c.T7);
c.RA = 0x80042FD0u;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
// The fourth vertex uses Gte registers 0 and 1 with flags from V1+188, and takes its colour from
// A1. Its result returns in A1.
l_80042FD0:
c.T8 = Gte.Read(0);
if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 0, c.T8);
c.A0 = Gte.Read(1);
if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 1, c.A0);
c.T7 = Gte.Read(22);
if (Pgxp.CpuTracking) PgxpCpu.Mfc2(15, 22, c.T7);
c.T9 = mem.ReadU32(c.V1 + 188);
if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 188, c.T9);
mem.WriteU32(c.V1 + 220, c.A1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1 + 220, c.A1);
c.RA = 0x80042FE8u;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
// With four colours now in T5, T6, T7 and A1, T3 is restored from V1+120 and the method tail-calls
// func_80042FF0.
l_80042FE8:
c.A1 = Gte.Read(22);
if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 22, c.A1);
c.T3 = mem.ReadU32(c.V1 + 120);
if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 120, c.T3);
func_80042FF0(c, m);
}
}
}
