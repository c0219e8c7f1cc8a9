/*
 * Both routines read a record addressed by A0 whose table of 32-bit words starts at offset 16, and
 * return their result in V0. func_8001235C chooses the result from the 16-bit tag at offset 2:
 * tags 0 and 3 to 5 read the table at the index stored at offset 8, tag 256 reads it at the index
 * stored at offset 12, tag 1 yields 0x10000 and any other tag yields 0xFFFFFFF2. func_800123F4
 * returns the gap between table entries A1+1 and A1. When Pgxp.CpuTracking is on, each register
 * write is mirrored to PgxpCpu, where register numbers 2 to 5 mean V0, V1, A0 and A1.
 */
#pragma warning disable CS0219, CS1591
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8001235C(CpuContext c, IMemory m) {
var p = (PSMemory)m;
c.V1 = p.ReadU16(c.A0 + 2u);
if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 2u, c.V1);
// V1 is zero-extended from 16 bits, so this signed compare only separates tags 0 to 5 from larger
// tags.
c.V0 = (int)c.V1 < 6 ? 1u : 0u;
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)6, c.V0, c.V1);
if (c.V0 == 0u) {
c.A1 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
} else {
c.A1 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
// Tags 3, 4 and 5 go straight to the table lookup at L0. Tag 0 also reaches it below, and the 1 it
// loads into V0 is overwritten there.
c.V0 = (int)c.V1 < 3 ? 1u : 0u;
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)3, c.V0, c.V1);
if (c.V0 == 0u) { goto L0; }
if (c.V1 == 0u) {
c.V0 = 1u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
goto L0;
}
c.V0 = 1u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
if (c.V1 == c.V0) {
// For tag 1 this value is only passed on to L2, which replaces it with 0x10000. Tag 2 returns it
// unchanged through L4.
c.V0 = 4294967282u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
goto L2;
}
c.V0 = 4294967282u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
goto L4;
}
c.V0 = 256u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
if (c.V1 == c.V0) { goto L3; }
c.V0 = 4294967282u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
return;
L0:
c.V0 = p.ReadU32(c.A1 + 8u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 8u, c.V0);
var v0u = c.V0;
c.V0 = c.V0 << (int)(2 & 31);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v0u);
var _and = c.A1;
var and = c.V0;
c.V0 = _and + and;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, _and, and);
L1:
Interrupts.Poll(c, m);
c.V0 = p.ReadU32(c.V0 + 16u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
// A negative entry is returned as an offset from the record, by subtracting the record's base
// address. A non-negative entry is returned as read.
if ((int)c.V0 < 0) {
var subu = c.V0;
var subu1 = c.A1;
c.V0 = subu - subu1;
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, subu, subu1);
return;
}
return;
L2:
c.V0 = 65536u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
return;
L3:
c.V0 = p.ReadU32(c.A0 + 12u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 12u, c.V0);
var v0u1 = c.V0;
c.V0 = c.V0 << (int)(2 & 31);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v0u1);
var _and1 = c.A0;
var _and2 = c.V0;
c.V0 = _and1 + _and2;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, _and1, _and2);
goto L1;
L4: ;
}



[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800123F4(CpuContext c, IMemory m) {
var p = (PSMemory)m;
c.V0 = p.ReadU32(c.A0 + 12u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 12u, c.V0);
// When the word at offset 12 is zero, the result is 0 and the table is not read.
if (c.V0 != 0u) {
var addu = c.A1;
c.V1 = c.A1 + 1u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 5, (short)1, c.V1, addu);
} else {
var addu1 = c.A1;
c.V1 = c.A1 + 1u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 5, (short)1, c.V1, addu1);
c.V0 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
return;
}
var v1u = c.V1;
c.V1 = c.V1 << (int)(2 & 31);
if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, v1u);
var _and = c.A0;
var and = c.V1;
c.V1 = _and + and;
if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, _and, and);
var sll = c.A1;
c.V0 = c.A1 << (int)(2 & 31);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, sll);
var sll1 = c.A0;
var sll2 = c.V0;
c.V0 = sll1 + sll2;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, sll1, sll2);
// Entries A1+1 and A1 lie 4 bytes apart. Their difference, an unsigned subtraction that wraps, is
// left in V0.
c.V1 = p.ReadU32(c.V1 + 16u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 16u, c.V1);
c.V0 = p.ReadU32(c.V0 + 16u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
var subu = c.V1;
var subu1 = c.V0;
c.V0 = subu - subu1;
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, subu, subu1);

}
}
