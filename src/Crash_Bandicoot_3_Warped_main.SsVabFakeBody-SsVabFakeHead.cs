/*
 * Four sound-bank entry points run on the emulated CPU state in c and memory m. Each one builds a
 * 24-byte stack frame, saves RA there (and S0 as well in SsVabFakeBody), and restores them before
 * returning. SsVabOpenHead, SsVabOpenHeadSticky and SsVabFakeHead only rearrange argument
 * registers, narrow A1 to a signed 16-bit value, call func_8005AF6C, and narrow its V0 result the
 * same way. SsVabFakeBody checks a slot index against a per-slot state byte in memory; when that
 * byte is 2 it calls _spu_setInTransfer and marks the slot 1. While Pgxp.CpuTracking is on, each
 * register change is mirrored to PgxpCpu using MIPS register numbers.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
public static partial class Crash_Bandicoot_3_Warped_main {
/// <summary>
/// Returns in V0 the slot index taken from the low 16 bits of A0, or 0xFFFFFFFF when that index is
/// 17 or more or its state byte is not 2. For example, A0 = 5 with a state byte of 2 yields V0 = 5
/// and sets the byte to 1, while A0 = 17 yields 0xFFFFFFFF without touching memory.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void SsVabFakeBody(CpuContext c, IMemory m) {
PSMemory ps = (PSMemory)m;
uint _old_sp = c.SP;
c.SP = c.SP - 24u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, _old_sp);
uint _old_a0 = c.A0;
c.V0 = c.A0 & 65535u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)65535, c.V0, _old_a0);
uint _old_v0 = c.V0;
// The unsigned compare on the masked value accepts only 0 through 16, so the later sign extension
// always gives a non-negative index.
c.V0 = (uint)(c.V0 < 17u ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)17, c.V0, _old_v0);
// RA and S0 are stored to the frame on both paths before S0 is reused as the index.
ps.WriteU32(c.SP + 20u, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
bool _done = false;
if (c.V0 == 0u) {
ps.WriteU32(c.SP + 16u, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
} else {
ps.WriteU32(c.SP + 16u, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
uint _old_a02 = c.A0;
c.V0 = c.A0 << 16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, _old_a02);
uint _old_v02 = c.V0;
c.S0 = (uint)((int)c.V0 >> 16);
if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 16, c.S0, _old_v02);
// The state byte address is the constant base plus the index minus 5992, one byte per slot.
c.At = 2147942400u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
uint _t0 = c.At;
uint _t1 = c.S0;
c.At = _t0 + _t1;
if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 16, c.At, _t0, _t1);
c.V1 = ps.ReadU8(c.At - 5992u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
c.V0 = 2u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
if (c.V1 == c.V0) {
// _spu_setInTransfer is called with A0 = 0 before the state byte changes. RA is loaded with the
// return address that the call uses.
c.A0 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
c.RA = 2147856044u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
_spu_setInTransfer(c, m);
c.V0 = 1u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
// The address is rebuilt because the call may change At.
c.At = 2147942400u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
uint _t02 = c.At;
uint _t12 = c.S0;
c.At = _t02 + _t12;
if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 16, c.At, _t02, _t12);
ps.WriteU8(c.At - 5992u, (byte)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 5992u, c.V0);
c.V0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
_done = true; }
}
// This is reached both when the index is out of range and when the state byte is not 2.
if (!_done) {
c.V0 = 4294967295u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
}
// Restores RA and S0 from the frame so the caller sees them unchanged.
c.RA = ps.ReadU32(c.SP + 20u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
c.S0 = ps.ReadU32(c.SP + 16u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
uint _old_sp2 = c.SP;
c.SP = c.SP + 24u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, _old_sp2);
}
/// <summary>
/// Passes A0 through, sign-extends the low 16 bits of A1, clears A2 and A3, and calls
/// func_8005AF6C.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void SsVabOpenHead(CpuContext c, IMemory m) {
PSMemory ps = (PSMemory)m;
uint _old_sp = c.SP;
c.SP = c.SP - 24u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, _old_sp);
ps.WriteU32(c.SP + 16u, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
uint _old_a1 = c.A1;
c.A1 = c.A1 << 16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, _old_a1);
uint _old_a12 = c.A1;
c.A1 = (uint)((int)c.A1 >> 16);
if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, _old_a12);
c.A2 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
c.A3 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
c.RA = 2147856120u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_8005AF6C(c, m);
uint _old_v0 = c.V0;
// Shifting left 16 and then arithmetically right 16 keeps only the low half as a signed short, so
// 0x0001FFFF becomes 0xFFFFFFFF.
c.V0 = c.V0 << 16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _old_v0);
c.RA = ps.ReadU32(c.SP + 16u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
uint _old_v02 = c.V0;
c.V0 = (uint)((int)c.V0 >> 16);
if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _old_v02);
uint _old_sp2 = c.SP;
c.SP = c.SP + 24u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, _old_sp2);
}
/// <summary>
/// Moves the caller's A2 into A3 and sets A2 to 1 before the same call, differing from
/// SsVabOpenHead only in those two arguments.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void SsVabOpenHeadSticky(CpuContext c, IMemory m) {
PSMemory ps = (PSMemory)m;
uint _old_sp = c.SP;
c.SP = c.SP - 24u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, _old_sp);
ps.WriteU32(c.SP + 16u, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
c.A3 = c.A2;
if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
uint _old_a1 = c.A1;
c.A1 = c.A1 << 16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, _old_a1);
uint _old_a12 = c.A1;
c.A1 = (uint)((int)c.A1 >> 16);
if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, _old_a12);
c.A2 = 1u;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
c.RA = 2147856168u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_8005AF6C(c, m);
uint _old_v0 = c.V0;
c.V0 = c.V0 << 16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _old_v0);
c.RA = ps.ReadU32(c.SP + 16u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
uint _old_v02 = c.V0;
c.V0 = (uint)((int)c.V0 >> 16);
if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _old_v02);
uint _old_sp2 = c.SP;
c.SP = c.SP + 24u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, _old_sp2);
}
/// <summary>
/// Uses the same register setup and result narrowing as SsVabOpenHeadSticky; only the return
/// address loaded into RA differs.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void SsVabFakeHead(CpuContext c, IMemory m) {
PSMemory ps = (PSMemory)m;
uint _old_sp = c.SP;
c.SP = c.SP - 24u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, _old_sp);
ps.WriteU32(c.SP + 16u, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
c.A3 = c.A2;
if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
uint _old_a1 = c.A1;
c.A1 = c.A1 << 16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, _old_a1);
uint _old_a12 = c.A1;
c.A1 = (uint)((int)c.A1 >> 16);
if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, _old_a12);
c.A2 = 1u;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
c.RA = 2147856216u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_8005AF6C(c, m);
uint _old_v0 = c.V0;
c.V0 = c.V0 << 16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _old_v0);
c.RA = ps.ReadU32(c.SP + 16u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
uint _old_v02 = c.V0;
c.V0 = (uint)((int)c.V0 >> 16);
if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _old_v02);
uint _old_sp2 = c.SP;
c.SP = c.SP + 24u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, _old_sp2);
}
}
}
