/*
 * Reads and writes single bytes through a data pointer kept in a global word, for a state block
 * passed in A0, with A1 acting as both the mode switch and the outgoing byte. A negative A1 resets
 * the block's index and counter. It then writes the complement of A1, waits on status bit 0 and on
 * func_800659D0, writes the complement again and returns the byte read at the start. A zero or
 * positive A1 picks a control halfword and waits on status bit 1 and on bit 7 of a second global
 * word. It then sends A1 and appends the received byte to the block's buffer, returning that byte
 * in V0, or 0xFFFFFFEC when func_800659D0 returns nonzero during the bit-7 wait. Each guest
 * operation is mirrored to PgxpCpu when CPU tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _padSioRW(CpuContext c, IMemory m)
    {
        // Every guest load and store below goes through ps, so m must be a PSMemory or the cast
        // throws.
        var ps = (PSMemory)m;
      // t0 to t3 keep source operand values so the Pgxp calls still receive the inputs after a
      // register is overwritten in place.
      uint t0; t0 = 0u;
      uint t1; t1 = 0u;
      uint t2; t2 = 0u;
      uint t3; t3 = 0u;
      // This is set only in the bit-7 wait of the non-negative path; when true, the send and the
      // buffer update are skipped and V0 keeps the negative result.
      bool timedOut = false;
      // The prologue opens a 32-byte frame and saves S0, S1, S2 and RA at offsets 16, 20, 24 and
      // 28; the epilogue reloads the same slots, so both must change together.
      uint sp; sp = c.SP; c.SP -= 32u;
      if (Pgxp.CpuTracking) { PgxpCpu.Addi(PgxpRegs.SP, PgxpRegs.SP, -32, sp - 32u, sp); }
      // S0 keeps the block pointer and S2 keeps A1 for the whole function, because A0 and A1 are
      // reused as scratch below.
      ps.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(PgxpRegs.S0, c.SP + 16u, c.S0); } c.S0 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(PgxpRegs.S0, PgxpRegs.A0, c.S0); }
      ps.WriteU32(c.SP + 24u, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(PgxpRegs.S2, c.SP + 24u, c.S2); } c.S2 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(PgxpRegs.S2, PgxpRegs.A1, c.S2); }
      ps.WriteU32(c.SP + 28u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(PgxpRegs.RA, c.SP + 28u, c.RA); }
      ps.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(PgxpRegs.S1, c.SP + 20u, c.S1); }
      // The sign bit of A1 selects the path: negative values take the reset path, while zero and
      // positive values take the send-and-record path.
      if (unchecked((int)c.S2 < 0))
      {
      // The data pointer lives in the global word at 2147942400 - 4064 and is reloaded before each
      // use rather than kept in a register.
      c.V0 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(PgxpRegs.V0, c.V0); }
      c.V0 = ps.ReadU32(c.V0 - 4064u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(PgxpRegs.V0, c.V0 - 4064u, c.V0); }
      c.V1 = ps.ReadU32(c.S0 + 64u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(PgxpRegs.V1, c.S0 + 64u, c.V1); }
      // The byte at the data pointer is captured before anything is written, and it becomes this
      // path's return value through S1.
      c.A0 = ps.ReadU8(c.V0 + 0u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(PgxpRegs.A0); }
      c.V0 = 255u; if (Pgxp.CpuTracking) { PgxpCpu.Const(PgxpRegs.V0, c.V0); }
      // With the index at 255 and the counter at 1, a following non-negative call raises the
      // counter to 2, stores nothing and leaves the index at 0.
      ps.WriteU8(c.S0 + 68u, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 68u, c.V0); }
      c.V0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(PgxpRegs.V0, c.V0); }
      ps.WriteU8(c.S0 + 69u, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 69u, c.V0); }
      t1 = 0u;
      t2 = c.S2;
      // NOR with zero is the bitwise complement, and only the low byte is stored; for example, A1
      // = 0xFFFFFFFE gives 0x00000001, so the byte 1 is written through the pointer taken from
      // block offset 64.
      c.V0 = ~(t1 | t2);
      if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(PgxpRegs.V0, 0, PgxpRegs.S2, c.V0, t1, t2); }
      ps.WriteU8(c.V1 + 0u, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 0u, c.V0); }
      c.V1 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(PgxpRegs.V1, c.V1); }
      c.V1 = ps.ReadU32(c.V1 - 4064u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(PgxpRegs.V1, c.V1 - 4064u, c.V1); }
      // If bit 0 of the status halfword at data pointer + 4 is already set, the wait loop below is
      // skipped.
      c.V0 = ps.ReadU16(c.V1 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(PgxpRegs.V0, c.V1 + 4u, c.V0); }
      t0 = c.V0;
      c.V0 = c.V0 & 1u; if (Pgxp.CpuTracking) { PgxpCpu.Andi(PgxpRegs.V0, PgxpRegs.V0, 1, c.V0, t0); }
      t1 = c.A0;
      c.S1 = c.A0 & 255u; if (Pgxp.CpuTracking) { PgxpCpu.Andi(PgxpRegs.S1, PgxpRegs.A0, 255, c.S1, t1); }
      if (c.V0 == 0u)
      {
      do {
    // Interrupts.Poll runs on every pass of this and the other wait loops, and the status is
    // reread through the pointer held in V1.
    Interrupts.Poll(c, m);
      c.V0 = ps.ReadU16(c.V1 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(PgxpRegs.V0, c.V1 + 4u, c.V0); }
      t2 = c.V0;
      c.V0 = c.V0 & 1u; if (Pgxp.CpuTracking) { PgxpCpu.Andi(PgxpRegs.V0, PgxpRegs.V0, 1, c.V0, t2); }
      } while (c.V0 == 0u);
      }
      // The loop calls func_800659D0 until it returns nonzero; the complement computed in its body
      // is overwritten by the next call and does not affect the result.
      while (true)
      {
    Interrupts.Poll(c, m);
      // RA is loaded with the guest return address before the call, matching what a MIPS jal would
      // leave.
      c.RA = 2147891964u; if (Pgxp.CpuTracking) { PgxpCpu.Const(PgxpRegs.RA, c.RA); }
      func_800659D0(c, m);
      if (c.V0 != 0u) break;
      t1 = 0u;
      t2 = c.S2;
      c.V0 = ~(t1 | t2);
      if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(PgxpRegs.V0, 0, PgxpRegs.S2, c.V0, t1, t2); }
      }
      // After the loop, the complement of A1 is written again, this time through the data pointer
      // reloaded from the global word.
      t1 = 0u;
      t2 = c.S2;
      c.V0 = ~(t1 | t2);
      if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(PgxpRegs.V0, 0, PgxpRegs.S2, c.V0, t1, t2); }
      c.V1 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(PgxpRegs.V1, c.V1); }
      c.V1 = ps.ReadU32(c.V1 - 4064u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(PgxpRegs.V1, c.V1 - 4064u, c.V1); }
      ps.WriteU8(c.V1 + 0u, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 0u, c.V0); }
      c.V0 = c.S1;
      if (Pgxp.CpuTracking) { PgxpCpu.Move(PgxpRegs.V0, PgxpRegs.S1, c.V0); }
      }
      else
      {
      // The first byte of the buffer at block offset 60 chooses the control value; its upper
      // nibble is compared with 8, so for example 0x85 shifted right by 4 gives 8.
      c.V0 = ps.ReadU32(c.S0 + 60u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(PgxpRegs.V0, c.S0 + 60u, c.V0); }
      c.V0 = ps.ReadU8(c.V0 + 0u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(PgxpRegs.V0); }
      c.V1 = 8u; if (Pgxp.CpuTracking) { PgxpCpu.Const(PgxpRegs.V1, c.V1); }
      t1 = c.V0;
      c.V0 = unchecked((uint)((int)c.V0 >> 4)); if (Pgxp.CpuTracking) { PgxpCpu.Sra(PgxpRegs.V0, PgxpRegs.V0, 4, c.V0, t1); }
      // A2 defaults to 136 and becomes 34 only when the nibble is 8 and the index byte at offset
      // 68 is 9 or more; because sltiu is unsigned, an index of 255 also gives 34.
      c.A2 = 136u; if (Pgxp.CpuTracking) { PgxpCpu.Const(PgxpRegs.A2, c.A2); }
      if (c.V0 == c.V1)
      {
      c.V0 = ps.ReadU8(c.S0 + 68u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(PgxpRegs.V0); }
      t2 = c.V0;
      c.V0 = (c.V0 < 9u) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(PgxpRegs.V0, PgxpRegs.V0, 9, c.V0, t2); }
      if (c.V0 == 0u)
      {
      c.A2 = 34u; if (Pgxp.CpuTracking) { PgxpCpu.Const(PgxpRegs.A2, c.A2); }
      }
      }
      // The lui/ori pair builds a fixed address; the halfword read there is stored to the global
      // word at 2147942400 + 11808, and 430 to 2147942400 + 20740, before any waiting.
      c.V0 = 528482304u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(PgxpRegs.V0, c.V0); }
      t1 = c.V0;
      c.V0 = c.V0 | 4384u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(PgxpRegs.V0, PgxpRegs.V0, 4384, c.V0, t1); }
      c.A1 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(PgxpRegs.A1, c.A1); }
      c.A1 = ps.ReadU32(c.A1 - 4064u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(PgxpRegs.A1, c.A1 - 4064u, c.A1); }
      c.A0 = ps.ReadU16(c.V0 + 0u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(PgxpRegs.A0, c.V0 + 0u, c.A0); }
      c.V1 = ps.ReadU16(c.A1 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(PgxpRegs.V1, c.A1 + 4u, c.V1); }
      c.V0 = 430u; if (Pgxp.CpuTracking) { PgxpCpu.Const(PgxpRegs.V0, c.V0); }
      c.At = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(PgxpRegs.AT, c.At); }
      ps.WriteU32(c.At + 20740u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(PgxpRegs.V0, c.At + 20740u, c.V0); }
      c.At = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(PgxpRegs.AT, c.At); }
      ps.WriteU32(c.At + 11808u, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(PgxpRegs.A0, c.At + 11808u, c.A0); }
      t1 = c.V1;
      // The code waits until bit 1 of the status halfword is set; when it is already set, V1
      // simply takes the data pointer and no poll happens.
      c.V1 = c.V1 & 2u; if (Pgxp.CpuTracking) { PgxpCpu.Andi(PgxpRegs.V1, PgxpRegs.V1, 2, c.V1, t1); }
      if (c.V1 != 0u)
      {
      c.V1 = c.A1;
      if (Pgxp.CpuTracking) { PgxpCpu.Move(PgxpRegs.V1, PgxpRegs.A1, c.V1); }
      }
      else
      {
      c.V1 = c.A1;
      if (Pgxp.CpuTracking) { PgxpCpu.Move(PgxpRegs.V1, PgxpRegs.A1, c.V1); }
      do {
    Interrupts.Poll(c, m);
      c.V0 = ps.ReadU16(c.V1 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(PgxpRegs.V0, c.V1 + 4u, c.V0); }
      t1 = c.V0;
      c.V0 = c.V0 & 2u; if (Pgxp.CpuTracking) { PgxpCpu.Andi(PgxpRegs.V0, PgxpRegs.V0, 2, c.V0, t1); }
      } while (c.V0 == 0u);
      }
      c.V0 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(PgxpRegs.V0, c.V0); }
      c.V0 = ps.ReadU32(c.V0 - 4064u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(PgxpRegs.V0, c.V0 - 4064u, c.V0); }
      c.V1 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(PgxpRegs.V1, c.V1); }
      // V1 takes the second global pointer, at 2147942400 - 4068, whose pointed-to word supplies
      // bit 7.
      c.V1 = ps.ReadU32(c.V1 - 4068u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(PgxpRegs.V1, c.V1 - 4068u, c.V1); }
      // The received byte is read before A2 is stored at data pointer + 14 and before the bit-7
      // wait, so S1 holds the byte present at this moment.
      c.A0 = ps.ReadU8(c.V0 + 0u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(PgxpRegs.A0); }
      ps.WriteU16(c.V0 + 14u, unchecked((ushort)c.A2)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(PgxpRegs.A2, c.V0 + 14u, c.A2); }
      c.V0 = ps.ReadU32(c.V1 + 0u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(PgxpRegs.V0, c.V1 + 0u, c.V0); }
      t1 = c.V0;
      c.V0 = c.V0 & 128u; if (Pgxp.CpuTracking) { PgxpCpu.Andi(PgxpRegs.V0, PgxpRegs.V0, 128, c.V0, t1); }
      t1 = c.A0;
      c.S1 = c.A0 & 255u; if (Pgxp.CpuTracking) { PgxpCpu.Andi(PgxpRegs.S1, PgxpRegs.A0, 255, c.S1, t1); }
      // If bit 7 is already set, the loop and func_800659D0 are skipped and timedOut stays false.
      if (c.V0 == 0u)
      {
      do {
    Interrupts.Poll(c, m);
      c.RA = 2147892176u; if (Pgxp.CpuTracking) { PgxpCpu.Const(PgxpRegs.RA, c.RA); }
      func_800659D0(c, m);
      timedOut = c.V0 != 0u;
      // V0 is set to 0xFFFFFFEC (-20 as an int) before the test, so a nonzero return from
      // func_800659D0 leaves this value as the result.
      c.V0 = 4294967276u; if (Pgxp.CpuTracking) { PgxpCpu.Const(PgxpRegs.V0, c.V0); }
      if (timedOut) break;
      c.V0 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(PgxpRegs.V0, c.V0); }
      c.V0 = ps.ReadU32(c.V0 - 4068u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(PgxpRegs.V0, c.V0 - 4068u, c.V0); }
      c.V0 = ps.ReadU32(c.V0 + 0u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(PgxpRegs.V0, c.V0 + 0u, c.V0); }
      t1 = c.V0;
      c.V0 = c.V0 & 128u; if (Pgxp.CpuTracking) { PgxpCpu.Andi(PgxpRegs.V0, PgxpRegs.V0, 128, c.V0, t1); }
      } while (c.V0 == 0u);
      }
      // Once bit 7 has been seen, the low byte of A1 is written through the data pointer, and only
      // then are the counter and buffer updated.
      if (!timedOut)
      {
      c.V0 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(PgxpRegs.V0, c.V0); }
      c.V0 = ps.ReadU32(c.V0 - 4064u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(PgxpRegs.V0, c.V0 - 4064u, c.V0); }
      ps.WriteU8(c.V0 + 0u, unchecked((byte)c.S2)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 0u, c.S2); }
      c.V0 = ps.ReadU8(c.S0 + 69u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(PgxpRegs.V0); }
      c.A0 = ps.ReadU8(c.S0 + 68u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(PgxpRegs.A0); }
      // The buffer address is the buffer pointer plus the index; for example, pointer P with index
      // 3 stores at P + 3.
      c.V1 = ps.ReadU32(c.S0 + 60u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(PgxpRegs.V1, c.S0 + 60u, c.V1); }
      t1 = c.V0;
      // The counter at S0+69 is incremented here. The byte is stored at the buffer pointer (S0+60)
      // plus the old index at S0+68, unless that index is 255 (func_80063C50 and the first
      // executable's func_80049978 skip it too). Only after that is the index at S0+68
      // incremented, so after a reset (index 255) the first byte received is not recorded and
      // the second lands at offset 0.
      c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(PgxpRegs.V0, PgxpRegs.V0, 1, c.V0, t1); }
      t2 = c.V1;
      t3 = c.A0;
      c.V1 = t2 + t3;
      if (Pgxp.CpuTracking) { PgxpCpu.Add(PgxpRegs.V1, PgxpRegs.V1, PgxpRegs.A0, c.V1, t2, t3); }
      ps.WriteU8(c.S0 + 69u, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 69u, c.V0); }
      if (c.A0 != 255u) { ps.WriteU8(c.V1 + 0u, unchecked((byte)c.S1)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 0u, c.S1); } }
      c.V0 = ps.ReadU8(c.S0 + 68u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(PgxpRegs.V0); }
      t1 = c.V0;
      c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(PgxpRegs.V0, PgxpRegs.V0, 1, c.V0, t1); }
      // Both counters are stored as single bytes, so 255 + 1 wraps to 0 and recording starts (or
      // starts again) at the start of the buffer.
      ps.WriteU8(c.S0 + 68u, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 68u, c.V0); }
      // The byte captured before the bit-7 wait is also this path's return value.
      c.V0 = c.S1;
      if (Pgxp.CpuTracking) { PgxpCpu.Move(PgxpRegs.V0, PgxpRegs.S1, c.V0); }
      }
      }
      // The epilogue restores RA, S2, S1 and S0 from the prologue slots and releases the 32-byte
      // frame, while V0 carries the result.
      c.RA = ps.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(PgxpRegs.RA, c.SP + 28u, c.RA); }
      c.S2 = ps.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(PgxpRegs.S2, c.SP + 24u, c.S2); }
      c.S1 = ps.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(PgxpRegs.S1, c.SP + 20u, c.S1); }
      c.S0 = ps.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(PgxpRegs.S0, c.SP + 16u, c.S0); }
      sp = c.SP; c.SP += 32u;
      if (Pgxp.CpuTracking) { PgxpCpu.Addi(PgxpRegs.SP, PgxpRegs.SP, 32, c.SP, sp); }
    }
}
