/*
 * Each of the two routines takes two 16-bit values in A0 and A1 and a byte in A2. It uses them to
 * find a 176-byte record through a table of 32-bit pointers, passes the values on to other
 * routines, and finally stores the result of _SsReadDeltaValue at offset 0x90 of that record. Both
 * work on a CpuContext register set over PSMemory with MIPS calling conventions: a stack frame
 * holds the saved s registers and RA, which are reloaded before SP is released. Every register
 * operation is also reported to PgxpCpu while Pgxp.CpuTracking is on, so that tracked state
 * follows the real registers. _SsContExpression passes fields read from the record to
 * func_80059AC4 and func_8005A3D4, while _SsContDamper picks _SsVmDamperOn or func_80057650
 * depending on whether the A2 byte is at least 64.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;


namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {

        /// <summary>
        /// Builds a 0x38-byte frame: S0 to S6 and RA go at 0x18 to 0x34, and the slot at 0x10
        /// carries the fifth argument of func_8005A3D4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _SsContExpression(CpuContext c, IMemory m) {
            // The cast requires a PSMemory instance; any other IMemory throws InvalidCastException
            // here.
            var mem = (PSMemory)m;
            uint oldSp = c.SP;
            c.SP -= 0x38;
            // (short)0xFFC8 is -56, the same 0x38 taken from SP on the line above.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFC8), c.SP, oldSp);
            mem.WriteU32(c.SP + 0x20, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x20, c.S2);
            // A0 and A1 are copied into saved registers because the calls below overwrite the
            // argument registers.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            mem.WriteU32(c.SP + 0x28, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x28, c.S4);
            c.S4 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
            mem.WriteU32(c.SP + 0x30, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x30, c.S6);
            uint __v0 = c.S2;
            // Shifting left 16 and then arithmetic right 16 sign-extends the low half, e.g.
            // 0x0001FFFF becomes 0xFFFFFFFF (-1).
            c.S6 = c.S2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 18, 16, c.S6, __v0);
            uint __t2 = c.S6;
            c.S6 = (uint)(((int)c.S6) >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(22, 22, 16, c.S6, __t2);
            uint __v1 = c.S6;
            // Index times 4 is the byte offset into the pointer table.
            c.V1 = c.S6 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 22, 2, c.V1, __v1);
            mem.WriteU32(c.SP + 0x2C, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x2C, c.S5);
            uint __v0_1 = c.S4;
            c.S5 = c.S4 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 20, 16, c.S5, __v0_1);
            uint __s1 = c.S5;
            c.S5 = (uint)(((int)c.S5) >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(21, 21, 16, c.S5, __s1);
            uint __a1 = c.S5;
            // 2x + x = 3x, then <<2 gives 12x, minus x gives 11x, and the <<4 further down gives
            // 176x; e.g. S5 = 2 gives 352 (0x160), the offset of the record inside the selected
            // block.
            c.V0 = c.S5 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 1, c.V0, __a1);
            uint __v0_2 = c.V0;
            uint __a1_1 = c.S5;
            c.V0 = __v0_2 + __a1_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, __v0_2, __a1_1);
            uint __v0_3 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __v0_3);
            uint __v0_4 = c.V0;
            uint __s1_1 = c.S5;
            c.V0 = __v0_4 - __s1_1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 21, c.V0, __v0_4, __s1_1);
            mem.WriteU32(c.SP + 0x34, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x34, c.RA);
            mem.WriteU32(c.SP + 0x24, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x24, c.S3);
            mem.WriteU32(c.SP + 0x1C, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x1C, c.S1);
            mem.WriteU32(c.SP + 0x18, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x18, c.S0);
            // 0x80070000 plus the offset 0xFFFFD7F0 wraps to 0x8006D7F0, so index 3 reads the word
            // at 0x8006D7FC.
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint __at = c.At;
            uint __v1_1 = c.V1;
            c.At = __at + __v1_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, __at, __v1_1);
            c.S0 = (uint)(mem.ReadU32(c.At + 0xFFFFD7F0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.At + 0xFFFFD7F0, c.S0);
            uint __v0_5 = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __v0_5);
            uint __s0 = c.S0;
            uint __v0_6 = c.V0;
            // S0 is now the record address: table entry plus 176 times the second index.
            c.S0 = __s0 + __v0_6;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, __s0, __v0_6);
            // The byte at 0x17 is used twice: as a byte offset into the record (S3) and, doubled,
            // as an index into a 16-bit array.
            c.S1 = (uint)(mem.ReadU8(c.S0 + 0x17));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(17);
            c.A0 = (uint)(mem.ReadU8(c.S0 + 0x26));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            uint __s0_1 = c.S0;
            uint __s1_2 = c.S1;
            c.S3 = __s0_1 + __s1_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(19, 16, 17, c.S3, __s0_1, __s1_2);
            c.A1 = (uint)(mem.ReadU8(c.S3 + 0x37));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            uint __a2 = c.A2;
            // Only the low byte of the caller's A2 is passed on.
            c.A2 = c.A2 & 0xFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 0xFF, c.A2, __a2);
            // RA is loaded with the return address value so the callee saves and sees what it
            // expects; control still comes back through the C# return.
            c.RA = 0x80053E48;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80059AC4(c, m);
            uint __s4 = c.S4;
            // (A0 | A1 << 8) is formed and then cut to 16 bits and sign-extended into A0; e.g. A0
            // = 2 and A1 = 3 give 0x0302 = 770.
            c.S4 = c.S4 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(20, 20, 8, c.S4, __s4);
            uint __s2 = c.S2;
            uint __s4_1 = c.S4;
            c.S2 = __s2 | __s4_1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 18, 20, c.S2, __s2, __s4_1);
            uint __s2_1 = c.S2;
            c.S2 = c.S2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 18, 16, c.S2, __s2_1);
            uint __s1_3 = c.S1;
            c.S1 = c.S1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 1, c.S1, __s1_3);
            uint __s1_4 = c.S1;
            uint __s0_2 = c.S0;
            // S1 = S0 + 2 × byte, so A3 is the 16-bit entry at 0x60 of the array indexed by the
            // 0x17 byte.
            c.S1 = __s1_4 + __s0_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 16, c.S1, __s1_4, __s0_2);
            c.A1 = (uint)(mem.ReadU8(c.S0 + 0x26));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            c.A2 = (uint)(mem.ReadU8(c.S3 + 0x37));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.A3 = (uint)(mem.ReadU16(c.S1 + 0x60));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S1 + 0x60, c.A3);
            c.V0 = (uint)(mem.ReadU8(c.S3 + 0x27));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint __s2_2 = c.S2;
            c.A0 = (uint)(((int)c.S2) >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 18, 16, c.A0, __s2_2);
            // The byte at 0x27 of the S3 position goes in the stack argument slot as the fifth
            // argument.
            mem.WriteU32(c.SP + 0x10, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
            c.RA = 0x80053E78;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005A3D4(c, m);
            // The sign-extended original indices become the arguments of _SsReadDeltaValue.
            c.A0 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
            c.A1 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
            c.RA = 0x80053E84;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _SsReadDeltaValue(c, m);
            // S0 still holds the record address, since s registers are preserved across the calls.
            mem.WriteU32(c.S0 + 0x90, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x90, c.V0);
            // Saved registers come back from the same offsets they were stored at; SP is released
            // last.
            c.RA = mem.ReadU32(c.SP + 0x34);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x34, c.RA);
            c.S6 = mem.ReadU32(c.SP + 0x30);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x30, c.S6);
            c.S5 = mem.ReadU32(c.SP + 0x2C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x2C, c.S5);
            c.S4 = mem.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x28, c.S4);
            c.S3 = mem.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x24, c.S3);
            c.S2 = mem.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x20, c.S2);
            c.S1 = mem.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x1C, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x18, c.S0);
            uint __sp = c.SP;
            c.SP = c.SP + 0x38;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, __sp);
        }

        /// <summary>
        /// Builds a 0x20-byte frame saving S0, S1, S2 and RA, keeping the original A0 and A1 in S1
        /// and S2 for the final _SsReadDeltaValue call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _SsContDamper(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            uint oldSp = c.SP;
            c.SP -= 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE0), c.SP, oldSp);
            mem.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 0x18, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            uint __v0 = c.A0;
            c.A0 = c.A0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, __v0);
            uint __a0 = c.A0;
            // Shift left 16 then arithmetic right 14 gives the sign-extended low half times 4 in
            // one step, e.g. A0 = 5 gives 20.
            c.A0 = (uint)(((int)c.A0) >> 14);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 14, c.A0, __a0);
            uint __a1 = c.A1;
            c.A1 = c.A1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, __a1);
            uint __a1_1 = c.A1;
            c.A1 = (uint)(((int)c.A1) >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, __a1_1);
            uint __a1_2 = c.A1;
            c.V0 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, __a1_2);
            uint __v0_1 = c.V0;
            uint __a1_3 = c.A1;
            c.V0 = __v0_1 + __a1_3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, __v0_1, __a1_3);
            uint __v0_2 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __v0_2);
            uint __v0_3 = c.V0;
            uint __a1_4 = c.A1;
            c.V0 = __v0_3 - __a1_4;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, __v0_3, __a1_4);
            uint __v0_4 = c.V0;
            // Same 11 × 16 = 176 stride as in _SsContExpression.
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __v0_4);
            uint __a2 = c.A2;
            c.A2 = c.A2 & 0xFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 0xFF, c.A2, __a2);
            mem.WriteU32(c.SP + 0x1C, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x1C, c.RA);
            mem.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint __at = c.At;
            uint __a0_1 = c.A0;
            c.At = __at + __a0_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, __at, __a0_1);
            // Loads from the same pointer table at 0x8006D7F0.
            c.V1 = (uint)(mem.ReadU32(c.At + 0xFFFFD7F0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.At + 0xFFFFD7F0, c.V1);
            uint __a2_1 = c.A2;
            // A2 is replaced by a 0/1 flag, so both callees get 0 or 1 in A2 rather than the byte;
            // e.g. 100 gives 0 and takes _SsVmDamperOn, while 30 gives 1 and takes func_80057650.
            c.A2 = (c.A2 < 64u) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(6, 6, 0x40, c.A2, __a2_1);
            if (c.A2 == 0u) {
                uint __v1 = c.V1;
                uint __v0_5 = c.V0;
                // Both branches compute the same record address into S0 before their call, so the
                // store at 0x90 below holds either way.
                c.S0 = __v1 + __v0_5;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, __v1, __v0_5);
                c.RA = 0x80053F28;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                _SsVmDamperOn(c, m);
                uint __s1_1 = c.S1;
                // Starts sign-extending the saved first argument; the arithmetic shift after the
                // branches finishes it.
                c.A0 = c.S1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 16, c.A0, __s1_1);
            } else {
                uint __v1_1 = c.V1;
                uint __v0_6 = c.V0;
                c.S0 = __v1_1 + __v0_6;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, __v1_1, __v0_6);
                c.RA = 0x80053F18;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80057650(c, m);
                uint __s1 = c.S1;
                c.A0 = c.S1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 16, c.A0, __s1);
            }
            uint __s2 = c.S2;
            // Same treatment for the saved second argument, so _SsReadDeltaValue gets the same
            // indices as in _SsContExpression.
            c.A1 = c.S2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 18, 16, c.A1, __s2);
            uint __a0_2 = c.A0;
            c.A0 = (uint)(((int)c.A0) >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, __a0_2);
            uint __a1_5 = c.A1;
            c.A1 = (uint)(((int)c.A1) >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, __a1_5);
            c.RA = 0x80053F3C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _SsReadDeltaValue(c, m);
            // The delta value lands at offset 0x90 of the record, as in _SsContExpression.
            mem.WriteU32(c.S0 + 0x90, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x90, c.V0);
            // Registers are reloaded before the 0x20-byte frame is released.
            c.RA = mem.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x1C, c.RA);
            c.S2 = mem.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            uint __sp = c.SP;
            c.SP = c.SP + 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, __sp);
        }

    }
}
