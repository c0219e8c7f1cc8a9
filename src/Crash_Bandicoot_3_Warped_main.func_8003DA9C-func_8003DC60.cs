/*
 * Two routines that work only through the shared CpuContext registers and the PSMemory view of
 * memory, passing values between each other and their callees in registers rather than as
 * parameters. func_8003DA9C takes a result from the GTE, clamps and scales several values, and
 * mixes a colour through Dpcs plus a byte lookup. It writes an eight-word record at S7+4 and then
 * tail-calls func_80040B98. func_8003DC60 chains calls whose outcome is read back from T8,
 * choosing between two continuations. Whenever Pgxp CpuTracking is on, each register operation is
 * mirrored to PgxpCpu so its tracking follows the same values.
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Expects V1, T0, T5, FP, A2 and S7 to be set by the caller, and leaves T9 and A0 set for
    /// func_80040B98. The sign bit of A1 is computed once and then steers four later choices: the
    /// V0 adjustment, the shift amount for the Dpcs factor, the offset shift, and the second
    /// constant pair.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003DA9C(CpuContext c, IMemory m) {
        // Throws InvalidCastException if m is not a PSMemory.
        PSMemory _m = (PSMemory)m;
        // lhs and rhs keep the operand values from before each operation, so the Pgxp calls see
        // the inputs as well as the result.
        uint lhs, rhs, word;

        Gte.Nclip();
        c.V0 = _m.ReadU32(c.V1 + 0x120);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V1 + 0x120, c.V0);
        c.T8 = _m.ReadU32(c.V1 + 0xF0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(24, c.V1 + 0xF0, c.T8);
        lhs = c.V0;
        c.V0 >>= 17;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Srl(2, 2, 17, c.V0, lhs);
        lhs = c.T8;
        rhs = c.V0;
        // V0 = T8 - (word at V1+0x120 >> 17); the sign test below treats the difference as signed.
        c.V0 = lhs - rhs;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(2, 24, 2, c.V0, lhs, rhs);
        // The shift runs in both arms; the negative arm then overwrites V0 with 0, so V0 becomes
        // max(diff, 0) * 4.
        if ((int)c.V0 >= 0)
        {
            lhs = c.V0;
            c.V0 <<= 2;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
        }
        else
        {
            lhs = c.V0;
            c.V0 <<= 2;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
            c.V0 = 0;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
        }
        // The same pattern clamps V0 to FP + min(V0, 8188): a diff of 100 gives 400 and so FP+400,
        // while a diff of 3000 gives 12000, which is capped to FP+8188.
        lhs = c.V0;
        c.T8 = c.V0 - 8188;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(24, 2, unchecked((short)(-8188)), c.T8, lhs);
        if ((int)c.T8 <= 0)
        {
            lhs = c.V0;
            rhs = c.FP;
            c.V0 = lhs + rhs;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 30, c.V0, lhs, rhs);
        }
        else
        {
            lhs = c.V0;
            rhs = c.FP;
            c.V0 = lhs + rhs;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 30, c.V0, lhs, rhs);
            lhs = c.FP;
            c.V0 = c.FP + 8188;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 30, unchecked((short)8188), c.V0, lhs);
        }
        c.A3 = _m.ReadU32(c.V1 + 0xE8);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(7, c.V1 + 0xE8, c.A3);
        // T0 << 2 moves bit 29 of T0 into the sign bit.
        lhs = c.T0;
        c.A0 = c.T0 << 2;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(4, 8, 2, c.A0, lhs);
        c.A1 = Gte.Read(24);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Mfc2(5, 24, c.A1);
        lhs = c.A3;
        rhs = c.A0;
        c.A0 = lhs ^ rhs;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Bitwise(4, 7, 4, c.A0, lhs, rhs);
        // The sign of A1 is the XOR of the sign bits of GTE register 24, of the word at V1+0xE8
        // and of bit 29 of T0; only that sign is tested from here on.
        lhs = c.A1;
        rhs = c.A0;
        c.A1 = lhs ^ rhs;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Bitwise(5, 5, 4, c.A1, lhs, rhs);
        // Register 12 is stored on both paths; only a negative A1 also lowers V0 by 8.
        if ((int)c.A1 >= 0)
        {
            word = Gte.Read(12);
            _m.WriteU32(c.S7 + 0x8, word);
            Pgxp.PgxpCpu.Swc2(12, c.S7 + 0x8, word);
        }
        else
        {
            word = Gte.Read(12);
            _m.WriteU32(c.S7 + 0x8, word);
            Pgxp.PgxpCpu.Swc2(12, c.S7 + 0x8, word);
            lhs = c.V0;
            c.V0 -= 8;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-8)), c.V0, lhs);
        }
        // GTE registers 12, 13 and 14 go to S7+8, +0x10 and +0x18, the odd slots of the record
        // whose even slots are filled at the end.
        word = Gte.Read(13);
        _m.WriteU32(c.S7 + 0x10, word);
        Pgxp.PgxpCpu.Swc2(13, c.S7 + 0x10, word);
        word = Gte.Read(14);
        _m.WriteU32(c.S7 + 0x18, word);
        Pgxp.PgxpCpu.Swc2(14, c.S7 + 0x18, word);
        // (x << 24) >> 19 as an arithmetic shift sign-extends the low byte and multiplies it by
        // 32, so 0x10 becomes 512 and 0xF0 becomes -512. The three bytes of T5 fill registers 9,
        // 10 and 11.
        lhs = c.T5;
        c.T8 = c.T5 << 24;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(24, 13, 24, c.T8, lhs);
        lhs = c.T8;
        c.T8 = (uint)((int)c.T8 >> 19);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(24, 24, 19, c.T8, lhs);
        Gte.Write(9, c.T8);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Mtc2(9, 24, c.T8);
        lhs = c.T5;
        c.T8 = c.T5 >> 8;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Srl(24, 13, 8, c.T8, lhs);
        lhs = c.T8;
        c.T8 <<= 24;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(24, 24, 24, c.T8, lhs);
        lhs = c.T8;
        c.T8 = (uint)((int)c.T8 >> 19);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(24, 24, 19, c.T8, lhs);
        Gte.Write(10, c.T8);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Mtc2(10, 24, c.T8);
        lhs = c.T5;
        c.T8 = c.T5 >> 16;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Srl(24, 13, 16, c.T8, lhs);
        lhs = c.T8;
        c.T8 <<= 24;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(24, 24, 24, c.T8, lhs);
        lhs = c.T8;
        c.T8 = (uint)((int)c.T8 >> 19);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(24, 24, 19, c.T8, lhs);
        Gte.Write(11, c.T8);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Mtc2(11, 24, c.T8);
        // Runs a matrix-vector multiply on the vector just loaded, then reads results back from
        // registers 9 and 11.
        Gte.MvmvaOp(12, false, 1, 3, 3);
        c.T8 = Gte.Read(9);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Mfc2(24, 9, c.T8);
        c.T9 = Gte.Read(11);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Mfc2(25, 11, c.T9);
        // The shifts and adds compute 7 * (reg9 + 4096) + 8192; for reg9 = 0 that gives 36864.
        lhs = c.T8;
        c.T8 = c.T8 + 4096;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(24, 24, unchecked((short)4096), c.T8, lhs);
        lhs = c.T8;
        c.A0 = c.T8 << 1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(4, 24, 1, c.A0, lhs);
        lhs = c.T8;
        rhs = c.A0;
        c.T8 = lhs + rhs;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(24, 24, 4, c.T8, lhs, rhs);
        lhs = c.A0;
        c.A0 <<= 1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(4, 4, 1, c.A0, lhs);
        lhs = c.T8;
        rhs = c.A0;
        c.T8 = lhs + rhs;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(24, 24, 4, c.T8, lhs, rhs);
        lhs = c.T8;
        c.T8 = c.T8 + 8192;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(24, 24, unchecked((short)8192), c.T8, lhs);
        // A non-negative A1 divides by 16 and a negative one by 32 (both logical shifts), so 36864
        // becomes 2304 or 1152.
        if ((int)c.A1 >= 0)
        {
            lhs = c.T8;
            c.T8 >>= 4;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Srl(24, 24, 4, c.T8, lhs);
        }
        else
        {
            lhs = c.T8;
            c.T8 >>= 4;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Srl(24, 24, 4, c.T8, lhs);
            lhs = c.T8;
            c.T8 >>= 1;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Srl(24, 24, 1, c.T8, lhs);
        }
        // Subtracts the low 16 bits of the word at V1+0xE8 and clamps a negative result to 0. T9 =
        // reg11 >> 3 (arithmetic) on both paths.
        lhs = c.A3;
        c.A0 = c.A3 & 0xFFFF;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Andi(4, 7, unchecked((ushort)65535), c.A0, lhs);
        lhs = c.T8;
        rhs = c.A0;
        c.T8 = lhs - rhs;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(24, 24, 4, c.T8, lhs, rhs);
        if ((int)c.T8 >= 0)
        {
            lhs = c.T9;
            c.T9 = (uint)((int)c.T9 >> 3);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(25, 25, 3, c.T9, lhs);
        }
        else
        {
            lhs = c.T9;
            c.T9 = (uint)((int)c.T9 >> 3);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(25, 25, 3, c.T9, lhs);
            c.T8 = 0;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(24, c.T8);
        }
        // Register 8 is the interpolation factor that Dpcs reads, so it must be written before the
        // Dpcs call.
        Gte.Write(8, c.T8);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Mtc2(8, 24, c.T8);
        // Forms a fixed base address in A0 for the byte lookup below.
        c.A0 = 2147876864;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(4, c.A0);
        lhs = c.A0;
        c.A0 -= 11672;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)(-11672)), c.A0, lhs);
        Gte.Dpcs(12, false);
        // Takes the absolute value of T9 before it is offset.
        if ((int)c.T9 < 0)
        {
            lhs = 0;
            rhs = c.T9;
            c.T9 = lhs - rhs;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(25, 0, 25, c.T9, lhs, rhs);
        }
        // Index = |reg11 >> 3| - 384. Below 0 the offset T8 stays 0; otherwise the index is capped
        // at 127 and the byte at A0+index is loaded. For example, 400 gives index 16, and 600
        // gives 216, which is capped to 127.
        lhs = c.T9;
        c.T9 = c.T9 - 384;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(25, 25, unchecked((short)(-384)), c.T9, lhs);
        if ((int)c.T9 < 0)
        {
            c.T8 = 0;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(24, c.T8);
        }
        else
        {
            c.T8 = 0;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(24, c.T8);
            lhs = c.T9;
            c.T8 = c.T9 - 128;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(24, 25, unchecked((short)(-128)), c.T8, lhs);
            if ((int)c.T8 < 0)
            {
                lhs = c.A0;
                rhs = c.T9;
                c.T9 = lhs + rhs;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(25, 4, 25, c.T9, lhs, rhs);
            }
            else
            {
                lhs = c.A0;
                rhs = c.T9;
                c.T9 = lhs + rhs;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(25, 4, 25, c.T9, lhs, rhs);
                lhs = c.A0;
                c.T9 = c.A0 + 127;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(25, 4, unchecked((short)127), c.T9, lhs);
            }
            c.T8 = _m.ReadU8(c.T9);
            // The loaded byte has no tracked value, so its Pgxp entry is invalidated.
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(24);
        }
        // Register 22 holds the Dpcs result; its three low bytes are split into T9 (bits 0–7), A0
        // (bits 8–15) and A3 (bits 16–23).
        c.T9 = Gte.Read(22);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Mfc2(25, 22, c.T9);
        if ((int)c.A1 >= 0)
        {
            lhs = c.T9;
            c.A0 = c.T9 >> 8;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Srl(4, 25, 8, c.A0, lhs);
        }
        else
        {
            lhs = c.T9;
            c.A0 = c.T9 >> 8;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Srl(4, 25, 8, c.A0, lhs);
            // A negative A1 also divides the offset by 8 before it is added.
            lhs = c.T8;
            c.T8 >>= 3;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Srl(24, 24, 3, c.T8, lhs);
        }
        lhs = c.T9;
        c.A3 = c.T9 >> 16;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Srl(7, 25, 16, c.A3, lhs);
        lhs = c.T9;
        c.T9 &= 0xFF;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Andi(25, 25, unchecked((ushort)255), c.T9, lhs);
        lhs = c.A0;
        c.A0 &= 0xFF;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Andi(4, 4, unchecked((ushort)255), c.A0, lhs);
        lhs = c.A3;
        c.A3 &= 0xFF;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Andi(7, 7, unchecked((ushort)255), c.A3, lhs);
        // The same offset is added to all three bytes, and each sum can exceed 255.
        lhs = c.T9;
        rhs = c.T8;
        c.T9 = lhs + rhs;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(25, 25, 24, c.T9, lhs, rhs);
        lhs = c.A0;
        rhs = c.T8;
        c.A0 = lhs + rhs;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(4, 4, 24, c.A0, lhs, rhs);
        lhs = c.A3;
        rhs = c.T8;
        c.A3 = lhs + rhs;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(7, 7, 24, c.A3, lhs, rhs);
        // Each channel saturates at 255: the shift runs on both paths and the over-range arm
        // replaces the result with the full-channel mask. For example, 250 + 20 = 270 is stored as
        // 0xFF0000 in the top channel.
        lhs = c.A3;
        c.T8 = c.A3 - 255;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(24, 7, unchecked((short)(-255)), c.T8, lhs);
        if ((int)c.T8 <= 0)
        {
            lhs = c.A3;
            c.A3 <<= 16;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(7, 7, 16, c.A3, lhs);
        }
        else
        {
            lhs = c.A3;
            c.A3 <<= 16;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(7, 7, 16, c.A3, lhs);
            c.A3 = 16711680;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(7, c.A3);
        }
        lhs = c.A0;
        c.T8 = c.A0 - 255;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(24, 4, unchecked((short)(-255)), c.T8, lhs);
        if ((int)c.T8 <= 0)
        {
            lhs = c.A0;
            c.A0 <<= 8;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(4, 4, 8, c.A0, lhs);
        }
        else
        {
            lhs = c.A0;
            c.A0 <<= 8;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(4, 4, 8, c.A0, lhs);
            lhs = 0;
            c.A0 = 65280;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(4, 0, unchecked((ushort)65280), c.A0, lhs);
        }
        lhs = c.T9;
        c.T8 = c.T9 - 255;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(24, 25, unchecked((short)(-255)), c.T8, lhs);
        if ((int)c.T8 <= 0)
        {
            lhs = c.A0;
            rhs = c.A3;
            c.A0 = lhs | rhs;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Bitwise(4, 4, 7, c.A0, lhs, rhs);
        }
        else
        {
            lhs = c.A0;
            rhs = c.A3;
            c.A0 = lhs | rhs;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Bitwise(4, 4, 7, c.A0, lhs, rhs);
            c.T9 = 255;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(25, c.T9);
        }
        // A0 now packs the three saturated channels as (A3 << 16) | (A0 << 8) | T9.
        lhs = c.A0;
        rhs = c.T9;
        c.A0 = lhs | rhs;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Bitwise(4, 4, 25, c.A0, lhs, rhs);
        // If the word at A2-8 has any bit of 0x600000 set, T8 keeps the first constant and T9
        // stays 0x600000. Otherwise a non-negative A1 switches to the second pair (0x200000 and
        // 637534208), and a negative A1 keeps the first.
        c.A3 = _m.ReadU32(c.A2 - 0x8);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(7, c.A2 - 0x8, c.A3);
        c.T9 = 6291456;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(25, c.T9);
        lhs = c.T9;
        rhs = c.A3;
        c.T8 = lhs & rhs;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Bitwise(24, 25, 7, c.T8, lhs, rhs);
        if (c.T8 != 0)
        {
            c.T8 = 603979776;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(24, c.T8);
        }
        else
        {
            c.T8 = 603979776;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(24, c.T8);
            if ((int)c.A1 >= 0)
            {
                c.T9 = 2097152;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(25, c.T9);
                c.T8 = 637534208;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(24, c.T8);
            }
        }
        // The chosen constant is ORed with the packed colour into the header word at S7+4, and T9
        // is ORed with the word from A2-8.
        lhs = c.T8;
        rhs = c.A0;
        c.T8 = lhs | rhs;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Bitwise(24, 24, 4, c.T8, lhs, rhs);
        lhs = c.T9;
        rhs = c.A3;
        c.T9 = lhs | rhs;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Bitwise(25, 25, 7, c.T9, lhs, rhs);
        _m.WriteU32(c.S7 + 0x4, c.T8);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(24, c.S7 + 0x4, c.T8);
        // The words at A2-0xC and A2-4, together with T9, fill the even slots S7+0xC, +0x14 and
        // +0x1C.
        c.T8 = _m.ReadU32(c.A2 - 0xC);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(24, c.A2 - 0xC, c.T8);
        c.A0 = _m.ReadU32(c.A2 - 0x4);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(4, c.A2 - 0x4, c.A0);
        _m.WriteU32(c.S7 + 0xC, c.T8);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(24, c.S7 + 0xC, c.T8);
        _m.WriteU32(c.S7 + 0x14, c.T9);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(25, c.S7 + 0x14, c.T9);
        _m.WriteU32(c.S7 + 0x1C, c.A0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(4, c.S7 + 0x1C, c.A0);
        // T9 and A0 are the register inputs for the tail call; nothing here runs after it.
        c.T9 = 117440512;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(25, c.T9);
        c.A0 = 32;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(4, c.A0);
        func_80040B98(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003DC60(CpuContext c, IMemory m) {
        PSMemory _m = (PSMemory)m;

        c.T9 = _m.ReadU32(c.GP + 0xA8);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(25, c.GP + 0xA8, c.T9);
        // RA is loaded with a fixed return value before each call, so callees that read RA see it
        // set.
        c.RA = 2147736680;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        func_8003F754(c, m);
        // S3 is reloaded from the stack frame at SP+0x2C before the indirect call.
        c.S3 = _m.ReadU32(c.SP + 0x2C);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(19, c.SP + 0x2C, c.S3);
        c.RA = 2147736688;
        // Dispatcher.Call uses whatever address T8 holds at this point, as left by the preceding
        // code.
        Dispatcher.Call(c, m, c.T8);
        // This tests T8 as the dispatched code left it, not the address that was called.
        if (c.T8 != 0)
        {
            func_8003CE60(c, m);
            return;
        }
        // The upper half of S7 is set first and the low half is ORed in by the call's delay
        // slot, so the full address exists when func_8003F5D8 starts.
        c.S7 = 2147680256;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(23, c.S7);
        uint previous = c.S7;
        c.S7 |= 53500;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(23, 23, unchecked((ushort)53500), c.S7, previous);
        c.RA = 2147736704;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        func_8003F5D8(c, m);
        // func_8003F354 runs only after func_8003F5D8 returns, on the zero-T8 path.
        func_8003F354(c, m);
    }
}
