/*
 * Runs a loop over emulated console memory until a word at a fixed address becomes nonzero,
 * holding a CPU register context in c and doing every load and store through m. It first saves the
 * callee-saved registers in a 272-byte stack frame and makes two setup calls; the second,
 * func_80014BC8, receives the caller's A0 as its A1. Each pass toggles and acts on a flag word at
 * GP+4, and handles a state word at base+2752 that can trigger func_80014BC8 again. It then calls
 * helpers chosen by flag bits in the S3 and S5 structures, copies a table of records into a fixed
 * output area, saves and restores eight words around a group of calls, and walks a linked list.
 * S3, S4, S5, S6, S7 and FP are set once before the loop and reused on every pass. After the loop
 * it clears one word, makes three more calls and restores the saved registers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using IMemory = RecompOne.Runtime.Memory.IMemory;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_8001166C(CpuContext c, IMemory m) {
    // Every read and write in the body goes through this cast, so m must be a PSMemory; any other
    // IMemory throws InvalidCastException here, before any register has been changed.
    PSMemory ps = (PSMemory)m;
    uint addr;
    // _t keeps the old SP so the tracker can relate it to the new value. The 272-byte frame holds
    // the ten saved registers at SP+232 to SP+268, an eight-word local buffer at SP+192, a local
    // word at SP+224, and outgoing stack arguments at SP+16 and SP+20.
    var _t = c.SP;
    c.SP = c.SP - 272;
    // Each Pgxp call after an operation mirrors it into the precision tracker by register number
    // (29 is SP, 16 is S0, 31 is RA, 0 is the zero register). The emulated result is always
    // computed first, and the calls are skipped when CpuTracking is off.
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-272), c.SP, _t);
    // SW
    addr = c.SP + 232u;
    ps.WriteU32(addr, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, addr, c.S0);
    // ADDIU
    c.S0 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
    // SW
    addr = c.SP + 268u;
    ps.WriteU32(addr, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, addr, c.RA);
    // SW
    addr = c.SP + 264u;
    ps.WriteU32(addr, c.FP);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(30, addr, c.FP);
    // SW
    addr = c.SP + 260u;
    ps.WriteU32(addr, c.S7);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(23, addr, c.S7);
    // SW
    addr = c.SP + 256u;
    ps.WriteU32(addr, c.S6);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(22, addr, c.S6);
    // SW
    addr = c.SP + 252u;
    ps.WriteU32(addr, c.S5);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(21, addr, c.S5);
    // SW
    addr = c.SP + 248u;
    ps.WriteU32(addr, c.S4);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, addr, c.S4);
    // SW
    addr = c.SP + 244u;
    ps.WriteU32(addr, c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, addr, c.S3);
    // SW
    addr = c.SP + 240u;
    ps.WriteU32(addr, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, addr, c.S2);
    // SW
    addr = c.SP + 236u;
    ps.WriteU32(addr, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, addr, c.S1);
    // JAL
    c.RA = 2147554976;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // func_8002FBD0 runs with the caller's A0 still in place, because A0 is not changed until
    // after this call.
    func_8002FBD0(c, m);
    // LUI
    c.A0 = 2147876864;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    // ADDIU
    _t = c.A0;
    c.A0 = c.A0 + 4144u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4144, c.A0, _t);
    // ADDU
    c.A1 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
    // JAL
    c.RA = 2147554992;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_80014BC8(c, m);
    // If the callee returns with RA changed from the value set just before the call, the method
    // returns at once without running its epilogue, so SP and the saved registers stay as the
    // callee left them.
    if (c.RA != (uint)2147554992) return;
    // S6 holds 1 for the rest of the method. It is compared with the flag at GP+4, stored as the
    // set value into several words, and passed as a stack argument.
    c.S6 = 1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
    // JAL
    c.RA = 2147555000;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // func_8002FA1C is called right after each of the two func_80014BC8 calls in this method.
    func_8002FA1C(c, m);
    c.V0 = 2147876864;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // ADDIU
    _t = c.V0;
    // S7 = base+23496, S3 = 2147942400-29032, S4 = base+6776 and S5 = base+30384. None of them is
    // reassigned later in this method, so every S3/S4/S5/S7 field offset below refers to the same
    // four addresses on every pass.
    c.S7 = c.V0 + 23496u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 2, 23496, c.S7, _t);
    c.V0 = 2147942400;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // ADDIU
    _t = c.V0;
    c.S3 = c.V0 - 29032u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, -29032, c.S3, _t);
    c.V0 = 2147876864;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // ADDIU
    _t = c.V0;
    c.S4 = c.V0 + 6776u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, 6776, c.S4, _t);
    // FP keeps the base value so that S5's address can be rebuilt as FP+30384 when it is passed to
    // func_8003F3AC.
    c.FP = 2147876864;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(30, c.FP);
    // ADDIU
    _t = c.FP;
    c.S5 = c.FP + 30384u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 30, 30384, c.S5, _t);
    uint _lhs, _rhs;
    // The main loop ends each pass by checking the word at base+2276 and exits once it is nonzero.
    // Interrupts.Poll is called with the current context at the top of this loop and of every
    // inner loop, so no loop iteration runs without it.
    while (true) {
      Interrupts.Poll(c, m);
      // LW
      c.V0 = ps.ReadU32(c.S7 + 40u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 40u, c.V0);
      // ANDI
      _t = c.V0;
      c.V0 = c.V0 & 2048u;
      if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2048, c.V0, _t);
      // If bit 2048 of [S7+40] is set, the flag checks are skipped and control goes straight to
      // _L0. Otherwise control also goes to _L0 when the flag at GP+4 is 1 and [S3+144] is zero.
      // Any other nonzero flag goes to _L3. A zero flag goes to _L3 when the signed byte at S7+4
      // is zero, and to _L0 when it is not.
      if (c.V0 == 0) {
        // LW
        c.V1 = ps.ReadU32(c.GP + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 4u, c.V1);
        if (c.V1 == c.S6) {
          // LW
          c.V0 = ps.ReadU32(c.S3 + 144u);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 144u, c.V0);
          if (c.V0 == 0) goto _L0;
        }
        // BNE
        if (c.V1 != 0) goto _L3;
        // LB
        c.V0 = unchecked((uint)(sbyte)ps.ReadU8(c.S7 + 4u));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0) goto _L3;
      }
    _L0: ;
      // LW
      c.V0 = ps.ReadU32(c.S3 + 516u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 516u, c.V0);
      // From _L0, control goes directly to the toggle at _L2 when [S3+516] is zero and [S3+392] is
      // nonzero, provided either [S3+520] is zero or bit 8388608 of [S3+132] is set. All other
      // paths fall to _L1, which reaches _L2 only when the flag at GP+4 is already nonzero, and
      // goes to _L3 otherwise.
      if (c.V0 == 0) {
        // LW
        c.V0 = ps.ReadU32(c.S3 + 520u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 520u, c.V0);
        if (c.V0 == 0) {
          // LUI
          c.V1 = 8388608;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        } else {
          // LUI
          c.V1 = 8388608;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
          // LW
          c.V0 = ps.ReadU32(c.S3 + 132u);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 132u, c.V0);
          // AND
          _lhs = c.V0;
          _rhs = c.V1;
          c.V0 = _lhs & _rhs;
          if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _lhs, _rhs);
          if (c.V0 == 0) goto _L1;
        }
        // LW
        c.V0 = ps.ReadU32(c.S3 + 392u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 392u, c.V0);
        if (c.V0 != 0) goto _L2;
      }
    _L1: ;
      // LW
      c.V0 = ps.ReadU32(c.GP + 4u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4u, c.V0);
      if (c.V0 == 0) goto _L3;
    _L2: ;
      // LW
      c.V0 = ps.ReadU32(c.GP + 4u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4u, c.V0);
      // SLTIU
      _t = c.V0;
      // SLTIU against 1 yields 1 for a zero flag and 0 for any other value, so this store toggles
      // GP+4: 0 becomes 1, and 1 (or any nonzero value such as 5) becomes 0.
      c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
      if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 1, c.V0, _t);
      // SW
      addr = c.GP + 4u;
      ps.WriteU32(addr, c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, c.V0);
      // The flag has just turned on. func_8001A42C runs only when [S3+144] is still zero; when
      // [S3+144] is already nonzero, only A0 = S3+64 is set. func_80018A54 follows in both cases.
      if (c.V0 != 0) {
        // LW
        c.V0 = ps.ReadU32(c.S3 + 144u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 144u, c.V0);
        if (c.V0 != 0) {
          _t = c.S3;
          c.A0 = c.S3 + 64u;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, 64, c.A0, _t);
        } else {
          _t = c.S3;
          c.A0 = c.S3 + 64u;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, 64, c.A0, _t);
          // func_8001A42C gets A0 = S3+64, A1 = A2 = 4, A3 = 0, and two stack arguments: 0 at
          // SP+16 and 1 at SP+20, the slots after the four register arguments.
          c.A1 = 4;
          if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
          c.A2 = c.A1;
          if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
          c.A3 = 0;
          if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
          // SW
          addr = c.SP + 16u;
          ps.WriteU32(addr, 0);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(0, addr, 0);
          // SW
          addr = c.SP + 20u;
          ps.WriteU32(addr, c.S6);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(22, addr, c.S6);
          // JAL
          c.RA = 2147555256;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          func_8001A42C(c, m);
          // SW
          addr = c.S3 + 144u;
          // The result is stored into [S3+144] before it is tested, so the test below decides
          // whether that stored value is kept or cleared again.
          ps.WriteU32(addr, c.V0);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, c.V0);
          // SLTI
          _t = c.V0;
          // This is a signed compare. Results of -254 and above, including 0 and all positive
          // values, clear the flag, [S3+144] and GP+16. Results of -255 or below keep the stored
          // value and set GP+16 to 1. For example, -300 gives 1 here and takes the else branch,
          // while -254 gives 0.
          c.V0 = (uint)((int)c.V0 < -254 ? 1 : 0);
          if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)-254), c.V0, _t);
          if (c.V0 == 0) {
            // SW
            addr = c.GP + 4u;
            ps.WriteU32(addr, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, addr, 0);
            // SW
            addr = c.S3 + 144u;
            ps.WriteU32(addr, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, addr, 0);
            // SW
            addr = c.GP + 16u;
            ps.WriteU32(addr, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, addr, 0);
          } else {
            // LW
            c.V0 = ps.ReadU32(c.S4 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 8u, c.V0);
            // LUI
            c.V1 = 2147745792;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // LW
            c.V1 = ps.ReadU32(c.V1 - 20852u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 20852u, c.V1);
            // LW
            c.V0 = ps.ReadU32(c.V0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
            // SW
            addr = c.GP + 16u;
            ps.WriteU32(addr, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, addr, c.S6);
            // SW
            addr = c.GP + 480u;
            ps.WriteU32(addr, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, addr, c.V1);
            // SW
            addr = c.GP + 484u;
            ps.WriteU32(addr, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, c.V0);
          }
        }
        // JAL
        c.RA = 2147555328;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80018A54 runs on every pass where the flag has just turned on, whichever way
        // func_8001A42C was handled.
        func_80018A54(c, m);
        goto _L4;
      }
      // LW
      c.V0 = ps.ReadU32(c.S3 + 144u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 144u, c.V0);
      if (c.V0 == 0) {
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
      } else {
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // func_8001DB38 receives A0 = 0, A1 = the [S3+144] value, A2 = 3072, A3 = 1, and as its
        // fifth argument a pointer to the local word at SP+224, which holds 1.
        c.A2 = 3072;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        c.A3 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        _t = c.SP;
        c.V0 = c.SP + 224u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 224, c.V0, _t);
        // SW
        addr = c.SP + 224u;
        ps.WriteU32(addr, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, addr, c.S6);
        // SW
        addr = c.SP + 16u;
        ps.WriteU32(addr, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, c.V0);
        // JAL
        c.RA = 2147555380;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8001DB38(c, m);
        // SW
        addr = c.GP + 4u;
        // The flag returns to 1 here even though the toggle just wrote 0.
        ps.WriteU32(addr, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, addr, c.S6);
        goto _L4;
      }
      // LW
      c.A0 = ps.ReadU32(c.GP + 480u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 480u, c.A0);
      // LW
      c.A1 = ps.ReadU32(c.S4 + 8u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4 + 8u, c.A1);
      // LW
      c.V1 = ps.ReadU32(c.GP + 484u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 484u, c.V1);
      c.V0 = 4294967295;
      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      // SW
      addr = c.GP + 16u;
      ps.WriteU32(addr, c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, c.V0);
      c.At = 2147745792;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
      // SW
      addr = c.At - 20852u;
      ps.WriteU32(addr, c.A0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(4, addr, c.A0);
      // SW
      addr = c.A1 + 16u;
      ps.WriteU32(addr, c.V1);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(3, addr, c.V1);
      goto _L4;
    _L3: ;
      // SW
      addr = c.GP + 16u;
      // _L3 is reached only on passes where no toggle happens, and it clears GP+16.
      ps.WriteU32(addr, 0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(0, addr, 0);
    _L4: ;
      // JAL
      c.RA = 2147555440;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      // _L4 is where all paths of the flag logic meet, and func_80011FB8 runs on each of them.
      func_80011FB8(c, m);
      c.V0 = 2147876864;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      // LW
      c.V0 = ps.ReadU32(c.V0 + 2704u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2704u, c.V0);
      // func_800308B8 is called with A0 = base+2660 only when the word at base+2704 is nonzero and
      // the word at base+2660 differs from the constant that LUI and ORI build in V1.
      if (c.V0 == 0) {
        c.V1 = 1670774784;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
      } else {
        c.V1 = 1670774784;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // LW
        c.V0 = ps.ReadU32(c.V0 + 2660u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2660u, c.V0);
        // ORI
        _t = c.V1;
        c.V1 = c.V1 | 13439u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 13439, c.V1, _t);
        if (c.V0 != c.V1) {
          // LUI
          c.A0 = 2147876864;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
          _t = c.A0;
          c.A0 = c.A0 + 2660u;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2660, c.A0, _t);
          // JAL
          c.RA = 2147555496;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          func_800308B8(c, m);
        }
      }
      c.V1 = 2147876864;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
      // LW
      c.V1 = ps.ReadU32(c.V1 + 2752u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 2752u, c.V1);
      c.V0 = 4294967295;
      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      // Handling of the state word at base+2752. Any value other than -1 goes straight to the
      // func_8001E34C call. With -1, if [[base+4164]+8] is not 2 and [S3+164] is 512, 768 or 1024,
      // func_80048110 is called with A0 = base+2188, the state becomes 59, and [S3+620] is
      // cleared.
      if (c.V1 != c.V0) {
        c.S2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
      } else {
        c.S2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // LW
        c.V0 = ps.ReadU32(c.V0 + 4164u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4164u, c.V0);
        // LW
        c.V1 = ps.ReadU32(c.V0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 8u, c.V1);
        c.V0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
          c.V0 = 512;
          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
          c.V0 = 512;
          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
          // LW
          c.V1 = ps.ReadU32(c.S3 + 164u);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 164u, c.V1);
          if (c.V1 == c.V0) {
            c.V0 = 768;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
          } else {
            c.V0 = 768;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
              c.V0 = 1024;
              if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
              c.V0 = 1024;
              if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
              if (c.V1 != c.V0) goto _L5;
            }
          }
          // LUI
          c.A0 = 2147876864;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
          _t = c.A0;
          c.A0 = c.A0 + 2188u;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2188, c.A0, _t);
          // JAL
          c.RA = 2147555588;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          func_80048110(c, m);
          c.V0 = 59;
          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
          c.At = 2147876864;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
          // SW
          addr = c.At + 2752u;
          ps.WriteU32(addr, c.V0);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, c.V0);
          // SW
          addr = c.S3 + 620u;
          ps.WriteU32(addr, 0);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(0, addr, 0);
        }
      // _L5 re-reads the state. If it is still -1, no state was set, so all of the state handling
      // is skipped up to _L9.
      _L5: ;
        c.V1 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // LW
        c.V1 = ps.ReadU32(c.V1 + 2752u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 2752u, c.V1);
        c.V0 = 4294967295;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
          c.S2 = 0;
          if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
          goto _L9;
        }
        c.S2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
      }
      // S1 captures the state before func_8001E34C runs, because the state word is read again
      // after the call. S1 is callee-saved, so it survives the call. The call gets A1 = 10496,
      // with A0, A2, A3 and the stack argument at SP+16 all 0.
      c.A0 = c.S2;
      if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
      c.A1 = 10496;
      if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
      c.A2 = c.S2;
      if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
      c.S1 = 2147876864;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
      // LW
      c.S1 = ps.ReadU32(c.S1 + 2752u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S1 + 2752u, c.S1);
      c.A3 = c.S2;
      if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
      // SW
      addr = c.SP + 16u;
      ps.WriteU32(addr, 0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(0, addr, 0);
      // JAL
      c.RA = 2147555656;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      func_8001E34C(c, m);
      c.V1 = 2147876864;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
      // LW
      c.V1 = ps.ReadU32(c.V1 + 2752u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 2752u, c.V1);
      c.V0 = 4294967294;
      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      // If the state reads -2 after the call, S1 is replaced by the word at base+24072, and both
      // S2 and base+2344 are set to 1. S2 later decides whether the state is reset and
      // func_80030388 runs. Any other state writes 0 to base+2344.
      if (c.V1 != c.V0) {
        c.A0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
      } else {
        c.A0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // LW
        c.S1 = ps.ReadU32(c.V0 + 24072u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V0 + 24072u, c.S1);
        c.S2 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        c.At = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // SW
        addr = c.At + 2344u;
        ps.WriteU32(addr, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, addr, c.S2);
        _t = c.A0;
        c.A0 = c.A0 + 4144u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4144, c.A0, _t);
        goto _L6;
      }
      c.At = 2147876864;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
      // SW
      addr = c.At + 2344u;
      ps.WriteU32(addr, 0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(0, addr, 0);
      _t = c.A0;
      c.A0 = c.A0 + 4144u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4144, c.A0, _t);
    _L6: ;
      // The value 2 is written to offset 36 of the structure at base+4144 before func_80015110 is
      // called with that address. S0 then doubles as the first constant compared with S1.
      c.S0 = 2;
      if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
      // SW
      addr = c.A0 + 36u;
      ps.WriteU32(addr, c.S0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(16, addr, c.S0);
      // JAL
      c.RA = 2147555728;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      func_80015110(c, m);
      // SW
      addr = c.GP + 4u;
      // The flag at GP+4 and the word at base+2708 are cleared on every pass that reaches the
      // state handling.
      ps.WriteU32(addr, 0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(0, addr, 0);
      c.At = 2147876864;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
      // SW
      addr = c.At + 2708u;
      ps.WriteU32(addr, 0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(0, addr, 0);
      // Dispatch on S1. The values 2, 59 and 60 copy [S3+164] to S3+136 and [S3+116] to S3+836,
      // and write -1 to S3+860. The value 58 makes the same two copies but leaves S3+860 alone.
      // Any other value only writes -1 to S3+860. The constants loaded into V0 along the way serve
      // the comparisons, and V0 is reloaded before any store.
      if (c.S1 == c.S0) {
        c.V0 = 59;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      } else {
        c.V0 = 59;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.S1 == c.V0) {
          c.V0 = 60;
          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
          c.V0 = 60;
          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
          if (c.S1 == c.V0) {
            c.V0 = 58;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
          } else {
            c.V0 = 58;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.S1 != c.V0) {
              c.V0 = 4294967295;
              if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
              goto _L7;
            }
            c.V0 = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
          }
        }
      }
      // LW
      c.V0 = ps.ReadU32(c.S3 + 164u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 164u, c.V0);
      // LW
      c.V1 = ps.ReadU32(c.S3 + 116u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 116u, c.V1);
      // SW
      addr = c.S3 + 136u;
      ps.WriteU32(addr, c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, c.V0);
      c.V0 = 58;
      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      if (c.S1 == c.V0) {
        // SW
        addr = c.S3 + 836u;
        ps.WriteU32(addr, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, addr, c.V1);
        goto _L8;
      }
      // SW
      addr = c.S3 + 836u;
      ps.WriteU32(addr, c.V1);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(3, addr, c.V1);
      c.V0 = 4294967295;
      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    _L7: ;
      // SW
      addr = c.S3 + 860u;
      ps.WriteU32(addr, c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, c.V0);
    _L8: ;
      // LUI
      c.A0 = 2147876864;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
      _t = c.A0;
      c.A0 = c.A0 + 4144u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4144, c.A0, _t);
      // func_80014BC8 is called again with the same A0 address as at entry, but with S1 as A1: the
      // state, or in the -2 case the word taken from base+24072. The same RA check follows, then
      // func_8002FA1C.
      c.A1 = c.S1;
      if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
      // JAL
      c.RA = 2147555820;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      func_80014BC8(c, m);
      if (c.RA != (uint)2147555820) return;
      // JAL
      c.RA = 2147555828;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      func_8002FA1C(c, m);
      // When S2 is 1 (the -2 case), the state word is reset to -1 and func_80030388 runs with A0 =
      // base+24024. In either case base+2344 is then cleared.
      if (c.S2 == 0) {
        c.V0 = 4294967295;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      } else {
        c.V0 = 4294967295;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // SW
        addr = c.At + 2752u;
        ps.WriteU32(addr, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, c.V0);
        c.A0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        _t = c.A0;
        c.A0 = c.A0 + 24024u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 24024, c.A0, _t);
        // JAL
        c.RA = 2147555856;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80030388(c, m);
      }
      c.At = 2147876864;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
      // SW
      addr = c.At + 2344u;
      ps.WriteU32(addr, 0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(0, addr, 0);
    _L9: ;
      // _L9 is reached whether or not the state was handled, and func_80012CBC is called here with
      // A0 = -1.
      c.A0 = 4294967295;
      if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
      // JAL
      c.RA = 2147555872;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      func_80012CBC(c, m);
      // LW
      c.V1 = ps.ReadU32(c.S3 + 132u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 132u, c.V1);
      c.V0 = 1073741824;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      // AND
      _lhs = c.V1;
      _rhs = c.V0;
      c.V0 = _lhs & _rhs;
      if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, _lhs, _rhs);
      // Bit 1073741824 of [S3+132] chooses the path. When it is clear, func_80028A78 runs if the
      // flag is zero, then func_80018A54, and the following block is skipped to _L10. When it is
      // set, bit 0 of the same word decides whether func_8003AC44 runs before func_8001D16C.
      if (c.V0 != 0) {
        // ANDI
        _t = c.V1;
        c.V0 = c.V1 & 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 1, c.V0, _t);
      } else {
        // ANDI
        _t = c.V1;
        c.V0 = c.V1 & 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 1, c.V0, _t);
        // LW
        c.V0 = ps.ReadU32(c.GP + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4u, c.V0);
        if (c.V0 == 0) {
          // JAL
          c.RA = 2147555916;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          func_80028A78(c, m);
        }
        // JAL
        c.RA = 2147555924;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80018A54(c, m);
        goto _L10;
      }
      if (c.V0 != 0) {
        c.A1 = 2048;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
      } else {
        c.A1 = 2048;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // LW
        c.A0 = ps.ReadU32(c.S4 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 12u, c.A0);
        _t = c.A0;
        c.A0 = c.A0 + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 32, c.A0, _t);
        // JAL
        c.RA = 2147555952;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003AC44(c, m);
        // LW
        c.V0 = ps.ReadU32(c.S4 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 12u, c.V0);
        // SW
        addr = c.V0 + 12u;
        ps.WriteU32(addr, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, addr, c.S6);
      }
      // LW
      c.A0 = ps.ReadU32(c.GP + 4u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 4u, c.A0);
      // SLTIU
      _t = c.A0;
      // func_8001D16C receives 1 when the flag at GP+4 is zero and 0 when it is nonzero, using the
      // same SLTIU test as the toggle.
      c.A0 = (uint)(c.A0 < 1u ? 1 : 0);
      if (Pgxp.CpuTracking) PgxpCpu.Sltiu(4, 4, 1, c.A0, _t);
      // JAL
      c.RA = 2147555976;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      func_8001D16C(c, m);
    _L10: ;
      // LW
      c.V0 = ps.ReadU32(c.S3 + 132u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 132u, c.V0);
      // ANDI
      _t = c.V0;
      c.V0 = c.V0 & 1u;
      if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, _t);
      // V1 ends up 1 only when three conditions hold: bit 0 of [S3+132] is set, the word reached
      // through [[base+23696+204]+16] is nonzero, and the word at base+23696+324 is nonzero (SLTU
      // tests 0 < x). Otherwise V1 stays 0 and the shorter path further down is taken.
      if (c.V0 == 0) {
        c.V1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
      } else {
        c.V1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        _t = c.V0;
        c.A0 = c.V0 + 23696u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 23696, c.A0, _t);
        // LW
        c.V0 = ps.ReadU32(c.A0 + 204u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 204u, c.V0);
        // LW
        c.V0 = ps.ReadU32(c.V0 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
        // LW
        c.V0 = ps.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        if (c.V0 != 0) {
          // LW
          c.V0 = ps.ReadU32(c.A0 + 324u);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 324u, c.V0);
          // SLTU
          _lhs = c.V1;
          _rhs = c.V0;
          c.V1 = (uint)(_lhs < _rhs ? 1 : 0);
          if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 3, 2, c.V1, _lhs, _rhs);
        }
      }
      if (c.V1 == 0) {
        // LUI
        c.S0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
      } else {
        // LUI
        c.S0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        _t = c.S0;
        c.A0 = c.S0 + 23728u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 23728, c.A0, _t);
        // JAL
        c.RA = 2147556064;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // In this path the block whose address was passed to SetRotMatrix is changed after the
        // call. Each of its nine halfwords starting at base+23728 is ANDed with -4, which clears
        // the two low bits; for example 0x1003 becomes 0x1000.
        SetRotMatrix(c, m);
        c.V1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
        c.A0 = 4294967292;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        _t = c.S0;
        c.S0 = c.S0 + 23728u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 23728, c.S0, _t);
        while (true) {
          Interrupts.Poll(c, m);
          // LH
          c.V0 = ps.ReadU16(c.S0);
          if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
          _t = c.V1;
          c.V1 = c.V1 + 1u;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, _t);
          // AND
          _lhs = c.V0;
          _rhs = c.A0;
          c.V0 = _lhs & _rhs;
          if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, _lhs, _rhs);
          // SH
          addr = c.S0;
          ps.WriteU16(addr, (ushort)c.V0);
          if (Pgxp.CpuTracking) PgxpCpu.Sh(2, addr, c.V0);
          // SLTI
          _t = c.V1;
          // V1 is incremented before this test, so it runs from 1 to 9 and the loop stops once it
          // reaches 9. That rewrites exactly nine halfwords, or 18 bytes.
          c.V0 = (uint)((int)c.V1 < 9 ? 1 : 0);
          if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 9, c.V0, _t);
          if (c.V0 == 0) break;
          _t = c.S0;
          c.S0 = c.S0 + 2u;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 2, c.S0, _t);
        }
        _t = c.S0;
        c.S0 = c.S0 + 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 2, c.S0, _t);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // LW
        c.V0 = ps.ReadU32(c.V0 + 23900u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 23900u, c.V0);
        // LW
        c.V0 = ps.ReadU32(c.V0 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
        // A0 starts at 528482304 | 640, the output area. A2 is the record count, read from the
        // first word of the structure at [[base+23900]+16]. A1 starts 44 bytes into that
        // structure, so each record's fields are read at negative offsets from A1. A count of 0
        // skips the loop.
        c.A0 = 528482304;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // LW
        c.A2 = ps.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0, c.A2);
        if (c.A2 == 0) {
          _t = c.A0;
          c.A0 = c.A0 | 640u;
          if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 640, c.A0, _t);
        } else {
          _t = c.A0;
          c.A0 = c.A0 | 640u;
          if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 640, c.A0, _t);
          c.A3 = 4294836224;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
          _t = c.V0;
          c.A1 = c.V0 + 44u;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 44, c.A1, _t);
          // Each pass decrements the count first and breaks after the eighth store once the count
          // reaches 0. A count of 3 therefore runs three times, reads source records 48 bytes
          // apart, and writes 3 × 32 = 96 bytes.
          while (true) {
            Interrupts.Poll(c, m);
            _t = c.A2;
            c.A2 = c.A2 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, _t);
            // LW
            c.V0 = ps.ReadU32(c.A1 - 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 - 32u, c.V0);
            // LH
            c.V1 = unchecked((uint)(short)ps.ReadU16(c.A1 - 36u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 - 36u, c.V1);
            // SLL
            _t = c.V0;
            // The first word takes its low half from the halfword at A1-36. For a non-negative
            // halfword its upper half is bits 1..15 of [A1-32], because masking with 0xFFFE0000
            // after the shift drops bit 16; a negative halfword sets the upper half to all ones. For
            // example, [A1-32] = 3 and halfword 5 give 0x00020005.
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _t);
            // AND
            _lhs = c.V0;
            _rhs = c.A3;
            c.V0 = _lhs & _rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, _lhs, _rhs);
            // OR
            _lhs = c.V0;
            _rhs = c.V1;
            c.V0 = _lhs | _rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _lhs, _rhs);
            // SW
            addr = c.A0;
            ps.WriteU32(addr, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, c.V0);
            // LW
            c.V0 = ps.ReadU32(c.A1 - 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 - 28u, c.V0);
            _t = c.A0;
            c.A0 = c.A0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, _t);
            // SW
            addr = c.A0;
            ps.WriteU32(addr, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, c.V0);
            // LW
            c.V0 = ps.ReadU32(c.A1 - 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 - 24u, c.V0);
            _t = c.A0;
            c.A0 = c.A0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, _t);
            // LW
            c.V0 = ps.ReadU32(c.V0 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
            // LW
            c.V1 = ps.ReadU32(c.A1 - 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 - 20u, c.V1);
            // SLL
            _t = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _t);
            // ADDU
            _lhs = c.V1;
            _rhs = c.V0;
            c.V1 = _lhs + _rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _lhs, _rhs);
            // SW
            addr = c.A0;
            ps.WriteU32(addr, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, addr, c.V1);
            // LW
            c.V0 = ps.ReadU32(c.A1 - 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 - 16u, c.V0);
            _t = c.A0;
            c.A0 = c.A0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, _t);
            // SW
            addr = c.A0;
            ps.WriteU32(addr, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, c.V0);
            // LW
            c.V0 = ps.ReadU32(c.A1 - 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 - 24u, c.V0);
            _t = c.A0;
            c.A0 = c.A0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, _t);
            // LW
            c.V0 = ps.ReadU32(c.V0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
            // LW
            c.V1 = ps.ReadU32(c.A1 - 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 - 12u, c.V1);
            // SLL
            _t = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _t);
            // ADDU
            _lhs = c.V1;
            _rhs = c.V0;
            c.V1 = _lhs + _rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _lhs, _rhs);
            // SW
            addr = c.A0;
            ps.WriteU32(addr, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, addr, c.V1);
            // LW
            c.V0 = ps.ReadU32(c.A1 - 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 - 8u, c.V0);
            _t = c.A0;
            c.A0 = c.A0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, _t);
            // SW
            addr = c.A0;
            ps.WriteU32(addr, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, c.V0);
            // LW
            c.V0 = ps.ReadU32(c.A1 - 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 - 4u, c.V0);
            _t = c.A0;
            c.A0 = c.A0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, _t);
            // SW
            addr = c.A0;
            ps.WriteU32(addr, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, c.V0);
            _t = c.A0;
            c.A0 = c.A0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, _t);
            // LW
            c.V0 = ps.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            _t = c.A1;
            // A1 advances by one 48-byte source record before the break test, so on every pass it
            // sits 44 bytes into the current record.
            c.A1 = c.A1 + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 48, c.A1, _t);
            // SW
            addr = c.A0;
            ps.WriteU32(addr, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, c.V0);
            if (c.A2 == 0) break;
            _t = c.A0;
            c.A0 = c.A0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, _t);
          }
          _t = c.A0;
          c.A0 = c.A0 + 4u;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, _t);
        }
        // LW
        c.V1 = ps.ReadU32(c.S5 + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5 + 40u, c.V1);
        c.V0 = 2147745792;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        _t = c.V0;
        c.V0 = c.V0 + 5456u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 5456, c.V0, _t);
        // func_8003AC44, with A0 = [S4+12]+32 and A1 = 2048, is skipped only when [S5+40] equals
        // 2147745792+5456.
        if (c.V1 == c.V0) {
          c.A1 = 2048;
          if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        } else {
          c.A1 = 2048;
          if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
          // LW
          c.A0 = ps.ReadU32(c.S4 + 12u);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 12u, c.A0);
          _t = c.A0;
          c.A0 = c.A0 + 32u;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 32, c.A0, _t);
          // JAL
          c.RA = 2147556336;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          func_8003AC44(c, m);
        }
        c.V0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // LW
        c.A0 = ps.ReadU32(c.A0 + 2724u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 2724u, c.A0);
        // LW
        c.A1 = ps.ReadU32(c.S4 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4 + 12u, c.A1);
        // LW
        c.A3 = ps.ReadU32(c.V0 - 28620u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0 - 28620u, c.A3);
        c.A2 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
        // JAL
        c.RA = 2147556364;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80040ED8(c, m);
        // As after func_80014BC8, a changed RA makes the method return at once. Otherwise this
        // path joins _L11, which sets offset 12 of the [S4+12] structure to 1.
        if (c.RA != (uint)2147556364) return;
        goto _L11;
      }
      c.A0 = 2147876864;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
      _t = c.A0;
      c.A0 = c.A0 + 23728u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 23728, c.A0, _t);
      // JAL
      c.RA = 2147556384;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      // Shorter path: SetRotMatrix gets the same address, but the halfwords are left unmasked. If
      // bit 1073741824 of [S3+132] is set, both func_8003AC44 and the store at _L11 are skipped.
      SetRotMatrix(c, m);
      // LW
      c.V0 = ps.ReadU32(c.S3 + 132u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 132u, c.V0);
      c.V1 = 1073741824;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
      // AND
      _lhs = c.V0;
      _rhs = c.V1;
      c.V0 = _lhs & _rhs;
      if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _lhs, _rhs);
      if (c.V0 != 0) {
        c.V1 = 536870912;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        goto _L12;
      }
      c.V1 = 536870912;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
      // LW
      c.A0 = ps.ReadU32(c.S4 + 12u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 12u, c.A0);
      c.A1 = 2048;
      if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
      _t = c.A0;
      c.A0 = c.A0 + 32u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 32, c.A0, _t);
      // JAL
      c.RA = 2147556420;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      func_8003AC44(c, m);
    _L11: ;
      // LW
      c.V0 = ps.ReadU32(c.S4 + 12u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 12u, c.V0);
      // SW
      addr = c.V0 + 12u;
      ps.WriteU32(addr, c.S6);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(22, addr, c.S6);
      c.V1 = 536870912;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    _L12: ;
      // LW
      c.V0 = ps.ReadU32(c.S3 + 132u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 132u, c.V0);
      // ORI
      _t = c.V1;
      // V1 holds 536870912 on every path into _L12, so the mask is 536870912 | 1. The block below
      // runs when either of those two bits of [S3+132] is set.
      c.V1 = c.V1 | 1u;
      if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 1, c.V1, _t);
      // AND
      _lhs = c.V0;
      _rhs = c.V1;
      c.V0 = _lhs & _rhs;
      if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _lhs, _rhs);
      if (c.V0 != 0) {
        // LW
        c.A0 = ps.ReadU32(c.S5 + 136u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 + 136u, c.A0);
        if (c.A0 != 0) {
          // LW
          c.V0 = ps.ReadU32(c.S5 + 888u);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 888u, c.V0);
          // ANDI
          _t = c.V0;
          c.V0 = c.V0 & 16u;
          if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, _t);
          if (c.V0 != 0) {
            // LW
            c.A1 = ps.ReadU32(c.S4 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4 + 12u, c.A1);
            c.A2 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
            // JAL
            c.RA = 2147556504;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80043050(c, m);
          }
        }
        // LW
        c.A0 = ps.ReadU32(c.S5 + 152u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 + 152u, c.A0);
        if (c.A0 == 0) {
          c.V1 = 4194304;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        } else {
          c.V1 = 4194304;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
          // LW
          c.V0 = ps.ReadU32(c.S5 + 888u);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 888u, c.V0);
          // AND
          _lhs = c.V0;
          _rhs = c.V1;
          c.V0 = _lhs & _rhs;
          if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _lhs, _rhs);
          if (c.V0 != 0) {
            // LW
            c.A1 = ps.ReadU32(c.S4 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4 + 12u, c.A1);
            c.A2 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
            // JAL
            c.RA = 2147556552;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80043310(c, m);
          }
        }
        // LW
        c.V0 = ps.ReadU32(c.S5 + 888u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 888u, c.V0);
        c.V1 = 16777216;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // AND
        _lhs = c.V0;
        _rhs = c.V1;
        c.V0 = _lhs & _rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _lhs, _rhs);
        // Bit 16777216 of [S5+888] calls func_80043FFC with A0 = the word at 2147942400-28620.
        // Then, unless [[base+4164]+8] is 14 or 28, func_800452A0 runs with the same arguments,
        // and func_8005D370 runs as well when the top four bits of [[base+2704]+256] equal 10.
        if (c.V0 == 0) {
          c.S0 = 2147942400;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        } else {
          c.S0 = 2147942400;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
          // LW
          c.A0 = ps.ReadU32(c.S0 - 28620u);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 28620u, c.A0);
          // LW
          c.A1 = ps.ReadU32(c.S4 + 12u);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4 + 12u, c.A1);
          c.A2 = c.S5;
          if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
          // JAL
          c.RA = 2147556588;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          func_80043FFC(c, m);
          c.V0 = 2147876864;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
          // LW
          c.V0 = ps.ReadU32(c.V0 + 4164u);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4164u, c.V0);
          // LW
          c.V1 = ps.ReadU32(c.V0 + 8u);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 8u, c.V1);
          c.V0 = 14;
          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
          if (c.V1 == c.V0) {
            c.V0 = 28;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
          } else {
            c.V0 = 28;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
              // LW
              c.A0 = ps.ReadU32(c.S0 - 28620u);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 28620u, c.A0);
              // LW
              c.A1 = ps.ReadU32(c.S4 + 12u);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4 + 12u, c.A1);
              c.A2 = c.S5;
              if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
              // JAL
              c.RA = 2147556640;
              if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
              func_800452A0(c, m);
              c.V0 = 2147876864;
              if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
              // LW
              c.V0 = ps.ReadU32(c.V0 + 2704u);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2704u, c.V0);
              // LW
              c.V0 = ps.ReadU32(c.V0 + 256u);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 256u, c.V0);
              c.V1 = 10;
              if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
              // SRL
              _t = c.V0;
              // SRL by 28 keeps only the top four bits, so for example 0xA0001234 gives 10 and
              // matches.
              c.V0 = c.V0 >> 28;
              if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 28, c.V0, _t);
              if (c.V0 == c.V1) {
                // LW
                c.A0 = ps.ReadU32(c.S0 - 28620u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 28620u, c.A0);
                // LW
                c.A1 = ps.ReadU32(c.S4 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4 + 12u, c.A1);
                c.A2 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
                // JAL
                c.RA = 2147556688;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8005D370(c, m);
              }
            }
          }
        }
        // LW
        c.V0 = ps.ReadU32(c.S5 + 888u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 888u, c.V0);
        c.V1 = 268435456;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // AND
        _lhs = c.V0;
        _rhs = c.V1;
        c.V0 = _lhs & _rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _lhs, _rhs);
        // Bit 268435456 of [S5+888] calls func_800435DC, which takes [S4+12] as A0 and S5 as A1,
        // unlike the three-argument calls above.
        if (c.V0 != 0) {
          // LW
          c.A0 = ps.ReadU32(c.S4 + 12u);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 12u, c.A0);
          c.A1 = c.S5;
          if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
          // JAL
          c.RA = 2147556720;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          func_800435DC(c, m);
        }
      }
      // LW
      c.V0 = ps.ReadU32(c.S3 + 132u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 132u, c.V0);
      c.V1 = 1073741824;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
      // AND
      _lhs = c.V0;
      _rhs = c.V1;
      c.V0 = _lhs & _rhs;
      if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _lhs, _rhs);
      // func_8001D16C again gets the inverted flag, this time only when bit 1073741824 of [S3+132]
      // is clear.
      if (c.V0 == 0) {
        // LW
        c.A0 = ps.ReadU32(c.GP + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 4u, c.A0);
        // SLTIU
        _t = c.A0;
        c.A0 = (uint)(c.A0 < 1u ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(4, 4, 1, c.A0, _t);
        // JAL
        c.RA = 2147556752;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8001D16C(c, m);
      }
      // JAL
      c.RA = 2147556760;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      func_80011FC0(c, m);
      // After func_80011FC0, the eight words at 528482304 | 64 are copied to the local buffer at
      // SP+192 to SP+220. They are written back after func_8003F3AC and the calls that follow,
      // which overwrites any change made to those eight words in between.
      c.A1 = 528482304;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
      _t = c.A1;
      c.A1 = c.A1 | 64u;
      if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 64, c.A1, _t);
      _t = c.SP;
      c.A0 = c.SP + 192u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 192, c.A0, _t);
      c.V1 = 0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
      while (true) {
        Interrupts.Poll(c, m);
        // LW
        c.V0 = ps.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        _t = c.A1;
        c.A1 = c.A1 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, _t);
        _t = c.V1;
        c.V1 = c.V1 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, _t);
        // SW
        addr = c.A0;
        ps.WriteU32(addr, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, c.V0);
        // SLTI
        _t = c.V1;
        // Signed compare against 8: V1 is incremented before the test, so exactly eight words are
        // copied.
        c.V0 = (uint)((int)c.V1 < 8 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 8, c.V0, _t);
        if (c.V0 == 0) break;
        _t = c.A0;
        c.A0 = c.A0 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, _t);
      }
      _t = c.A0;
      c.A0 = c.A0 + 4u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, _t);
      // LW
      c.A1 = ps.ReadU32(c.S4 + 12u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4 + 12u, c.A1);
      // LW
      c.A0 = ps.ReadU32(c.A1 + 8336u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 8336u, c.A0);
      _t = c.FP;
      c.A2 = c.FP + 30384u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 30, 30384, c.A2, _t);
      // JAL
      c.RA = 2147556824;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      func_8003F3AC(c, m);
      c.V0 = 2147942400;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      // LW
      c.V1 = ps.ReadU32(c.V0 - 28164u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 28164u, c.V1);
      c.V0 = 4294967295;
      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      // Only when the word at 2147942400-28164 is -1: for each of [S3+556] and [S3+840] that is
      // nonzero, func_8001CD80 is called with that pointer, the word at its offset 68, the word at
      // base+2712 or base+2716 respectively, and A3 = 0 or 1.
      if (c.V1 == c.V0) {
        // LW
        c.A0 = ps.ReadU32(c.S3 + 556u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 556u, c.A0);
        if (c.A0 != 0) {
          // LW
          c.A1 = ps.ReadU32(c.A0 + 68u);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 68u, c.A1);
          // LUI
          c.A2 = 2147876864;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
          // LW
          c.A2 = ps.ReadU32(c.A2 + 2712u);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 2712u, c.A2);
          c.A3 = 0;
          if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
          // JAL
          c.RA = 2147556880;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          func_8001CD80(c, m);
        }
        // LW
        c.A0 = ps.ReadU32(c.S3 + 840u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 840u, c.A0);
        if (c.A0 != 0) {
          // LW
          c.A1 = ps.ReadU32(c.A0 + 68u);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 68u, c.A1);
          // LUI
          c.A2 = 2147876864;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
          // LW
          c.A2 = ps.ReadU32(c.A2 + 2716u);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 2716u, c.A2);
          c.A3 = 1;
          if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
          // JAL
          c.RA = 2147556916;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          func_8001CD80(c, m);
        }
      }
      // LW
      c.V0 = ps.ReadU32(c.GP + 4u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4u, c.V0);
      c.At = 2147876864;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
      // SW
      addr = c.At + 2716u;
      ps.WriteU32(addr, 0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(0, addr, 0);
      c.At = 2147876864;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
      // SW
      addr = c.At + 2712u;
      ps.WriteU32(addr, 0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(0, addr, 0);
      if (c.V0 == 0) {
        _t = c.SP;
        c.A1 = c.SP + 192u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 192, c.A1, _t);
      } else {
        _t = c.SP;
        c.A1 = c.SP + 192u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 192, c.A1, _t);
        // JAL
        c.RA = 2147556952;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80018A54(c, m);
        // A1 is set again after func_80018A54 because argument registers are not preserved across
        // a call under the MIPS calling convention.
        _t = c.SP;
        c.A1 = c.SP + 192u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 192, c.A1, _t);
      }
      c.A0 = 528482304;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
      _t = c.A0;
      c.A0 = c.A0 | 64u;
      if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 64, c.A0, _t);
      c.V1 = 0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
      // Writes the eight saved words back to 528482304 | 64, using the same count and stride as
      // the save loop.
      while (true) {
        Interrupts.Poll(c, m);
        // LW
        c.V0 = ps.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        _t = c.A1;
        c.A1 = c.A1 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, _t);
        _t = c.V1;
        c.V1 = c.V1 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, _t);
        // SW
        addr = c.A0;
        ps.WriteU32(addr, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, c.V0);
        // SLTI
        _t = c.V1;
        c.V0 = (uint)((int)c.V1 < 8 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 8, c.V0, _t);
        if (c.V0 == 0) break;
        _t = c.A0;
        c.A0 = c.A0 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, _t);
      }
      _t = c.A0;
      c.A0 = c.A0 + 4u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, _t);
      // LW
      c.V0 = ps.ReadU32(c.S4 + 12u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 12u, c.V0);
      // LW
      c.S0 = ps.ReadU32(c.V0 + 8348u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V0 + 8348u, c.S0);
      if (c.S0 != 0) {
        c.S1 = 2097152;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        do {
          Interrupts.Poll(c, m);
          // LW
          c.A0 = ps.ReadU32(c.S0 + 4u);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4u, c.A0);
          // LW
          c.V1 = ps.ReadU32(c.A0 + 172u);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 172u, c.V1);
          // AND
          _lhs = c.V1;
          _rhs = c.S1;
          c.V0 = _lhs & _rhs;
          if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 17, c.V0, _lhs, _rhs);
          // The fifth argument comes from the object's flag word [A0+172]: 0 if bit 1024 is set,
          // otherwise -1 if bit 2097152 is set, otherwise 1. For example, flags 2097152 + 1024
          // give 0, because the 1024 test runs last and overrides.
          if (c.V0 == 0) {
            c.A1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
          } else {
            c.A1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A1 = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
          }
          // ANDI
          _t = c.V1;
          c.V0 = c.V1 & 1024u;
          if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 1024, c.V0, _t);
          if (c.V0 != 0) {
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
          }
          // LW
          c.A2 = ps.ReadU32(c.A0 + 236u);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0 + 236u, c.A2);
          // SW
          addr = c.SP + 16u;
          // The fifth argument is stored at SP+16 before A1 is reused for [A0+232].
          ps.WriteU32(addr, c.A1);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(5, addr, c.A1);
          // LW
          c.A1 = ps.ReadU32(c.A0 + 232u);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 232u, c.A1);
          // LW
          c.A3 = ps.ReadU32(c.S4 + 12u);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S4 + 12u, c.A3);
          // SRL
          _t = c.A2;
          // A2 is [A0+236] shifted right by 8, so 0x1234 becomes 0x12. A3 is [S4+12]+32, the same
          // address that func_8003AC44 receives.
          c.A2 = c.A2 >> 8;
          if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 6, 8, c.A2, _t);
          _t = c.A3;
          c.A3 = c.A3 + 32u;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 32, c.A3, _t);
          // JAL
          c.RA = 2147557100;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          func_8001C824(c, m);
          // LW
          c.S0 = ps.ReadU32(c.S0);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0, c.S0);
        } while (c.S0 != 0);
      }
      c.A0 = 0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
      // JAL
      c.RA = 2147557124;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      // func_80016634(0) ends every pass. The exit test on base+2276 reads that word after this
      // call.
      func_80016634(c, m);
      c.V0 = 2147876864;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      // LW
      c.V0 = ps.ReadU32(c.V0 + 2276u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2276u, c.V0);
      if (c.V0 != 0) break;
      c.V0 = 2147942400;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    }
    c.V0 = 2147942400;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.A0 = 0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
    // SW
    addr = c.V0 - 28900u;
    // After the loop, the word at 2147942400-28900 is cleared, func_80016634(0) is called twice,
    // and func_80015110 is called with base+4144, the same call made inside the loop after a state
    // change.
    ps.WriteU32(addr, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, addr, 0);
    // JAL
    c.RA = 2147557156;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_80016634(c, m);
    c.A0 = 0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
    // JAL
    c.RA = 2147557164;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_80016634(c, m);
    c.A0 = 2147876864;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    _t = c.A0;
    c.A0 = c.A0 + 4144u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4144, c.A0, _t);
    // JAL
    c.RA = 2147557176;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_80015110(c, m);
    // LW
    c.RA = ps.ReadU32(c.SP + 268u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 268u, c.RA);
    // LW
    c.FP = ps.ReadU32(c.SP + 264u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 264u, c.FP);
    // LW
    c.S7 = ps.ReadU32(c.SP + 260u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 260u, c.S7);
    // LW
    c.S6 = ps.ReadU32(c.SP + 256u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 256u, c.S6);
    // LW
    c.S5 = ps.ReadU32(c.SP + 252u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 252u, c.S5);
    // LW
    c.S4 = ps.ReadU32(c.SP + 248u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 248u, c.S4);
    // LW
    c.S3 = ps.ReadU32(c.SP + 244u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 244u, c.S3);
    // LW
    c.S2 = ps.ReadU32(c.SP + 240u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 240u, c.S2);
    // LW
    c.S1 = ps.ReadU32(c.SP + 236u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 236u, c.S1);
    // LW
    c.S0 = ps.ReadU32(c.SP + 232u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 232u, c.S0);
    // ADDIU
    _t = c.SP;
    c.SP = c.SP + 272u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 272, c.SP, _t);
  }

}
