/*
 * Clamps the two signed 16-bit values at offsets 4 and 6 of the record whose address arrives in A0
 * into 0..limit-1, using two halfword limits from fixed globals, and writes them back. It then
 * fills a block of words starting at 0x8006F980 from that record, the caller's A1 and constants.
 * When the halfword at offset 0 and the clamped X are both multiples of 64 the block is six words.
 * Otherwise it is thirteen words, three of them built from func_8005D96C results. The block's
 * address is then handed to func_8005D920, and the method returns 0 in V0. When Pgxp.CpuTracking
 * is set, the register and memory steps are also reported to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005D178(CpuContext c, IMemory m) {
            // m must be a PSMemory; any other IMemory implementation makes this cast throw
            // InvalidCastException.
            PSMemory memory = (PSMemory)m;
            uint prev, lhs, rhs;

            // Opens a 0x40-byte stack frame and saves RA, S1 and S0 at SP+0x38, +0x34 and +0x30;
            // the same slots are reloaded at the end before the frame is released.
            prev = c.SP;
            c.SP -= 0x40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-64, c.SP, prev);
            // T0 keeps the record address because A0 is reused for the X value and later as a call
            // argument; T1 likewise keeps the caller's A1 for the block words built below.
            c.T0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
            memory.WriteU32(c.SP + 0x38u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x38u, c.RA);
            memory.WriteU32(c.SP + 0x34u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x34u, c.S1);
            memory.WriteU32(c.SP + 0x30u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x30u, c.S0);
            // The (short) cast sign-extends the halfword, so a stored value such as 0xFFFB is seen
            // as -5 by the signed test below and clamps to 0.
            c.A0 = (uint)(short)memory.ReadU16(c.T0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.T0 + 4u, c.A0);
            c.T1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 5, c.T1);

            // Clamp the X coordinate to the display width.
            if ((int)c.A0 < 0) {
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            } else {
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                c.V0 = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The X limit is the signed halfword at 0x8006E894 (0x80070000 - 0x176C); V1 keeps
                // it so limit-1 can be recomputed in either branch.
                c.V0 = (uint)(short)memory.ReadU16(c.V0 - 0x176Cu);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 0x176Cu, c.V0);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                prev = c.V0;
                c.V0 -= 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, prev);
                lhs = c.V0;
                rhs = c.A0;
                // Worked example with limit 320: x = 400 gives 319 < 400, so V0 = 319; x = 100
                // fails the test and V0 = 100. With a limit of 0, V0 is -1 and any x >= 0 also
                // yields -1, stored as 0xFFFF.
                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, lhs, rhs);
                if (c.V0 != 0u) {
                    prev = c.V1;
                    c.V0 = c.V1 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)-1, c.V0, prev);
                } else {
                    prev = c.V1;
                    c.V0 = c.V1 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)-1, c.V0, prev);
                    // In range: the original x, copied into A1 above, overwrites the limit-1 value
                    // just computed.
                    c.V0 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                }
            }

            // Y is loaded before the clamped X is stored; they are separate halfwords, so this
            // order does not change either result.
            c.A1 = (uint)(short)memory.ReadU16(c.T0 + 6u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.T0 + 6u, c.A1);
            memory.WriteU16(c.T0 + 4u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T0 + 4u, c.V0);

            // Clamp the Y coordinate to the display height.
            if ((int)c.A1 < 0) {
                c.A0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                c.V1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            } else {
                c.A0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                c.V0 = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The Y limit is the halfword at 0x8006E896, directly after the X limit.
                c.V0 = (uint)(short)memory.ReadU16(c.V0 - 0x176Au);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 0x176Au, c.V0);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                prev = c.V0;
                c.V0 -= 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, prev);
                lhs = c.V0;
                rhs = c.A1;
                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, lhs, rhs);
                if (c.V0 != 0u) {
                    prev = c.V1;
                    // Unlike X, the clamped Y ends up in V1, which is the register stored at
                    // offset 6 in both branches below.
                    c.V1 -= 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-1, c.V1, prev);
                } else {
                    prev = c.V1;
                    c.V1 -= 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-1, c.V1, prev);
                    c.V1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                }
            }

            // This read is not sign-extended, but only the low 6 bits survive the mask, so the
            // value is the same either way.
            c.V0 = memory.ReadU16(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0, c.V0);
            prev = c.V0;
            c.V0 &= 0x3Fu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)63, c.V0, prev);

            // aligned is true only when both the halfword at offset 0 and the clamped X are
            // multiples of 64: 128 and 64 give true, 128 and 100 give false. X is not examined
            // when the first test already fails.
            bool aligned;
            if (c.V0 != 0u) {
                // Both branches store clamped Y at offset 6 before anything reads the word at
                // offset 4, so the later whole-word reads of T0+4 carry both clamped values.
                memory.WriteU16(c.T0 + 6u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.T0 + 6u, c.V1);
                aligned = false;
            } else {
                memory.WriteU16(c.T0 + 6u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.T0 + 6u, c.V1);
                c.V0 = memory.ReadU16(c.T0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 4u, c.V0);
                prev = c.V0;
                c.V0 &= 0x3Fu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)63, c.V0, prev);
                aligned = c.V0 == 0u;
                // Top half of the aligned branch's first block word; its low 16 bits are set to
                // 0xFFFF there.
                c.V0 = 0x05FF_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }

            // Thirteen words go to 0x8006F980..0x8006F9B0. The first holds 0x08 in its top byte,
            // matching the eight words stored after it up to 0x8006F9A0, and in its low 24 bits
            // the address 0x8006F9A4. The word at that address is 0x03FFFFFF, whose top byte
            // matches the three words written after it from the func_8005D96C results.
            if (!aligned) {
                c.A1 = 0x00FF_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                prev = c.A1;
                c.A1 |= 0xFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)65535, c.A1, prev);
                c.A0 = 0xE4FF_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                prev = c.A0;
                c.A0 |= 0xFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)65535, c.A0, prev);
                c.A3 = 0x03FF_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                c.A2 = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                prev = c.A2;
                c.A2 -= 0x65Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)-1628, c.A2, prev);
                // 0x8006F9A4 & 0x00FFFFFF | 0x08000000 gives 0x0806F9A4, the value stored at
                // 0x8006F980.
                lhs = c.A2;
                rhs = c.A1;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 6, 5, c.V0, lhs, rhs);
                c.V1 = 0x0800_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                c.S0 = 0xE300_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                c.S1 = 0xE500_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                c.At = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                memory.WriteU32(c.At - 0x680u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x680u, c.V0);
                c.V0 = 0xE600_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The caller's A1 keeps its low 24 bits under top byte 0x60; 0x80123456 becomes
                // 0x60123456, stored at 0x8006F998.
                lhs = c.T1;
                rhs = c.A1;
                c.A1 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 9, 5, c.A1, lhs, rhs);
                c.V1 = 0x6000_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                lhs = c.A1;
                rhs = c.V1;
                c.A1 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 3, c.A1, lhs, rhs);
                c.At = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                memory.WriteU32(c.At - 0x670u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x670u, c.V0);
                c.V0 = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Reads a pointer held at 0x8006E964 and then the word it points to, so that
                // pointer has to address readable memory.
                c.V0 = memory.ReadU32(c.V0 - 0x169Cu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x169Cu, c.V0);
                c.V1 = 0xE100_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.At = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                memory.WriteU32(c.At - 0x67Cu, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At - 0x67Cu, c.S0);
                c.At = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                memory.WriteU32(c.At - 0x678u, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 0x678u, c.A0);
                c.At = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                memory.WriteU32(c.At - 0x674u, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At - 0x674u, c.S1);
                c.A0 = memory.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                prev = c.T1;
                // Bit 31 of the caller's A1 moves to bit 10 and is merged with 0xE1000000:
                // 0x80123456 gives 0xE1000400, while a value with bit 31 clear gives 0xE1000000.
                c.V0 = c.T1 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 9, 31, c.V0, prev);
                prev = c.V0;
                c.V0 <<= 10;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 10, c.V0, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                c.At = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                memory.WriteU32(c.At - 0x668u, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At - 0x668u, c.A1);
                prev = c.A0;
                // Only the low 11 bits of the pointed-to word are kept: 0x1ABC & 0x7FF = 0x2BC,
                // which ORed with 0xE1000400 gives 0xE10006BC, stored at 0x8006F994.
                c.A0 &= 0x7FFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)2047, c.A0, prev);
                lhs = c.A0;
                rhs = c.V0;
                c.A0 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, lhs, rhs);
                c.At = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                memory.WriteU32(c.At - 0x66Cu, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 0x66Cu, c.A0);
                // The record's first word goes to 0x8006F99C unchanged; its second word, now
                // holding clamped X and Y, goes to 0x8006F9A0.
                c.V0 = memory.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                prev = c.A3;
                c.A3 |= 0xFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, (ushort)65535, c.A3, prev);
                c.At = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                memory.WriteU32(c.At - 0x664u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x664u, c.V0);
                c.V0 = memory.ReadU32(c.T0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 4u, c.V0);
                // Stores 0x03FFFFFF at 0x8006F9A4, the address carried in the low 24 bits of the
                // block's first word.
                memory.WriteU32(c.A2, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A2, c.A3);
                c.At = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                memory.WriteU32(c.At - 0x660u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x660u, c.V0);

                // func_8005D96C is called with 3, 4 and 5 in A0. Each V0 result is ORed with its
                // own top byte (0xE3, 0xE4, 0xE5) and stored at 0x8006F9A8, 0x8006F9AC and
                // 0x8006F9B0. RA is loaded with a fixed return address before each call.
                c.A0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x8005_D2F0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8005D96C(c, memory);
                lhs = c.V0;
                // The result is ORed with S0, which was set to 0xE3000000 before the call.
                rhs = c.S0;
                c.V0 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 16, c.V0, lhs, rhs);
                c.At = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                memory.WriteU32(c.At - 0x658u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x658u, c.V0);

                c.A0 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x8005_D304u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8005D96C(c, memory);
                // The 0xE4 top byte is loaded fresh after the call rather than held in a saved
                // register like the other two.
                c.V1 = 0xE400_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                c.At = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                memory.WriteU32(c.At - 0x654u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x654u, c.V0);

                c.A0 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x8005_D31Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8005D96C(c, memory);
                lhs = c.V0;
                rhs = c.S1;
                c.V0 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, lhs, rhs);
                c.At = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                memory.WriteU32(c.At - 0x650u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x650u, c.V0);
            } else {
                // Six words go to 0x8006F980..0x8006F994. The first is 0x05FFFFFF, whose top byte
                // matches the five words stored after it and whose low 24 bits are all set. No
                // func_8005D96C calls are made on this path.
                prev = c.V0;
                c.V0 |= 0xFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, prev);
                c.V1 = 0x00FF_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                prev = c.V1;
                c.V1 |= 0xFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)65535, c.V1, prev);
                c.At = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                memory.WriteU32(c.At - 0x680u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x680u, c.V0);
                c.V0 = 0xE600_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Here the caller's A1 keeps its low 24 bits under top byte 0x02 instead of 0x60;
                // 0x80123456 becomes 0x02123456, stored at 0x8006F98C.
                lhs = c.T1;
                rhs = c.V1;
                c.V1 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 9, 3, c.V1, lhs, rhs);
                c.A1 = 0x0200_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.At = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                memory.WriteU32(c.At - 0x67Cu, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x67Cu, c.V0);
                c.V0 = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = memory.ReadU32(c.V0 - 0x169Cu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x169Cu, c.V0);
                lhs = c.V1;
                rhs = c.A1;
                c.V1 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 5, c.V1, lhs, rhs);
                // This is the same pointer lookup and bit-31 packing as the other branch, but the
                // packed word goes to 0x8006F988 instead of 0x8006F994.
                c.A0 = memory.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                prev = c.T1;
                c.V0 = c.T1 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 9, 31, c.V0, prev);
                prev = c.V0;
                c.V0 <<= 10;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 10, c.V0, prev);
                c.At = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                memory.WriteU32(c.At - 0x674u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 0x674u, c.V1);
                c.V1 = 0xE100_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                prev = c.A0;
                c.A0 &= 0x7FFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)2047, c.A0, prev);
                lhs = c.A0;
                rhs = c.V0;
                c.A0 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, lhs, rhs);
                c.At = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                memory.WriteU32(c.At - 0x678u, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 0x678u, c.A0);
                // The record's two words are copied to 0x8006F990 and 0x8006F994, four words
                // earlier than in the longer block.
                c.V0 = memory.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                c.At = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                memory.WriteU32(c.At - 0x670u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x670u, c.V0);
                c.V0 = memory.ReadU32(c.T0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 4u, c.V0);
                c.At = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                memory.WriteU32(c.At - 0x66Cu, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x66Cu, c.V0);
            }

            // Both branches leave the block starting at 0x8006F980, and that address is passed to
            // func_8005D920 in A0.
            c.A0 = 0x8007_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            prev = c.A0;
            c.A0 -= 0x680u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-1664, c.A0, prev);
            c.RA = 0x8005_D3B8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005D920(c, memory);
            // V0 = 0 is the return value. RA, S1 and S0 are then reloaded from the frame so the
            // caller sees its own values again.
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            c.RA = memory.ReadU32(c.SP + 0x38u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x38u, c.RA);
            c.S1 = memory.ReadU32(c.SP + 0x34u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x34u, c.S1);
            c.S0 = memory.ReadU32(c.SP + 0x30u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x30u, c.S0);
            prev = c.SP;
            c.SP += 0x40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)64, c.SP, prev);
        }
    }
}
