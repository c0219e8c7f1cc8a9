/*
 * Takes the signed halfword at 0x80070000-5998 as an index and updates several tables keyed by it.
 * It stores index*8 at base-5996 and a value built from two bytes at base-5994. It writes 32767
 * into a table with a 54-byte stride and clears bit (index & 31) in sixteen consecutive words. It
 * then fills three halfwords of a 16-byte slot at base-6730 from two pointer tables, and sets bits
 * 0x08 and 0x30 in a per-index flag byte. State moves only through CpuContext registers and
 * PSMemory. When Pgxp.CpuTracking is on, each step is mirrored to PgxpCpu using MIPS register
 * numbers (29 is SP, 3 is V1).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800588E4(CpuContext c, IMemory m)
        {
            // The cast requires the IMemory passed in to be a PSMemory; any other implementation
            // throws InvalidCastException here.
            var ps = (PSMemory)m;
unchecked {
            uint save, save2, save3;
            save = c.SP;
            c.SP = c.SP - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-8), c.SP, save);
            // A3 counts the passes of the bit-clearing loop below, from 0 up to 16.
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            save = c.V1;
            c.V1 = unchecked(c.V1 - 5996u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-5996), c.V1, save);
            save = c.V1;
            // T1 holds the address of the index halfword (base-5998), so the loop rereads the
            // index on every pass rather than using A1.
            c.T1 = unchecked(c.V1 - 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 3, (short)(-2), c.T1, save);
            c.T0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            c.A1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            // A1 is the index, sign-extended from 16 bits, so values 0x8000 and above act as
            // negative indexes in every later address.
            c.A1 = (uint)(short)ps.ReadU16(c.A1 - 5998u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A1 - 5998u, c.A1);
            c.A2 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            save = c.A2;
            // A2 walks a 64-byte array of sixteen words starting at base-6344, one word per loop
            // pass.
            c.A2 = unchecked(c.A2 - 6344u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(-6344), c.A2, save);
            save = c.A1;
            c.V0 = c.A1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 3, c.V0, save);
            // Stores index*8 truncated to 16 bits at base-5996; later code reads it back signed
            // and doubles it, giving a byte offset of 16*index.
            ps.WriteU16(c.V1, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1, c.V0);
            save2 = c.V0;
            save3 = c.A1;
            // The shift and subtract steps multiply the index by 54: 8x-x=7x, *4=28x, -x=27x,
            // *2=54x. For index 2 this traces 16, 14, 56, 54, 108.
            c.V0 = unchecked(unchecked(c.V0 - c.A1));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, save2, save3);
            save = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, save);
            save2 = c.V0;
            save3 = c.A1;
            c.V0 = unchecked(unchecked(c.V0 - c.A1));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, save2, save3);
            save = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, save);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ps.ReadU8(c.V1 - 6017u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = ps.ReadU8(c.A0 - 6012u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            save = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, save);
            save2 = c.A0;
            save3 = c.V1;
            // The combined value is byte(base-6017)*16 + byte(base-6012); bytes 2 and 5 give 37.
            // It is stored as a halfword at base-5994, and the same combination is rebuilt later
            // to pick a 32-byte record.
            c.A0 = unchecked(c.A0 + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, save2, save3);
            c.V1 = (uint)32767u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU16(c.At - 5994u, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.At - 5994u, c.A0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            save2 = c.At;
            save3 = c.V0;
            c.At = unchecked(c.At + c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, save2, save3);
            // Writes 32767 into the 54-byte-stride table at base-8058; for index 2 the target is
            // base-8058+108.
            ps.WriteU16(c.At - 8058u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At - 8058u, c.V1);
            // Runs exactly 16 passes. After A3 is incremented to 16 the loop breaks, and each pass
            // clears one bit in the word at A2.
            do
            {
                // Interrupts are polled once per pass, so handlers may run between the word
                // updates.
                Interrupts.Poll(c, m);
                save = c.A3;
                c.A3 = unchecked(c.A3 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)1, c.A3, save);
                c.V0 = (uint)(short)ps.ReadU16(c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T1, c.V0);
                c.V1 = ps.ReadU32(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
                save = c.V0;
                save2 = c.T0;
                // The shift count is masked to its low 5 bits, as MIPS sllv does, so index 35
                // clears bit 3 and a negative index uses its low bits too.
                c.V0 = unchecked(c.T0 << (int)(c.V0 & 31u));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, (int)(save & 31u), c.V0, save2);
                save2 = 0u;
                save3 = c.V0;
                c.V0 = ~(0u | c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, save2, save3);
                save2 = c.V1;
                save3 = c.V0;
                c.V1 = c.V1 & c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, save2, save3);
                ps.WriteU32(c.A2, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2, c.V1);
                save = c.A3;
                c.V0 = (uint)((int)c.A3 < 16 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, (short)16, c.V0, save);
                if (c.V0 == 0) break;
                save = c.A2;
                c.A2 = unchecked(c.A2 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)4, c.A2, save);
            } while (true);
            save = c.A2;
            c.A2 = unchecked(c.A2 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)4, c.A2, save);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // This halfword is read zero-extended, and only its low bit picks the branch: odd
            // values fall through and use field offset 12, even values jump to L80058B40 and use
            // offset 14.
            c.V1 = ps.ReadU16(c.V1 - 6000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 - 6000u, c.V1);
            save = c.V1;
            c.V0 = c.V1 & 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)1, c.V0, save);
            if ((int)c.V0 <= (int)(uint)0) goto L80058B40;
            save = c.V1;
            // Sign-extending, subtracting 1, then adding the sign bit before the arithmetic shift
            // divides by 2 rounding toward zero. Value 5 gives 4/2=2, value 4 gives 3/2=1, value 0
            // gives -1 rounded to 0.
            c.V0 = c.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, save);
            save = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, save);
            save = c.V0;
            c.V0 = unchecked(c.V0 - 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, save);
            save = c.V0;
            c.V1 = c.V0 >> 31;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, save);
            save2 = c.V0;
            save3 = c.V1;
            c.V0 = unchecked(c.V0 + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, save2, save3);
            save = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, save);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ps.ReadU32(c.V1 - 6044u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6044u, c.V1);
            save = c.V0;
            // The halved value times 16 selects a 16-byte entry in the table whose pointer is held
            // at base-6044.
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, save);
            save2 = c.V0;
            save3 = c.V1;
            c.V0 = unchecked(c.V0 + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, save2, save3);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // This reads back the index*8 written at base-5996; doubling it below gives the
            // 16*index slot offset used for the stores at base-6730.
            c.V1 = (uint)(short)ps.ReadU16(c.V1 - 5996u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 - 5996u, c.V1);
            c.V0 = ps.ReadU16(c.V0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 12u, c.V0);
            save = c.V1;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, save);
            goto L80058B8C;
            L80058B40:
            save = c.V1;
            c.V0 = c.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, save);
            save = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, save);
            save = c.V0;
            c.V0 = unchecked(c.V0 - 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, save);
            save = c.V0;
            c.V1 = c.V0 >> 31;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, save);
            save2 = c.V0;
            save3 = c.V1;
            c.V0 = unchecked(c.V0 + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, save2, save3);
            save = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, save);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ps.ReadU32(c.V1 - 6044u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6044u, c.V1);
            save = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, save);
            save2 = c.V0;
            save3 = c.V1;
            c.V0 = unchecked(c.V0 + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, save2, save3);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = (uint)(short)ps.ReadU16(c.V1 - 5996u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 - 5996u, c.V1);
            c.V0 = ps.ReadU16(c.V0 + 14u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 14u, c.V0);
            save = c.V1;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, save);
            L80058B8C:
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            save2 = c.At;
            save3 = c.V1;
            c.At = unchecked(c.At + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, save2, save3);
            // First halfword of the per-index 16-byte slot: base-6730 + 16*index. For index 3 that
            // is base-6730+48.
            ps.WriteU16(c.At - 6730u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At - 6730u, c.V0);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = (uint)(short)ps.ReadU16(c.V1 - 5998u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 - 5998u, c.V1);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            save2 = c.At;
            save3 = c.V1;
            c.At = unchecked(c.At + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, save2, save3);
            // The flag byte lives at base-6768 + index with a stride of 1, indexed directly by the
            // signed index rather than the stored index*8.
            c.V0 = ps.ReadU8(c.At - 6768u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            save = c.V0;
            // Bit 0x08 is set with a read-modify-write, so other bits in the flag byte are kept.
            c.V0 = unchecked(c.V0 | 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)8, c.V0, save);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            save2 = c.At;
            save3 = c.V1;
            c.At = unchecked(c.At + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, save2, save3);
            ps.WriteU8(c.At - 6768u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 6768u, c.V0);
            c.A1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            save = c.A1;
            // A1 now points at the stored index*8, which both of the following slot writes reread.
            c.A1 = unchecked(c.A1 - 5996u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-5996), c.A1, save);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU8(c.V0 - 6017u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ps.ReadU8(c.V1 - 6012u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // A0 is a pointer to an array of 32-byte records; (byte6017*16 + byte6012)*32 + A0
            // picks one. Combination 37 selects offset 1184.
            c.A0 = ps.ReadU32(c.A0 - 6032u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 6032u, c.A0);
            save = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, save);
            save2 = c.V0;
            save3 = c.V1;
            c.V0 = unchecked(c.V0 + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, save2, save3);
            save = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, save);
            save2 = c.V0;
            save3 = c.A0;
            c.V0 = unchecked(c.V0 + c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, save2, save3);
            c.V1 = (uint)(short)ps.ReadU16(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1, c.V1);
            // Offset 16 of the record goes to the second halfword of the slot, base-6728 +
            // 16*index.
            c.V0 = ps.ReadU16(c.V0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 16u, c.V0);
            save = c.V1;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, save);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            save2 = c.At;
            save3 = c.V1;
            c.At = unchecked(c.At + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, save2, save3);
            ps.WriteU16(c.At - 6728u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At - 6728u, c.V0);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The record address is rebuilt because V0 was overwritten by the loaded halfword; the
            // two bytes are read again from memory.
            c.V0 = ps.ReadU8(c.V0 - 6017u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ps.ReadU8(c.V1 - 6012u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            save = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, save);
            save2 = c.V0;
            save3 = c.V1;
            c.V0 = unchecked(c.V0 + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, save2, save3);
            save = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, save);
            save2 = c.V0;
            save3 = c.A0;
            c.V0 = unchecked(c.V0 + c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, save2, save3);
            c.V1 = (uint)(short)ps.ReadU16(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1, c.V1);
            c.V0 = ps.ReadU16(c.V0 + 18u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 18u, c.V0);
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // The zero-extended halfword at base-6120 is added to record offset 18; only the low
            // 16 bits of the sum are kept by the store to base-6726 + 16*index.
            c.A0 = ps.ReadU16(c.A0 - 6120u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 - 6120u, c.A0);
            save = c.V1;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, save);
            save2 = c.V0;
            save3 = c.A0;
            c.V0 = unchecked(c.V0 + c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, save2, save3);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            save2 = c.At;
            save3 = c.V1;
            c.At = unchecked(c.At + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, save2, save3);
            ps.WriteU16(c.At - 6726u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At - 6726u, c.V0);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = (uint)(short)ps.ReadU16(c.V1 - 5998u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 - 5998u, c.V1);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            save2 = c.At;
            save3 = c.V1;
            c.At = unchecked(c.At + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, save2, save3);
            c.V0 = ps.ReadU8(c.At - 6768u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            save = c.V0;
            // Bits 0x10 and 0x20 are set in the same per-index flag byte that received 0x08 above,
            // again keeping its other bits.
            c.V0 = unchecked(c.V0 | 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)48, c.V0, save);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            save2 = c.At;
            save3 = c.V1;
            c.At = unchecked(c.At + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, save2, save3);
            ps.WriteU8(c.At - 6768u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 6768u, c.V0);
            save = c.SP;
            // Releases the 8-byte frame reserved on entry, so the caller sees SP as it was.
            c.SP = unchecked(c.SP + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)8, c.SP, save);
            }
        }
    }
}
