/*
 * Runs game routines on an emulated CPU register context, and mirrors every register and memory
 * operation to PgxpCpu while Pgxp.CpuTracking is set. Each routine saves the callee-saved
 * registers it uses in a stack frame, sign-extends 16-bit arguments, passes the first two to
 * _SsVmVSetUp, and restores the frame before returning. One routine calls func_800597D4 once per
 * index up to a count byte held at a fixed global address and sums the results. The other two
 * write and read byte 1 of a 16-byte record in a table whose base pointer is stored at another
 * fixed global, and return -1 when _SsVmVSetUp reports nonzero.
 */
using System; using System.Runtime.CompilerServices; using RecompOne.Runtime; using RecompOne.Runtime.Context; using RecompOne.Runtime.Memory; using RecompOne.Runtime.Pgxp;
namespace Recompiled {
public static partial class Crash_Bandicoot_3_Warped_main {
/// <summary>
/// Takes A0 to A3 and a count byte from a fixed global address. It calls func_800597D4 once for
/// each index 0 to count-1 and returns, in V0, the sum of the results read as signed 16-bit values.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] // 0x800599D4
public static void func_800599D4(CpuContext c, IMemory m) {
    var mem=(PSMemory)m; uint t; // last reg temp
    // The 64-byte frame holds the saved registers at offsets 32 to 56, and SP+16 carries the fifth
    // argument of each call in the loop.
    uint _oldSP=c.SP; c.SP = c.SP - 64;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,-64, c.SP, _oldSP);
    mem.WriteU32(c.SP + 40, (uint)(c.S2));
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 40), (uint)(c.S2));
    // A0 is kept in S2, a callee-saved register, so the loop can pass it again after every call.
    c.S2 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
    c.V0 = c.A1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
    // A left shift by 16 followed by an arithmetic right shift by 16 sign-extends the low
    // halfword, for example 0x0001FFFF becomes 0xFFFFFFFF (-1).
    t=c.V0; c.A0 = (c.V0 << 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 16, c.A0, t);
    t=c.A0; c.A0 = (uint)((int)(c.A0) >> 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, t);
    t=c.A2; c.A1 = (c.A2 << 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 6, 16, c.A1, t);
    t=c.A1; c.A1 = (uint)((int)(c.A1) >> 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, t);
    mem.WriteU32(c.SP + 52, (uint)(c.S5));
    if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (uint)(c.SP + 52), (uint)(c.S5));
    // The raw A1, A2 and A3 stay in S5, S4 and S3 so they survive the calls, and they are narrowed
    // again on each iteration.
    c.S5 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
    mem.WriteU32(c.SP + 48, (uint)(c.S4));
    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.SP + 48), (uint)(c.S4));
    c.S4 = c.A2;
    if (Pgxp.CpuTracking) PgxpCpu.Move(20, 6, c.S4);
    mem.WriteU32(c.SP + 44, (uint)(c.S3));
    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.SP + 44), (uint)(c.S3));
    c.S3 = c.A3;
    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3);
    mem.WriteU32(c.SP + 56, (uint)(c.RA));
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 56), (uint)(c.RA));
    mem.WriteU32(c.SP + 36, (uint)(c.S1));
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 36), (uint)(c.S1));
    mem.WriteU32(c.SP + 32, (uint)(c.S0));
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 32), (uint)(c.S0));
    c.RA = 0x800599DCU;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // _SsVmVSetUp receives the sign-extended A1 and A2, and this routine does not test its return
    // value. S0 then starts as the loop index at 0.
    _SsVmVSetUp(c,m); c.S0 = 0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0); c.V1 = 2147942400; // lui
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    // The count is read as an unsigned byte (0 to 255), and a count of 0 skips the loop, so the
    // routine returns 0.
    c.V1 = mem.ReadU8((c.V1 - 6028));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.V0 = c.S2;
    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0); c.At = 2147942400; // lui
    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    // Before the loop, the low halfword of the first argument is stored to a global halfword.
    mem.WriteU16((c.At - 6002), (ushort)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.At - 6002), c.V0);
    c.S1 = 0; // addiu
    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
    if ((int)(c.V1) > 0) {
    { uint _pt=c.S2; c.S2 = (c.S2 << 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 18, 16, c.S2, _pt); }
    { uint _pt=c.S0; c.A0 = (c.S0 << 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 16, 16, c.A0, _pt); }
    while (true) {
    // Interrupts are polled once per iteration, before the arguments for the call are built.
    Interrupts.Poll(c,m);
    { uint _pt=c.A0; c.A0 = (uint)((int)(c.A0) >> 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, _pt); }
    { uint _pt=c.S2; c.A1 = (uint)((int)(c.S2) >> 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 18, 16, c.A1, _pt); }
    { uint _pt=c.S3; c.V0 = (c.S3 & 0xFFFF);
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 0xFFFF, c.V0, _pt); }
    { uint _pt=c.S5; c.A2 = (c.S5 << 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 21, 16, c.A2, _pt); }
    { uint _pt=c.S4; c.A3 = (c.S4 << 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 20, 16, c.A3, _pt); }
    { uint _pt=c.A2; c.A2 = (uint)((int)(c.A2) >> 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, _pt); }
    { uint _pt=c.A3; c.A3 = (uint)((int)(c.A3) >> 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 16, c.A3, _pt); }
    mem.WriteU32(c.SP + 16, (uint)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 16), (uint)(c.V0));
    c.RA = 0x80059A28U;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // The result is narrowed to signed 16 bits before it is added, so a return of 0xFFFF subtracts
    // 1. Returns of 2, 0xFFFF and 5 leave S1 at 6.
    func_800597D4(c,m); t=c.V0; c.V0 = c.V0 << 16;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t); t=c.V0; c.V0 = (uint)((int)(c.V0) >> 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, t); t=c.S1; c.S1 = c.S1 + c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, t, c.V0);
    // The index is incremented, and the count byte is read again on each pass, so a count changed
    // during the call takes effect in this comparison. The comparison is a signed test of the
    // 16-bit index against the count.
    t=c.S0; c.V0 = c.S0 + 1; // addiu
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, t);
    c.S0 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0); t=c.V0; c.V0 = c.V0 << 16;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t); c.V1 = 2147942400; // lui
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    c.V1 = mem.ReadU8((c.V1 - 6028));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3); t=c.V0; c.V0 = (uint)((int)(c.V0) >> 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, t); t=c.V0; c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1:0);
    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, t, c.V1);
    if (c.V0 == 0) break;
    t=c.S0; c.A0 = c.S0 << 16;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 16, 16, c.A0, t);
    }
    t=c.S0; c.A0 = c.S0 << 16;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 16, 16, c.A0, t);
    }
    // The accumulated sum becomes the return value in V0.
    c.V0 = c.S1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
    // The saved registers are restored from the frame in reverse of the prologue before the 64
    // bytes are released.
    c.RA = mem.ReadU32(c.SP + 56);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 56), (uint)(c.RA));
    c.S5 = mem.ReadU32(c.SP + 52);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)(c.SP + 52), (uint)(c.S5));
    c.S4 = mem.ReadU32(c.SP + 48);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 48), (uint)(c.S4));
    c.S3 = mem.ReadU32(c.SP + 44);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 44), (uint)(c.S3));
    c.S2 = mem.ReadU32(c.SP + 40);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 40), (uint)(c.S2));
    c.S1 = mem.ReadU32(c.SP + 36);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 36), (uint)(c.S1));
    c.S0 = mem.ReadU32(c.SP + 32);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, (uint)(c.S0));
    { uint _opSP=c.SP; c.SP = c.SP + 64;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,64, c.SP, _opSP); }
    return;
}

