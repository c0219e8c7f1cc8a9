/*
 * Reads one byte through a byte cursor held in a record and acts on it. The first argument,
 * sign-extended from 16 bits, picks a word from the table at 0x8006D7F0; that word plus 176 times
 * the second argument (also sign-extended) is the record address kept in S3. A byte with its top
 * bit set stores its high nibble at record offset 0x16 (0xFF for 0xF0) and its low nibble at 0x17,
 * then takes more data bytes; a byte with the top bit clear reuses the value already at 0x16 and
 * is itself the first data byte. Handlers are words at 0x8006D750 through 0x8006D760, called
 * indirectly through Dispatcher.Call. V0 returns 0, 1 after a 0x2F byte in the 0xF0/0xFF case, or
 * 0xFFFFFFFF from the entry check; the last two also call _SsSeqGetEof.
 */
#pragma warning disable CS8981, CS0162
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    // MIPS function func_800562A4(arg0, arg1)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800562A4(CpuContext c, IMemory m)
    {
            // The direct cast throws InvalidCastException if m is any other IMemory, so callers
            // must pass a PSMemory.
            var mem = (PSMemory)m;

      {
        // Opens a 48-byte frame; offsets 0x10 through 0x28 hold the seven registers saved below.
        uint old = c.SP;
        c.SP = c.SP - 48;
        // Each step mirrors itself into PgxpCpu only when CpuTracking is on, passing register
        // numbers (29 is SP) and the new and old values; the state in c changes the same way
        // either way.
        if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0xffd0)), c.SP, old);
      }
      { uint old = c.A0; c.V0 = c.A0 << 16; if (CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, old); }
      { uint old = c.V0; c.T2 = (uint)((int)c.V0 >> 16); if (CpuTracking) PgxpCpu.Sra(10, 2, 16, c.T2, old); }
      { c.V0 = 0x80070000; if (CpuTracking) PgxpCpu.Lui(2, c.V0); }
      { uint old = c.V0; c.V0 = c.V0 - 0x2810; if (CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0xd7f0)), c.V0, old); }
      { uint old = c.T2; c.A2 = c.T2 << 2; if (CpuTracking) PgxpCpu.Sll(6, 10, 2, c.A2, old); }
      { uint a = c.A2; uint b = c.V0; c.A2 = a + b; if (CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, a, b); }
      { uint old = c.A1; c.V0 = c.A1 << 16; if (CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, old); }
      { uint old = c.V0; c.T0 = (uint)((int)c.V0 >> 16); if (CpuTracking) PgxpCpu.Sra(8, 2, 16, c.T0, old); }
      { uint old = c.T0; c.V0 = c.T0 << 1; if (CpuTracking) PgxpCpu.Sll(2, 8, 1, c.V0, old); }
      { uint a = c.V0; uint b = c.T0; c.V0 = a + b; if (CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, a, b); }
      { uint old = c.V0; c.V0 = c.V0 << 2; if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old); }
      { uint a = c.V0; uint b = c.T0; c.V0 = a - b; if (CpuTracking) PgxpCpu.Sub(2, 2, 8, c.V0, a, b); }
      { uint old = c.V0; c.V0 = c.V0 << 4; if (CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, old); }
      // By now T2 and T0 are the two arguments sign-extended from their low 16 bits, A2 =
      // 0x8006D7F0 + 4*T2 addresses a table word, and V0 = 176*T0 built from shifts and adds: T0 =
      // 2 gives 6, 24, 22, then 352. S0 to S5 and RA are saved before any call can overwrite them
      // and are reloaded at L_80056620.
      mem.WriteU32(c.SP + 0x24, c.S5); if (CpuTracking) PgxpCpu.Sw(21, c.SP + 0x24, c.S5);
      mem.WriteU32(c.SP + 0x28, c.RA); if (CpuTracking) PgxpCpu.Sw(31, c.SP + 0x28, c.RA);
      mem.WriteU32(c.SP + 0x20, c.S4); if (CpuTracking) PgxpCpu.Sw(20, c.SP + 0x20, c.S4);
      mem.WriteU32(c.SP + 0x1C, c.S3); if (CpuTracking) PgxpCpu.Sw(19, c.SP + 0x1C, c.S3);
      mem.WriteU32(c.SP + 0x18, c.S2); if (CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
      mem.WriteU32(c.SP + 0x14, c.S1); if (CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
      mem.WriteU32(c.SP + 0x10, c.S0); if (CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
      // S3 = table word + 176*T0 is the record address used by every path below; the record's
      // first word is the byte cursor.
      c.V1 = mem.ReadU32(c.A2); if (CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
      { uint a = c.V1; uint b = c.V0; c.S3 = a + b; if (CpuTracking) PgxpCpu.Add(19, 3, 2, c.S3, a, b); }
      // The cursor is written back plus one before any branch, so the byte loaded into S2 is
      // consumed on every path, including the 0xFFFFFFFF exit.
      c.A3 = mem.ReadU32(c.S3); if (CpuTracking) PgxpCpu.Lw(7, c.S3, c.A3);
      { uint old = c.A3; c.T1 = c.A3 + 1; if (CpuTracking) PgxpCpu.Addi(9, 7, (short)0x0001, c.T1, old); }
      mem.WriteU32(c.S3, c.T1); if (CpuTracking) PgxpCpu.Sw(9, c.S3, c.T1);
      // The table word is reloaded and added to 176*T0 again, giving the same address as S3, to
      // reach the record's word at offset 0x98.
      c.V1 = mem.ReadU32(c.A2); if (CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
      c.S2 = mem.ReadU8(c.A3); if (CpuTracking) PgxpCpu.Invalidate(18);
      { uint a = c.V0; uint b = c.V1; c.V0 = a + b; if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, a, b); }
      c.V0 = mem.ReadU32(c.V0 + 0x98); if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x98, c.V0);
      c.V1 = 0x401; if (CpuTracking) PgxpCpu.Const(3, c.V1);
      { uint old = c.V0; c.V0 = c.V0 & 0x401; if (CpuTracking) PgxpCpu.Andi(2, 2, 0x0401, c.V0, old); }
      // The end-position comparison below runs only when bits 0x001 and 0x400 of that word are
      // both set; otherwise control goes to the top-bit test with S5 already 0.
      if (c.V0 != c.V1)
      {
        /*delay slot*/
        c.S5 = 0; if (CpuTracking) PgxpCpu.Move(21, 0, c.S5);
        // Each delay-slot step is repeated after its branch because it runs whether or not the
        // branch is taken; the copy outside the block covers the fall-through.
        goto L_80056360;
      }
      // S5 is the value returned by every path through L_80056620 except the 0xFFFFFFFF exit; only
      // L_800565D8 changes it, to 1.
      c.S5 = 0; if (CpuTracking) PgxpCpu.Move(21, 0, c.S5);
      c.V1 = mem.ReadU32(c.S3 + 0x10); if (CpuTracking) PgxpCpu.Lw(3, c.S3 + 0x10, c.V1);
      { uint old = c.V1; c.V0 = c.V1 + 1; if (CpuTracking) PgxpCpu.Addi(2, 3, (short)0x0001, c.V0, old); }
      // T1 equals the word at offset 0x10 plus one exactly when the old cursor equalled that word:
      // with both at 0x80100020, each side is 0x80100021 and the exit below runs.
      if (c.T1 != c.V0)
      {
        /*delay slot*/
        { uint old = c.S2; c.V0 = c.S2 & 0x80; if (CpuTracking) PgxpCpu.Andi(2, 18, 0x0080, c.V0, old); }
        goto L_80056364;
      }
      { uint old = c.S2; c.V0 = c.S2 & 0x80; if (CpuTracking) PgxpCpu.Andi(2, 18, 0x0080, c.V0, old); }
      // The exit passes the signed index and record number, with the byte just after the position
      // held at offset 0x10 as A2, then returns 0xFFFFFFFF without writing offsets 0x16 or 0x17.
      c.A0 = c.T2; if (CpuTracking) PgxpCpu.Move(4, 10, c.A0);
      c.A2 = mem.ReadU8(c.V1 + 1); if (CpuTracking) PgxpCpu.Invalidate(6);
      c.A1 = c.T0; if (CpuTracking) PgxpCpu.Move(5, 8, c.A1);
      c.RA = 0x80056358; if (CpuTracking) PgxpCpu.Const(31, c.RA);
      _SsSeqGetEof(c, m);
      c.V0 = 0xFFFFFFFF; if (CpuTracking) PgxpCpu.Const(2, c.V0);
      goto L_80056620;
      L_80056360:
      { uint old = c.S2; c.V0 = c.S2 & 0x80; if (CpuTracking) PgxpCpu.Andi(2, 18, 0x0080, c.V0, old); }
      // Top-bit test on the consumed byte: clear goes to L_800564C0 to reuse the value at offset
      // 0x16; set continues with the low nibble stored at offset 0x17.
      L_80056364:
      if (c.V0 == 0)
      {
        /*delay slot*/
        { uint old = c.S2; c.V0 = c.S2 & 0xF; if (CpuTracking) PgxpCpu.Andi(2, 18, 0x000F, c.V0, old); }
        goto L_800564C0;
      }
      { uint old = c.S2; c.V0 = c.S2 & 0xF; if (CpuTracking) PgxpCpu.Andi(2, 18, 0x000F, c.V0, old); }
      { mem.WriteU8(c.S3 + 0x17, (byte)c.V0); if (CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 0x17, c.V0); }
      { uint old = c.S2; c.A2 = c.S2 & 0xF0; if (CpuTracking) PgxpCpu.Andi(6, 18, 0x00F0, c.A2, old); }
      c.V0 = 0xC0; if (CpuTracking) PgxpCpu.Const(2, c.V0);
      // The high nibble in A2 picks the case: an exact 0xC0 test, then the signed less-than-193
      // test splits 0x90 and 0xB0 from 0xE0 and 0xF0. A byte of 0x93 stores 3 at offset 0x17 and
      // goes to L_800563BC; nibbles 0x80, 0xA0 and 0xD0 match nothing and return 0 with only
      // offset 0x17 written.
      if (c.A2 == c.V0)
      {
        /*delay slot*/
        { uint old = c.A2; c.V0 = (int)c.A2 < 193 ? 1U : 0U; if (CpuTracking) PgxpCpu.Slti(2, 6, unchecked((short)(0x00c1)), c.V0, old); }
        goto L_80056444;
      }
      { uint old = c.A2; c.V0 = (int)c.A2 < 193 ? 1U : 0U; if (CpuTracking) PgxpCpu.Slti(2, 6, unchecked((short)(0x00c1)), c.V0, old); }
      if (c.V0 == 0)
      {
        /*delay slot*/
        c.V0 = 0x90; if (CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L_800563A0;
      }
      c.V0 = 0x90; if (CpuTracking) PgxpCpu.Const(2, c.V0);
      if (c.A2 == c.V0)
      {
        /*delay slot*/
        c.V0 = 0xB0; if (CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L_800563BC;
      }
      c.V0 = 0xB0; if (CpuTracking) PgxpCpu.Const(2, c.V0);
      if (c.A2 == c.V0)
      {
        /*delay slot*/
        { uint old = c.A0; c.A0 = c.A0 << 16; if (CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, old); }
        goto L_80056418;
      }
      { uint old = c.A0; c.A0 = c.A0 << 16; if (CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, old); }
      // Unmatched nibble below 0xC1: return 0.
      c.V0 = c.S5; if (CpuTracking) PgxpCpu.Move(2, 21, c.V0);
      goto L_80056620;
      L_800563A0:
      c.V0 = 0xE0; if (CpuTracking) PgxpCpu.Const(2, c.V0);
      if (c.A2 == c.V0)
      {
        /*delay slot*/
        c.V0 = 0xF0; if (CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L_80056474;
      }
      // V0 is set to 0xFF on the way to L_80056498, so 0xFF rather than 0xF0 is what that path
      // stores at offset 0x16.
      c.V0 = 0xF0; if (CpuTracking) PgxpCpu.Const(2, c.V0);
      if (c.A2 == c.V0)
      {
        /*delay slot*/
        c.V0 = 0xFF; if (CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L_80056498;
      }
      c.V0 = 0xFF; if (CpuTracking) PgxpCpu.Const(2, c.V0);
      c.V0 = c.S5; if (CpuTracking) PgxpCpu.Move(2, 21, c.V0);
      goto L_80056620;
      L_800563BC:
      { uint old = c.A0; c.S1 = c.A0 << 16; if (CpuTracking) PgxpCpu.Sll(17, 4, 16, c.S1, old); }
      { uint old = c.S1; c.S1 = (uint)((int)c.S1 >> 16); if (CpuTracking) PgxpCpu.Sra(17, 17, 16, c.S1, old); }
      // S1 and S0 keep the sign-extended index and record number across _SsReadDeltaValue, because
      // A0 and A1 are reloaded from them after it returns.
      c.A0 = c.S1; if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
      { uint old = c.A1; c.S0 = c.A1 << 16; if (CpuTracking) PgxpCpu.Sll(16, 5, 16, c.S0, old); }
      { uint old = c.S0; c.S0 = (uint)((int)c.S0 >> 16); if (CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, old); }
      // The 0x90 case takes two more bytes: the cursor goes to the old value plus one, then plus
      // two, leaving S2 and S4 as the data; a cursor of 0x100 reads 0x100 and 0x101 and ends at
      // 0x102.
      c.V1 = mem.ReadU32(c.S3); if (CpuTracking) PgxpCpu.Lw(3, c.S3, c.V1);
      c.V0 = 0x90; if (CpuTracking) PgxpCpu.Const(2, c.V0);
      { mem.WriteU8(c.S3 + 0x16, (byte)c.V0); if (CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 0x16, c.V0); }
      { uint old = c.V1; c.V0 = c.V1 + 1; if (CpuTracking) PgxpCpu.Addi(2, 3, (short)0x0001, c.V0, old); }
      mem.WriteU32(c.S3, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.S3, c.V0);
      c.S2 = mem.ReadU8(c.V1); if (CpuTracking) PgxpCpu.Invalidate(18);
      { uint old = c.V1; c.V0 = c.V1 + 2; if (CpuTracking) PgxpCpu.Addi(2, 3, (short)0x0002, c.V0, old); }
      mem.WriteU32(c.S3, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.S3, c.V0);
      c.S4 = mem.ReadU8(c.V1 + 1); if (CpuTracking) PgxpCpu.Invalidate(20);
      c.A1 = c.S0; if (CpuTracking) PgxpCpu.Move(5, 16, c.A1);
      c.RA = 0x800563FC; if (CpuTracking) PgxpCpu.Const(31, c.RA);
      // The V0 left by _SsReadDeltaValue is stored at record offset 0x90 before V0 is reused for
      // the handler address.
      _SsReadDeltaValue(c, m);
      c.A0 = c.S1; if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
      c.A1 = c.S0; if (CpuTracking) PgxpCpu.Move(5, 16, c.A1);
      mem.WriteU32(c.S3 + 0x90, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.S3 + 0x90, c.V0);
      c.V0 = 0x80070000; if (CpuTracking) PgxpCpu.Lui(2, c.V0);
      // The 0x90 handler is the word at 0x8006D750, called at L_80056554 with A0 the index, A1 the
      // record number, and A2 and A3 the two data bytes.
      c.V0 = mem.ReadU32(c.V0 - 0x28B0); if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x28B0, c.V0);
      c.A2 = c.S2; if (CpuTracking) PgxpCpu.Move(6, 18, c.A2);
      goto L_80056554;
      L_80056418:
      { uint old = c.A0; c.A0 = (uint)((int)c.A0 >> 16); if (CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, old); }
      c.V0 = 0xB0; if (CpuTracking) PgxpCpu.Const(2, c.V0);
      // The 0xB0 case takes one data byte into A2 and calls the word at 0x8006D760; A1's sign
      // extension finishes at L_80056610.
      c.V1 = mem.ReadU32(c.S3); if (CpuTracking) PgxpCpu.Lw(3, c.S3, c.V1);
      { mem.WriteU8(c.S3 + 0x16, (byte)c.V0); if (CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 0x16, c.V0); }
      { uint old = c.V1; c.V0 = c.V1 + 1; if (CpuTracking) PgxpCpu.Addi(2, 3, (short)0x0001, c.V0, old); }
      mem.WriteU32(c.S3, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.S3, c.V0);
      c.A2 = mem.ReadU8(c.V1); if (CpuTracking) PgxpCpu.Invalidate(6);
      c.V0 = 0x80070000; if (CpuTracking) PgxpCpu.Lui(2, c.V0);
      c.V0 = mem.ReadU32(c.V0 - 0x28A0); if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x28A0, c.V0);
      { uint old = c.A1; c.A1 = c.A1 << 16; if (CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, old); }
      goto L_80056610;
      L_80056444:
      { uint old = c.A0; c.A0 = c.A0 << 16; if (CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, old); }
      { uint old = c.A0; c.A0 = (uint)((int)c.A0 >> 16); if (CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, old); }
      c.V0 = 0xC0; if (CpuTracking) PgxpCpu.Const(2, c.V0);
      // The 0xC0 case follows the same one-byte path as 0xB0 but uses the handler word at
      // 0x8006D754.
      c.V1 = mem.ReadU32(c.S3); if (CpuTracking) PgxpCpu.Lw(3, c.S3, c.V1);
      { mem.WriteU8(c.S3 + 0x16, (byte)c.V0); if (CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 0x16, c.V0); }
      { uint old = c.V1; c.V0 = c.V1 + 1; if (CpuTracking) PgxpCpu.Addi(2, 3, (short)0x0001, c.V0, old); }
      mem.WriteU32(c.S3, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.S3, c.V0);
      c.A2 = mem.ReadU8(c.V1); if (CpuTracking) PgxpCpu.Invalidate(6);
      c.V0 = 0x80070000; if (CpuTracking) PgxpCpu.Lui(2, c.V0);
      c.V0 = mem.ReadU32(c.V0 - 0x28AC); if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x28AC, c.V0);
      { uint old = c.A1; c.A1 = c.A1 << 16; if (CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, old); }
      goto L_80056610;
      L_80056474:
      { uint old = c.A0; c.A0 = c.A0 << 16; if (CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, old); }
      { uint old = c.A0; c.A0 = (uint)((int)c.A0 >> 16); if (CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, old); }
      c.V1 = 0xE0; if (CpuTracking) PgxpCpu.Const(3, c.V1);
      // The 0xE0 case moves the cursor by one without loading that byte, so A2 still holds the
      // nibble 0xE0 when the word at 0x8006D758 is called at L_800565B0.
      c.V0 = mem.ReadU32(c.S3); if (CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
      { uint old = c.A1; c.A1 = c.A1 << 16; if (CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, old); }
      { mem.WriteU8(c.S3 + 0x16, (byte)c.V1); if (CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 0x16, c.V1); }
      { uint old = c.V0; c.V0 = c.V0 + 1; if (CpuTracking) PgxpCpu.Addi(2, 2, (short)0x0001, c.V0, old); }
      mem.WriteU32(c.S3, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.S3, c.V0);
      goto L_800565B0;
      L_80056498:
      c.V1 = mem.ReadU32(c.S3); if (CpuTracking) PgxpCpu.Lw(3, c.S3, c.V1);
      { mem.WriteU8(c.S3 + 0x16, (byte)c.V0); if (CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 0x16, c.V0); }
      { uint old = c.V1; c.V0 = c.V1 + 1; if (CpuTracking) PgxpCpu.Addi(2, 3, (short)0x0001, c.V0, old); }
      mem.WriteU32(c.S3, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.S3, c.V0);
      c.A2 = mem.ReadU8(c.V1); if (CpuTracking) PgxpCpu.Invalidate(6);
      // For 0xF0 the next byte goes into A2: 0x2F leads to L_800565D8 and a return of 1; any other
      // value goes to the handler word at 0x8006D75C through L_80056600.
      c.V0 = 0x2F; if (CpuTracking) PgxpCpu.Const(2, c.V0);
      if (c.A2 == c.V0) goto L_800565D8;
      { uint old = c.A0; c.A0 = c.A0 << 16; if (CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, old); }
      goto L_80056600;
      L_800564C0:
      c.V1 = mem.ReadU8(c.S3 + 0x16); if (CpuTracking) PgxpCpu.Invalidate(3);
      c.V0 = 0xC0; if (CpuTracking) PgxpCpu.Const(2, c.V0);
      if (c.V1 == c.V0)
      {
        /*delay slot*/
        { uint old = c.V1; c.V0 = (int)c.V1 < 193 ? 1U : 0U; if (CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)(0x00c1)), c.V0, old); }
        goto L_80056584;
      }
      { uint old = c.V1; c.V0 = (int)c.V1 < 193 ? 1U : 0U; if (CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)(0x00c1)), c.V0, old); }
      if (c.V0 == 0)
      {
        /*delay slot*/
        c.V0 = 0x90; if (CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L_800564F0;
      }
      c.V0 = 0x90; if (CpuTracking) PgxpCpu.Const(2, c.V0);
      if (c.V1 == c.V0)
      {
        /*delay slot*/
        c.V0 = 0xB0; if (CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L_8005650C;
      }
      c.V0 = 0xB0; if (CpuTracking) PgxpCpu.Const(2, c.V0);
      if (c.V1 == c.V0)
      {
        /*delay slot*/
        { uint old = c.A0; c.A0 = c.A0 << 16; if (CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, old); }
        goto L_80056568;
      }
      { uint old = c.A0; c.A0 = c.A0 << 16; if (CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, old); }
      c.V0 = c.S5; if (CpuTracking) PgxpCpu.Move(2, 21, c.V0);
      goto L_80056620;
      L_800564F0:
      c.V0 = 0xE0; if (CpuTracking) PgxpCpu.Const(2, c.V0);
      if (c.V1 == c.V0)
      {
        /*delay slot*/
        c.V0 = 0xFF; if (CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L_800565A4;
      }
      c.V0 = 0xFF; if (CpuTracking) PgxpCpu.Const(2, c.V0);
      if (c.V1 == c.V0)
      {
        /*delay slot*/
        { uint old = c.S2; c.A2 = c.S2 & 0xFF; if (CpuTracking) PgxpCpu.Andi(6, 18, 0x00FF, c.A2, old); }
        goto L_800565CC;
      }
      { uint old = c.S2; c.A2 = c.S2 & 0xFF; if (CpuTracking) PgxpCpu.Andi(6, 18, 0x00FF, c.A2, old); }
      c.V0 = c.S5; if (CpuTracking) PgxpCpu.Move(2, 21, c.V0);
      goto L_80056620;
      L_8005650C:
      { uint old = c.A0; c.S1 = c.A0 << 16; if (CpuTracking) PgxpCpu.Sll(17, 4, 16, c.S1, old); }
      { uint old = c.S1; c.S1 = (uint)((int)c.S1 >> 16); if (CpuTracking) PgxpCpu.Sra(17, 17, 16, c.S1, old); }
      c.A0 = c.S1; if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
      { uint old = c.A1; c.S0 = c.A1 << 16; if (CpuTracking) PgxpCpu.Sll(16, 5, 16, c.S0, old); }
      { uint old = c.S0; c.S0 = (uint)((int)c.S0 >> 16); if (CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, old); }
      // Stored 0x90 reads only one more byte, into S4, because S2 already supplies the first data
      // byte; from the _SsReadDeltaValue call on it matches the top-bit 0x90 path.
      c.V1 = mem.ReadU32(c.S3); if (CpuTracking) PgxpCpu.Lw(3, c.S3, c.V1);
      { uint old = c.V1; c.V0 = c.V1 + 1; if (CpuTracking) PgxpCpu.Addi(2, 3, (short)0x0001, c.V0, old); }
      mem.WriteU32(c.S3, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.S3, c.V0);
      c.S4 = mem.ReadU8(c.V1); if (CpuTracking) PgxpCpu.Invalidate(20);
      c.A1 = c.S0; if (CpuTracking) PgxpCpu.Move(5, 16, c.A1);
      c.RA = 0x8005653C; if (CpuTracking) PgxpCpu.Const(31, c.RA);
      _SsReadDeltaValue(c, m);
      c.A0 = c.S1; if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
      c.A1 = c.S0; if (CpuTracking) PgxpCpu.Move(5, 16, c.A1);
      c.A2 = c.S2; if (CpuTracking) PgxpCpu.Move(6, 18, c.A2);
      mem.WriteU32(c.S3 + 0x90, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.S3 + 0x90, c.V0);
      c.V0 = 0x80070000; if (CpuTracking) PgxpCpu.Lui(2, c.V0);
      c.V0 = mem.ReadU32(c.V0 - 0x28B0); if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x28B0, c.V0);
      L_80056554:
      c.A3 = c.S4; if (CpuTracking) PgxpCpu.Move(7, 20, c.A3);
      c.RA = 0x80056560;
      Dispatcher.Call(c, m, c.V0);
      c.V0 = c.S5; if (CpuTracking) PgxpCpu.Move(2, 21, c.V0);
      goto L_80056620;
      L_80056568:
      { uint old = c.A0; c.A0 = (uint)((int)c.A0 >> 16); if (CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, old); }
      { uint old = c.A1; c.A1 = c.A1 << 16; if (CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, old); }
      { uint old = c.A1; c.A1 = (uint)((int)c.A1 >> 16); if (CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, old); }
      c.V0 = 0x80070000; if (CpuTracking) PgxpCpu.Lui(2, c.V0);
      // Stored 0xB0 passes S2 as A2 and calls the same handler word as its top-bit path without
      // moving the cursor again; stored 0xC0 below does the same with 0x8006D754.
      c.V0 = mem.ReadU32(c.V0 - 0x28A0); if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x28A0, c.V0);
      c.A2 = c.S2; if (CpuTracking) PgxpCpu.Move(6, 18, c.A2);
      goto L_80056614;
      L_80056584:
      { uint old = c.A0; c.A0 = c.A0 << 16; if (CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, old); }
      { uint old = c.A0; c.A0 = (uint)((int)c.A0 >> 16); if (CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, old); }
      { uint old = c.A1; c.A1 = c.A1 << 16; if (CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, old); }
      { uint old = c.A1; c.A1 = (uint)((int)c.A1 >> 16); if (CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, old); }
      c.V0 = 0x80070000; if (CpuTracking) PgxpCpu.Lui(2, c.V0);
      c.V0 = mem.ReadU32(c.V0 - 0x28AC); if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x28AC, c.V0);
      c.A2 = c.S2; if (CpuTracking) PgxpCpu.Move(6, 18, c.A2);
      goto L_80056614;
      L_800565A4:
      { uint old = c.A0; c.A0 = c.A0 << 16; if (CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, old); }
      { uint old = c.A0; c.A0 = (uint)((int)c.A0 >> 16); if (CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, old); }
      { uint old = c.A1; c.A1 = c.A1 << 16; if (CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, old); }
      L_800565B0:
      c.V0 = 0x80070000; if (CpuTracking) PgxpCpu.Lui(2, c.V0);
      c.V0 = mem.ReadU32(c.V0 - 0x28A8); if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x28A8, c.V0);
      { uint old = c.A1; c.A1 = (uint)((int)c.A1 >> 16); if (CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, old); }
      c.RA = 0x800565C4;
      Dispatcher.Call(c, m, c.V0);
      c.V0 = c.S5; if (CpuTracking) PgxpCpu.Move(2, 21, c.V0);
      goto L_80056620;
      L_800565CC:
      c.V0 = 0x2F; if (CpuTracking) PgxpCpu.Const(2, c.V0);
      // Stored 0xFF tests the consumed byte itself for 0x2F; any other value reaches the handler
      // word at 0x8006D75C with that byte in A2.
      if (c.A2 != c.V0) goto L_800565FC;
      // S5 is set to 1 before the call so that the value, kept in a register saved across calls,
      // becomes V0 afterwards; _SsSeqGetEof gets the sign-extended index, record number and 0x2F.
      L_800565D8:
      c.S5 = 1; if (CpuTracking) PgxpCpu.Const(21, c.S5);
      { uint old = c.A0; c.A0 = c.A0 << 16; if (CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, old); }
      { uint old = c.A0; c.A0 = (uint)((int)c.A0 >> 16); if (CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, old); }
      { uint old = c.A1; c.A1 = c.A1 << 16; if (CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, old); }
      { uint old = c.A1; c.A1 = (uint)((int)c.A1 >> 16); if (CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, old); }
      c.A2 = 0x2F; if (CpuTracking) PgxpCpu.Const(6, c.A2);
      c.RA = 0x800565F4; if (CpuTracking) PgxpCpu.Const(31, c.RA);
      _SsSeqGetEof(c, m);
      c.V0 = c.S5; if (CpuTracking) PgxpCpu.Move(2, 21, c.V0);
      goto L_80056620;
      L_800565FC:
      { uint old = c.A0; c.A0 = c.A0 << 16; if (CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, old); }
      L_80056600:
      { uint old = c.A0; c.A0 = (uint)((int)c.A0 >> 16); if (CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, old); }
      { uint old = c.A1; c.A1 = c.A1 << 16; if (CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, old); }
      c.V0 = 0x80070000; if (CpuTracking) PgxpCpu.Lui(2, c.V0);
      c.V0 = mem.ReadU32(c.V0 - 0x28A4); if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x28A4, c.V0);
      L_80056610:
      { uint old = c.A1; c.A1 = (uint)((int)c.A1 >> 16); if (CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, old); }
      // Common call point for the one-byte handlers; paths that arrive here directly already have
      // A1 sign-extended, so they skip the step above.
      L_80056614:
      c.RA = 0x8005661C;
      Dispatcher.Call(c, m, c.V0);
      c.V0 = c.S5; if (CpuTracking) PgxpCpu.Move(2, 21, c.V0);
      // Every path arrives with its result already in V0; the saved registers and RA are reloaded
      // and the 48-byte frame is released, so SP matches its value on entry.
      L_80056620:
      c.RA = mem.ReadU32(c.SP + 0x28); if (CpuTracking) PgxpCpu.Lw(31, c.SP + 0x28, c.RA);
      c.S5 = mem.ReadU32(c.SP + 0x24); if (CpuTracking) PgxpCpu.Lw(21, c.SP + 0x24, c.S5);
      c.S4 = mem.ReadU32(c.SP + 0x20); if (CpuTracking) PgxpCpu.Lw(20, c.SP + 0x20, c.S4);
      c.S3 = mem.ReadU32(c.SP + 0x1C); if (CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1C, c.S3);
      c.S2 = mem.ReadU32(c.SP + 0x18); if (CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
      c.S1 = mem.ReadU32(c.SP + 0x14); if (CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
      c.S0 = mem.ReadU32(c.SP + 0x10); if (CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
      {
        uint old = c.SP;
        c.SP = c.SP + 48;
        if (CpuTracking) PgxpCpu.Addi(29, 29, (short)0x0030, c.SP, old);
      }
    }
}
