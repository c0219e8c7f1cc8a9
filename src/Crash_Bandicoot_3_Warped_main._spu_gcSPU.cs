/*
 * Compacts a table of 8-byte entries whose base pointer is the word at 0x80060000 - 220 and whose
 * last index N is the word at 0x80060000 - 224. Word 0 of an entry holds flag bits 31 and 30 plus
 * a 28-bit address, and word 1 holds a size. Five passes run in order over that shared memory.
 * They merge touching bit-31 entries, mark zero-size entries with 0x2FFFFFFF, sort by address up
 * to the first bit-30 entry, move entry N into the first 0x2FFFFFFF slot, and fold trailing bit-31
 * entries into one. Every register step is mirrored to PgxpCpu when Pgxp.CpuTracking is on, and
 * Interrupts.Poll runs at the top of each loop iteration.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
  [MethodImpl(MethodImplOptions.NoInlining)]
  // _spu_gcSPU
  public static void _spu_gcSPU(CpuContext c, IMemory m) {
    // The explicit cast throws InvalidCastException if m is any other IMemory implementation; ps
    // is then used for every load and store below.
    var ps = (PSMemory)m;
    uint prev, lhs, rhs;

    c.V0 = 0x80060000u;
    // The integer arguments passed to PgxpCpu are MIPS register numbers, so 2 is V0, 9 is T1, 0 is
    // the zero register, and so on.
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    c.V0 = ps.ReadU32(c.V0 - 224u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 224u, c.V0); }
    c.T1 = 0u;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 0, c.T1); }
    // Pass 1 runs only if N is non-negative as a signed int. N = 0 still visits entry 0, because
    // loops here cover indices 0 through N inclusive.
    if ((int)c.V0 >= 0)
    {
      // T4 is the bit-31 mask, T2 the 0x2FFFFFFF marker and T3 the 28-bit address mask. A3 points
      // at entry i, T1 is i, and T5 keeps N as read before this pass.
      c.T4 = 0x80000000u;
      if (Pgxp.CpuTracking) { PgxpCpu.Lui(12, c.T4); }
      c.T2 = 0x2FFF0000u;
      if (Pgxp.CpuTracking) { PgxpCpu.Lui(10, c.T2); }
      prev = c.T2;
      c.T2 |= 65535u;
      if (Pgxp.CpuTracking) { PgxpCpu.Ori(10, 10, (ushort)65535, c.T2, prev); }
      c.T3 = 0x0FFF0000u;
      if (Pgxp.CpuTracking) { PgxpCpu.Lui(11, c.T3); }
      prev = c.T3;
      c.T3 |= 65535u;
      if (Pgxp.CpuTracking) { PgxpCpu.Ori(11, 11, (ushort)65535, c.T3, prev); }
      c.T0 = 0x80060000u;
      if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
      c.T0 = ps.ReadU32(c.T0 - 220u);
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T0 - 220u, c.T0); }
      c.T5 = c.V0;
      if (Pgxp.CpuTracking) { PgxpCpu.Move(13, 2, c.T5); }
      c.A3 = c.T0;
      if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 8, c.A3); }
      do
      {
        Interrupts.Poll(c, m);
        // Each visit tests bit 31 of entry i's word 0. A2 starts at i + 1 as the index of the
        // candidate neighbour.
        c.V0 = ps.ReadU32(c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A3, c.V0); }
        lhs = c.V0;
        rhs = c.T4;
        c.V0 = lhs & rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 12, c.V0, lhs, rhs); }
        var merged = false;
        prev = c.T1;
        c.A2 = c.T1 + 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 9, (short)1, c.A2, prev); }
        if (c.V0 != 0u)
        {
          prev = c.A2;
          c.V0 = c.A2 << 3;
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 3, c.V0, prev); }
          lhs = c.V0;
          rhs = c.T0;
          c.V1 = lhs + rhs;
          if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 8, c.V1, lhs, rhs); }
          // Only entries whose word 0 equals the marker exactly advance A2. A2 therefore ends at
          // the index of the first non-marker entry after i, while V1 has already stepped past it.
          while (true)
          {
            Interrupts.Poll(c, m);
            c.V0 = ps.ReadU32(c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
            var isEmpty = c.V0 == c.T2;
            prev = c.V1;
            c.V1 += 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)8, c.V1, prev); }
            if (!isEmpty)
            {
              break;
            }
            prev = c.A2;
            c.A2 += 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)1, c.A2, prev); }
          }
          prev = c.A2;
          c.V0 = c.A2 << 3;
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 3, c.V0, prev); }
          lhs = c.V0;
          rhs = c.T0;
          c.A1 = lhs + rhs;
          if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 2, 8, c.A1, lhs, rhs); }
          c.V1 = ps.ReadU32(c.A1);
          if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1, c.V1); }
          lhs = c.V1;
          rhs = c.T4;
          c.V0 = lhs & rhs;
          if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 3, 12, c.V0, lhs, rhs); }
          // The neighbour j is merged only if it also has bit 31 set and its masked address equals
          // i's masked address plus i's size. For example, i at 0x1000 with size 0x200 merges with
          // j at 0x1200.
          var nextFree = c.V0 != 0u;
          lhs = c.V1;
          rhs = c.T3;
          c.V0 = lhs & rhs;
          if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 3, 11, c.V0, lhs, rhs); }
          if (nextFree)
          {
            c.V1 = ps.ReadU32(c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A3, c.V1); }
            c.A0 = ps.ReadU32(c.A3 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A3 + 4u, c.A0); }
            lhs = c.V1;
            rhs = c.T3;
            c.V1 = lhs & rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 11, c.V1, lhs, rhs); }
            lhs = c.V1;
            rhs = c.A0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs); }
            if (c.V0 == c.V1)
            {
              // A merge overwrites j's word 0 with the marker and adds j's size to i's size,
              // leaving j's size word as it was. In the example, sizes 0x200 and 0x80 give i a
              // size of 0x280.
              ps.WriteU32(c.A1, c.T2);
              if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.A1, c.T2); }
              c.V0 = ps.ReadU32(c.A3 + 4u);
              if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A3 + 4u, c.V0); }
              c.V1 = ps.ReadU32(c.A1 + 4u);
              if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1 + 4u, c.V1); }
              lhs = c.V0;
              rhs = c.V1;
              c.V0 = lhs + rhs;
              if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
              ps.WriteU32(c.A3 + 4u, c.V0);
              if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 + 4u, c.V0); }
              merged = true;
            }
          }
        }
        // After a merge, A3 and T1 stay put, so the next iteration tests i against the following
        // non-marker entry. This chains runs such as 0x1000+0x200, 0x1200+0x80 and 0x1280+0x40
        // into one entry.
        if (!merged)
        {
          prev = c.A3;
          c.A3 += 8u;
          if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, (short)8, c.A3, prev); }
          prev = c.T1;
          c.T1 += 1u;
          if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, (short)1, c.T1, prev); }
        }
        // The loop continues while T5 >= T1 as signed ints, so it covers i up to N inclusive.
        lhs = c.T5;
        rhs = c.T1;
        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 13, 9, c.V0, lhs, rhs); }
      } while (c.V0 == 0u);
      // N is reread for pass 2. When pass 1 was skipped, V0 still holds N from the first read, so
      // pass 2 sees the same value either way.
      c.V0 = 0x80060000u;
      if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
      c.V0 = ps.ReadU32(c.V0 - 224u);
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 224u, c.V0); }
    }

    // Pass 2 writes the marker over word 0 of every entry in 0..N whose size word is 0, which lets
    // pass 4 find it. Its size stays 0.
    c.T1 = 0u;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 0, c.T1); }
    if ((int)c.V0 >= 0)
    {
      c.A1 = 0x2FFF0000u;
      if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
      prev = c.A1;
      c.A1 |= 65535u;
      if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, (ushort)65535, c.A1, prev); }
      c.A0 = c.V0;
      if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
      c.V1 = 0x80060000u;
      if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
      c.V1 = ps.ReadU32(c.V1 - 220u);
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 220u, c.V1); }
      do
      {
        Interrupts.Poll(c, m);
        c.V0 = ps.ReadU32(c.V1 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 4u, c.V0); }
        if (c.V0 == 0u)
        {
          ps.WriteU32(c.V1, c.A1);
          if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.V1, c.A1); }
        }
        prev = c.T1;
        c.T1 += 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, (short)1, c.T1, prev); }
        lhs = c.A0;
        rhs = c.T1;
        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 9, c.V0, lhs, rhs); }
        prev = c.V1;
        c.V1 += 8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)8, c.V1, prev); }
      } while (c.V0 == 0u);
    }

    // Pass 3 sorts by ascending masked address. For each i it compares every later j with i and
    // swaps the two 8-byte entries whenever j's address is lower, so entry i ends up with the
    // lowest address in its range. The marker masks to 0x0FFFFFFF, the largest address, so marker
    // entries drift toward the end.
    c.V1 = 0x80060000u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
    c.V1 = ps.ReadU32(c.V1 - 224u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 224u, c.V1); }
    c.T1 = 0u;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 0, c.T1); }
    if ((int)c.V1 >= 0)
    {
      c.T6 = 0x40000000u;
      if (Pgxp.CpuTracking) { PgxpCpu.Lui(14, c.T6); }
      c.T4 = 0x0FFF0000u;
      if (Pgxp.CpuTracking) { PgxpCpu.Lui(12, c.T4); }
      c.T5 = 0x80060000u;
      if (Pgxp.CpuTracking) { PgxpCpu.Lui(13, c.T5); }
      c.T5 = ps.ReadU32(c.T5 - 220u);
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.T5 - 220u, c.T5); }
      prev = c.T4;
      c.T4 |= 65535u;
      if (Pgxp.CpuTracking) { PgxpCpu.Ori(12, 12, (ushort)65535, c.T4, prev); }
      c.T2 = c.T5;
      if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 13, c.T2); }
      do
      {
        Interrupts.Poll(c, m);
        c.V0 = ps.ReadU32(c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T2, c.V0); }
        lhs = c.V0;
        rhs = c.T6;
        c.V0 = lhs & rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 14, c.V0, lhs, rhs); }
        // An entry with bit 30 set ends the whole pass, so it and everything after it keep their
        // places.
        if (c.V0 != 0u)
        {
          break;
        }
        prev = c.T1;
        c.A2 = c.T1 + 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 9, (short)1, c.A2, prev); }
        // V1 holds N here. If i + 1 > N there is no later entry and the inner loop is skipped. V0
        // is A2 * 8, the byte offset of entry i + 1.
        lhs = c.V1;
        rhs = c.A2;
        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 6, c.V0, lhs, rhs); }
        var atEnd = c.V0 != 0u;
        prev = c.A2;
        c.V0 = c.A2 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 3, c.V0, prev); }
        if (!atEnd)
        {
          c.T0 = c.T2;
          if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 10, c.T0); }
          c.T3 = 0x80060000u;
          if (Pgxp.CpuTracking) { PgxpCpu.Lui(11, c.T3); }
          // The inner loop's bound is N, reread into T3 each time the inner loop starts.
          c.T3 = ps.ReadU32(c.T3 - 224u);
          if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.T3 - 224u, c.T3); }
          lhs = c.V0;
          rhs = c.T5;
          c.A0 = lhs + rhs;
          if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 13, c.A0, lhs, rhs); }
          do
          {
            Interrupts.Poll(c, m);
            c.A1 = ps.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A0, c.A1); }
            lhs = c.A1;
            rhs = c.T6;
            c.V0 = lhs & rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 5, 14, c.V0, lhs, rhs); }
            var flagged = c.V0 != 0u;
            lhs = c.A1;
            rhs = c.T4;
            c.V0 = lhs & rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 5, 12, c.V0, lhs, rhs); }
            // A later entry with bit 30 set stops the inner scan before any swap, so no entry is
            // moved across it.
            if (flagged)
            {
              break;
            }
            c.A3 = ps.ReadU32(c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.T0, c.A3); }
            lhs = c.A3;
            rhs = c.T4;
            c.V1 = lhs & rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 7, 12, c.V1, lhs, rhs); }
            lhs = c.V0;
            rhs = c.V1;
            // This is an unsigned compare of masked addresses. Equal addresses are not swapped, so
            // entries with the same address keep their order.
            c.V0 = (uint)(lhs < rhs ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs); }
            if (c.V0 != 0u)
            {
              // Both words are exchanged: entry i takes j's word 0 from A1 and j takes i's from
              // A3, while the sizes cross over through V0 and V1. The flag bits move with their
              // entries.
              ps.WriteU32(c.T0, c.A1);
              if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.T0, c.A1); }
              c.V0 = ps.ReadU32(c.A0 + 4u);
              if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 4u, c.V0); }
              c.V1 = ps.ReadU32(c.T0 + 4u);
              if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T0 + 4u, c.V1); }
              ps.WriteU32(c.T0 + 4u, c.V0);
              if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T0 + 4u, c.V0); }
              ps.WriteU32(c.A0, c.A3);
              if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.A0, c.A3); }
              ps.WriteU32(c.A0 + 4u, c.V1);
              if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 + 4u, c.V1); }
            }
            prev = c.A2;
            c.A2 += 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)1, c.A2, prev); }
            lhs = c.T3;
            rhs = c.A2;
            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 11, 6, c.V0, lhs, rhs); }
            prev = c.A0;
            c.A0 += 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)8, c.A0, prev); }
          } while (c.V0 == 0u);
        }
        // N is reread on each outer step, so the outer bound follows memory and not a cached copy.
        c.V1 = 0x80060000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = ps.ReadU32(c.V1 - 224u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 224u, c.V1); }
        prev = c.T1;
        c.T1 += 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, (short)1, c.T1, prev); }
        lhs = c.V1;
        rhs = c.T1;
        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 9, c.V0, lhs, rhs); }
        prev = c.T2;
        c.T2 += 8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 10, (short)8, c.T2, prev); }
      } while (c.V0 == 0u);
    }

    // Pass 4 scans 0..N, stopping at a bit-30 entry, for the first entry whose word 0 equals the
    // marker exactly. It copies entry N into that slot and stores the slot's index as the new N.
    // Only the first such slot is filled per call.
    c.A1 = 0x80060000u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
    c.A1 = ps.ReadU32(c.A1 - 224u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 - 224u, c.A1); }
    c.T1 = 0u;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 0, c.T1); }
    if ((int)c.A1 >= 0)
    {
      c.T0 = 0x40000000u;
      if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
      c.A3 = 0x2FFF0000u;
      if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
      c.A2 = 0x80060000u;
      if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
      c.A2 = ps.ReadU32(c.A2 - 220u);
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A2 - 220u, c.A2); }
      prev = c.A3;
      c.A3 |= 65535u;
      if (Pgxp.CpuTracking) { PgxpCpu.Ori(7, 7, (ushort)65535, c.A3, prev); }
      c.A0 = c.A2;
      if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 6, c.A0); }
      do
      {
        Interrupts.Poll(c, m);
        c.V1 = ps.ReadU32(c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
        lhs = c.V1;
        rhs = c.T0;
        c.V0 = lhs & rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 3, 8, c.V0, lhs, rhs); }
        if (c.V0 != 0u)
        {
          break;
        }
        var isEmpty = c.V1 == c.A3;
        prev = c.A1;
        // V0 becomes N * 8, the byte offset of entry N. For example, with N = 5 and the first
        // marker at index 2, entry 5 is copied to slot 2 and N becomes 2.
        c.V0 = c.A1 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 3, c.V0, prev); }
        if (isEmpty)
        {
          lhs = c.V0;
          rhs = c.A2;
          c.V0 = lhs + rhs;
          if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, lhs, rhs); }
          c.V1 = ps.ReadU32(c.V0);
          if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0, c.V1); }
          ps.WriteU32(c.A0, c.V1);
          if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0, c.V1); }
          c.V0 = ps.ReadU32(c.V0 + 4u);
          if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 4u, c.V0); }
          c.At = 0x80060000u;
          if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
          // Lowering N to i drops every entry after i from the range that later passes bound on.
          ps.WriteU32(c.At - 224u, c.T1);
          if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.At - 224u, c.T1); }
          ps.WriteU32(c.A0 + 4u, c.V0);
          if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 4u, c.V0); }
          break;
        }
        c.A1 = 0x80060000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        c.A1 = ps.ReadU32(c.A1 - 224u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 - 224u, c.A1); }
        prev = c.T1;
        c.T1 += 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, (short)1, c.T1, prev); }
        lhs = c.A1;
        rhs = c.T1;
        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 9, c.V0, lhs, rhs); }
        prev = c.A0;
        c.A0 += 8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)8, c.A0, prev); }
      } while (c.V0 == 0u);
    }

    // Pass 5 walks backward from index N - 1. With N = 0, T1 is -1 and the method returns without
    // writing anything.
    c.V0 = 0x80060000u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    c.V0 = ps.ReadU32(c.V0 - 224u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 224u, c.V0); }
    prev = c.V0;
    c.T1 = c.V0 - 1u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 2, (short)(-1), c.T1, prev); }
    prev = c.T1;
    c.V0 = c.T1 << 3;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 9, 3, c.V0, prev); }
    if ((int)c.T1 < 0)
    {
      return;
    }
    c.T0 = 0x80000000u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
    c.A2 = 0x0FFF0000u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
    prev = c.A2;
    c.A2 |= 65535u;
    if (Pgxp.CpuTracking) { PgxpCpu.Ori(6, 6, (ushort)65535, c.A2, prev); }
    c.A3 = 0x40000000u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
    c.A1 = 0x80060000u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
    c.A1 = ps.ReadU32(c.A1 - 220u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 - 220u, c.A1); }
    lhs = c.V0;
    rhs = c.A1;
    c.A0 = lhs + rhs;
    if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 5, c.A0, lhs, rhs); }
    do
    {
      Interrupts.Poll(c, m);
      c.V1 = ps.ReadU32(c.A0);
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
      lhs = c.V1;
      rhs = c.T0;
      c.V0 = lhs & rhs;
      if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 3, 8, c.V0, lhs, rhs); }
      var isFree = c.V0 != 0u;
      lhs = c.V1;
      rhs = c.A2;
      c.V0 = lhs & rhs;
      if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 3, 6, c.V0, lhs, rhs); }
      // The walk stops at the first entry, counting down, whose bit 31 is clear. Only an unbroken
      // run of bit-31 entries directly below N is folded.
      if (!isFree)
      {
        return;
      }
      c.V1 = 0x80060000u;
      if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
      // V1 holds N as it was before this step lowers it. It is used below to read the old entry
      // N's size.
      c.V1 = ps.ReadU32(c.V1 - 224u);
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 224u, c.V1); }
      lhs = c.V0;
      rhs = c.A3;
      // Entry i's word 0 becomes its masked address with bit 30 set and bit 31 cleared, and N is
      // set to i.
      c.V0 = lhs | rhs;
      if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 7, c.V0, lhs, rhs); }
      ps.WriteU32(c.A0, c.V0);
      if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0, c.V0); }
      c.V0 = ps.ReadU32(c.A0 + 4u);
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 4u, c.V0); }
      c.At = 0x80060000u;
      if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
      ps.WriteU32(c.At - 224u, c.T1);
      if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.At - 224u, c.T1); }
      prev = c.V1;
      c.V1 <<= 3;
      if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 3, c.V1, prev); }
      lhs = c.V1;
      rhs = c.A1;
      // The old entry N's size is added to entry i's size. For example, with N = 3, entry 2 of
      // size 0x100 and entry 3 of size 0x40 leave entry 2 with size 0x140 and N = 2, and entry 1
      // is tried next.
      c.V1 = lhs + rhs;
      if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, lhs, rhs); }
      c.V1 = ps.ReadU32(c.V1 + 4u);
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 4u, c.V1); }
      prev = c.T1;
      c.T1 -= 1u;
      if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, (short)(-1), c.T1, prev); }
      lhs = c.V0;
      rhs = c.V1;
      c.V0 = lhs + rhs;
      if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
      ps.WriteU32(c.A0 + 4u, c.V0);
      if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 4u, c.V0); }
      prev = c.A0;
      c.A0 -= 8u;
      if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(-8), c.A0, prev); }
    } while ((int)c.T1 >= 0);
  }
}