/// <summary>
/// Stores the low byte of A2 into byte 1 of record number A1, a signed 16-bit index, in a table of
/// 16-byte records, then returns the byte read back from that address. If _SsVmVSetUp returns
/// nonzero, nothing is written and the routine returns 0xFFFFFFFF.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] // 0x80059AC4
public static void func_80059AC4(CpuContext c, IMemory m) {
    var mem=(PSMemory)m; uint t; // last reg temp
    uint _oldSP=c.SP; c.SP = c.SP - 32;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,-32, c.SP, _oldSP);
    mem.WriteU32(c.SP + 20, (uint)(c.S1));
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 20), (uint)(c.S1));
    c.S1 = c.A2;
    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
    t=c.A0; c.A0 = (c.A0 << 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, t);
    t=c.A1; c.A1 = (c.A1 << 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, t);
    mem.WriteU32(c.SP + 16, (uint)(c.S0));
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16), (uint)(c.S0));
    // S0 holds the sign-extended record index and is also passed to _SsVmVSetUp as its second
    // argument.
    t=c.A1; c.S0 = (uint)((int)(c.A1) >> 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 5, 16, c.S0, t);
    t=c.A0; c.A0 = (uint)((int)(c.A0) >> 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, t);
    mem.WriteU32(c.SP + 24, (uint)(c.RA));
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 24), (uint)(c.RA));
    c.A1 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
    c.RA = 0x80059AF0U;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    _SsVmVSetUp(c,m);
    // A nonzero result from _SsVmVSetUp returns -1 without touching the table.
    if (c.V0 != 0) {
    c.V0 = uint.MaxValue;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    } else {
    c.V0 = uint.MaxValue;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    c.V0 = (uint)2147942400; // lui
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // The table base is read from a fixed global word, not from an argument.
    c.V0 = mem.ReadU32((c.V0 - 6044));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 6044), (uint)(c.V0));
    // Records are 16 bytes wide, so index 3 gives offset 48 and the byte written is at base+49. A
    // negative index gives an address before the base.
    t=c.S0; c.V1 = c.S0 << 4;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 4, c.V1, t);
    t=c.V0; c.V0 = c.V1 + c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, c.V1, t);
    // Only the low byte of A2 is stored.
    mem.WriteU8(c.V0 + 1, (byte)(c.S1));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 1, c.S1);
    c.V0 = (uint)2147942400; // lui
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // The base is loaded again and the same byte is read back, so the return value is the stored
    // byte zero-extended, for example A2 = 0x1234 returns 0x34.
    c.V0 = mem.ReadU32((c.V0 - 6044));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 6044), (uint)(c.V0));
    t=c.V1; c.V1 = c.V1 + c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t, c.V0);
    c.V0 = mem.ReadU8(c.V1 + 1);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    }
    c.RA = mem.ReadU32(c.SP + 24);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 24), (uint)(c.RA));
    c.S1 = mem.ReadU32(c.SP + 20);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 20), (uint)(c.S1));
    c.S0 = mem.ReadU32(c.SP + 16);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, (uint)(c.S0));
    { uint _opSP=c.SP; c.SP = c.SP + 32;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,32, c.SP, _opSP); }
    return;
}

