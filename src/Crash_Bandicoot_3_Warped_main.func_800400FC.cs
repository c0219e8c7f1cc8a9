/*
 * Rebuilds or reuses a cached pair of packed words for an index, then fetches one more word from
 * one of two tables. Bits 16–23 of T0 select an 8-byte entry at V1+320; if bit 26 of T0 is set,
 * the entry's two words are reloaded into T9 and T8. Otherwise three bytes per stream are
 * gathered, scaled, combined with bases at V1+280 and V1+284, and run through three GTE
 * operations, and the result is stored in the entry. The bytes come either straight from the S4/S5
 * streams (GP zero) or from a bit reader driven by a control word at GP. Last, bits 9–15 of T0
 * index a word table chosen by bit 27.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800400FC(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException for any other IMemory implementation; the concrete
        // type provides the left/right partial word reads used on the GP-zero path.
        PSMemory mem = (PSMemory)m;
        // 0x800400FC: srl           $v0, $t0, 13
        c.V0 = (uint)c.T0 >> 13;
        // With the mask that follows, V0 becomes bits 16–23 of T0 times 8, the byte offset of an
        // 8-byte entry: T0 = 0x00050000 gives 0x28 = 40 = 5×8. When tracking is on, register and
        // memory steps are mirrored to PgxpCpu using MIPS register numbers (2 = V0, 8 = T0); loads
        // it cannot follow call Invalidate instead.
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 8, 13, c.V0, c.T0);
        // 0x80040100: andi          $v0, $v0, 2040
        { uint _t = c.V0; c.V0 = (uint)_t & 2040; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2040, c.V0, _t); }
        // Shifting left by 5 puts bit 26 of T0 in the sign bit, so the test rebuilds the entry
        // when that bit is clear and only reloads it when set.
        c.T8 = (uint)(int)(c.T0 << 5); if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 8, 5, c.T8, c.T0);
        if ((int)c.T8 >= 0) {
            { uint _t = c.V0; c.V0 = (uint)(int)(_t + c.V1); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _t, c.V1); }
            // V0 now addresses the entry (V1 + index×8). GP picks the byte source: zero reads raw
            // bytes from the S4/S5 streams, nonzero decodes values under a control word read from
            // GP.
            if (c.GP == 0) {
                // Bit 1 of the S4 address picks the load sequence: right-part load only, or
                // right-part then left-part load to assemble the word. S5 follows the choice made
                // from S4's address. Each pointer advances by 3 bytes.
                c.T9 = (uint)(c.S4 & 2); if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 20, 2, c.T9, c.S4);
                { uint _t = c.S4; c.S4 = (uint)(int)(_t + 3); if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 3, c.S4, _t); }
                { uint _t = c.S5; c.S5 = (uint)(int)(_t + 3); if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 3, c.S5, _t); }
                // The current A0/A1 are passed in because a partial load keeps the register bytes
                // it does not replace.
                c.A0 = mem.ReadWordRight(c.A0, (uint)(c.S4 - 3)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                if (c.T9 == 0) {
                    c.A1 = mem.ReadWordRight(c.A1, (uint)(c.S5 - 3)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                } else {
                    c.A1 = mem.ReadWordRight(c.A1, (uint)(c.S5 - 3)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    // The left-part loads use the already-advanced S4/S5, which is the original
                    // address + 3.
                    c.A0 = mem.ReadWordLeft(c.A0, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    c.A1 = mem.ReadWordLeft(c.A1, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                }
            } else {
                c.T9 = (uint)(c.S4 & 2); if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 20, 2, c.T9, c.S4);
                // One control word is consumed from GP per call. Bits 6–8, 3–5 and 0–2 give the
                // widths of three fields. Bits 25–31, 17–24 and 9–16 give a signed bias for each
                // field.
                c.At = mem.ReadU32(c.GP); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.GP, c.At);
                { uint _t = c.GP; c.GP = (uint)(int)(_t + 4); if (Pgxp.CpuTracking) PgxpCpu.Addi(28, 28, 4, c.GP, _t); }
                // Field 1 has width = (bits 6–8) + 1, from 1 to 8 bits.
                c.T8 = (uint)(int)(c.At >> 6); if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 1, 6, c.T8, c.At);
                { uint _t = c.T8; c.T8 = (uint)_t & 7; if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 7, c.T8, _t); }
                // For n in 0..7, n XOR 31 equals 31 − n, which is 32 − width. That is the
                // arithmetic shift that brings the top width bits of a left-aligned buffer down as
                // a signed value. Example: n = 2 gives width 3 and shift 29, and top bits 111
                // decode as −1.
                c.T9 = (uint)(uint)((uint)c.T8 ^ 31); if (Pgxp.CpuTracking) PgxpCpu.Ori(25, 24, 31, c.T9, c.T8);
                { uint _t = c.T8; c.T8 = (uint)(int)(_t + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 1, c.T8, _t); }
                // A3 = width − 8 is zero only for an 8-bit field. Such a field is stored exactly
                // as read, while narrower fields are added as deltas below.
                c.A3 = (uint)(uint)(c.T8 - 8); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 24, -8, c.A3, c.T8);
                { uint _t = c.T4; c.T4 = (uint)(_t + c.T8); if (Pgxp.CpuTracking) PgxpCpu.Add(12, 12, 24, c.T4, _t, c.T8); }
                // T3 (S4 stream) and SP (S5 stream) are left-aligned bit buffers whose consumed
                // bits are already shifted out. T4 holds minus the number of unread bits, and both
                // streams share it. After the width is added, T4 is positive only when the buffers
                // are short, and it then counts the bits that must come from the next word.
                c.A0 = (uint)((int)c.T3 >> (int)(c.T9 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 11, (int)c.T9 & 31, c.A0, c.T3);
                if ((int)c.T4 <= 0) {
                    c.A1 = (uint)((int)c.SP >> (int)(c.T9 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 29, (int)c.T9 & 31, c.A1, c.SP);
                } else {
                    // Refill: the old buffers move to A0/A1, a new word is loaded for each stream,
                    // and both pointers advance by 4 bytes. T8 becomes width − overflow, which is
                    // the bits left in the old buffer. The new word, shifted right by that count,
                    // is ORed in just below them before the field is extracted.
                    c.A1 = (uint)((int)c.SP >> (int)(c.T9 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 29, (int)c.T9 & 31, c.A1, c.SP);
                    c.A0 = (uint)c.T3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 11, c.A0);
                    c.A1 = (uint)c.SP; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 29, c.A1);
                    c.T3 = mem.ReadU32(c.S4); if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.S4, c.T3);
                    c.SP = mem.ReadU32(c.S5); if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.S5, c.SP);
                    { uint _t = c.S4; c.S4 = (uint)(int)(_t + 4); if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 4, c.S4, _t); }
                    { uint _t = c.S5; c.S5 = (uint)(int)(_t + 4); if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 4, c.S5, _t); }
                    { uint _t = c.T8; c.T8 = (uint)(_t - c.T4); if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 24, 12, c.T8, _t, c.T4); }
                    // Example: 2 bits remain (T4 = −2) and width is 5, so T4 = 3 and T8 = 2. The
                    // new word's top 3 bits fill the gap after the old 2 bits.
                    c.A2 = (uint)c.T3 >> (int)(c.T8 & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 11, (int)c.T8 & 31, c.A2, c.T3);
                    { uint _t = c.T8; c.T8 = (uint)c.SP >> (int)(_t & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 29, (int)_t & 31, c.T8, c.SP); }
                    { uint _t = c.A0; c.A0 = (uint)(_t | c.A2); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 6, c.A0, _t, c.A2); }
                    { uint _t = c.A1; c.A1 = (uint)(_t | c.T8); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 24, c.A1, _t, c.T8); }
                    { uint _t = c.A0; c.A0 = (uint)((int)_t >> (int)(c.T9 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, (int)c.T9 & 31, c.A0, _t); }
                    { uint _t = c.A1; c.A1 = (uint)((int)_t >> (int)(c.T9 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, (int)c.T9 & 31, c.A1, _t); }
                    // The overflow bits came from the new word, so the buffer shift that follows
                    // uses the overflow. T4 − 32 records the new word's unread bits: an overflow
                    // of 3 leaves T4 = −29.
                    c.T8 = (uint)c.T4; if (Pgxp.CpuTracking) PgxpCpu.Move(24, 12, c.T8);
                    { uint _t = c.T4; c.T4 = (uint)(int)(_t - 32); if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, -32, c.T4, _t); }
                }
                { uint _t = c.T3; c.T3 = (uint)_t << (int)(c.T8 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(11, 11, (int)c.T8 & 31, c.T3, _t); }
                // T3 has now dropped the consumed bits (the width, or the overflow after a
                // refill). SP gets the same shift on both sides of this test. For narrower fields
                // the stored byte is value + bias + previous byte.
                if (c.A3 == 0) {
                    { uint _t = c.SP; c.SP = (uint)_t << (int)(c.T8 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(29, 29, (int)c.T8 & 31, c.SP, _t); }
                } else {
                    { uint _t = c.SP; c.SP = (uint)_t << (int)(c.T8 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(29, 29, (int)c.T8 & 31, c.SP, _t); }
                    // Bias for field 1 is bits 25–31 of the control word as a signed 7-bit value,
                    // doubled. Example: 1111111 gives −1, so T9 = −2.
                    c.T9 = (uint)(int)((int)c.At >> 25); if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 1, 25, c.T9, c.At);
                    { uint _t = c.T9; c.T9 = (uint)(int)(_t << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 1, c.T9, _t); }
                    // The previous bytes at V1+272 (S4 stream) and V1+276 (S5 stream) are
                    // sign-extended before the sum, and only the low 8 bits are kept when the
                    // result is stored.
                    c.T8 = (uint)(sbyte)mem.ReadU8(c.V1 + 272); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
                    { uint _t = c.A0; c.A0 = (uint)(_t + c.T9); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 25, c.A0, _t, c.T9); }
                    { uint _t = c.A0; c.A0 = (uint)(_t + c.T8); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 24, c.A0, _t, c.T8); }
                    c.T8 = (uint)(sbyte)mem.ReadU8(c.V1 + 276); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
                    { uint _t = c.A1; c.A1 = (uint)(_t + c.T9); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 25, c.A1, _t, c.T9); }
                    { uint _t = c.A1; c.A1 = (uint)(_t + c.T8); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 24, c.A1, _t, c.T8); }
                }
                // These stored bytes make up the words read back at the end of this branch. They
                // also persist as the base for the next call's deltas.
                mem.WriteU8(c.V1 + 272, (byte)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 272, c.A0);
                mem.WriteU8(c.V1 + 276, (byte)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 276, c.A1);
                // Field 2 repeats the same read with its width from bits 3–5 and writes bytes 274
                // and 278.
                c.T8 = (uint)(int)(c.At >> 3); if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 1, 3, c.T8, c.At);
                { uint _t = c.T8; c.T8 = (uint)_t & 7; if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 7, c.T8, _t); }
                c.T9 = (uint)(uint)((uint)c.T8 ^ 31); if (Pgxp.CpuTracking) PgxpCpu.Ori(25, 24, 31, c.T9, c.T8);
                { uint _t = c.T8; c.T8 = (uint)(int)(_t + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 1, c.T8, _t); }
                c.A3 = (uint)(uint)(c.T8 - 8); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 24, -8, c.A3, c.T8);
                { uint _t = c.T4; c.T4 = (uint)(_t + c.T8); if (Pgxp.CpuTracking) PgxpCpu.Add(12, 12, 24, c.T4, _t, c.T8); }
                c.A0 = (uint)((int)c.T3 >> (int)(c.T9 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 11, (int)c.T9 & 31, c.A0, c.T3);
                if ((int)c.T4 <= 0) {
                    c.A1 = (uint)((int)c.SP >> (int)(c.T9 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 29, (int)c.T9 & 31, c.A1, c.SP);
                } else {
                    c.A1 = (uint)((int)c.SP >> (int)(c.T9 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 29, (int)c.T9 & 31, c.A1, c.SP);
                    c.A0 = (uint)c.T3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 11, c.A0);
                    c.A1 = (uint)c.SP; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 29, c.A1);
                    c.T3 = mem.ReadU32(c.S4); if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.S4, c.T3);
                    c.SP = mem.ReadU32(c.S5); if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.S5, c.SP);
                    { uint _t = c.S4; c.S4 = (uint)(int)(_t + 4); if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 4, c.S4, _t); }
                    { uint _t = c.S5; c.S5 = (uint)(int)(_t + 4); if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 4, c.S5, _t); }
                    { uint _t = c.T8; c.T8 = (uint)(_t - c.T4); if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 24, 12, c.T8, _t, c.T4); }
                    c.A2 = (uint)c.T3 >> (int)(c.T8 & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 11, (int)c.T8 & 31, c.A2, c.T3);
                    { uint _t = c.T8; c.T8 = (uint)c.SP >> (int)(_t & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 29, (int)_t & 31, c.T8, c.SP); }
                    { uint _t = c.A0; c.A0 = (uint)(_t | c.A2); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 6, c.A0, _t, c.A2); }
                    { uint _t = c.A1; c.A1 = (uint)(_t | c.T8); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 24, c.A1, _t, c.T8); }
                    { uint _t = c.A0; c.A0 = (uint)((int)_t >> (int)(c.T9 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, (int)c.T9 & 31, c.A0, _t); }
                    { uint _t = c.A1; c.A1 = (uint)((int)_t >> (int)(c.T9 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, (int)c.T9 & 31, c.A1, _t); }
                    c.T8 = (uint)c.T4; if (Pgxp.CpuTracking) PgxpCpu.Move(24, 12, c.T8);
                    { uint _t = c.T4; c.T4 = (uint)(int)(_t - 32); if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, -32, c.T4, _t); }
                }
                { uint _t = c.T3; c.T3 = (uint)_t << (int)(c.T8 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(11, 11, (int)c.T8 & 31, c.T3, _t); }
                if (c.A3 == 0) {
                    { uint _t = c.SP; c.SP = (uint)_t << (int)(c.T8 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(29, 29, (int)c.T8 & 31, c.SP, _t); }
                } else {
                    { uint _t = c.SP; c.SP = (uint)_t << (int)(c.T8 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(29, 29, (int)c.T8 & 31, c.SP, _t); }
                    // Bias for field 2 is bits 17–24 of the control word as a signed 8-bit value,
                    // not doubled.
                    c.T9 = (uint)(int)(c.At << 7); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 1, 7, c.T9, c.At);
                    { uint _t = c.T9; c.T9 = (uint)(int)((int)_t >> 24); if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 25, 24, c.T9, _t); }
                    c.T8 = (uint)(sbyte)mem.ReadU8(c.V1 + 274); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
                    { uint _t = c.A0; c.A0 = (uint)(_t + c.T9); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 25, c.A0, _t, c.T9); }
                    { uint _t = c.A0; c.A0 = (uint)(_t + c.T8); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 24, c.A0, _t, c.T8); }
                    c.T8 = (uint)(sbyte)mem.ReadU8(c.V1 + 278); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
                    { uint _t = c.A1; c.A1 = (uint)(_t + c.T9); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 25, c.A1, _t, c.T9); }
                    { uint _t = c.A1; c.A1 = (uint)(_t + c.T8); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 24, c.A1, _t, c.T8); }
                }
                // Field 2 fills byte 2 of each word and field 3 fills byte 1. Bytes 275 and 279
                // are not written here and come along unchanged in the word reads.
                mem.WriteU8(c.V1 + 274, (byte)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 274, c.A0);
                mem.WriteU8(c.V1 + 278, (byte)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 278, c.A1);
                // Field 3 takes its width from bits 0–2.
                c.T8 = (uint)c.At & 7; if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 1, 7, c.T8, c.At);
                c.T9 = (uint)(uint)((uint)c.T8 ^ 31); if (Pgxp.CpuTracking) PgxpCpu.Ori(25, 24, 31, c.T9, c.T8);
                { uint _t = c.T8; c.T8 = (uint)(int)(_t + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 1, c.T8, _t); }
                c.A3 = (uint)(uint)(c.T8 - 8); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 24, -8, c.A3, c.T8);
                { uint _t = c.T4; c.T4 = (uint)(_t + c.T8); if (Pgxp.CpuTracking) PgxpCpu.Add(12, 12, 24, c.T4, _t, c.T8); }
                c.A0 = (uint)((int)c.T3 >> (int)(c.T9 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 11, (int)c.T9 & 31, c.A0, c.T3);
                if ((int)c.T4 <= 0) {
                    c.A1 = (uint)((int)c.SP >> (int)(c.T9 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 29, (int)c.T9 & 31, c.A1, c.SP);
                } else {
                    c.A1 = (uint)((int)c.SP >> (int)(c.T9 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 29, (int)c.T9 & 31, c.A1, c.SP);
                    c.A0 = (uint)c.T3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 11, c.A0);
                    c.A1 = (uint)c.SP; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 29, c.A1);
                    c.T3 = mem.ReadU32(c.S4); if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.S4, c.T3);
                    c.SP = mem.ReadU32(c.S5); if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.S5, c.SP);
                    { uint _t = c.S4; c.S4 = (uint)(int)(_t + 4); if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 4, c.S4, _t); }
                    { uint _t = c.S5; c.S5 = (uint)(int)(_t + 4); if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 4, c.S5, _t); }
                    { uint _t = c.T8; c.T8 = (uint)(_t - c.T4); if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 24, 12, c.T8, _t, c.T4); }
                    c.A2 = (uint)c.T3 >> (int)(c.T8 & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 11, (int)c.T8 & 31, c.A2, c.T3);
                    { uint _t = c.T8; c.T8 = (uint)c.SP >> (int)(_t & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 29, (int)_t & 31, c.T8, c.SP); }
                    { uint _t = c.A0; c.A0 = (uint)(_t | c.A2); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 6, c.A0, _t, c.A2); }
                    { uint _t = c.A1; c.A1 = (uint)(_t | c.T8); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 24, c.A1, _t, c.T8); }
                    { uint _t = c.A0; c.A0 = (uint)((int)_t >> (int)(c.T9 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, (int)c.T9 & 31, c.A0, _t); }
                    { uint _t = c.A1; c.A1 = (uint)((int)_t >> (int)(c.T9 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, (int)c.T9 & 31, c.A1, _t); }
                    c.T8 = (uint)c.T4; if (Pgxp.CpuTracking) PgxpCpu.Move(24, 12, c.T8);
                    { uint _t = c.T4; c.T4 = (uint)(int)(_t - 32); if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, -32, c.T4, _t); }
                }
                { uint _t = c.T3; c.T3 = (uint)_t << (int)(c.T8 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(11, 11, (int)c.T8 & 31, c.T3, _t); }
                if (c.A3 == 0) {
                    { uint _t = c.SP; c.SP = (uint)_t << (int)(c.T8 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(29, 29, (int)c.T8 & 31, c.SP, _t); }
                } else {
                    { uint _t = c.SP; c.SP = (uint)_t << (int)(c.T8 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(29, 29, (int)c.T8 & 31, c.SP, _t); }
                    // Bias for field 3 is bits 9–16 of the control word as a signed 8-bit value.
                    c.T9 = (uint)(int)(c.At << 15); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 1, 15, c.T9, c.At);
                    { uint _t = c.T9; c.T9 = (uint)(int)((int)_t >> 24); if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 25, 24, c.T9, _t); }
                    c.T8 = (uint)(sbyte)mem.ReadU8(c.V1 + 273); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
                    { uint _t = c.A0; c.A0 = (uint)(_t + c.T9); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 25, c.A0, _t, c.T9); }
                    { uint _t = c.A0; c.A0 = (uint)(_t + c.T8); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 24, c.A0, _t, c.T8); }
                    c.T8 = (uint)(sbyte)mem.ReadU8(c.V1 + 277); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
                    { uint _t = c.A1; c.A1 = (uint)(_t + c.T9); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 25, c.A1, _t, c.T9); }
                    { uint _t = c.A1; c.A1 = (uint)(_t + c.T8); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 24, c.A1, _t, c.T8); }
                }
                mem.WriteU8(c.V1 + 273, (byte)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 273, c.A0);
                mem.WriteU8(c.V1 + 277, (byte)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 277, c.A1);
                // The words are read back so that both byte sources leave A0 and A1 holding the
                // bytes in the same packed form.
                c.A0 = mem.ReadU32(c.V1 + 272); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 272, c.A0);
                c.A1 = mem.ReadU32(c.V1 + 276); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 276, c.A1);
            }
            // The T1-masked parts of the two words are summed, multiplied by 16, added to the base
            // word at V1+280 and masked with T2. The result goes to the even GTE data registers.
            c.At = mem.ReadU32(c.V1 + 280); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.V1 + 280, c.At);
            { uint _t = c.A0; c.T9 = (uint)(_t & c.T1); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 4, 9, c.T9, _t, c.T1); }
            { uint _t = c.A1; c.T8 = (uint)(_t & c.T1); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 5, 9, c.T8, _t, c.T1); }
            { uint _t = c.T9; c.T9 = (uint)(_t + c.T8); if (Pgxp.CpuTracking) PgxpCpu.Add(25, 25, 24, c.T9, _t, c.T8); }
            { uint _t = c.T9; c.T9 = (uint)(int)(_t << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 4, c.T9, _t); }
            { uint _t = c.T9; c.T9 = (uint)(_t + c.At); if (Pgxp.CpuTracking) PgxpCpu.Add(25, 25, 1, c.T9, _t, c.At); }
            // Bits 8–15 of both words are summed, and shifting right by 4 turns their ×256
            // position into ×16, the same scale as the other value. Example: bytes 3 and 5 give
            // (0x300 + 0x500) >> 4 = 128, then the base at V1+284 is added.
            c.At = mem.ReadU32(c.V1 + 284); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.V1 + 284, c.At);
            { uint _t = c.T9; c.T9 = (uint)(_t & c.T2); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 10, c.T9, _t, c.T2); }
            { uint _t = c.A0; c.A0 = (uint)(_t & 65280); if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65280, c.A0, _t); }
            { uint _t = c.A1; c.A1 = (uint)(_t & 65280); if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 65280, c.A1, _t); }
            { uint _t = c.A0; c.T8 = (uint)(_t + c.A1); if (Pgxp.CpuTracking) PgxpCpu.Add(24, 4, 5, c.T8, _t, c.A1); }
            { uint _t = c.T8; c.T8 = (uint)_t >> 4; if (Pgxp.CpuTracking) PgxpCpu.Srl(24, 24, 4, c.T8, _t); }
            { uint _t = c.T8; c.T8 = (uint)(_t + c.At); if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 1, c.T8, _t, c.At); }
            // T9 goes to registers 0, 2 and 4 and T8 to registers 1, 3 and 5, so the three vector
            // slots in data registers 0–5 all hold the same input.
            Gte.Write(0, c.T9); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 25, c.T9);
            Gte.Write(1, c.T8); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 24, c.T8);
            Gte.Write(2, c.T9); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(2, 25, c.T9);
            Gte.Write(3, c.T8); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(3, 24, c.T8);
            Gte.Write(4, c.T9); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(4, 25, c.T9);
            Gte.Write(5, c.T8); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(5, 24, c.T8);
            // The three operations differ only in their fourth argument (1, 0, 2). After each, one
            // result register is read: 10, then 9, then 11.
            Gte.MvmvaOp(12, false, 1, 1, 3);
            c.T9 = Gte.Read(10); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 10, c.T9);
            Gte.MvmvaOp(12, false, 1, 0, 3);
            c.T8 = Gte.Read(9); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 9, c.T8);
            { uint _t = c.T9; c.T9 = (uint)(int)(_t << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(25, 25, 16, c.T9, _t); }
            { uint _t = c.T8; c.T8 = (uint)_t & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(24, 24, 65535, c.T8, _t); }
            { uint _t = c.T9; c.T9 = (uint)(_t | c.T8); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 24, c.T9, _t, c.T8); }
            // Before the third operation, T9 packs register 10 in its high half and the low 16
            // bits of register 9 in its low half.
            Gte.MvmvaOp(12, false, 1, 2, 3);
            c.T8 = Gte.Read(11); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(24, 11, c.T8);
            // The entry caches the packed pair and register 11 for the bit-26 path. Either path
            // leaves these same two values in T9 and T8.
            mem.WriteU32(c.V0 + 320, c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V0 + 320, c.T9);
            mem.WriteU32(c.V0 + 324, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V0 + 324, c.T8);
        } else {
            { uint _t = c.V0; c.V0 = (uint)(int)(_t + c.V1); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _t, c.V1); }
            // Cached path: T9 and T8 get the words last stored for this index, and no stream, GP,
            // byte or GTE state is touched.
            c.T9 = mem.ReadU32(c.V0 + 320); if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V0 + 320, c.T9);
            c.T8 = mem.ReadU32(c.V0 + 324); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V0 + 324, c.T8);
        }
        // After the mask, A0 = ((T0 >> 9) & 0x7F) × 4, and bit 27 of T0, moved into the sign of
        // A1, picks the table. Example: T0 = 0x08000200 gives offset 4 with bit 27 set, so the
        // word at V1 + 324 is read.
        c.A0 = (uint)c.T0 >> 7; if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 8, 7, c.A0, c.T0);
        c.A1 = (uint)(int)(c.T0 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, 4, c.A1, c.T0);
        // Bit 27 set reads the table at V1 + 320, the same base as the 8-byte entries. Bit 27
        // clear reads the table at S6.
        if ((int)c.A1 < 0) {
            { uint _t = c.A0; c.A0 = (uint)_t & 508; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 508, c.A0, _t); }
        } else {
            { uint _t = c.A0; c.A0 = (uint)_t & 508; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 508, c.A0, _t); }
            { uint _t = c.A0; c.A0 = (uint)(int)(_t + c.S6); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 22, c.A0, _t, c.S6); }
            // Both exits leave the fetched word in A0. This branch simply returns earlier.
            c.A0 = mem.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
            return;
        }
        { uint _t = c.A0; c.A0 = (uint)(int)(_t + c.V1); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, _t, c.V1); }
        // Offsets here step by 4, while the entries above step by 8, so this index reads single
        // words from that region.
        c.A0 = mem.ReadU32(c.A0 + 320); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 320, c.A0);
    }
}
