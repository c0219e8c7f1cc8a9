/*
 * Resets one indexed slot of guest-side state. The low halfword of A0 is sign-extended into an
 * index, which is passed to func_80059C54 and func_8005A284. Its bit is then cleared in a shared
 * 32-bit mask word, and a run of 176-byte records, reached through a pointer looked up by that
 * index, is reset to fixed values, up to a count read from guest memory. func_80052DB0 and
 * func_80052DD4 are thin wrappers that sign-extend A0 and call func_80052C34 inside their own
 * stack frames. All state lives in CpuContext registers and emulated memory, and when
 * Pgxp.CpuTracking is on each operation is also mirrored into PgxpCpu so precision tracking
 * follows the same values.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_80052C34(CpuContext c, IMemory m) {
    // The IMemory is cast to PSMemory for typed reads and writes; any other implementation would
    // make this cast throw InvalidCastException.
    PSMemory mem = (PSMemory)m;
    uint __prev_sp_value = c.SP;
    // Opens a 32-byte guest stack frame. S0 is saved at SP+24 and RA at SP+28, and both are
    // restored before SP is raised again, so callers get these registers back unchanged.
    c.SP = c.SP + unchecked((uint)-32);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((int)-32)), c.SP, __prev_sp_value);
    uint __prev_0 = c.A0;
    // Shifting left 16 and then arithmetic right 16 sign-extends the low halfword. For example,
    // 0x0001FFFF becomes 0xFFFFFFFF (-1) and 0x00000005 stays 5. The index is kept in S0 because
    // it must survive both calls below.
    c.A0 = c.A0 << 16;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, __prev_0);
    uint _S0 = c.S0;
    mem.WriteU32((c.SP + unchecked((uint)24))/*0x18*/, _S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + unchecked((uint)24))/*0x18*/, _S0);
    uint _A0 = c.A0;
    c.S0 = (uint)((int)(_A0) >> 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 4, 16, c.S0, _A0);
    // Arguments for func_80059C54 are A0 = index, A1 = 0, A2 = 0 and A3 = 1; A3 is only set after
    // RA has been saved to the frame.
    c.A0 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
    c.A1 = unchecked((uint)0);
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
    c.A2 = unchecked((uint)0);
    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
    uint _RA = c.RA;
    mem.WriteU32((c.SP + unchecked((uint)28))/*0x1c*/, _RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + unchecked((uint)28))/*0x1c*/, _RA);
    c.A3 = unchecked((uint)((int)1));
    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
    // RA is loaded with the guest return address the callee would see on the original machine, so
    // any code that reads or saves RA gets the same value.
    c.RA = unchecked((uint)((int)2147822684));
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_80059C54(c, m);
    // The callee may have changed A0, so the index is reloaded from S0, which a callee keeps
    // intact.
    c.A0 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
    c.RA = unchecked((uint)((int)2147822692));
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_8005A284(c, m);
    c.V1 = unchecked((uint)((int)1));
    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    uint _S0_2 = c.S0;
    uint _V1 = c.V1;
    // The shift amount is masked to 5 bits, as MIPS sllv does, and the NOR with zero inverts the
    // result. This leaves a mask with only the index bit clear: index 3 gives 0xFFFFFFF7, and so
    // does index 35.
    c.V1 = _V1 << ((int)((int)(_S0_2) & unchecked((int)31)));
    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, (int)((int)(_S0_2) & unchecked((int)31)), c.V1, _V1);
    uint __rs_2 = unchecked((uint)0);
    uint __rt_2 = c.V1;
    c.V1 = ~(__rs_2 | __rt_2);
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 0, 3, c.V1, __rs_2, __rt_2);
    // The mask word at 0x80030000 - 0x2818 is read here, ANDed with the inverted bit, and written
    // back through At to the same address.
    c.V0 = unchecked((uint)((int)2147942400));
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V0 = mem.ReadU32(c.V0 + unchecked(((uint)((int)-10264))/*-0x2818*/));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + unchecked(((uint)((int)-10264))/*-0x2818*/), c.V0);
    c.A0 = unchecked((uint)((int)2147942400));
    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    // The record count is read as a signed halfword. A count of zero or less skips the loop, so no
    // record is touched, although the mask bit has already been cleared.
    c.A0 = unchecked((uint)((int)(short)(mem.ReadU16(c.A0 + unchecked(((uint)((int)-8078))/*-0x1f8e*/))))/*-0x1f8e*/);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 + unchecked(((uint)((int)-8078))/*-0x1f8e*/), c.A0);
    uint __rs_3 = c.V0;
    uint __rt_3 = c.V1;
    c.V0 = __rs_3 & __rt_3;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __rs_3, __rt_3);
    c.At = unchecked((uint)((int)2147942400));
    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    mem.WriteU32(c.At + unchecked(((uint)((int)-10264))/*-0x2818*/), c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + unchecked(((uint)((int)-10264))/*-0x2818*/), c.V0);
    if (((int)(c.A0)) <= (unchecked((int)0))) {
      c.A2 = unchecked((uint)0);
      if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
    } else {
      c.A2 = unchecked((uint)0);
      if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
      c.V1 = unchecked((uint)((int)2147942400));
      if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
      uint __prev_12 = c.V1;
      // A1 points at slot index*4 of a pointer table at 0x80030000 - 0x2810. The record base is
      // re-read from that slot before every store, so each store uses whatever pointer the slot
      // holds at that moment.
      c.V1 = c.V1 + unchecked(((uint)((int)-10256))/*-0x2810*/);
      if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)((int)-10256)), c.V1, __prev_12);
      uint _S0_3 = c.S0;
      c.V0 = c.S0 << 2;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, _S0_3);
      uint __rs_4 = c.V0;
      uint __rt_4 = c.V1;
      c.A1 = __rs_4 + __rt_4;
      if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 3, c.A1, __rs_4, __rt_4);
      // A3 holds 127, the value stored to the halfwords at 0x58 and 0x5A. A0 is the byte offset of
      // the current record from the base pointer and advances by 176 (0xB0) per record.
      c.A3 = unchecked((uint)((int)127));
      if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
      c.A0 = unchecked((uint)0);
      if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
      while (true) {
        // Polling at the top of each pass lets pending guest interrupts run during the loop,
        // between record resets.
        Interrupts.Poll(c, m);
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        uint __rs_5 = c.A0;
        uint __rt_5 = c.V0;
        c.V0 = __rs_5 + __rt_5;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __rs_5, __rt_5);
        // Each record gets the same resets: the words at 0x98, 0x9C, 0xA0, 0xA4, 0xA8 and 0xAC and
        // the halfwords at 0x48, 0x4A, 0x4C and 0x4E are zeroed.
        mem.WriteU32(c.V0 + unchecked(((uint)((int)152))/*0x98*/), unchecked((uint)0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + unchecked(((uint)((int)152))/*0x98*/), unchecked((uint)0));
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        c.V1 = unchecked((uint)((int)255));
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        uint __rs_6 = c.A0;
        uint __rt_6 = c.V0;
        c.V0 = __rs_6 + __rt_6;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __rs_6, __rt_6);
        // The byte at 0x22 is set to 255 and the byte at 0x23 to 0; byte stores invalidate PGXP
        // tracking for that address rather than recording a value.
        mem.WriteU8(c.V0 + unchecked(((uint)((int)34))/*0x22*/), unchecked((byte)((int)c.V1)));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + unchecked(((uint)((int)34))/*0x22*/), c.V1);
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        uint __rs_7 = c.A0;
        uint __rt_7 = c.V0;
        c.V0 = __rs_7 + __rt_7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __rs_7, __rt_7);
        mem.WriteU8(c.V0 + unchecked(((uint)((int)35))/*0x23*/), unchecked((byte)((int)0)));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + unchecked(((uint)((int)35))/*0x23*/), unchecked((uint)0));
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        uint __rs_8 = c.A0;
        uint __rt_8 = c.V0;
        c.V0 = __rs_8 + __rt_8;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __rs_8, __rt_8);
        mem.WriteU16(c.V0 + unchecked(((uint)((int)72))/*0x48*/), unchecked((ushort)((int)0)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + unchecked(((uint)((int)72))/*0x48*/), unchecked((uint)0));
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        uint __rs_9 = c.A0;
        uint __rt_9 = c.V0;
        c.V0 = __rs_9 + __rt_9;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __rs_9, __rt_9);
        mem.WriteU16(c.V0 + unchecked(((uint)((int)74))/*0x4A*/), unchecked((ushort)((int)0)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + unchecked(((uint)((int)74))/*0x4A*/), unchecked((uint)0));
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        uint __rs_10 = c.A0;
        uint __rt_10 = c.V0;
        c.V0 = __rs_10 + __rt_10;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __rs_10, __rt_10);
        mem.WriteU32(c.V0 + unchecked(((uint)((int)156))/*0x9C*/), unchecked((uint)0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + unchecked(((uint)((int)156))/*0x9C*/), unchecked((uint)0));
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        uint __rs_11 = c.A0;
        uint __rt_11 = c.V0;
        c.V0 = __rs_11 + __rt_11;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __rs_11, __rt_11);
        mem.WriteU32(c.V0 + unchecked(((uint)((int)160))/*0xA0*/), unchecked((uint)0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + unchecked(((uint)((int)160))/*0xA0*/), unchecked((uint)0));
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        uint __rs_12 = c.A0;
        uint __rt_12 = c.V0;
        c.V0 = __rs_12 + __rt_12;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __rs_12, __rt_12);
        mem.WriteU16(c.V0 + unchecked(((uint)((int)76))/*0x4C*/), unchecked((ushort)((int)0)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + unchecked(((uint)((int)76))/*0x4C*/), unchecked((uint)0));
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        uint __rs_13 = c.A0;
        uint __rt_13 = c.V0;
        c.V0 = __rs_13 + __rt_13;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __rs_13, __rt_13);
        mem.WriteU32(c.V0 + unchecked(((uint)((int)172))/*0xAC*/), unchecked((uint)0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + unchecked(((uint)((int)172))/*0xAC*/), unchecked((uint)0));
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        uint __rs_14 = c.A0;
        uint __rt_14 = c.V0;
        c.V0 = __rs_14 + __rt_14;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __rs_14, __rt_14);
        mem.WriteU32(c.V0 + unchecked(((uint)((int)168))/*0xA8*/), unchecked((uint)0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + unchecked(((uint)((int)168))/*0xA8*/), unchecked((uint)0));
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        uint __rs_15 = c.A0;
        uint __rt_15 = c.V0;
        c.V0 = __rs_15 + __rt_15;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __rs_15, __rt_15);
        mem.WriteU32(c.V0 + unchecked(((uint)((int)164))/*0xA4*/), unchecked((uint)0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + unchecked(((uint)((int)164))/*0xA4*/), unchecked((uint)0));
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        uint __rs_16 = c.A0;
        uint __rt_16 = c.V0;
        c.V0 = __rs_16 + __rt_16;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __rs_16, __rt_16);
        mem.WriteU16(c.V0 + unchecked(((uint)((int)78))/*0x4E*/), unchecked((ushort)((int)0)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + unchecked(((uint)((int)78))/*0x4E*/), unchecked((uint)0));
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        uint _A2 = c.A2;
        // A2 is incremented before the comparison, so it counts the records already reset.
        c.A2 = c.A2 + unchecked((uint)((int)1));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)((int)1)), c.A2, _A2);
        uint __rs_17 = c.A0;
        uint __rt_17 = c.V0;
        c.V0 = __rs_17 + __rt_17;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __rs_17, __rt_17);
        mem.WriteU16(c.V0 + unchecked(((uint)((int)88))/*0x58*/), unchecked((ushort)((int)c.A3)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.V0 + unchecked(((uint)((int)88))/*0x58*/), c.A3);
        // V1 captures the current record's address before A0 advances, so the 0x5A store, inside
        // or after the loop, hits the record just processed.
        c.V1 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
        c.V0 = unchecked((uint)((int)2147942400));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The count is re-read on every pass, so if it changes during the loop, for instance in an
        // interrupt serviced by the poll above, the stopping point moves with it.
        c.V0 = (uint)((int)(short)(mem.ReadU16(c.V0 + unchecked(((uint)((int)-8078))/*-0x1f8e*/))))/*-0x1f8e*/;
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + unchecked(((uint)((int)-8078))/*-0x1f8e*/), c.V0);
        uint __rs_18 = c.A0;
        uint __rt_18 = c.V1;
        c.V1 = __rs_18 + __rt_18;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, __rs_18, __rt_18);
        uint _A0_2 = c.A0;
        c.A0 = c.A0 + unchecked(((uint)((int)176))/*0xB0*/);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)((int)176)), c.A0, _A0_2);
        uint __rs_19 = c.A2;
        uint __rt_19 = c.V0;
        // Signed compare of records done against the count. With a count of 3, records at offsets
        // 0, 176 and 352 are reset, A2 reaches 3 and the loop ends.
        c.V0 = ((int)(__rs_19) < (int)(__rt_19)) ? unchecked((uint)((int)1)) : unchecked((uint)((int)0));
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, __rs_19, __rt_19);
        if (c.V0 == unchecked((uint)0)) break;
        // The 0x5A store sits after the exit test. For the last record it is done by the store
        // after the loop instead, so every record gets it exactly once.
        mem.WriteU16(c.V1 + unchecked(((uint)((int)90))/*0x5A*/), unchecked((ushort)((int)c.A3)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.V1 + unchecked(((uint)((int)90))/*0x5A*/), c.A3);
      }
      mem.WriteU16(c.V1 + unchecked(((uint)((int)90))/*0x5A*/), unchecked((ushort)((int)c.A3)));
      if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.V1 + unchecked(((uint)((int)90))/*0x5A*/), c.A3);
    }
    // Restores RA and S0 from the frame and pops the 32 bytes, leaving SP as it was on entry.
    c.RA = mem.ReadU32(c.SP + unchecked(((uint)((int)28))/*0x1c*/));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + unchecked(((uint)((int)28))/*0x1c*/), c.RA);
    c.S0 = mem.ReadU32(c.SP + unchecked(((uint)((int)24))/*0x18*/));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + unchecked(((uint)((int)24))/*0x18*/), c.S0);
    uint __prev_61 = c.SP;
    c.SP = c.SP + 32u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((int)32)), c.SP, __prev_61);
  }

  /// <summary>
  /// Sign-extends the low halfword of A0 and forwards it to func_80052C34 inside a 24-byte frame
  /// that keeps RA at SP+16. func_80052DD4 below differs only in the return address it loads.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_80052DB0(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;
    uint __prev_sp_value = c.SP;
    c.SP = c.SP + unchecked((uint)-24);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((int)-24)), c.SP, __prev_sp_value);
    uint _RA = c.RA;
    mem.WriteU32((c.SP + unchecked((uint)16))/*0x10*/, _RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + unchecked((uint)16))/*0x10*/, _RA);
    uint __prev_0 = c.A0;
    // The callee repeats this sign extension, which leaves the value unchanged, because
    // sign-extending an already sign-extended halfword has no effect.
    c.A0 = c.A0 << 16;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, __prev_0);
    uint _A0 = c.A0;
    c.A0 = (uint)((int)(_A0) >> 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, _A0);
    // RA is loaded with this wrapper's guest return address before the call. The callee saves and
    // restores it, and RA is then reloaded from the frame.
    c.RA = unchecked((uint)((int)2147823044));
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_80052C34(c, m);
    c.RA = mem.ReadU32(c.SP + unchecked(((uint)((int)16))/*0x10*/));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + unchecked(((uint)((int)16))/*0x10*/), c.RA);
    uint __prev_13 = c.SP;
    c.SP = c.SP + 24u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((int)24)), c.SP, __prev_13);
  }

  /// <summary>
  /// Same sequence as func_80052DB0, with its own return address; the caller's RA is preserved
  /// through the frame at SP+16.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_80052DD4(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;
    uint __prev_sp_value = c.SP;
    c.SP = c.SP + unchecked((uint)-24);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((int)-24)), c.SP, __prev_sp_value);
    uint _RA = c.RA;
    mem.WriteU32((c.SP + unchecked((uint)16))/*0x10*/, _RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + unchecked((uint)16))/*0x10*/, _RA);
    uint __prev_0 = c.A0;
    c.A0 = c.A0 << 16;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, __prev_0);
    uint _A0 = c.A0;
    c.A0 = (uint)((int)(_A0) >> 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, _A0);
    c.RA = unchecked((uint)((int)2147823080));
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_80052C34(c, m);
    // Restores the caller's RA and releases the 24-byte frame, so SP matches its value on entry.
    c.RA = mem.ReadU32(c.SP + unchecked(((uint)((int)16))/*0x10*/));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + unchecked(((uint)((int)16))/*0x10*/), c.RA);
    uint __prev_13 = c.SP;
    c.SP = c.SP + 24u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((int)24)), c.SP, __prev_13);
  }
}
