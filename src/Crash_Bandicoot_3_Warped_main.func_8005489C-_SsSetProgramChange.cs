/*
 * Two routines run on emulated MIPS state (CpuContext registers, PSMemory) and address the same
 * 176-byte records: a table of word pointers is indexed by the first argument times 4, and the
 * second argument times 176 selects a record from that base. _SsSetProgramChange writes the low
 * byte of its third argument into the record at offset 55 plus the record's byte at offset 23. It
 * then stores the result of _SsReadDeltaValue at offset 144. func_8005489C reads that same slot
 * byte back and passes it, with other record bytes, to func_80057E60 or func_800583E4. When
 * Pgxp.CpuTracking is set, each step is mirrored by a PgxpCpu call, and byte loads invalidate the
 * tracked register.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    // Original build: Crash Bandicoot 3: Warped
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Finds the record, then chooses by the low byte of the fourth argument. When it is zero,
        /// func_800583E4 is called. When it is nonzero and the record's bit is clear, func_80057E60
        /// is called with two extra stack arguments. When the bit is set, nothing is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("Major Code Smell", "S1481:Unused local variables should be removed", Justification = "Generated code")]
        public static void func_8005489C(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m; uint temp;
            // The 32-byte frame holds RA at +24 and the fifth and sixth call arguments at +16 and
            // +20.
            temp = c.SP; c.SP = c.SP - 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, temp);
            c.T0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
            c.T3 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(11, 6, c.T3);
            // Shifting left 16 and then arithmetic right 14 sign-extends the low 16 bits and
            // multiplies by 4 in one step, giving a word offset into the pointer table; 0xFFFF
            // becomes -4.
            temp = c.T0; c.A0 = c.T0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 8, 16, c.A0, temp);
            temp = c.A0; c.A0 = (uint)((int)c.A0 >> 14); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 14, c.A0, temp);
            temp = c.A1; c.V1 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 16, c.V1, temp);
            temp = c.V1; c.V1 = (uint)((int)c.V1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, temp);
            // Computes ((2*V1 + V1)*4 - V1)*16 = 176*V1 without a multiply; for V1 = 2 the steps
            // give 4, 6, 24, 22, 352.
            temp = c.V1; c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp);
            temp = c.V0; c.V0 = temp + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp, c.V1);
            temp = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp);
            temp = c.V0; c.V0 = temp - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, temp, c.V1);
            temp = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, temp);
            psm.WriteU32(c.SP + 24, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            c.At = 2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            temp = c.At; c.At = temp + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, temp, c.A0);
            c.V1 = psm.ReadU32(c.At - 10256); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.At - 10256, c.V1);
            c.T2 = c.A3 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(10, 7, 255, c.T2, c.A3);
            // V1 is now the record address and stays so for the rest of the function.
            temp = c.V1; c.V1 = temp + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp, c.V0);
            // This byte at +23 serves as a slot index for the bytes at +39 and +55 and as a bit
            // number into the halfword at +128.
            c.A0 = psm.ReadU8(c.V1 + 23); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            temp = c.A3; c.A3 = c.A3 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, 255, c.A3, temp);
            temp = c.V1; c.A2 = temp + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 4, c.A2, temp, c.A0);
            c.T1 = psm.ReadU8(c.A2 + 39); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            if (c.A3 != 0){
                c.V0 = (uint)(short)psm.ReadU16(c.V1 + 128); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 128, c.V0);
                temp = c.V0; c.V0 = (uint)((int)temp >> ((int)c.A0 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (int)c.A0 & 31, c.V0, temp);
                temp = c.V0; c.V0 = c.V0 & 1; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, temp);
                // Tests bit (byte23 & 31) of the sign-extended halfword at +128; when it is set,
                // only A0 is computed and the function returns without a call.
                if (c.V0 != 0){
                    temp = c.A1; c.A0 = c.A1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 8, c.A0, temp);
                }
                else
                {
                    temp = c.A1; c.A0 = c.A1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 8, c.A0, temp);
                    // Packs the original second argument into the high byte and the first argument
                    // into the low byte, then sign-extends from 16 bits; A0 = 3 and A1 = 2 give
                    // 0x0203 = 515.
                    temp = c.A0; c.A0 = c.T0 | temp; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 8, 4, c.A0, c.T0, temp);
                    temp = c.A0; c.A0 = c.A0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, temp);
                    temp = c.A0; c.A0 = (uint)((int)c.A0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, temp);
                    // The second call argument is the record byte at +38, and the third is the
                    // slot byte that _SsSetProgramChange writes.
                    c.A1 = psm.ReadU8(c.V1 + 38); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    c.A2 = psm.ReadU8(c.A2 + 55); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                    temp = c.T3; c.A3 = c.T3 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 11, 255, c.A3, temp);
                    // The MIPS stack argument layout places the fifth argument at SP+16 and the
                    // sixth at SP+20: the low byte of the fourth argument and the slot byte at
                    // +39.
                    psm.WriteU32(c.SP + 16, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 16, c.T2);
                    psm.WriteU32(c.SP + 20, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 20, c.T1);
                    // RA is loaded with the return address for this call, so it was saved at SP+24
                    // earlier.
                    c.RA = 2147830072; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80057E60(c, m);
                }
            }
            else
            {
                // Same packing and register arguments as the other call, but func_800583E4
                // receives no stack arguments.
                temp = c.A1; c.A0 = c.A1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 8, c.A0, temp);
                temp = c.A0; c.A0 = c.T0 | temp; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 8, 4, c.A0, c.T0, temp);
                temp = c.A0; c.A0 = c.A0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, temp);
                temp = c.A0; c.A0 = (uint)((int)c.A0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, temp);
                c.A1 = psm.ReadU8(c.V1 + 38); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                c.A2 = psm.ReadU8(c.A2 + 55); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                temp = c.T3; c.A3 = c.T3 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 11, 255, c.A3, temp);
                c.RA = 2147830112; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800583E4(c, m);
            }
            // RA is reloaded from the frame because the calls above overwrote it.
            c.RA = psm.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            temp = c.SP; c.SP = c.SP + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, temp);
            return;
        }
        /// <summary>
        /// Finds the same record as func_8005489C, stores a byte into the slot chosen by the
        /// record's byte at +23, then caches _SsReadDeltaValue's result in the record at +144.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("Major Code Smell", "S1481:Unused local variables should be removed", Justification = "Generated code")]
        public static void _SsSetProgramChange(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m; uint temp;
            temp = c.SP; c.SP = c.SP - 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, temp);
            // Sign-extends the first argument to 16 bits and multiplies it by 4 to index the word
            // table.
            temp = c.A0; c.A0 = c.A0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, temp);
            temp = c.A0; c.A0 = (uint)((int)c.A0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, temp);
            temp = c.A0; c.V1 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, temp);
            temp = c.A1; c.A1 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, temp);
            temp = c.A1; c.A1 = (uint)((int)c.A1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, temp);
            // These four steps yield 176 times the sign-extended second argument, the record
            // stride.
            temp = c.A1; c.V0 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, temp);
            temp = c.V0; c.V0 = temp + c.A1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, temp, c.A1);
            temp = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp);
            temp = c.V0; c.V0 = temp - c.A1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, temp, c.A1);
            psm.WriteU32(c.SP + 20, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            // S0 is saved because it holds the record address across the _SsReadDeltaValue call
            // and must be restored for this function's caller.
            psm.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.At = 2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            temp = c.At; c.At = temp + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, temp, c.V1);
            c.S0 = psm.ReadU32(c.At - 10256); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.At - 10256, c.S0);
            temp = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, temp);
            temp = c.S0; c.S0 = temp + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, temp, c.V0);
            c.V0 = psm.ReadU8(c.S0 + 23); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            temp = c.V0; c.V0 = c.S0 + temp; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, temp);
            // Stores the low byte of the third argument at record + byte23 + 55, which
            // func_8005489C later reads as its third call argument.
            psm.WriteU8(c.V0 + 55, (byte)c.A2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 55, c.A2);
            c.RA = 2147830216; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A0 and A1 still hold the sign-extended arguments and A2 is unchanged at this call.
            _SsReadDeltaValue(c, m);
            // The V0 result is written as a word at record offset 144.
            psm.WriteU32(c.S0 + 144, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144, c.V0);
            c.RA = psm.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            // S0 and RA are restored from the frame before it is released.
            c.S0 = psm.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            temp = c.SP; c.SP = c.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, temp);
            return;
        }
    }
}
