/*
 * Moves a value toward a target by a bounded step, and restores a saved register frame, all on an
 * emulated CPU context and memory. Each method changes registers in the shared CpuContext and
 * memory through PSMemory. When Pgxp.CpuTracking is on, every operation is also reported to
 * PgxpCpu with its MIPS register numbers and operand values. func_80039494 and func_8003952C get a
 * current value and a target, either through func_80038C94 or by popping words off the S6 stack,
 * and leave the stepped result in A0. func_8003952C treats the values as wrapping at 4096 and
 * scales its step by the word at FP+84.
 */
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Stores S5, S6 and S7 into the block at S0 (offsets 192, 188 and 196), reloads RA, FP and S7
    /// down to S0 from SP+16..SP+52, and then releases the 60-byte frame. The stores must run
    /// first, because they use the old S0 as their base and the old S5–S7 as their data, and the
    /// reloads replace all of these. SP is moved last because every reload is addressed from the
    /// old SP. Control returns to the C# caller with the reloaded RA left in the context.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80038EAC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // The cast throws InvalidCastException if m is any other IMemory implementation.
        RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;

        mem.WriteU32(c.S0 + 192, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.S0 + 192, c.S5); }

        mem.WriteU32(c.S0 + 188, c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.S0 + 188, c.S6); }

        mem.WriteU32(c.S0 + 196, c.S7);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.S0 + 196, c.S7); }

        c.RA = mem.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 52, c.RA); }

        c.FP = mem.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 48, c.FP); }

        c.S7 = mem.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 44, c.S7); }

        c.S6 = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 40, c.S6); }

        c.S5 = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 36, c.S5); }

        c.S4 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32, c.S4); }

        c.S3 = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }

        c.S2 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }

        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }

        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }

        {
            // _rt0 keeps SP from before the addition, so the tracker still gets the source operand
            // that this in-place update overwrites.
            uint _rt0 = c.SP;
            c.SP = c.SP + 60;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)60, c.SP, _rt0); }
        }
    }

    /// <summary>
    /// Returns in A0 the current value moved toward a target by at most A3. If bits 12–23 of A1
    /// equal 3056, the step and the target are popped from the S6 stack. Otherwise the step is 256
    /// and the target is what func_80038C94 returns for A1&gt;&gt;12. The current value is what
    /// func_80038C94 returns for A1 itself.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80039494(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;

        // At holds the incoming RA, because RA is overwritten before each call below.
        c.At = c.RA;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(1, 31, c.At); }

        {
            uint _rt0 = c.A1;
            c.A0 = c.A1 >> 12;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 5, 12, c.A0, _rt0); }
        }

        {
            uint _rt0 = c.A0;
            // V1 becomes bits 12–23 of A1, and after subtracting 3056 it is zero only on a match.
            // For example, A1 = 3056 << 12 takes the popped branch.
            c.V1 = c.A0 & 4095;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 4, (ushort)4095, c.V1, _rt0); }
        }

        {
            uint _rt0 = c.V1;
            c.V1 = c.V1 - 3056;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)-3056, c.V1, _rt0); }
        }

        if (c.V1 == 0) {
            // In this branch the 256 is replaced by the first pop. S6 works as a descending stack:
            // each pop moves it down by 4 and then reads. The higher word therefore becomes the
            // step A3 and the word below it becomes the target V1.
            c.A3 = 256;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }

            {
                uint _rt0 = c.S6;
                c.S6 = c.S6 - 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 22, (short)-4, c.S6, _rt0); }
            }

            c.A3 = mem.ReadU32(c.S6);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.S6, c.A3); }

            {
                uint _rt0 = c.S6;
                c.S6 = c.S6 - 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 22, (short)-4, c.S6, _rt0); }
            }

            c.V1 = mem.ReadU32(c.S6);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S6, c.V1); }

            // A negative popped step is negated into a magnitude, for example -64 becomes 64, so
            // the window test below is symmetric.
            if ((int)c.A3 < 0) {
                {
                    uint _rt0 = 0;
                    uint _rt1 = c.A3;
                    c.A3 = _rt0 - _rt1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(7, 0, 7, c.A3, _rt0, _rt1); }
                }
            }
        } else {
            // Without a pop, the step defaults to 256. A0 is set to A1>>12 again so that the call
            // receives it, and the call's V0 becomes the target in V1.
            c.A3 = 256;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }

            {
                uint _rt0 = c.A1;
                c.A0 = c.A1 >> 12;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 5, 12, c.A0, _rt0); }
            }

            c.RA = 2147718324u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80038C94(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
        }

        c.A0 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 5, c.A0); }

        c.RA = 2147718368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80038C94(c, m);
        uint _s0 = c.V1;
        uint _u0 = c.V0;
        // A2 is the target minus the current value, and the checks that follow compare it against
        // the window ±A3.
        c.A2 = _s0 - _u0;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(6, 3, 2, c.A2, _s0, _u0); }

        if ((int)c.A2 >= 0) {
            uint _u9 = c.A2;
            uint _u10 = c.A3;
            c.A0 = _u9 + _u10;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 6, 7, c.A0, _u9, _u10); }
        } else {
            uint _u11 = c.A2;
            uint _u12 = c.A3;
            c.A0 = _u11 + _u12;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 6, 7, c.A0, _u11, _u12); }

            // A negative A2 means the current value lies above the target. If A2 + A3 >= 0 the gap
            // fits within one step, so the result snaps to V1. Otherwise the result is V0 - A3:
            // for V1=100, V0=700, A3=256, A2 is -600, A2 + A3 is -344, and the result is 444.
            if ((int)c.A0 >= 0) {
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }
                return;
            }

            c.A0 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }

            uint _u13 = c.V0;
            uint _u14 = c.A3;
            c.A0 = _u13 - _u14;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 2, 7, c.A0, _u13, _u14); }
            return;
        }

        uint _u15 = c.A2;
        uint _u16 = c.A3;
        c.A0 = _u15 - _u16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 6, 7, c.A0, _u15, _u16); }

        // For A2 >= 0, A2 - A3 <= 0 snaps the result to V1, and otherwise the result is V0 + A3.
        // With V1=1000 and A3=256, V0=900 gives 1000, while V0=500 gives 244 > 0 and so 756.
        if ((int)c.A0 <= 0) {
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }
        } else {
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }

            uint _u17 = c.V0;
            uint _u18 = c.A3;
            c.A0 = _u17 + _u18;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 7, c.A0, _u17, _u18); }
        }
    }

    /// <summary>
    /// Selects the step, target and current value the same way as func_80039494, then steps on a
    /// 4096-unit circle. The difference is wrapped to its shortest signed form, and the step is
    /// scaled by the signed word at FP+84 divided by 1024. A stepped result is masked to 0..4095,
    /// while a snap returns V1 as it stands.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003952C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;

        c.At = c.RA;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(1, 31, c.At); }

        {
            uint _rt0 = c.A1;
            c.A0 = c.A1 >> 12;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 5, 12, c.A0, _rt0); }
        }

        {
            uint _rt0 = c.A0;
            c.V1 = c.A0 & 4095;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 4, (ushort)4095, c.V1, _rt0); }
        }

        {
            uint _rt0 = c.V1;
            c.V1 = c.V1 - 3056;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)-3056, c.V1, _rt0); }
        }

        if (c.V1 == 0) {
            c.A3 = 256;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }

            {
                uint _rt0 = c.S6;
                c.S6 = c.S6 - 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 22, (short)-4, c.S6, _rt0); }
            }

            c.A3 = mem.ReadU32(c.S6);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.S6, c.A3); }

            {
                uint _rt0 = c.S6;
                c.S6 = c.S6 - 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 22, (short)-4, c.S6, _rt0); }
            }

            c.V1 = mem.ReadU32(c.S6);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S6, c.V1); }
        } else {
            c.A3 = 256;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }

            {
                uint _rt0 = c.A1;
                c.A0 = c.A1 >> 12;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 5, 12, c.A0, _rt0); }
            }

            c.RA = 2147718476u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80038C94(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
        }

        c.A0 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 5, c.A0); }

        c.RA = 2147718508u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80038C94(c, m);

        c.A2 = mem.ReadU32(c.FP + 84);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.FP + 84, c.A2); }

        uint _u19 = c.V0;
        c.A0 = c.V0 << 20;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 2, 20, c.A0, _u19); }

        uint _u20 = c.A2;
        uint _u21 = c.A3;
        // The signed 64-bit product of the FP+84 word and the step goes to HI:LO, and A3 later
        // takes LO >> 10. A factor of 1024 leaves the step unchanged: with a factor of 2048 and a
        // step of 256, 524288 >> 10 gives 512.
        long _m0 = (long)(int)_u20 * (long)(int)_u21;
        c.LO = (uint)_m0;
        c.HI = (uint)(_m0 >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(6, 7, c.HI, c.LO, _u20, _u21, true); }

        uint _u22 = c.V1;
        // Shifting both values left by 20, subtracting, and shifting arithmetically right by 20
        // leaves V1 - V0 as a signed 12-bit number in -2048..2047. For example, V1=10 and V0=4090
        // give 16 rather than -4080.
        c.A2 = c.V1 << 20;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 3, 20, c.A2, _u22); }

        uint _u23 = c.A2;
        uint _u24 = c.A0;
        c.A2 = _u23 - _u24;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(6, 6, 4, c.A2, _u23, _u24); }

        uint _u25 = c.A2;
        c.A2 = (uint)((int)c.A2 >> 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 20, c.A2, _u25); }

        // A0 becomes the absolute value of the wrapped difference.
        if ((int)c.A2 >= 0) {
            c.A0 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 6, c.A0); }
        } else {
            c.A0 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 6, c.A0); }

            uint _u26 = 0;
            uint _u27 = c.A2;
            c.A0 = _u26 - _u27;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 0, 6, c.A0, _u26, _u27); }
        }

        c.A3 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }

        uint _u28 = c.A3;
        c.A3 = (uint)((int)c.A3 >> 10);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(7, 7, 10, c.A3, _u28); }

        uint _u29 = c.A0;
        uint _u30 = c.A3;
        c.A0 = _u29 - _u30;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 7, c.A0, _u29, _u30); }

        // If the wrapped gap is no larger than the scaled step, the result snaps to the target V1.
        if ((int)c.A0 <= 0) {
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }
        } else {
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }

            uint _u31, _u32, _u33;
            // The step follows the sign of the wrapped difference, and the mask wraps the result.
            // For V1=4000, V0=30 and a step of 64, the difference wraps to -126, so the result is
            // (30 - 64) & 4095 = 4062.
            if ((int)c.A2 < 0) {
                _u31 = c.V0;
                _u32 = c.A3;
                c.A0 = _u31 - _u32;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 2, 7, c.A0, _u31, _u32); }

                _u33 = c.A0;
                c.A0 = c.A0 & 4095;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, (ushort)4095, c.A0, _u33); }
            } else {
                uint _u34 = c.V0;
                uint _u35 = c.A3;
                c.A0 = _u34 + _u35;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 7, c.A0, _u34, _u35); }

                uint _u36 = c.A0;
                c.A0 = c.A0 & 4095;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, (ushort)4095, c.A0, _u36); }
            }
        }
    }
}
