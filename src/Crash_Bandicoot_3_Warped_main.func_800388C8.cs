/*
 * Evaluates one two-operand step for an object whose word at offset 188 serves as a stack pointer.
 * The second argument packs two 12-bit operand codes: the first in bits 12–23 and the second in
 * bits 0–11. Each code is resolved the same way. Codes whose bits 9–11 are not all set go through
 * func_80035410. Code 0xE1F pops the stack by lowering the pointer at +188 by 4. Any other code
 * with those bits set addresses a word slot at object + 64 + 4·(code & 0x1FF). Both results are
 * passed to func_800450D4 with a fixed third argument, and its return value is pushed at the stack
 * pointer. Register and memory updates are mirrored into PgxpCpu whenever CpuTracking is set.
 */
using Recompiled;
using System;
using static Recompiled.Crash_Bandicoot_3_Warped_main;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Takes the object base in A0 and the packed operand word in A1. It saves and restores
        /// S0–S2 and RA in its own 32-byte emulated frame, and leaves func_800450D4's result in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800388C8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var mem = (PSMemory)m;
            uint __origSP;
            __origSP = c.SP;
            // The frame layout is S0 at +16, S1 at +20, S2 at +24 and RA at +28. The restore
            // sequence at the end reads the same offsets, so the two must stay in step.
            c.SP = c.SP - 32;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, __origSP);
            mem.WriteU32(c.SP + 20, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // The object pointer and packed word are moved to S1 and S2 because they must outlive
            // the calls to func_80035410. Under the MIPS calling convention, argument registers
            // are not preserved across a call.
            c.S1 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 24, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            c.S2 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            uint __origSrl;
            __origSrl = c.S2;
            // Extracts the first operand code by shifting right 12 bits and masking with 0xFFF.
            // For example, S2 = 0x00E1F203 gives A2 = 0xE1F.
            c.A0 = c.S2 >> 12;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Srl(4, 18, 12, c.A0, __origSrl);
            uint __origA0;
            __origA0 = c.A0;
            c.A2 = c.A0 & 0xFFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(6, 4, 0xFFF, c.A2, __origA0);
            // A1 receives the code here so that the func_80035410 branch gets it as its second
            // argument without another move.
            c.A1 = c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
            uint __origA0Type;
            __origA0Type = c.A0;
            c.V1 = c.A0 & 0x0E00;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, 0x0E00, c.V1, __origA0Type);
            c.V0 = 0x0E00;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 28, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            // Tests bits 9–11 of the code. Any value other than 0xE00 sends the code to
            // func_80035410(object, code), and its V0 becomes the first operand in S0.
            if (c.V1 != c.V0)
            {
                // S0 is saved only after the branch choice, but both branches store it at the same
                // frame slot before S0 is overwritten.
                mem.WriteU32(c.SP + 16, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
                c.A0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                // RA is set to the return address the MIPS jal would have produced, so the callee
                // sees the same value.
                c.RA = 0x80038938;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80035410(c, m);
                c.S0 = c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            }
            else
            {
                mem.WriteU32(c.SP + 16, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
                c.V0 = 0x0E1F;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // 0xE1F selects a pop. Every other code with bits 9–11 set indexes a slot inside
                // the object.
                if (c.A2 != c.V0)
                {
                    uint __origLow;
                    __origLow = c.A0;
                    // Builds the slot address as object + 64 + 4·index, with the index ranging
                    // 0–511. For example, code 0xE05 gives index 5, so 5<<2 = 20, plus 64 = 84,
                    // and S0 = object + 84.
                    c.V0 = c.A0 & 0x1FF;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 0x1FF, c.V0, __origLow);
                    uint __origShift;
                    __origShift = c.V0;
                    c.V0 = c.V0 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __origShift);
                    uint __origOffset;
                    __origOffset = c.V0;
                    c.V0 = c.V0 + 64;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 64, c.V0, __origOffset);
                    uint __origR2S1G_V0;
                    __origR2S1G_V0 = c.S1;
                    uint __origR2S1V_V0;
                    __origR2S1V_V0 = c.V0;
                    c.S0 = __origR2S1G_V0 + __origR2S1V_V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(16, 17, 2, c.S0, __origR2S1G_V0, __origR2S1V_V0);
                }
                else
                {
                    uint __origLow;
                    __origLow = c.A0;
                    c.V0 = c.A0 & 0x1FF;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 0x1FF, c.V0, __origLow);
                    // Pop case: the pointer at +188 is lowered by 4 and written back. S0 receives
                    // the new pointer, meaning the address of the popped entry rather than its
                    // contents.
                    c.V0 = mem.ReadU32(c.S1 + 188);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 188, c.V0);
                    uint __origStack;
                    __origStack = c.V0;
                    c.V0 = c.V0 - 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, __origStack);
                    c.S0 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                    mem.WriteU32(c.S1 + 188, c.S0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 188, c.S0);
                }
            }
            uint __origS2;
            __origS2 = c.S2;
            // Extracts the second operand code from bits 0–11. With 0x00E1F203 it is 0x203, whose
            // bits 9–11 give 0x200 rather than 0xE00, so it goes to func_80035410(object, 0x203).
            c.A0 = c.S2 & 0xFFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(4, 18, 0xFFF, c.A0, __origS2);
            uint __origS2Type;
            __origS2Type = c.S2;
            c.V1 = c.S2 & 0x0E00;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(3, 18, 0x0E00, c.V1, __origS2Type);
            c.V0 = 0x0E00;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Uses the same decoding as the first operand, but the result lands in V0. S0 is left
            // untouched, so the first operand survives this part.
            if (c.V1 != c.V0)
            {
                c.A1 = c.A0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                c.A0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x80038988;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80035410(c, m);
            }
            else
            {
                c.A1 = c.A0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                c.V0 = 0x0E1F;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Masking S2 directly with 0x1FF gives the same index as masking the 12-bit code,
                // because 0x1FF lies within the low 12 bits.
                if (c.A0 != c.V0)
                {
                    uint __origLow;
                    __origLow = c.S2;
                    c.V0 = c.S2 & 0x1FF;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, 0x1FF, c.V0, __origLow);
                    uint __origShift;
                    __origShift = c.V0;
                    c.V0 = c.V0 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __origShift);
                    uint __origOffset;
                    __origOffset = c.V0;
                    c.V0 = c.V0 + 64;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 64, c.V0, __origOffset);
                    uint __origR2S1G_V0;
                    __origR2S1G_V0 = c.S1;
                    uint __origR2S1V_V0;
                    __origR2S1V_V0 = c.V0;
                    c.V0 = __origR2S1G_V0 + __origR2S1V_V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, __origR2S1G_V0, __origR2S1V_V0);
                }
                else
                {
                    uint __origLow;
                    __origLow = c.S2;
                    c.V0 = c.S2 & 0x1FF;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, 0x1FF, c.V0, __origLow);
                    // A second pop reads the pointer already lowered by the first. If both
                    // operands pop starting from pointer P, the first gets P-4 and the second gets
                    // P-8.
                    c.V0 = mem.ReadU32(c.S1 + 188);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 188, c.V0);
                    uint __origStack;
                    __origStack = c.V0;
                    c.V0 = c.V0 - 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, __origStack);
                    mem.WriteU32(c.S1 + 188, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 188, c.V0);
                }
            }
            // Calls func_800450D4(first operand, second operand, 0x800676B0). The third argument
            // is built from 0x80060000 + 30384 (0x76B0).
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            c.A2 = 0x80060000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            uint __origA2_hi;
            __origA2_hi = c.A2;
            c.A2 = c.A2 + 30384;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 30384, c.A2, __origA2_hi);
            c.RA = 0x8003899C;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800450D4(c, m);
            // The pointer is reread because either pop may have changed it. The result is stored
            // at the current pointer, which is then raised by 4. Continuing the two-pop example
            // from P, the result goes to P-8 and the pointer ends at P-4, one entry below where it
            // started.
            c.V1 = mem.ReadU32(c.S1 + 188);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 188, c.V1);
            mem.WriteU32(c.V1, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            uint __origV1;
            __origV1 = c.V1;
            c.V1 = c.V1 + 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, __origV1);
            mem.WriteU32(c.S1 + 188, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 188, c.V1);
            // Restores the saved registers from their frame offsets and returns SP to its entry
            // value. The caller therefore sees S0–S2 and RA unchanged.
            c.RA = mem.ReadU32(c.SP + 28);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = mem.ReadU32(c.SP + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint __origSPEnd;
            __origSPEnd = c.SP;
            c.SP = c.SP + 32;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, __origSPEnd);
            return;
        }
    }
}
