/*
 * Two lookup routines map a 12-bit index onto one table of signed 16-bit halfwords at 0x8005C91C,
 * which holds entries 0 through 0x400. They use mirroring and negation to cover the whole 0x1000
 * range from that single quarter. Each takes its input in A0, masks it in place, leaves the table
 * base in V1 and returns the sign-extended result in V0. Every register step is reported to the
 * Pgxp tracker when CpuTracking is on. The second routine returns the first routine's value at an
 * index 0x400 higher.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

public static partial class Crash_Bandicoot_3_Warped_main {

    /// <summary>
    /// Splits the masked index a into four 0x400-wide ranges and returns table[a], table[0x800 -
    /// a], -table[a - 0x800] or -table[0x1000 - a]. Example: A0 = 0x1234 masks to 0x234, which
    /// falls in the first range, so it reads the halfword at 0x8005C91C + 0x468.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003C2F0(CpuContext c, IMemory m) {
      var ps = (PSMemory)m;
      // The base is 0x80060000 - 0x36E4 = 0x8005C91C, and it is still in V1 after return.
      c.V1 = 0x80060000u;
      if (CpuTracking) Lui(3, c.V1);
      uint old_v1 = c.V1;
      c.V1 = c.V1 - 0x36e4;
      if (CpuTracking) Addi(3, 3, -0x36E4, c.V1, old_v1);
      uint old_a0 = c.A0;
      // The mask makes the index wrap every 0x1000, so out-of-range inputs fold back in. The
      // masked value overwrites the caller's A0.
      c.A0 = c.A0 & 0xfff;
      if (CpuTracking) Andi(4, 4, 0xFFF, c.A0, old_a0);
      uint old_a0_1 = c.A0;
      c.V0 = c.A0 < 0x800 ? 1u : 0u;
      if (CpuTracking) Slti(2, 4, 0x0800, c.V0, old_a0_1);
      if (c.V0 != 0) {
        uint old_a0_3 = c.A0;
        c.V0 = c.A0 < 0x400 ? 1u : 0u;
        if (CpuTracking) Slti(2, 4, 0x0400, c.V0, old_a0_3);
        if (c.V0 != 0) {
          uint old_a0_5 = c.A0;
          c.V0 = (uint)(c.A0 << 1);
          if (CpuTracking) Sll(2, 4, 0x1, c.V0, old_a0_5);
          var old_jr_temp_reg = c.V1;
          var old_branch_compare_value = c.V0;
          c.V0 = old_jr_temp_reg + old_branch_compare_value;
          if (CpuTracking) Add(2, 3, 2, c.V0, old_jr_temp_reg, old_branch_compare_value);
          // Casting through short sign-extends the entry, so negative table values stay negative
          // in the 32-bit register.
          c.V0 = (uint)(short)ps.ReadU16(c.V0);
          if (CpuTracking) Lh(2, c.V0, c.V0);
          return;
        }
        uint old_a0_4 = c.A0;
        c.V0 = (uint)(c.A0 << 1);
        if (CpuTracking) Sll(2, 4, 0x1, c.V0, old_a0_4);
        var old_jr_temp_reg_1 = c.V1;
        var old_branch_compare_value_1 = c.V0;
        c.V0 = (uint)(old_jr_temp_reg_1 - old_branch_compare_value_1);
        if (CpuTracking) Sub(2, 3, 2, c.V0, old_jr_temp_reg_1, old_branch_compare_value_1);
        // The address base - 2a + 0x1000 equals base + 2*(0x800 - a), which mirrors the first
        // range. At a = 0x400 it reads entry 0x400, the last entry either routine touches.
        c.V0 = (uint)(short)ps.ReadU16(c.V0 + 0x1000);
        if (CpuTracking) Lh(2, (uint)(c.V0 + 0x1000), c.V0);
        return;
      }
      uint old_a0_2 = c.A0;
      c.V0 = c.A0 < 0x400 ? 1u : 0u;
      if (CpuTracking) Slti(2, 4, 0x0400, c.V0, old_a0_2);
      uint old_a0_6 = c.A0;
      // This test picks between the third and fourth ranges once a is known to be at least 0x800.
      c.V0 = c.A0 < 0xC00 ? 1u : 0u;
      if (CpuTracking) Slti(2, 4, 0x0C00, c.V0, old_a0_6);
      if (c.V0 != 0) {
        uint old_a0_8 = c.A0;
        c.V0 = (uint)(c.A0 << 1);
        if (CpuTracking) Sll(2, 4, 0x1, c.V0, old_a0_8);
        var old_jr_temp_reg_2 = c.V1;
        var old_branch_compare_value_2 = c.V0;
        c.V0 = old_jr_temp_reg_2 + old_branch_compare_value_2;
        if (CpuTracking) Add(2, 3, 2, c.V0, old_jr_temp_reg_2, old_branch_compare_value_2);
        c.V0 = (uint)(short)ps.ReadU16(c.V0 - 0x1000);
        if (CpuTracking) Lh(2, (uint)(c.V0 - 0x1000), c.V0);
        var old_nop_2 = 0u;
        var old_branch_compare_value_3 = c.V0;
        // Negation is done as 0 - value in unsigned arithmetic, so an entry of 0x0100 comes back
        // as 0xFFFFFF00.
        c.V0 = (uint)(old_nop_2 - old_branch_compare_value_3);
        if (CpuTracking) Sub(2, 0, 2, c.V0, old_nop_2, old_branch_compare_value_3);
        return;
      }
      uint old_a0_7 = c.A0;
      c.V0 = (uint)(c.A0 << 1);
      if (CpuTracking) Sll(2, 4, 0x1, c.V0, old_a0_7);
      var old_jr_temp_reg_3 = c.V1;
      var old_branch_compare_value_4 = c.V0;
      c.V0 = (uint)(old_jr_temp_reg_3 - old_branch_compare_value_4);
      if (CpuTracking) Sub(2, 3, 2, c.V0, old_jr_temp_reg_3, old_branch_compare_value_4);
      // The address base - 2a + 0x2000 equals base + 2*(0x1000 - a), so indices 0xC00 through
      // 0xFFF read entries 0x400 down to 1 before negation.
      c.V0 = (uint)(short)ps.ReadU16(c.V0 + 0x2000);
      if (CpuTracking) Lh(2, (uint)(c.V0 + 0x2000), c.V0);
      var old_nop_4 = 0u;
      var old_branch_compare_value_5 = c.V0;
      c.V0 = (uint)(old_nop_4 - old_branch_compare_value_5);
      if (CpuTracking) Sub(2, 0, 2, c.V0, old_nop_4, old_branch_compare_value_5);
    }

    /// <summary>
    /// Reads the same table a quarter ahead, returning table[0x400 - a], -table[a - 0x400],
    /// -table[0xC00 - a] or table[a - 0xC00]. Example: A0 = 0x934 takes the third range and reads
    /// entry 0x2CC at base + 0x598, then negates it. That matches the first routine at 0xD34.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003C364(CpuContext c, IMemory m) {
      var ps = (PSMemory)m;
      c.V1 = 0x80060000u;
      if (CpuTracking) Lui(3, c.V1);
      uint old_v1 = c.V1;
      c.V1 = c.V1 - 0x36e4;
      if (CpuTracking) Addi(3, 3, -0x36E4, c.V1, old_v1);
      uint old_a0 = c.A0;
      c.A0 = c.A0 & 0xfff;
      if (CpuTracking) Andi(4, 4, 0xFFF, c.A0, old_a0);
      uint old_a0_1 = c.A0;
      c.V0 = c.A0 < 0x800 ? 1u : 0u;
      if (CpuTracking) Slti(2, 4, 0x0800, c.V0, old_a0_1);
      if (c.V0 != 0) {
        uint old_a0_3 = c.A0;
        c.V0 = c.A0 < 0x400 ? 1u : 0u;
        if (CpuTracking) Slti(2, 4, 0x0400, c.V0, old_a0_3);
        if (c.V0 != 0) {
          uint old_a0_5 = c.A0;
          c.V0 = (uint)(c.A0 << 1);
          if (CpuTracking) Sll(2, 4, 0x1, c.V0, old_a0_5);
          var old_jr_temp_reg = c.V1;
          var old_branch_compare_value = c.V0;
          c.V0 = (uint)(old_jr_temp_reg - old_branch_compare_value);
          if (CpuTracking) Sub(2, 3, 2, c.V0, old_jr_temp_reg, old_branch_compare_value);
          // base - 2a + 0x800 is entry 0x400 - a, so a = 0 returns entry 0x400.
          c.V0 = (uint)(short)ps.ReadU16(c.V0 + 0x800);
          if (CpuTracking) Lh(2, (uint)(c.V0 + 0x800), c.V0);
          return;
        }
        uint old_a0_4 = c.A0;
        c.V0 = (uint)(c.A0 << 1);
        if (CpuTracking) Sll(2, 4, 0x1, c.V0, old_a0_4);
        var old_jr_temp_reg_1 = c.V1;
        var old_branch_compare_value_1 = c.V0;
        c.V0 = (uint)(old_jr_temp_reg_1 + old_branch_compare_value_1);
        if (CpuTracking) Add(2, 3, 2, c.V0, old_jr_temp_reg_1, old_branch_compare_value_1);
        // base + 2a - 0x800 is entry a - 0x400, which is negated below.
        c.V0 = (uint)(short)ps.ReadU16(c.V0 - 0x800);
        if (CpuTracking) Lh(2, (uint)(c.V0 - 0x800), c.V0);
        var old_nop_1 = 0u;
        var old_branch_compare_value_2 = c.V0;
        c.V0 = (uint)(old_nop_1 - old_branch_compare_value_2);
        if (CpuTracking) Sub(2, 0, 2, c.V0, old_nop_1, old_branch_compare_value_2);
        return;
      }
      uint old_a0_2 = c.A0;
      c.V0 = c.A0 < 0x400 ? 1u : 0u;
      if (CpuTracking) Slti(2, 4, 0x0400, c.V0, old_a0_2);
      uint old_a0_6 = c.A0;
      c.V0 = c.A0 < 0xC00 ? 1u : 0u;
      if (CpuTracking) Slti(2, 4, 0x0C00, c.V0, old_a0_6);
      if (c.V0 != 0) {
        uint old_a0_8 = c.A0;
        c.V0 = (uint)(c.A0 << 1);
        if (CpuTracking) Sll(2, 4, 0x1, c.V0, old_a0_8);
        var old_jr_temp_reg_2 = c.V1;
        var old_branch_compare_value_3 = c.V0;
        c.V0 = (uint)(old_jr_temp_reg_2 - old_branch_compare_value_3);
        if (CpuTracking) Sub(2, 3, 2, c.V0, old_jr_temp_reg_2, old_branch_compare_value_3);
        // base - 2a + 0x1800 is entry 0xC00 - a, which gives entry 0x400 at a = 0x800.
        c.V0 = (uint)(short)ps.ReadU16(c.V0 + 0x1800);
        if (CpuTracking) Lh(2, (uint)(c.V0 + 0x1800), c.V0);
        var old_nop_4 = 0u;
        var old_branch_compare_value_4 = c.V0;
        c.V0 = (uint)(old_nop_4 - old_branch_compare_value_4);
        if (CpuTracking) Sub(2, 0, 2, c.V0, old_nop_4, old_branch_compare_value_4);
        return;
      }
      uint old_a0_7 = c.A0;
      c.V0 = (uint)(c.A0 << 1);
      if (CpuTracking) Sll(2, 4, 0x1, c.V0, old_a0_7);
      var old_jr_temp_reg_3 = c.V1;
      var old_branch_compare_value_5 = c.V0;
      c.V0 = (uint)(old_jr_temp_reg_3 + old_branch_compare_value_5);
      if (CpuTracking) Add(2, 3, 2, c.V0, old_jr_temp_reg_3, old_branch_compare_value_5);
      // This is entry a - 0xC00, read forward with no negation, so 0xFFF reads entry 0x3FF.
      c.V0 = (uint)(short)ps.ReadU16(c.V0 - 0x1800);
      if (CpuTracking) Lh(2, (uint)(c.V0 - 0x1800), c.V0);
    }
}
