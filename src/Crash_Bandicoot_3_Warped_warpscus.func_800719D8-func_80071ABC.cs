/*
 * Prepares four fixed-size records and passes them to other routines; the records are reached
 * through the pointer word at 0x80060908. func_80071A64 walks the four records, which start 1780
 * bytes past that pointer and sit 1420 bytes apart, and sets each one up through func_80071ABC
 * with A1 = 1. func_80071ABC either clears the first 700 bytes itself or passes the record to
 * func_80048100, then writes a fixed set of header fields. func_800719D8 passes the same four
 * records, offset by 12, to func_800185C8 together with the word at 0x80069038, and does so only
 * when that word is nonzero. Each method follows a MIPS routine's frame layout and mirrors every
 * step into PGXP when CPU tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Recompiled;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_warpscus {
  /// <summary>
  /// Calls func_800185C8 once for each of the four records. For call k (0 to 3) it passes A0 = the
  /// word at 0x80069038, A1 = k &lt;&lt; 8, A2 = record k + 12, A3 = 40, and a fifth argument of 1
  /// in the stack slot at SP+16. The MIPS o32 convention places arguments beyond the fourth on the
  /// caller's stack.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_800719D8(CpuContext c, IMemory m) {
    PSMemory _memory = (PSMemory)m;
    uint temp_at;
    uint temp_at_2;
    uint temp_s0_2;
    uint temp_s0_3;
    uint temp_s1_2;
    uint temp_a2_2;
    uint temp_a2_3;
    uint var_s1;
    var backupSP = c.SP;
    // Reserves a 48-byte frame. SP+16 holds the outgoing fifth argument, and SP+24 through SP+40
    // hold S0..S3 and RA until the restore at the end.
    c.SP = c.SP - 48u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, backupSP);
    c.V0 = 2147942400u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    uint backupV0_1 = c.V0;
    // V1 = 0x80070000 - 29032 = 0x80068E98, so the word tested below sits at 0x80069038.
    c.V1 = c.V0 - 29032u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -29032, c.V1, backupV0_1);
    _memory.WriteU32(c.SP + 40u, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40u, c.RA);
    _memory.WriteU32(c.SP + 36u, c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
    _memory.WriteU32(c.SP + 32u, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
    _memory.WriteU32(c.SP + 28u, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
    _memory.WriteU32(c.SP + 24u, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
    c.V0 = _memory.ReadU32(c.V1 + 416u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 416u, c.V0);
    // When that word is zero, no call is made and the function only unwinds its frame.
    if (c.V0 == 0) {
      c.S0 = 0u;
      if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
    } else {
      c.S0 = 0u;
      if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
      // V1 is caller-saved under the MIPS convention, so S3 carries the base across the calls and
      // the word is re-read for every A0.
      c.S3 = c.V1;
      if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3);
      c.S2 = 2147876864u;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
      // S1 is the current record's offset from the table pointer: 1780, then 3200, 4620 and 6040.
      c.S1 = 1780u;
      if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
      while (true) {
        Interrupts.Poll(c, m);
        temp_at = c.S0;
        // A1 uses the index before it is incremented, giving 0, 256, 512 and 768 across the four
        // calls.
        c.A1 = c.S0 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 16, 8, c.A1, temp_at);
        temp_at_2 = c.S0;
        c.S0 = c.S0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, temp_at_2);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The table pointer at 0x80060908 is loaded fresh on each pass rather than held in a
        // register.
        c.A2 = _memory.ReadU32(c.S2 + 2312u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S2 + 2312u, c.A2);
        c.A3 = 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        _memory.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        c.A0 = _memory.ReadU32(c.S3 + 416u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 416u, c.A0);
        temp_s0_3 = c.A2;
        temp_s1_2 = c.S1;
        // A2 = pointer + offset + 12, so the first record gives pointer + 1792 and the second
        // pointer + 3212.
        c.A2 = temp_s0_3 + temp_s1_2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 17, c.A2, temp_s0_3, temp_s1_2);
        temp_a2_2 = c.A2;
        c.A2 = c.A2 + 12u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 12, c.A2, temp_a2_2);
        // RA is loaded with this call site's MIPS return address, 0x80071A3C, before control
        // passes to the callee.
        c.RA = 2147949116u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Crash_Bandicoot_3_Warped_main.func_800185C8(c, m);
        temp_a2_3 = c.S0;
        // S0 was already incremented, so the loop exits right after the call made with index 3,
        // giving exactly four calls.
        c.V0 = ((int)c.S0 < 4 ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 4, c.V0, temp_a2_3);
        if (c.V0 == 0) break;
        temp_s0_2 = c.S1;
        c.S1 = c.S1 + 1420u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1420, c.S1, temp_s0_2);
      }
      var_s1 = c.S1;
      c.S1 = c.S1 + 1420u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1420, c.S1, var_s1);
    }
    // Restores RA and S0..S3 from the frame, so the caller finds its callee-saved registers
    // unchanged.
    c.RA = _memory.ReadU32(c.SP + 40u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40u, c.RA);
    c.S3 = _memory.ReadU32(c.SP + 36u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
    c.S2 = _memory.ReadU32(c.SP + 32u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
    c.S1 = _memory.ReadU32(c.SP + 28u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
    c.S0 = _memory.ReadU32(c.SP + 24u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
    var backupSP_1 = c.SP;
    c.SP = c.SP + 48u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, backupSP_1);
  }
  /// <summary>
  /// Sets up the four records at pointer + 1780 + k*1420 (k = 0..3) by calling func_80071ABC on
  /// each with A1 = 1. Every record therefore takes the func_80048100 path rather than the 700-byte
  /// clear.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_80071A64(CpuContext c, IMemory m) {
    PSMemory _memory = (PSMemory)m;
    uint temp_at;
    uint temp_at_2;
    uint temp_at_3;
    uint temp_v0_2;
    uint var_v1;
    uint temp_v0_3;
    var backupSP = c.SP;
    c.SP = c.SP - 32u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, backupSP);
    _memory.WriteU32(c.SP + 20u, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
    c.S1 = 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
    _memory.WriteU32(c.SP + 24u, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
    c.S2 = 2147876864u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
    _memory.WriteU32(c.SP + 16u, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
    // S0 is the running record offset. It starts at 1780 and steps by 1420, the same layout
    // func_800719D8 uses.
    c.S0 = 1780u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
    _memory.WriteU32(c.SP + 28u, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
    while (true) {
      Interrupts.Poll(c, m);
      c.A0 = _memory.ReadU32(c.S2 + 2312u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 2312u, c.A0);
      temp_at = c.S1;
      c.S1 = c.S1 + 1u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, temp_at);
      c.A1 = 1u;
      if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
      temp_at_2 = c.A0;
      temp_at_3 = c.S0;
      // A0 = table pointer + offset; for example, the third pass uses pointer + 4620.
      c.A0 = temp_at_2 + temp_at_3;
      if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, temp_at_2, temp_at_3);
      c.RA = 2147949208u;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      func_80071ABC(c, m);
      temp_v0_2 = c.S1;
      // This signed test runs on the counter after its increment, so the loop makes four calls and
      // then exits.
      c.V0 = ((int)c.S1 < 4 ? 1u : 0u);
      if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 4, c.V0, temp_v0_2);
      if (c.V0 == 0) break;
      var_v1 = c.S0;
      c.S0 = c.S0 + 1420u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1420, c.S0, var_v1);
    }
    temp_v0_3 = c.S0;
    c.S0 = c.S0 + 1420u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1420, c.S0, temp_v0_3);
    c.RA = _memory.ReadU32(c.SP + 28u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
    c.S2 = _memory.ReadU32(c.SP + 24u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
    c.S1 = _memory.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
    c.S0 = _memory.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
    var backupSP_1 = c.SP;
    c.SP = c.SP + 32u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, backupSP_1);
  }
  /// <summary>
  /// Prepares the record at A0. With A1 = 0 it stores zero words from A0 up to A0 + 700, which is
  /// 175 stores. Otherwise it calls func_80048100 with the record, 0 and 1420. Either way it then
  /// writes 6 at +0, 1 at +4, six bytes copied from 0x8006EB08 into +12..+17, 99 at +32, 5 at +44,
  /// and 255 at both +112 and +116.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_80071ABC(CpuContext c, IMemory m) {
    PSMemory _memory = (PSMemory)m;
    uint temp_at_2;
    uint temp_at_3;
    uint temp_at_4;
    uint temp_v0;
    uint temp_v0_2;
    uint temp_v1;
    uint temp_a0;
    var backupSP = c.SP;
    c.SP = c.SP - 24u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, backupSP);
    _memory.WriteU32(c.SP + 16u, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
    // S0 keeps the record address because the clear path overwrites A0 with the end bound, and the
    // shared tail writes through S0.
    c.S0 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
    if (c.A1 == 0) {
      _memory.WriteU32(c.SP + 20u, c.RA);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
      temp_a0 = c.S0;
      c.A0 = temp_a0 + 700u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 700, c.A0, temp_a0);
      temp_v0 = c.S0;
      temp_v1 = c.A0;
      // If S0 + 700 wraps past 0xFFFFFFFF, this unsigned compare fails and no words are cleared.
      c.V0 = ((temp_v0 < temp_v1) ? 1u : 0u);
      if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 16, 4, c.V0, temp_v0, temp_v1);
      if (c.V0 == 0) {
        c.V1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
      } else {
        c.V1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
        do {
          Interrupts.Poll(c, m);
          // Stores one zero word and advances by 4 bytes. The loop stops once V1 reaches A0, which
          // is the record + 700.
          _memory.WriteU32(c.V1, 0u);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1, 0u);
          temp_at_2 = c.V1;
          c.V1 = c.V1 + 4u;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, temp_at_2);
          temp_at_3 = c.V1;
          temp_at_4 = c.A0;
          c.V0 = ((temp_at_3 < temp_at_4) ? 1u : 0u);
          if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 4, c.V0, temp_at_3, temp_at_4);
        } while (c.V0 != 0);
      }
      c.V0 = 6u;
      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    } else {
      _memory.WriteU32(c.SP + 20u, c.RA);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
      // A0 still holds the record address here. A2 = 1420 matches the record stride both callers
      // use.
      c.A1 = 0u;
      if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
      c.A2 = 1420u;
      if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
      c.RA = 2147949276u;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      Crash_Bandicoot_3_Warped_main.func_80048100(c, m);
      c.V0 = 6u;
      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    }
    // Both branches leave V0 = 6, so this shared tail stores the same first word whichever path
    // ran.
    _memory.WriteU32(c.S0, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
    c.V0 = 1u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    _memory.WriteU32(c.S0 + 4u, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
    c.V0 = 2147942400u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    temp_v0_2 = c.V0;
    c.T2 = c.V0 - 5368u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, -5368, c.T2, temp_v0_2);
    c.A3 = _memory.ReadU32(c.T2);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T2, c.A3);
    // Lh sign-extends the halfword, but Sh stores back only the low 16 bits, so the copy at +16
    // matches the source bytes exactly.
    c.T0 = (uint)(short)_memory.ReadU16(c.T2 + 4u);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.T2 + 4u, c.T0);
    _memory.WriteU32(c.S0 + 12u, c.A3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S0 + 12u, c.A3);
    _memory.WriteU16(c.S0 + 16u, (ushort)c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.S0 + 16u, c.T0);
    c.V0 = 99u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    _memory.WriteU32(c.S0 + 32u, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 32u, c.V0);
    c.V0 = 5u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    _memory.WriteU32(c.S0 + 44u, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 44u, c.V0);
    c.V0 = 255u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // V0 still holds 255, so the same value is written to +112 and +116.
    _memory.WriteU32(c.S0 + 112u, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 112u, c.V0);
    _memory.WriteU32(c.S0 + 116u, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
    // Both branches saved RA at SP+20 before splitting, so this single restore covers either path.
    c.RA = _memory.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
    c.S0 = _memory.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
    var backupSP_1 = c.SP;
    c.SP = c.SP + 24u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, backupSP_1);
  }
}
