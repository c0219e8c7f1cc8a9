/*
 * Three routines that reach entries through a table of pointers based at 0x8006D7F0, then either
 * store a pair of 16-bit values or hand them on. The first two sign-extend a 16-bit index and load
 * a block pointer from that table. They then read the word at offset 152 of the chosen entry: when
 * it is not 1 they write the two values at offsets 88 and 90, and when it is 1 they pass them to
 * func_80059C54 with A3 set to 1. SsSeqGetVol packs two ids into one 16-bit argument and forwards
 * it to _SsVmGetSeqVol. Each routine opens a 24-byte frame that holds the caller's return address
 * at SP+16 and restores both before returning.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Takes a 16-bit index in A0 and two values in A1 and A2; the index picks a pointer from
        /// the table, and the entry that pointer names decides whether the values are stored or
        /// passed on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80056D4C(CpuContext c, IMemory m)
        {
            // The cast requires the memory passed in to be a PSMemory; any other IMemory throws
            // InvalidCastException.
            var mem = (PSMemory)m;

            uint oldSp = c.SP;
            c.SP = c.SP - 24;
            // When tracking is on, each register operation is mirrored into PgxpCpu with its
            // register numbers (29 is SP) and the value before the write, so every old value has
            // to be captured before the register changes.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, oldSp);

            // Sign-extend the index and scale it to a word offset
            uint oldA0 = c.A0;
            c.A0 = c.A0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, oldA0);
            oldA0 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, oldA0);
            oldA0 = c.A0;
            // A0 = 0x0002 gives offset 8, while A0 = 0xFFFF sign-extends to -1 and gives
            // 0xFFFFFFFC, which reaches one word below the table base.
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, oldA0);

            // Saving RA lets the type-1 branch overwrite c.RA for its call without losing the
            // caller's return address.
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);

            // Look up the entry pointer in the table
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint oldAt = c.At;
            uint oldV0 = c.V0;
            c.At = oldAt + oldV0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, oldAt, oldV0);
            // 0x80070000 - 0x2810 puts the table base at 0x8006D7F0, so index 2 reads the pointer
            // at 0x8006D7F8.
            c.A3 = mem.ReadU32(c.At - 0x2810);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.At - 0x2810, c.A3);

            // Get entry type
            c.V1 = mem.ReadU32(c.A3 + 152);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 + 152, c.V1);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            // For any type other than 1, only the low 16 bits of A1 and A2 are written, to offsets
            // 88 and 90 of the entry.
            if (c.V1 != c.V0)
            {
                mem.WriteU16(c.A3 + 88, (ushort)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A3 + 88, c.A1);
                mem.WriteU16(c.A3 + 90, (ushort)c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A3 + 90, c.A2);
            }
            else
            {
                // A0 still holds the sign-extended index here, so func_80059C54 receives the
                // index, the two values cut to 16 bits, and 1 in A3.
                uint oldA1 = c.A1;
                c.A1 = c.A1 & 0xFFFF;  // zero_ext
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, (ushort)0xFFFF, c.A1, oldA1);
                uint oldA2 = c.A2;
                c.A2 = c.A2 & 0xFFFF;  // zero_ext
                if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, (ushort)0xFFFF, c.A2, oldA2);

                // Set up for call
                c.A3 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                // c.RA carries the return address value into the callee; control comes back here
                // through the ordinary C# return.
                c.RA = 0x80056D9C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80059C54(c, m);
            }

            // Reloading RA from the frame undoes the overwrite made for the call, so the caller
            // sees its own return address again.
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            oldSp = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, oldSp);
        }

        /// <summary>
        /// Works like func_80056D4C, but a second 16-bit index in A1 selects an entry at a 176-byte
        /// stride inside the block the table points to, and the two values arrive in A2 and A3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80056DAC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            uint oldSp = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, oldSp);

            // T0 keeps the raw first argument because A0 is reused for the table offset, and the
            // type-1 branch needs the original value again.
            c.T0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);

            // Sign-extend the first index and scale it to a word offset
            uint oldT0 = c.T0;
            c.A0 = c.T0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 8, 16, c.A0, oldT0);
            uint oldA0 = c.A0;
            // Shifting right by 14 instead of 16 sign-extends and multiplies by 4 in one step, so
            // 0x0003 gives 12.
            c.A0 = (uint)((int)c.A0 >> 14);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 14, c.A0, oldA0);

            // Sign-extend the second index and multiply it by 11
            uint oldA1 = c.A1;
            c.V1 = c.A1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 16, c.V1, oldA1);
            uint oldV1 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, oldV1);
            oldV1 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, oldV1);
            uint oldV0 = c.V0;
            oldV1 = c.V1;
            c.V0 = oldV0 + oldV1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, oldV0, oldV1);
            oldV0 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, oldV0);
            oldV0 = c.V0;
            oldV1 = c.V1;
            // 3*V1 shifted left by 2 is 12*V1, and subtracting V1 leaves 11*V1; index 3 gives 33.
            c.V0 = oldV0 - oldV1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, oldV0, oldV1);

            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);

            // Look up the entry block in the table
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint oldAt = c.At;
            oldA0 = c.A0;
            c.At = oldAt + oldA0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, oldAt, oldA0);
            c.V1 = mem.ReadU32(c.At - 0x2810);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.At - 0x2810, c.V1);

            // Calculate entry address
            oldV0 = c.V0;
            // The shift by 4 makes the stride 11*16 = 176 bytes, so index 3 lands 528 bytes past
            // the block pointer.
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, oldV0);
            oldV1 = c.V1;
            oldV0 = c.V0;
            c.A0 = oldV1 + oldV0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 2, c.A0, oldV1, oldV0);

            // Get entry type
            c.V1 = mem.ReadU32(c.A0 + 152);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 152, c.V1);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            // For any type other than 1, the low halves of A2 and A3 are stored at offsets 88 and
            // 90 of the selected entry.
            if (c.V1 != c.V0)
            {
                mem.WriteU16(c.A0 + 88, (ushort)c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A0 + 88, c.A2);
                mem.WriteU16(c.A0 + 90, (ushort)c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.A0 + 90, c.A3);
            }
            else
            {
                oldA1 = c.A1;
                // The call gets one packed id, with the second index in the high byte over the raw
                // first argument; first 2 and second 3 give 0x0302. Any bits of the first argument
                // above bit 7 are ORed into the same byte as the second index.
                c.A0 = c.A1 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 8, c.A0, oldA1);
                oldT0 = c.T0;
                oldA0 = c.A0;
                c.A0 = oldT0 | oldA0;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 8, 4, c.A0, oldT0, oldA0);
                oldA0 = c.A0;
                c.A0 = c.A0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, oldA0);
                oldA0 = c.A0;
                c.A0 = (uint)((int)c.A0 >> 16);  // sign extend
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, oldA0);
                uint oldA2 = c.A2;
                // Each value moves down one register to fill A1 and A2, matching the argument
                // layout func_80056D4C uses for the same callee.
                c.A1 = c.A2 & 0xFFFF;  // zero_ext
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 6, (ushort)0xFFFF, c.A1, oldA2);
                uint oldA3 = c.A3;
                c.A2 = c.A3 & 0xFFFF;  // zero_ext
                if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 7, (ushort)0xFFFF, c.A2, oldA3);
                c.A3 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                c.RA = 0x80056E28;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80059C54(c, m);
            }

            // Reloading RA and releasing the 24 bytes must mirror the prologue exactly, or the
            // caller returns with a shifted stack.
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            oldSp = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, oldSp);
        }

        /// <summary>
        /// Packs two ids the same way as the type-1 branch of func_80056DAC and moves the A2 and A3
        /// arguments down to A1 and A2 before calling _SsVmGetSeqVol; nothing after the call
        /// touches V0 or V1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SsSeqGetVol(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            uint oldSp = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, oldSp);
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);

            // Combine both ids into one sign-extended 16-bit value
            uint oldA1 = c.A1;
            c.A1 = c.A1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, oldA1);
            uint oldA0 = c.A0;
            oldA1 = c.A1;
            c.A0 = oldA0 | oldA1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 5, c.A0, oldA0, oldA1);
            oldA0 = c.A0;
            c.A0 = c.A0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, oldA0);
            oldA0 = c.A0;
            // A0 = 0x05 and A1 = 0x81 pack to 0x8105, which becomes 0xFFFF8105 because bit 15 is
            // set.
            c.A0 = (uint)((int)c.A0 >> 16);  // sign extend
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, oldA0);

            // These moves must come after the packing, because the packing has to finish reading
            // A1 before A1 is overwritten.
            c.A1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
            c.A2 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 7, c.A2);
            c.RA = 0x80056E5C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _SsVmGetSeqVol(c, m);

            // The RA reload undoes the overwrite made for the call before the frame is released.
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            oldSp = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, oldSp);
        }
    }
}
