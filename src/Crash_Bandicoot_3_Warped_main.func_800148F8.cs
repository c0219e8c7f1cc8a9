/*
 * Scans an array of pointers from its last entry to its first, turns each pointed-to word into a
 * key, and gathers the distinct keys into a buffer inside its own stack frame. It returns in V0
 * how many keys it gathered. On entry A0 holds the array base and A1 the entry count. For each
 * entry, a word with its low bit set is first passed to func_80014B04, and the result is written
 * back in its place. The word found at that address then picks one of two paths. An odd word
 * indexes a table and is either used directly as the key or leads to a record. An even word is
 * handed to func_8001418C, which returns a record. A record must pass field checks before the word
 * at offset 20 becomes the key. Every candidate key is searched for linearly in the buffer and
 * appended only if unseen. Interrupts are polled at each loop head, and each PgxpCpu call mirrors
 * the register operation beside it when tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
  /// <summary>
  /// S0 and S2 always rise together, so the returned count also equals the number of words written
  /// to the buffer.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_800148F8(CpuContext c, IMemory m)
  {
    // The cast throws InvalidCastException if m is any other IMemory implementation.
    var ps = (PSMemory)m;
    uint fnTemp;
    uint shiftTemp;
    // The 208-byte frame holds the saved S0 to S5 and RA at offsets 176 to 200; offsets 16 up to
    // 175 are the key buffer.
    fnTemp = c.SP;
    c.SP = (c.SP - 208u);
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-208L)), c.SP, fnTemp); }
    ps.WriteU32(c.SP + 176u, c.S0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 176u, c.S0); }
    // S0 counts keys in the buffer and S2 counts the result; both start at zero.
    c.S0 = 0u;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
    ps.WriteU32(c.SP + 184u, c.S2);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 184u, c.S2); }
    c.S2 = c.S0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 16, c.S2); }
    ps.WriteU32(c.SP + 192u, c.S4);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 192u, c.S4); }
    fnTemp = c.A1;
    // S4 is the loop index, counting down from count-1; a count of 3 gives 2, 1, 0.
    c.S4 = (c.A1 - 1u);
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 5, unchecked((short)(-1L)), c.S4, fnTemp); }
    ps.WriteU32(c.SP + 200u, c.RA);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 200u, c.RA); }
    ps.WriteU32(c.SP + 196u, c.S5);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 196u, c.S5); }
    ps.WriteU32(c.SP + 188u, c.S3);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 188u, c.S3); }
    // A count of zero or less makes S4 negative, which skips the loop and returns 0; S1 is saved
    // on both branches so the restore finds it.
    if (((int)c.S4 < 0))
    {
      ps.WriteU32(c.SP + 180u, c.S1);
      if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 180u, c.S1); }
      goto L_80014A80;
    }
    ps.WriteU32(c.SP + 180u, c.S1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 180u, c.S1); }
    shiftTemp = c.S4;
    // S3 = A0 + S4*4 points at the last entry; a count of 3 gives A0+8, then A0+4, then A0.
    c.V0 = (c.S4 << 2);
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 20, 2, c.V0, shiftTemp); }
    fnTemp = c.V0;
    c.S3 = (fnTemp + c.A0);
    if (Pgxp.CpuTracking) { PgxpCpu.Add(19, 2, 4, c.S3, fnTemp, c.A0); }
    fnTemp = c.SP;
    // S5 stays at the buffer start for searches, while S1 is the next free slot.
    c.S5 = (c.SP + 16u);
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 29, (short)16, c.S5, fnTemp); }
    c.S1 = c.S5;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 21, c.S1); }
    while (true)
    {
      RecompOne.Runtime.Interrupts.Poll(c, m);
      // This is a double indirection: load the entry's pointer, then the word it points to.
      c.V0 = ps.ReadU32(c.S3);
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3, c.V0); }
      c.A0 = ps.ReadU32(c.V0);
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0, c.A0); }
      fnTemp = c.A0;
      c.V0 = (c.A0 & 1u);
      if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 1, c.V0, fnTemp); }
      if ((c.V0 == 0L))
      {
        c.A2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 4, c.A2); }
      }
      else
      {
        c.A2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 4, c.A2); }
        // RA receives the guest return address the callee would see.
        c.RA = 2147567964u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // The callee gets the word in A0, and its V0 result overwrites the word in memory, so
        // later reads through this entry see the replaced value.
        func_80014B04(c, m);
        c.V1 = ps.ReadU32(c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S3, c.V1); }
        c.A2 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }
        ps.WriteU32(c.V1, c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.V1, c.A2); }
      }
      // The low bit of the word read from A2 picks the path: set means the table lookup below,
      // clear means the record lookup through func_8001418C.
      c.A0 = ps.ReadU32(c.A2);
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A2, c.A0); }
      fnTemp = c.A0;
      c.V0 = (c.A0 & 1u);
      if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 1, c.V0, fnTemp); }
      if ((c.V0 != 0L))
      {
        // V1 gets the same base on both branches; only the odd-word path uses it, as the
        // table-pointer address.
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
      }
      else
      {
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.RA = 2147568004u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // func_8001418C receives the word in A0 and returns a record pointer, moved into A1; zero
        // means the entry is skipped.
        func_8001418C(c, m);
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
        if ((c.A1 == 0L))
        {
          c.V0 = 2u;
          if (!Pgxp.CpuTracking) { goto L_80014A5C; }
          PgxpCpu.Const(2, c.V0);
          goto L_80014A5C;
        }
        c.V0 = 2u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // A record whose signed halfword at +6 equals 2 is rejected.
        c.V1 = (uint)(short)ps.ReadU16((c.A1 + 6u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A1 + 6u, c.V1); }
        if ((c.V1 == c.V0))
        {
          c.V0 = 1u;
          if (!Pgxp.CpuTracking) { goto L_80014A5C; }
          PgxpCpu.Const(2, c.V0);
          goto L_80014A5C;
        }
        c.V0 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // If the halfword at +4 is 1, the +15 test is bypassed; otherwise a nonzero signed byte at
        // +15 rejects the record.
        c.V1 = (uint)(short)ps.ReadU16((c.A1 + 4u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A1 + 4u, c.V1); }
        if ((c.V1 != c.V0))
        {
          c.V0 = (uint)(sbyte)ps.ReadU8((c.A1 + 15u));
          if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
          if ((c.V0 != 0L)) { goto L_80014A5C; }
        }
        // With an empty buffer, V1=0 already equals S0, so the key counts as new without a search.
        if (((int)c.S0 <= 0u))
        {
          c.V1 = 0u;
          if (!Pgxp.CpuTracking) { goto L_80014A18; }
          PgxpCpu.Move(3, 0, c.V1);
          goto L_80014A18;
        }
        c.V1 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
        // The key is the word at record +20, and A0 walks the buffer from its start.
        c.A2 = ps.ReadU32((c.A1 + 20u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A1 + 20u, c.A2); }
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
L_80014984:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.V0 = ps.ReadU32(c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }
        // A match leaves V1 below S0, marking a duplicate; running off the end leaves V1 equal to
        // S0.
        if ((c.A2 == c.V0)) { goto L_80014A18; }
        fnTemp = c.V1;
        c.V1 = (c.V1 + 1u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)1L), c.V1, fnTemp); }
        c.V0 = ((int)c.V1 < (int)c.S0 ? 1u : 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 16, c.V0, c.V1, c.S0); }
        if ((c.V0 != 0L))
        {
          fnTemp = c.A0;
          c.A0 = (c.A0 + 4u);
          if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)4L), c.A0, fnTemp); }
          goto L_80014984;
        }
        fnTemp = c.A0;
        c.A0 = (c.A0 + 4u);
        if (!Pgxp.CpuTracking) { goto L_80014A18; }
        PgxpCpu.Addi(4, 4, unchecked((short)4L), c.A0, fnTemp);
        goto L_80014A18;
      }
      fnTemp = c.A0;
      // The index is the word shifted right arithmetically by one, then scaled by 4; for example a
      // word of 7 gives index 3 and byte offset 12.
      c.V0 = unchecked((uint)((int)c.A0 >> 1));
      if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 1, c.V0, fnTemp); }
      // The table's own address is read from V1+6764.
      c.V1 = ps.ReadU32((c.V1 + 6764u));
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 6764u, c.V1); }
      fnTemp = c.V0;
      c.V0 = (c.V0 << 2);
      if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, fnTemp); }
      fnTemp = c.V0;
      c.V0 = (fnTemp + c.V1);
      if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, fnTemp, c.V1); }
      c.A1 = ps.ReadU32(c.V0);
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0, c.A1); }
      c.V0 = 4294967278u;
      if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
      // A table value of -18 sends the odd word itself to the duplicate search; any other value is
      // treated as a record pointer.
      if ((c.A1 != c.V0))
      {
        c.V0 = 4294967041u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
      }
      else
      {
        c.V0 = 4294967041u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (((int)c.S0 <= 0u))
        {
          c.V1 = 0u;
          if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
        }
        else
        {
          c.V1 = 0u;
          if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
          c.A1 = c.S5;
          if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 21, c.A1); }
L_80014944:
          RecompOne.Runtime.Interrupts.Poll(c, m);
          c.V0 = ps.ReadU32(c.A1);
          if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
          // In this search the key is A0, the odd word, not a record field.
          if ((c.A0 == c.V0)) { goto L_80014978; }
          fnTemp = c.V1;
          c.V1 = (c.V1 + 1u);
          if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)1L), c.V1, fnTemp); }
          c.V0 = ((int)c.V1 < (int)c.S0 ? 1u : 0u);
          if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 16, c.V0, c.V1, c.S0); }
          if ((c.V0 != 0L))
          {
            fnTemp = c.A1;
            c.A1 = (c.A1 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)4L), c.A1, fnTemp); }
            goto L_80014944;
          }
          fnTemp = c.A1;
          c.A1 = (c.A1 + 4u);
          if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)4L), c.A1, fnTemp); }
        }
L_80014978:
        if ((c.V1 != c.S0)) { goto L_80014A5C; }
        // The word at A2 is the same one loaded into A0 with no call in between, so the stored
        // value equals the key just searched for.
        c.V0 = ps.ReadU32(c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2, c.V0); }
        fnTemp = c.S2;
        c.S2 = (c.S2 + 1u);
        if (!Pgxp.CpuTracking) { goto L_80014A08; }
        PgxpCpu.Addi(18, 18, unchecked((short)1L), c.S2, fnTemp);
        goto L_80014A08;
      }
      // A value of -255 rejects; otherwise the record needs a signed halfword at +6 below 2 and a
      // zero byte at +15.
      if ((c.A1 == c.V0)) { goto L_80014A5C; }
      c.V0 = (uint)(short)ps.ReadU16((c.A1 + 6u));
      if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 6u, c.V0); }
      fnTemp = c.V0;
      c.V0 = ((int)c.V0 < 2 ? 1u : 0u);
      if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)2, c.V0, fnTemp); }
      if ((c.V0 == 0L)) { goto L_80014A5C; }
      c.V0 = (uint)(sbyte)ps.ReadU8((c.A1 + 15u));
      if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
      if ((c.V0 != 0L)) { goto L_80014A5C; }
      if (((int)c.S0 <= 0u))
      {
        c.V1 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
      }
      else
      {
        c.V1 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
        c.A2 = ps.ReadU32((c.A1 + 20u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A1 + 20u, c.A2); }
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
L_800149E0:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.V0 = ps.ReadU32(c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }
        if ((c.A2 == c.V0)) { goto L_80014A18; }
        fnTemp = c.V1;
        c.V1 = (c.V1 + 1u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)1L), c.V1, fnTemp); }
        c.V0 = ((int)c.V1 < (int)c.S0 ? 1u : 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 16, c.V0, c.V1, c.S0); }
        if ((c.V0 != 0L))
        {
          fnTemp = c.A0;
          c.A0 = (c.A0 + 4u);
          if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)4L), c.A0, fnTemp); }
          goto L_800149E0;
        }
        fnTemp = c.A0;
        c.A0 = (c.A0 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)4L), c.A0, fnTemp); }
      }
// A new key bumps S2, and the word at record +20 is loaded for storing.
L_80014A18:
      if ((c.V1 != c.S0)) { goto L_80014A5C; }
      fnTemp = c.S2;
      c.S2 = (c.S2 + 1u);
      if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)1L), c.S2, fnTemp); }
      c.V0 = ps.ReadU32((c.A1 + 20u));
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 20u, c.V0); }
// The key is appended at S1, then S1 advances one word and S0 by one.
L_80014A08:
      fnTemp = c.S0;
      c.S0 = (c.S0 + 1u);
      if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)1L), c.S0, fnTemp); }
      ps.WriteU32(c.S1, c.V0);
      if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1, c.V0); }
      fnTemp = c.S1;
      c.S1 = (c.S1 + 4u);
      if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)4L), c.S1, fnTemp); }
// Every path, rejected or stored, reaches here to step to the previous entry.
L_80014A5C:
      fnTemp = c.S4;
      c.S4 = (c.S4 - 1u);
      if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, unchecked((short)(-1L)), c.S4, fnTemp); }
      // The loop stops once the entry at index 0 has been handled.
      if (((int)c.S4 < 0)) { break; }
      fnTemp = c.S3;
      c.S3 = (c.S3 - 4u);
      if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, unchecked((short)(-4L)), c.S3, fnTemp); }
    }
    fnTemp = c.S3;
    c.S3 = (c.S3 - 4u);
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, unchecked((short)(-4L)), c.S3, fnTemp); }
L_80014A80:
    c.V0 = c.S2;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 18, c.V0); }
    c.RA = ps.ReadU32(c.SP + 200u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 200u, c.RA); }
    c.S5 = ps.ReadU32(c.SP + 196u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 196u, c.S5); }
    c.S4 = ps.ReadU32(c.SP + 192u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 192u, c.S4); }
    c.S3 = ps.ReadU32(c.SP + 188u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 188u, c.S3); }
    c.S2 = ps.ReadU32(c.SP + 184u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 184u, c.S2); }
    c.S1 = ps.ReadU32(c.SP + 180u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 180u, c.S1); }
    c.S0 = ps.ReadU32(c.SP + 176u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 176u, c.S0); }
    fnTemp = c.SP;
    c.SP = (c.SP + 208u);
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)208L), c.SP, fnTemp); }
  }
}
