/*
 * Runs one frame's display step. It copies three state bytes into two tables and calls
 * func_80015F10 on a 0x900-byte region with value zero. It then runs an optional update and a
 * fixed one. When the word at 0x80084CA8 is set, it hands func_8004BDB4 either two fixed table
 * addresses or two stack matrices built from three angle halfwords; the matrices are used while
 * the countdown at 0x8007F920 is above zero. Finally it waits for drawing, paces frames to at
 * least two vertical blanks apart using the count kept at 0x8007F958, installs the environments
 * reached through the pointer at 0x8007F8A0, and submits an ordering table.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_800192F0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
    var ps = (RecompOne.Runtime.Memory.PSMemory)m;
    uint tmp_old;
// Opens a 96-byte frame: sp+16 and sp+48 each hold a 32-byte libgte MATRIX (nine halfwords,
// padding, three translation words), and RA, S1 and S0 are saved at 88, 84 and 80. Each Pgxp call
// that follows mirrors the preceding register or memory operation only when PGXP CPU tracking is
// enabled.
tmp_old = c.SP; c.SP = c.SP - 96;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -96, c.SP, tmp_old);
    c.A0 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    // A0 becomes 0x80079BDC (0x80080000 - 0x6424), the start of the 0x900-byte region passed to
    // func_80015F10 below.
    uint tmp_add = c.A0; c.A0 = c.A0 - 0x6424;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -25636, c.A0, tmp_add);
    c.A1 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
    c.V0 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V0 = ps.ReadU8(c.V0 + 0x4CB8);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    c.V1 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    c.V1 = ps.ReadU8(c.V1 + 0x4CB9);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.A3 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
    c.A3 = ps.ReadU8(c.A3 + 0x4CBA);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
    // S0 and S1 are saved because they carry values across the many calls below, and RA because
    // every call overwrites it.
    ps.WriteU32(c.SP + 88, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 88, c.RA);
    ps.WriteU32(c.SP + 84, c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 84, c.S1);
    ps.WriteU32(c.SP + 80, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 80, c.S0);
    c.At = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    // The three bytes read from 0x80084CB8..0x80084CBA are written, in the same order, both to
    // 0x80083161..0x80083163 and to 0x800831E5..0x800831E7.
    ps.WriteU8(c.At + 0x3161, (byte)(c.V0));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x3161, c.V0);
    c.At = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    ps.WriteU8(c.At + 0x3162, (byte)(c.V1));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x3162, c.V1);
    c.At = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    ps.WriteU8(c.At + 0x3163, (byte)(c.A3));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x3163, c.A3);
    c.At = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    ps.WriteU8(c.At + 0x31E5, (byte)(c.V0));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x31E5, c.V0);
    c.At = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    ps.WriteU8(c.At + 0x31E6, (byte)(c.V1));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x31E6, c.V1);
    c.At = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    ps.WriteU8(c.At + 0x31E7, (byte)(c.A3));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x31E7, c.A3);
    c.A2 = 0x900u;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.RA = 0x8001935C;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_80015F10(c, m);
    c.V0 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V0 = ps.ReadU32(c.V0 - 0x940);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2368, c.V0);
    // func_8001890C runs only when the word at 0x8007F6C0 is nonzero; func_800226A0 runs either
    // way.
    if (c.V0 != 0u) {
        c.RA = 0x80019378;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_8001890C(c, m);
    }
    c.RA = 0x80019380;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_800226A0(c, m);
    c.V0 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V0 = ps.ReadU32(c.V0 + 0x4CA8);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19624, c.V0);
    // The whole block up to and including the func_8004BDB4 call depends on the word at 0x80084CA8
    // being nonzero; otherwise control goes straight to DrawSync.
    if (c.V0 != 0u) {
        c.V0 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V0 = ps.ReadU32(c.V0 - 0x6E0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1760, c.V0);
    // Counts the word at 0x8007F920 down by 2 per call. For example, 1 becomes -1, and the
    // negative check below stores 0 instead, so the value never stays below zero.
    uint tmp_addiu = c.V0; c.V0 = c.V0 - 0x2;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2, c.V0, tmp_addiu);
    c.At = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    ps.WriteU32(c.At - 0x6E0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1760, c.V0);
    if ((int)(c.V0) < (int)(0u)) {
        c.At = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    ps.WriteU32(c.At - 0x6E0, 0u);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1760, 0u);
    }
    c.V0 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V0 = ps.ReadU32(c.V0 - 0x6E0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1760, c.V0);
    // At zero the stack matrices are skipped and func_8004BDB4 gets -1, 0x8008304C and 0x80083038
    // (0x8008304C - 20).
    if (c.V0 == 0u) {
        c.A1 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A0 = 0xFFFF_FFFFu;
if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
    c.A1 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
    uint tmp_addiu11 = c.A1;
    c.A1 = c.A1 + 0x304C;
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 12364, c.A1, tmp_addiu11);
    uint tmp_addiu12 = c.A1;
    c.A2 = c.A1 - 20;
if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, -20, c.A2, tmp_addiu12);
    }else {
        c.A1 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
    uint tmp_addiu0 = c.SP;
    c.A0 = c.SP + 0x10;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tmp_addiu0);
    c.A2 = 0x20u;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.RA = 0x800193DC;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // Passes sp+16, zero and 0x20, the full MATRIX size, to func_80015F10 before any entries are
    // written. Entries this code never writes keep what that call leaves.
    func_80015F10(c, m);
    uint tmp_addiu1 = c.SP;
    c.A0 = c.SP + 0x10;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tmp_addiu1);
    c.RA = 0x800193E4;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // Loads the GTE translation from the sp+16 buffer now, right after func_80015F10 and before
    // any rotation entries are stored.
    SetTransMatrix_spyro(c, m);
    c.S0 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
    uint tmp_addiu2 = c.S0;
    c.S0 = c.S0 + 0x3086;
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 12422, c.S0, tmp_addiu2);
    // S0 holds 0x80083086 in a callee-saved register, so this halfword is re-read after each call.
    // A0 and V1 do not survive calls, so the countdown is re-read each time too.
    c.V0 = (uint)((int)(short)ps.ReadU16(c.S0));
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
    c.A0 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    c.A0 = ps.ReadU32(c.A0 - 0x6E0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 1760, c.A0);
    // 0x1000 is 1.0 in the GTE's 4.12 fixed point. S1 keeps it across calls for the other two
    // matrices.
    c.S1 = 0x1000u;
if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
    ps.WriteU16(c.SP + 16, (ushort)(c.S1));
if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 16, c.S1);
    uint tmp_sub = c.V0;
    uint tmp_sub1 = c.A0;
    c.A0 = tmp_sub - tmp_sub1;
// The first angle is the halfword minus the countdown. For example, a halfword of 1024 with the
// countdown at 8 gives 1016, and the angle closes on 1024 as the countdown reaches 0.
if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, tmp_sub, tmp_sub1);
    c.RA = 0x80019408;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_800162AC(c, m);
    c.V1 = (uint)((int)(short)ps.ReadU16(c.S0));
if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0, c.V1);
    c.A0 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    c.A0 = ps.ReadU32(c.A0 - 0x6E0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 1760, c.A0);
    // With the matrix at sp+16, this fills the lower-right 2x2 block. The first helper's result
    // goes into m[1][1] here and m[2][2] at sp+32. The second helper's result goes into m[2][1] at
    // sp+30, and its negation into m[1][2] at sp+26. m[0][0] holds 0x1000.
    ps.WriteU16(c.SP + 24, (ushort)(c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
    uint tmp_sub2 = c.V1;
    uint tmp_sub3 = c.A0;
    c.A0 = tmp_sub2 - tmp_sub3;
if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 4, c.A0, tmp_sub2, tmp_sub3);
    c.RA = 0x80019420;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_80016254(c, m);
    c.V1 = (uint)((int)(short)ps.ReadU16(c.S0));
if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0, c.V1);
    c.A0 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    c.A0 = ps.ReadU32(c.A0 - 0x6E0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 1760, c.A0);
    ps.WriteU16(c.SP + 30, (ushort)(c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 30, c.V0);
    uint tmp_sub4 = c.V1;
    uint tmp_sub5 = c.A0;
    c.A0 = tmp_sub4 - tmp_sub5;
if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 4, c.A0, tmp_sub4, tmp_sub5);
    c.RA = 0x80019438;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_80016254(c, m);
    c.V1 = (uint)((int)(short)ps.ReadU16(c.S0));
if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0, c.V1);
    c.A0 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    c.A0 = ps.ReadU32(c.A0 - 0x6E0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 1760, c.A0);
    uint tmp_sub6 = 0u;
    uint tmp_sub7 = c.V0;
    c.V0 = tmp_sub6 - tmp_sub7;
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, tmp_sub6, tmp_sub7);
    ps.WriteU16(c.SP + 26, (ushort)(c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
    uint tmp_sub8 = c.V1;
    uint tmp_sub9 = c.A0;
    c.A0 = tmp_sub8 - tmp_sub9;
if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 4, c.A0, tmp_sub8, tmp_sub9);
    c.RA = 0x80019454;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_800162AC(c, m);
    uint tmp_addiu3 = c.SP;
    // S0 now points at the second matrix at sp+48. It stays there through both MulMatrix calls and
    // the row scaling.
    c.S0 = c.SP + 0x30;
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 48, c.S0, tmp_addiu3);
    c.A0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
    c.A1 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
    c.A2 = 0x20u;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    ps.WriteU16(c.SP + 32, (ushort)(c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
    c.RA = 0x8001946C;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_80015F10(c, m);
    c.A0 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    // Angle halfword at 0x80083088. Its two results fill m[0][0] (sp+48) and m[2][2] (sp+64), and
    // m[0][2] (sp+52) with its negation in m[2][0] (sp+60). m[1][1] gets 0x1000.
    c.A0 = (uint)((int)(short)ps.ReadU16(c.A0 + 0x3088));
if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 + 12424, c.A0);
    c.RA = 0x8001947C;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_800162AC(c, m);
    c.A0 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    c.A0 = (uint)((int)(short)ps.ReadU16(c.A0 + 0x3088));
if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 + 12424, c.A0);
    ps.WriteU16(c.SP + 48, (ushort)(c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 48, c.V0);
    c.RA = 0x8001948C;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_80016254(c, m);
    c.A0 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    c.A0 = (uint)((int)(short)ps.ReadU16(c.A0 + 0x3088));
if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 + 12424, c.A0);
    uint tmp_sub10 = 0u;
    uint tmp_sub11 = c.V0;
    c.V0 = tmp_sub10 - tmp_sub11;
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, tmp_sub10, tmp_sub11);
    ps.WriteU16(c.SP + 60, (ushort)(c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 60, c.V0);
    ps.WriteU16(c.SP + 56, (ushort)(c.S1));
if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 56, c.S1);
    c.RA = 0x800194A4;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_80016254(c, m);
    c.A0 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    c.A0 = (uint)((int)(short)ps.ReadU16(c.A0 + 0x3088));
if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 + 12424, c.A0);
    ps.WriteU16(c.SP + 52, (ushort)(c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 52, c.V0);
    c.RA = 0x800194B4;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_800162AC(c, m);
    uint tmp_addiu4 = c.SP;
    c.A0 = c.SP + 0x10;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tmp_addiu4);
    c.A1 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
    ps.WriteU16(c.SP + 64, (ushort)(c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 64, c.V0);
    c.RA = 0x800194C4;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // MulMatrix multiplies the sp+16 matrix by the sp+48 one and writes the product back into
    // sp+16, so the order of the three products is fixed.
    MulMatrix_spyro(c, m);
    c.A0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
    c.A1 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
    c.A2 = 0x20u;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.RA = 0x800194D4;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // Clears the sp+48 buffer again so the third matrix starts from the same state as the second.
    func_80015F10(c, m);
    c.A0 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    // Angle halfword at 0x80083084. Results fill m[0][0] (sp+48) and m[1][1] (sp+56), and m[0][1]
    // (sp+50) with its negation in m[1][0] (sp+54). m[2][2] gets 0x1000.
    c.A0 = (uint)((int)(short)ps.ReadU16(c.A0 + 0x3084));
if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 + 12420, c.A0);
    c.RA = 0x800194E4;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_800162AC(c, m);
    c.A0 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    c.A0 = (uint)((int)(short)ps.ReadU16(c.A0 + 0x3084));
if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 + 12420, c.A0);
    ps.WriteU16(c.SP + 48, (ushort)(c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 48, c.V0);
    c.RA = 0x800194F4;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_80016254(c, m);
    c.A0 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    c.A0 = (uint)((int)(short)ps.ReadU16(c.A0 + 0x3084));
if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 + 12420, c.A0);
    uint tmp_sub12 = 0u;
    uint tmp_sub13 = c.V0;
    c.V0 = tmp_sub12 - tmp_sub13;
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, tmp_sub12, tmp_sub13);
    ps.WriteU16(c.SP + 54, (ushort)(c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 54, c.V0);
    c.RA = 0x80019508;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_80016254(c, m);
    c.A0 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    c.A0 = (uint)((int)(short)ps.ReadU16(c.A0 + 0x3084));
if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 + 12420, c.A0);
    ps.WriteU16(c.SP + 50, (ushort)(c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 50, c.V0);
    c.RA = 0x80019518;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_800162AC(c, m);
    uint tmp_addiu5 = c.SP;
    c.A0 = c.SP + 0x10;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tmp_addiu5);
    c.A1 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
    ps.WriteU16(c.SP + 56, (ushort)(c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 56, c.V0);
    ps.WriteU16(c.SP + 64, (ushort)(c.S1));
if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 64, c.S1);
    c.RA = 0x8001952C;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    MulMatrix_spyro(c, m);
    c.A0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
    uint tmp_addiu6 = c.SP;
    c.A1 = c.SP + 0x10;
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, tmp_addiu6);
    c.A2 = 0x14u;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.RA = 0x8001953C;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // Called with sp+48, the product at sp+16, and 0x14. 20 bytes covers the nine rotation
    // halfwords plus padding, but not the translation.
    func_80015F54(c, m);
    // Reads m[1][0] of the product. The next steps compute value*5 via shift-and-add, then shift
    // by 6, giving value*320.
    c.V1 = (uint)((int)(short)ps.ReadU16(c.SP + 22));
if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 22, c.V1);
    uint tmp__0 = c.V1;
    c.V0 = c.V1 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, tmp__0);
    uint tmp_addu = c.V0;
    uint tmp_addu1 = c.V1;
    c.V0 = tmp_addu + tmp_addu1;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_addu, tmp_addu1);
    uint tmp__1 = c.V0;
    c.V0 = c.V0 << 6;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, tmp__1);
    // Adding 511 before the arithmetic shift by 9 makes the division round toward zero. For
    // example, -1 gives -320, then 191, then 0 rather than -1. For 4096 the result is 1310720 >> 9
    // = 2560, i.e. 5/8 of the input.
    if ((int)(c.V0) < (int)(0u)) {
        uint tmp_addiu7 = c.V0;
        c.V0 = c.V0 + 0x1FF;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 511, c.V0, tmp_addiu7);
    }
    c.V1 = (uint)((int)(short)ps.ReadU16(c.SP + 24));
if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 24, c.V1);
    uint tmp_sra = c.V0;
    c.V0 = (uint)((int)c.V0 >> 9);
if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, tmp_sra);
    // The scaled m[1][0] goes into the sp+48 matrix. The same 5/8 scaling follows for m[1][1] and
    // m[1][2].
    ps.WriteU16(c.SP + 54, (ushort)(c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 54, c.V0);
    uint tmp__2 = c.V1;
    c.V0 = c.V1 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, tmp__2);
    uint tmp_addu2 = c.V0;
    uint tmp_addu3 = c.V1;
    c.V0 = tmp_addu2 + tmp_addu3;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_addu2, tmp_addu3);
    uint tmp__3 = c.V0;
    c.V0 = c.V0 << 6;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, tmp__3);
    if ((int)(c.V0) < (int)(0u)) {
        uint tmp_addiu8 = c.V0;
        c.V0 = c.V0 + 0x1FF;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 511, c.V0, tmp_addiu8);
    }
    c.V1 = (uint)((int)(short)ps.ReadU16(c.SP + 26));
if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 26, c.V1);
    uint tmp_sra1 = c.V0;
    c.V0 = (uint)((int)c.V0 >> 9);
if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, tmp_sra1);
    ps.WriteU16(c.SP + 56, (ushort)(c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 56, c.V0);
    uint tmp__4 = c.V1;
    c.V0 = c.V1 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, tmp__4);
    uint tmp_addu4 = c.V0;
    uint tmp_addu5 = c.V1;
    c.V0 = tmp_addu4 + tmp_addu5;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_addu4, tmp_addu5);
    uint tmp__5 = c.V0;
    c.V0 = c.V0 << 6;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, tmp__5);
    if ((int)(c.V0) < (int)(0u)) {
        uint tmp_addiu9 = c.V0;
        c.V0 = c.V0 + 0x1FF;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 511, c.V0, tmp_addiu9);
    }
    uint tmp_sra2 = c.V0;
    c.V0 = (uint)((int)c.V0 >> 9);
if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, tmp_sra2);
    ps.WriteU16(c.SP + 58, (ushort)(c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 58, c.V0);
    // func_8004BDB4 gets -1, the full product at sp+16, and the sp+48 matrix whose middle row now
    // holds 5/8 of the product's middle row.
    c.A0 = 0xFFFF_FFFFu;
if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
    uint tmp_addiu10 = c.SP;
    c.A1 = c.SP + 0x10;
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, tmp_addiu10);
    c.A2 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
        }
    c.RA = 0x800195D4;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // This call is shared by both countdown paths, which differ only in the A1 and A2 they set.
    func_8004BDB4(c, m);
    }
    c.A0 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
    c.RA = 0x800195DC;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // DrawSync(0) blocks until the GPU finishes the current drawing before the environments are
    // swapped below.
    DrawSync_spyro(c, m);
    c.V0 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V0 = ps.ReadU32(c.V0 - 0x868);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2152, c.V0);
    // An extra VSync(0), which waits for the next vertical blank, happens only when the word at
    // 0x8007F798 is nonzero.
    if (c.V0 != 0u) {
        c.A0 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
    c.RA = 0x800195F8;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    VSync_spyro(c, m);
    }
    c.A0 = 0xFFFF_FFFFu;
if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
    c.RA = 0x80019600;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // VSync(-1) returns the running vertical-blank count. It is stored at 0x8007F95C and compared
    // with the count from the previous frame at 0x8007F958.
    VSync_spyro(c, m);
    c.V1 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    c.V1 = ps.ReadU32(c.V1 - 0x6A8);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1704, c.V1);
    c.At = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    ps.WriteU32(c.At - 0x6A4, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1700, c.V0);
    uint tmp_sub14 = c.V0;
    uint tmp_sub15 = c.V1;
    c.V0 = tmp_sub14 - tmp_sub15;
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmp_sub14, tmp_sub15);
    uint tmp_setIfLes = c.V0;
    // Fewer than two blanks since the last frame enters the wait loop. For example, 100 stored and
    // 101 now gives a difference of 1, so it waits once more. At 102 the difference is 2 and the
    // loop exits.
    c.V0 = (uint)((int)(c.V0) < (int)(2u) ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, tmp_setIfLes);
    if (c.V0 != 0u) {
        c.S0 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
    uint tmp_addiu13 = c.S0;
    // S0 = 0x8007F95C. S0 - 4 inside the loop is the stored previous count at 0x8007F958.
    c.S0 = c.S0 - 0x6A4;
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -1700, c.S0, tmp_addiu13);
    do {
        // Gives the runtime a chance to service interrupts on each pass of this busy wait, so the
        // blank count it watches can advance.
        Interrupts.Poll(c, m);
    c.A0 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
    c.RA = 0x80019630;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    VSync_spyro(c, m);
    c.A0 = 0xFFFF_FFFFu;
if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
    c.RA = 0x80019638;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    VSync_spyro(c, m);
    c.V1 = ps.ReadU32(c.S0 - 4);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 - 4, c.V1);
    c.At = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    ps.WriteU32(c.At - 0x6A4, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1700, c.V0);
    uint tmp_sub16 = c.V0;
    uint tmp_sub17 = c.V1;
    c.V0 = tmp_sub16 - tmp_sub17;
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmp_sub16, tmp_sub17);
    uint tmp_setIfLes1 = c.V0;
    c.V0 = (uint)((int)(c.V0) < (int)(2u) ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, tmp_setIfLes1);
    } while (c.V0 != 0u);
    }
    c.A0 = 0xFFFF_FFFFu;
if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
    c.RA = 0x8001965C;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // A fresh count is read after the wait and saved at 0x8007F958, which becomes the baseline the
    // next frame's pacing check measures against.
    VSync_spyro(c, m);
    c.A0 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    c.A0 = ps.ReadU32(c.A0 - 0x760);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 1888, c.A0);
    c.At = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    ps.WriteU32(c.At - 0x6A8, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1704, c.V0);
    uint tmp_addu6 = c.A0;
    // The pointer at 0x8007F8A0 leads to a DRAWENV. Adding 0x5C, the size of a DRAWENV, reaches
    // the DISPENV that follows it, so the display is set before the drawing environment.
    c.A0 = c.A0 + 0x5C;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 92, c.A0, tmp_addu6);
    c.RA = 0x80019674;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    PutDispEnv_spyro(c, m);
    c.A0 = 0x8008_0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    c.A0 = ps.ReadU32(c.A0 - 0x760);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 1888, c.A0);
    c.RA = 0x80019684;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    PutDrawEnv_spyro(c, m);
    c.A0 = 0x800u;
if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
    c.RA = 0x8001968C;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // Whatever func_80015D80 returns for 0x800 is passed straight to DrawOTag as the ordering
    // table to draw.
    func_80015D80(c, m);
    c.A0 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
    c.RA = 0x80019694;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    DrawOTag_spyro(c, m);
    // Restores the saved registers and releases the 96-byte frame, matching the prologue offsets.
    c.RA = ps.ReadU32(c.SP + 88);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 88, c.RA);
    c.S1 = ps.ReadU32(c.SP + 84);
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 84, c.S1);
    c.S0 = ps.ReadU32(c.SP + 80);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 80, c.S0);
    uint tmp_addiu14 = c.SP;
    c.SP = c.SP + 96;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, tmp_addiu14);
}

}
