/*
 * Scales a limit by a global mode word, caps it by a value derived from the byte at offset 70 of
 * the record in A0, and may write a new byte back there. The derived value, clamped to at most the
 * scaled limit, goes to func_80016FEC along with half of itself plus one, and that call's low byte
 * replaces offset 70. V0 returns 0 when the derived value reaches the threshold in A3, and 1
 * otherwise. Below the threshold the byte is updated only if the fifth, stack-passed argument is
 * nonzero. Saved registers S0–S4 and RA live in a 40-byte frame, and each step is mirrored to
 * PgxpCpu when CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Inputs arrive in A0..A3, with a fifth argument on the caller's stack, and the result is left
    /// in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80035EC8(CpuContext c, IMemory m) { var mem = (PSMemory)m; { uint __tlb = c.SP; c.SP = c.SP - 40;
    // The frame holds S0 at +16 through S4 at +32 and RA at +36, and the epilogue reads them back
    // from the same offsets.
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -40, c.SP, __tlb); } }
    mem.WriteU32(c.SP + 24, c.S2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
    // The arguments are copied into saved registers so they are still available after the calls
    // below.
    c.S2 = c.A0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
    mem.WriteU32(c.SP + 20, c.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
    c.S1 = c.A1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
    mem.WriteU32(c.SP + 16, c.S0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
    c.S0 = c.A2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(16, 6, c.S0); }
    mem.WriteU32(c.SP + 28, c.S3); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28, c.S3); }
    c.S3 = c.A3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(19, 7, c.S3); }
    mem.WriteU32(c.SP + 36, c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 36, c.RA); }
    mem.WriteU32(c.SP + 32, c.S4); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 32, c.S4); }
    // Byte loads are not tracked by PGXP, so the destination register is invalidated instead of
    // recorded.
    c.A1 = mem.ReadU8(c.S2 + 70); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
    // SP+56 lies 16 bytes into the caller's frame, so S4 receives the fifth argument; the offset
    // assumes SP has already dropped by 40.
    c.S4 = mem.ReadU32(c.SP + 56); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 56, c.S4); }
    c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
    c.RA = 0x80035F04; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    // The call's V0 becomes the derived value, held in A0 through every comparison below.
    func_80016F04(c, mem); c.A0 = c.V0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
    c.V1 = 0x80070000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
    // 0x80070000 - 2348 addresses the global word whose value selects how the limit is scaled.
    c.V1 = mem.ReadU32(c.V1 - 2348); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 2348, c.V1); }
    c.V0 = 3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    // Mode 3 multiplies the limit by 1.5 through a shift and an add, so 10 becomes 15. Mode 4
    // doubles it, so 10 becomes 20. Any other mode leaves it unchanged, and V0 is set to 4 on both
    // paths for the next test.
    if (c.V1 != c.V0) { c.V0 = 4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } goto L0; }
    c.V0 = 4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    { uint __tlb = c.S0; c.V0 = (uint)(((int)c.S0) >> 1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(2, 16, 1, c.V0, __tlb); } }
    { uint __pgxp_lhs = c.S0; uint __pgxp_rhs = c.V0; c.S0 = c.S0 + c.V0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, __pgxp_lhs, __pgxp_rhs); } }
    // At L0, the mode-4 path shifts the limit left, while other modes jump to L2 with the signed
    // comparison already in V0.
    goto L1; L0:
    if (c.V1 != c.V0) { { uint __pgxp_lhs = c.A0; uint __pgxp_rhs = c.S0; c.V0 = (((int)c.A0 < (int)c.S0)) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 16, c.V0, __pgxp_lhs, __pgxp_rhs); } } goto L2; }
    { uint __pgxp_lhs = c.A0; uint __pgxp_rhs = c.S0; c.V0 = (((int)c.A0 < (int)c.S0)) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 16, c.V0, __pgxp_lhs, __pgxp_rhs); } }
    { uint __tlb = c.S0; c.S0 = c.S0 << 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(16, 16, 1, c.S0, __tlb); } }
    // V0 becomes 1 when the derived value is strictly less than the limit, compared as signed
    // integers.
    L1:
    { uint __pgxp_lhs = c.A0; uint __pgxp_rhs = c.S0; c.V0 = (((int)c.A0 < (int)c.S0)) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 16, c.V0, __pgxp_lhs, __pgxp_rhs); } }
    // A smaller derived value replaces the limit, so S0 ends as the minimum: a value of 12 against
    // a limit of 15 leaves 12, and 18 leaves 15. V0 is then recomputed as value < threshold.
    L2:
    if (c.V0 == 0) { { uint __pgxp_lhs = c.A0; uint __pgxp_rhs = c.S3; c.V0 = (((int)c.A0 < (int)c.S3)) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 19, c.V0, __pgxp_lhs, __pgxp_rhs); } } goto L3; }
    { uint __pgxp_lhs = c.A0; uint __pgxp_rhs = c.S3; c.V0 = (((int)c.A0 < (int)c.S3)) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 19, c.V0, __pgxp_lhs, __pgxp_rhs); } }
    c.S0 = c.A0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
    // A value at or above the threshold always updates offset 70 and returns 0, while a smaller
    // value branches to L4.
    L3:
    if (c.V0 != 0) { c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); } goto L4; }
    c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
    // func_80016FEC receives the clamped limit and half of it, rounded toward negative infinity,
    // plus one: 12 gives 7 and 15 gives 8.
    c.A2 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
    { uint __tlb = c.A2; c.A3 = (uint)(((int)c.A2) >> 1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(7, 6, 1, c.A3, __tlb); } }
    // A1 is not preserved across calls in this register convention, so the byte is read again.
    c.A1 = mem.ReadU8(c.S2 + 70); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
    { uint __tlb = c.A3; c.A3 = c.A3 + 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, (short)1, c.A3, __tlb); } }
    c.RA = 0x80035F60; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    // Only the low byte of func_80016FEC's result is stored back at offset 70.
    func_80016FEC(c, mem); mem.WriteU8(c.S2 + 70, (byte)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 70, c.V0); }
    c.V0 = 0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
    // At L4, a zero fifth argument skips straight to returning 1, and a nonzero one performs the
    // same update before returning 1.
    goto L5; L4:
    if (c.S4 == 0) { c.A2 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); } goto L6; }
    c.A2 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
    { uint __tlb = c.A2; c.A3 = (uint)(((int)c.A2) >> 1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(7, 6, 1, c.A3, __tlb); } }
    c.A1 = mem.ReadU8(c.S2 + 70); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
    { uint __tlb = c.A3; c.A3 = c.A3 + 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, (short)1, c.A3, __tlb); } }
    c.RA = 0x80035F84; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    func_80016FEC(c, mem); mem.WriteU8(c.S2 + 70, (byte)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 70, c.V0); }
    L6:
    c.V0 = 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    // The epilogue restores the saved registers and releases the frame, leaving V0 as the return
    // value.
    L5:
    c.RA = mem.ReadU32(c.SP + 36); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 36, c.RA); }
    c.S4 = mem.ReadU32(c.SP + 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32, c.S4); }
    c.S3 = mem.ReadU32(c.SP + 28); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
    c.S2 = mem.ReadU32(c.SP + 24); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
    c.S1 = mem.ReadU32(c.SP + 20); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
    c.S0 = mem.ReadU32(c.SP + 16); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
    { uint __tlb = c.SP; c.SP = c.SP + 40; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)40, c.SP, __tlb); } }
    }
}
