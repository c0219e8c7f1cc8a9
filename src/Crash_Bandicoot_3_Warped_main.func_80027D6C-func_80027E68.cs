/*
 * Appends 16-byte records to an eight-slot table in emulated memory and later drains that table.
 * Both methods use the same count word at 0x800FC688, and records start at 0x800FC6EC.
 * func_80027D6C writes A0 as a record's first word, copies one or three words from A1 after it,
 * and increments the count. For A0 == 0xB00 it writes no record and instead may call two other
 * routines. func_80027E68 passes each record's address to func_80027EC0 in turn and then zeroes
 * the count. Each register update is mirrored to PgxpCpu when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Emulates one MIPS routine: the caller's A0 selects the record size, A1 points at the
        /// source words, and the return address is kept in the stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80027D6C(CpuContext c, IMemory m)
        {
  // m must be a PSMemory at run time, or this cast throws InvalidCastException.
  PSMemory ms = (PSMemory)(object)m;
  c.V0 = 0x80100000;
  if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0)
;}
  // 0x80100000 - 0x3978 = 0x800FC688, the count word that func_80027E68 reads and clears.
  c.V0 = ms.ReadU32(unchecked(c.V0 - 0x3978u));
  if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, unchecked(c.V0 - 0x3978u), c.V0);
}
  unchecked {
  uint uintTemp; 
    uintTemp = c.SP; 
    // Opens a 24-byte frame whose only saved value is RA at SP+16.
    c.SP = unchecked(c.SP - 0x18); 
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-0x18)), c.SP, uintTemp); }
}
  unchecked {
  uint uintTemp; 
    uintTemp = c.V0; 
    // This is a signed comparison, so a count of 8 or more takes the next branch straight to the
    // exit, and no record is written.
    c.V0 = ((int)c.V0 < 8) ? 1u : 0u; 
    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)8), c.V0, uintTemp); }
}
  if (c.V0 != 0) goto L_80027D90;
  // RA is stored on both paths because the shared exit at L_80027F00 reloads it.
  ms.WriteU32((c.SP + 16), c.RA);
  if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA);
}
  goto L_80027F00;
  L_80027D90:;
  ms.WriteU32((c.SP + 16), c.RA);
  if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA);
}
  c.V0 = 0x600;
  if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0);
}
  // For A0 == 0x600, the value set by slti is replaced by 3 at L_80027DAC, and then A3 = 3 - 1 =
  // 2, so three words are copied.
  if (c.A0 != c.V0) goto L_80027DB0;
  unchecked {
  uint uintTemp; 
    uintTemp = c.A0; 
    c.V0 = ((int)c.A0 < 1537) ? 1u : 0u; 
    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, unchecked((short)1537), c.V0, uintTemp); }
}
  goto L_80027DAC;
  L_80027DB0:;
  unchecked {
  uint uintTemp; 
    uintTemp = c.A0; 
    c.V0 = ((int)c.A0 < 1537) ? 1u : 0u; 
    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, unchecked((short)1537), c.V0, uintTemp); }
}
  // A0 values from 1537 upward are sorted at L_80027DDC, and smaller values are sorted here.
  if (c.V0 == 0) goto L_80027DDC;
  c.V0 = 0x500;
  if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0);
}
  // 0x500 is treated like 0x600: it goes through L_80027DAC and gets A3 = 2.
  if (c.A0 != c.V0) goto L_80027DCC;
  c.V0 = 0x1;
  if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0);
}
  goto L_80027DAC;
  L_80027DCC:;
  c.V0 = 0x1;
  if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0);
}
  unchecked {
  uint uintTemp; 
    uintTemp = c.V0; 
    // Any other A0 below 1537 gets A3 = 0, so one word is copied.
    c.A3 = unchecked(c.V0 - 0x1); 
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 2, unchecked((short)(-1)), c.A3, uintTemp); }
}
  goto L_80027E90;
  L_80027DDC:;
  c.V0 = 0x500;
  if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0);
}
  c.V0 = 0x900;
  if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0);
}
  // For 0x900, V0 becomes 1 at L_80027E70, which gives A3 = 0 and a one-word copy.
  if (c.A0 != c.V0) goto L_80027DEC;
  c.V0 = 0xb00;
  if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0);
}
  goto L_80027E70;
  L_80027DEC:;
  c.V0 = 0xb00;
  if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0);
}
  // Only 0xB00 goes to L_80027E2C, which writes no record and leaves the count unchanged.
  if (c.A0 != c.V0) goto L_80027DFC;
  c.V0 = 0x1;
  if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0);
}
  goto L_80027E2C;
  L_80027DFC:;
  c.V0 = 0x1;
  if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0);
}
  unchecked {
  uint uintTemp; 
    uintTemp = c.V0; 
    // Any other A0 of 1537 or more is handled like the small default and copies one word.
    c.A3 = unchecked(c.V0 - 0x1); 
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 2, unchecked((short)(-1)), c.A3, uintTemp); }
}
  goto L_80027E90;
  L_80027DAC:;
  c.V0 = 0x3;
  if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0);
}
  goto L_80027E7C;
  L_80027E2C:;
  c.V0 = 0x80010000;
  if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);
}
  // Reads the word at 0x80008F3C. The unsigned check below calls both routines only when that
  // value is 256 or less; otherwise control goes straight to the exit.
  c.V0 = ms.ReadU32(unchecked(c.V0 - 0x70c4u));
  if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, unchecked(c.V0 - 0x70c4u), c.V0);
}
  unchecked {
  uint uintTemp; 
    uintTemp = c.V0; 
    c.V0 = (c.V0 < 0x101u) ? 1u : 0u; 
    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)257), c.V0, uintTemp); }
}
  if (c.V0 == 0) goto L_80027F00;
  // RA is loaded with the emulated return address before each call, so the callee sees the value
  // the original jal would have set.
  c.RA = 0x80027DEC;
  if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA);
}
  func_80028A78(c, m);
  c.RA = 0x80027DF4;
  if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA);
}
  func_80018A54(c, m);
  goto L_80027F00;
  L_80027E70:;
  c.V0 = 0x1;
  if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0);
}
  L_80027E7C:;
  unchecked {
  uint uintTemp; 
    uintTemp = c.V0; 
    c.A3 = unchecked(c.V0 - 0x1); 
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 2, unchecked((short)(-1)), c.A3, uintTemp); }
}
  L_80027E90:;
  c.V0 = 0x80100000;
  if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);
}
  unchecked {
  uint uintTemp; 
    uintTemp = c.V0; 
    // V0 = 0x800FC634. Adding 84 reaches the count word, and adding 184 reaches the table start at
    // 0x800FC6EC.
    c.V0 = unchecked(c.V0 - 0x39cc); 
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-14796)), c.V0, uintTemp); }
}
  c.V1 = ms.ReadU32((c.V0 + 84));
  if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 84, c.V1);
}
  unchecked {
  uint uintTemp; 
    uintTemp = c.V0; 
    c.V0 = unchecked(c.V0 + 184); 
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)184), c.V0, uintTemp); }
}
  unchecked {
  uint uintTemp; 
    uintTemp = c.V1; 
    // Each record is 16 bytes. For example, count 3 gives 0x800FC6EC + 0x30 = 0x800FC71C for the
    // record and A2 = 0x800FC720 for its copied words.
    c.V1 = (c.V1 << 4); 
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 4, c.V1, uintTemp); }
}
  unchecked {
  uint uintTemp_b; 
  uint uintTemp_a; 
    uintTemp_a = c.V1; 
    uintTemp_b = c.V0; 
    c.V1 = uintTemp_a + uintTemp_b; 
    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, uintTemp_a, uintTemp_b); }
}
  unchecked {
  uint uintTemp; 
    uintTemp = c.V1; 
    c.A2 = unchecked(c.V1 + 4); 
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 3, unchecked((short)4), c.A2, uintTemp); }
}
  // Every path that reaches this point sets A3 to 0 or 2, so the branch that only stores A0 is
  // taken only if A3 is negative.
  if ((int)c.A3 >= 0) goto L_80027EDC;
  ms.WriteU32(c.V1, c.A0);
  if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V1, c.A0);
}
  goto L_80027EE8;
  L_80027EDC:;
  ms.WriteU32(c.V1, c.A0);
  if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V1, c.A0);
}
  // Copies A3 + 1 words from A1 to A2. A3 = 2 copies three words and fills the 16-byte record; A3
  // = 0 copies one word.
  while (true) {
      {
          RecompOne.Runtime.Interrupts.Poll(c, m);
      }
  c.V0 = ms.ReadU32(c.A1);
  if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0);
}
  unchecked {
  uint uintTemp; 
    uintTemp = c.A1; 
    c.A1 = unchecked(c.A1 + 4); 
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)4), c.A1, uintTemp); }
}
  unchecked {
  uint uintTemp; 
    uintTemp = c.A3; 
    c.A3 = unchecked(c.A3 - 0x1); 
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, unchecked((short)(-1)), c.A3, uintTemp); }
}
  ms.WriteU32(c.A2, c.V0);
  if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2, c.V0);
}
  // The test comes after the store, so even A3 = 0 copies one word before the loop ends.
  if ((int)c.A3 < 0) { break; }
  unchecked {
  uint uintTemp; 
    uintTemp = c.A2; 
    c.A2 = unchecked(c.A2 + 4); 
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, unchecked((short)4), c.A2, uintTemp); }
}
  }
  unchecked {
  uint uintTemp; 
    uintTemp = c.A2; 
    c.A2 = unchecked(c.A2 + 4); 
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, unchecked((short)4), c.A2, uintTemp); }
}
  L_80027EE8:;
  c.V1 = 0x80100000;
  if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1);
}
  unchecked {
  uint uintTemp; 
    uintTemp = c.V1; 
    c.V1 = unchecked(c.V1 - 0x39cc); 
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(-14796)), c.V1, uintTemp); }
}
  // V1 is reloaded with the base because the record pointer overwrote it. The count is incremented
  // only after the record is complete.
  c.V0 = ms.ReadU32((c.V1 + 84));
  if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 84, c.V0);
}
  unchecked {
  uint uintTemp; 
    uintTemp = c.V0; 
    c.V0 = unchecked(c.V0 + 1); 
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, uintTemp); }
}
  ms.WriteU32((c.V1 + 84), c.V0);
  if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 84, c.V0);
}
  L_80027F00:;
  // Every path ends here, including the full-table path and the 0xB00 path.
  c.RA = ms.ReadU32((c.SP + 16));
  if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA);
}
  unchecked {
  uint uintTemp; 
    uintTemp = c.SP; 
    c.SP = unchecked(c.SP + 0x18); 
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, uintTemp); }
}
  return;
}
/// <summary>
/// Emulates a routine that handles each queued record in slot order and then empties the queue.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_80027E68(CpuContext c, IMemory m) {
  PSMemory ms = (PSMemory)(object)m;
  unchecked {
  uint uintTemp; 
    uintTemp = c.SP; 
    // Opens a 32-byte frame and saves S0, S1 and RA at SP+16, SP+20 and SP+24. All three are
    // restored before returning.
    c.SP = unchecked(c.SP - 0x20); 
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, uintTemp); }
}
  c.V0 = 0x80100000;
  if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);
}
  ms.WriteU32((c.SP + 20), c.S1);
  if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1);
}
  unchecked {
  uint uintTemp; 
    uintTemp = c.V0; 
    // S1 = 0x800FC6EC, the first record. S1 - 100 = 0x800FC688, the count word.
    c.S1 = unchecked(c.V0 - 0x3914); 
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 2, unchecked((short)(-14612)), c.S1, uintTemp); }
}
  ms.WriteU32((c.SP + 24), c.RA);
  if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24, c.RA);
}
  ms.WriteU32((c.SP + 16), c.S0);
  if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0);
}
  c.S0 = ms.ReadU32(unchecked(c.S1 - 100u));
  if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, unchecked(c.S1 - 100u), c.S0);
}
  // A count of zero or less skips the loop, but the count is still cleared afterwards.
  if ((int)c.S0 <= 0) goto L_80027F60;
  while (true) {
      {
          RecompOne.Runtime.Interrupts.Poll(c, m);
      }
  // Each call receives the current record's address in A0.
  c.A0 = c.S1;
  if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0);
}
  c.RA = 0x80027e98;
  if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA);
}
  func_80027EC0(c, m);
  unchecked {
  uint uintTemp; 
    uintTemp = c.S0; 
    c.S0 = unchecked(c.S0 - 0x1); 
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(-1)), c.S0, uintTemp); }
}
  // The count is read once before the loop. For example, a count of 3 visits 0x800FC6EC,
  // 0x800FC6FC and 0x800FC70C.
  if ((int)c.S0 <= 0) { break; }
  unchecked {
  uint uintTemp; 
    uintTemp = c.S1; 
    c.S1 = unchecked(c.S1 + 16); 
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)16), c.S1, uintTemp); }
}
  }
  unchecked {
  uint uintTemp; 
    uintTemp = c.S1; 
    c.S1 = unchecked(c.S1 + 16); 
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)16), c.S1, uintTemp); }
}
  L_80027F60:;
  c.RA = ms.ReadU32((c.SP + 24));
  if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24, c.RA);
}
  c.S1 = ms.ReadU32((c.SP + 20));
  if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1);
}
  c.S0 = ms.ReadU32((c.SP + 16));
  if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0);
}
  c.V0 = 0x80100000;
  if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);
}
  // Clearing the count makes the next call to func_80027D6C fill from slot 0 again.
  ms.WriteU32(unchecked(c.V0 - 0x3978u), 0);
  if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, unchecked(c.V0 - 0x3978u), 0);
}
  unchecked {
  uint uintTemp; 
    uintTemp = c.SP; 
    c.SP = unchecked(c.SP + 0x20); 
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, uintTemp); }
}
  return;
}
    }
}