/// <summary>
/// Reads byte 1 of record A1 from the same 16-byte record table that func_80059AC4 writes and
/// returns it zero-extended, or 0xFFFFFFFF when _SsVmVSetUp returns nonzero.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] // 0x80059B38
public static void func_80059B38(CpuContext c, IMemory m) {
    var mem=(PSMemory)m; uint t; // last reg temp
    uint _oldSP=c.SP; c.SP = c.SP - 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,-24, c.SP, _oldSP);
    { uint _pt=c.A0; c.A0 = (c.A0 << 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, _pt); }
    { uint _pt=c.A1; c.A1 = (c.A1 << 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, _pt); }
    mem.WriteU32(c.SP + 16, (uint)(c.S0));
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16), (uint)(c.S0));
    t=c.A1; c.S0 = (uint)((int)(c.A1) >> 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 5, 16, c.S0, t);
    t=c.A0; c.A0 = (uint)((int)(c.A0) >> 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, t);
    mem.WriteU32(c.SP + 20, (uint)(c.RA));
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 20), (uint)(c.RA));
    c.A1 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
    c.RA = 0x80059B5CU;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    _SsVmVSetUp(c,m);
    if (c.V0 != 0) {
    c.V0 = uint.MaxValue;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    } else {
    c.V0 = uint.MaxValue;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    c.V1 = (uint)2147942400; // lui
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    c.V1 = mem.ReadU32((c.V1 - 6044));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 6044), (uint)(c.V1));
    // The address base + index*16 + 1 matches the setter, so a value stored there by func_80059AC4
    // is returned here.
    t=c.S0; c.V0 = c.S0 << 4;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 4, c.V0, t);
    t=c.V0; c.V0 = c.V0 + c.V1;
    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
    c.V0 = mem.ReadU8(c.V0 + 1);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    }
    // The routine restores RA and S0 and releases the 24-byte frame.
    c.RA = mem.ReadU32(c.SP + 20);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 20), (uint)(c.RA));
    c.S0 = mem.ReadU32(c.SP + 16);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, (uint)(c.S0));
    { uint _opSP=c.SP; c.SP = c.SP + 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,24, c.SP, _opSP); }
    return;
}
}
}
