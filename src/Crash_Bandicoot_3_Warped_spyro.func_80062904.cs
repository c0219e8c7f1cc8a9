/*
 * Advances a shared word pointer by a stored word count and counts down a shared remaining
 * counter. When that counter reaches zero it runs a shutdown sequence through the CD library entry
 * points. It first passes saved words to the sync and ready callback setters, and to the data one
 * only when bit 0 of a flag word is set. It then issues a control command and finally makes an
 * indirect call through a stored function word, if that word is nonzero. All of its state lives in
 * fixed words just below 0x80070000, which other routines must share.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
  public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]


    public static void func_80062904(CpuContext c, IMemory m) {
      // The cast assumes the memory object is always a PSMemory; any other IMemory throws an
      // InvalidCastException here.
      PSMemory psm = (PSMemory)m;
      c.V0 = 0x80070000u;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      // V0 holds a count of 32-bit words; below, it is scaled by 4 into a byte offset.
      c.V0 = psm.ReadU32(c.V0 - 4212u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
      c.V1 = 0x80070000u;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
      c.V1 = psm.ReadU32(c.V1 - 4220u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 4220u, c.V1);
      // The shift by 2 turns the word count into bytes. For example, a count of 3 and a pointer of
      // 0x100 store 0x10C back at -4220. The addition wraps silently on overflow.
      uint __shiftinput = c.V0;
      c.V0 = c.V0 << 2;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __shiftinput);
      uint __addinput1 = c.V1;
      uint __addinput2 = c.V0;
      c.V1 = __addinput1 + __addinput2;
      if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __addinput1, __addinput2);
      c.At = 0x80070000u;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
      psm.WriteU32(c.At - 4220u, c.V1);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 4220u, c.V1);
      c.V0 = 0x80070000u;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      // Decrements the remaining counter at -4208 with wrapping arithmetic, so a counter that was
      // already 0 becomes 0xFFFFFFFF and the shutdown path below is skipped.
      c.V0 = psm.ReadU32(c.V0 - 4208u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4208u, c.V0);
      uint __addinput3 = c.V0;
      c.V0 = c.V0 - 1u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, __addinput3);
      c.At = 0x80070000u;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
      psm.WriteU32(c.At - 4208u, c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 4208u, c.V0);
      c.V0 = 0x80070000u;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      // This reload is overwritten by the next load, so it has no effect on the result.
      c.V0 = psm.ReadU32(c.V0 - 4208u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4208u, c.V0);
      c.V0 = 0x80070000u;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      // Increments a second counter at -4196 on every call, whichever way the branch below goes.
      c.V0 = psm.ReadU32(c.V0 - 4196u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4196u, c.V0);
      uint __addinput4 = c.V0;
      c.V0 = c.V0 + 1u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, __addinput4);
      c.At = 0x80070000u;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
      psm.WriteU32(c.At - 4196u, c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 4196u, c.V0);
      c.V0 = 0x80070000u;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      c.V0 = psm.ReadU32(c.V0 - 4196u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4196u, c.V0);
      c.V0 = 0x80070000u;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      // The freshly stored remaining counter decides the branch; a nonzero value ends the call
      // without any further side effects.
      c.V0 = psm.ReadU32(c.V0 - 4208u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4208u, c.V0);
      uint __addinput5 = c.SP;
      // Reserves a 24-byte frame; RA is saved at SP+16 on both paths so the shared epilogue can
      // restore it after the nested calls replace RA.
      c.SP = c.SP - 24u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __addinput5);
      if (c.V0 != 0) {
        psm.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
      } else {
        psm.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        // Each library call gets its argument in A0 from a stored word, and RA is set to the
        // return address those calls expect.
        c.A0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = psm.ReadU32(c.A0 - 4192u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 4192u, c.A0);
        c.RA = 0x80062988u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CdSyncCallback_spyro(c, m);
        c.A0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = psm.ReadU32(c.A0 - 4188u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 4188u, c.A0);
        c.RA = 0x80062998u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CdReadyCallback_spyro(c, m);
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = psm.ReadU32(c.V0 - 4180u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4180u, c.V0);
        uint __andinput1 = c.V0;
        c.V0 = c.V0 & 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, __andinput1);
        // A0 is set to 9 on both paths. On the flag path the data-callback call overwrites A0
        // first, so 9 is loaded again after it, ready for the control call.
        if (c.V0 == 0) {
          c.A0 = 9u;
          if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        } else {
          c.A0 = 9u;
          if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
          c.A0 = 0x80070000u;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
          c.A0 = psm.ReadU32(c.A0 - 4184u);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 4184u, c.A0);
          c.RA = 0x800629C0u;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          CdDataCallback_spyro(c, m);
          c.A0 = 9u;
          if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        }
        // A1 = 0 passes a zero second argument to the control call.
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.RA = 0x800629CCu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CdControlF_spyro(c, m);
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The word at -4232 serves as a code address. When it is zero the indirect call is
        // skipped; otherwise it is dispatched with A0 = 2 and A1 taken from -4176.
        c.V0 = psm.ReadU32(c.V0 - 4232u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4232u, c.V0);
        if (c.V0 != 0) {
          c.A1 = 0x80070000u;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
          c.A1 = psm.ReadU32(c.A1 - 4176u);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 4176u, c.A1);
          c.A0 = 2u;
          if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
          c.RA = 0x800629F0u;
          Dispatcher.Call(c, m, c.V0);
        }
      }
      // Restores RA and releases the frame on both paths, leaving SP as it was on entry.
      c.RA = psm.ReadU32(c.SP + 16u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
      uint __addinput2_1 = c.SP;
      c.SP = c.SP + 24u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __addinput2_1);
    }
  }
}
