/*
 * Three routines that share words just below 0x80060000. The first rejects an out-of-range
 * argument with 0; otherwise it calls _spu_FsetRXXa_main and returns that result's low 16 bits,
 * shifted. The second stores a mode value and a flag derived from it. The third reports completion
 * and can spin until func_80048C08 returns nonzero. The mode that SpuSetTransferMode_main writes
 * at 0x80060000-196 is the first value SpuIsTransferCompleted_main reads, so a stored mode of 1
 * makes the completion check return 1 without calling anything. Results come back in V0, and each
 * register step is mirrored to PgxpCpu only while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;

namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuSetTransferStartAddr_main(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        var __stack_value_1 = c.SP;
        // Reserves a 24-byte frame whose only used slot, SP+16, holds RA across the call to
        // _spu_FsetRXXa_main.
        c.SP -= (uint)24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, __stack_value_1);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        // V0 becomes 0x7EFE8 (0x70000 | 0xEFE8), the largest allowed value of A1 - 0x1010, so
        // accepted arguments run from 0x1010 to 0x7FFF8 inclusive.
        c.V0 = (uint)(sbyte)7 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var __pgxp_addr3 = c.V0;
        c.V0 |= (uint)(ushort)61416;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)61416, c.V0, __pgxp_addr3);
        var __pgxp_addr20 = c.A1;
        c.V1 = c.A1 - 4112u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 5, (short)-4112, c.V1, __pgxp_addr20);
        var __pgxp_addr31 = c.V0;
        var __val32 = c.V1;
        // The unsigned compare covers both bounds in one test: A1 = 0x1000 wraps V1 to 0xFFFFFFF0
        // and A1 = 0x7FFF9 gives 0x7EFE9, both above the limit, so V0 becomes 1 and the argument
        // is rejected; A1 = 0x1010 gives 0 and passes.
        c.V0 = __pgxp_addr31 < __val32 ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, __pgxp_addr31, __val32);
        if (c.V0 != 0)
        {
            /* delay slot */ mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // A rejected argument returns 0 in V0 without calling anything.
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        else
        {
            /* delay slot */ mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // _spu_FsetRXXa_main receives A0 = -1, with the original argument still in A1.
            c.A0 = ~(uint)0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x8005195Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _spu_FsetRXXa_main(c, m);
            c.At = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Only the low 16 bits of the callee's result are kept at 0x80060000-300 and read back
            // zero-extended, then shifted left by the low five bits of the word at 0x80060000-284;
            // for example 0x0100 with a shift word of 3 returns 0x0800.
            mem.WriteU16(c.At - 300, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At - 300, c.V0);
            c.V1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU16(c.V1 - 300);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 - 300, c.V1);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 284);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 284, c.V0);
            uint __shift_count33 = c.V0;
            var __shift_expr = c.V1;
            c.V0 = __shift_expr << (int)(__shift_count33 & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, (int)__shift_count33 & 31, c.V0, __shift_expr);
        }
        // Both paths saved RA at SP+16, so it is restored here before the frame is released.
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        var __pgxp_addr34 = c.SP;
        c.SP += 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __pgxp_addr34);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuSetTransferMode_main(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // V0 ends as 1 only when A0 is exactly 1; 0 and every other value give 0.
        if (c.A0 == 0)
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        else
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.A0 != c.V0)
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }
        // The raw A0 goes to 0x80060000-196, which SpuIsTransferCompleted_main compares with 1,
        // and the derived flag goes to 0x80060000-296; V0 is left holding that flag.
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 196, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 196, c.A0);
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 296, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 296, c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuIsTransferCompleted_main(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Reads the mode stored by SpuSetTransferMode_main before the frame is set up.
        c.V0 = mem.ReadU32(c.V0 - 196);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 196, c.V0);
        var __stack_value_35 = c.SP;
        c.SP -= (uint)32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, __stack_value_35);
        // S0 and S1 are saved here and restored at the end; S1 keeps the caller's A0 and S0 holds
        // the constant 1 used in every comparison below.
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        // A mode of 1 leaves V0 = 1, so the next test returns 1 at once; otherwise V0 is replaced
        // by the latch word at 0x80060000-272.
        if (c.V0 == c.S0)
        {
            /* delay slot */ mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        }
        else
        {
            /* delay slot */ mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 272);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 272, c.V0);
        }
        // If the latch already holds 1, the method also returns 1 without calling func_80048C08.
        if (c.V0 == c.S0)
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.A0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // func_80048C08 takes the word at 0x80060000-204 as its argument, and its V0 decides
            // the result.
            c.A0 = mem.ReadU32(c.A0 - 204);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 204, c.A0);
            c.RA = 0x80051A14u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80048C08(c, m);
            // When the caller's A0 is 1, the method blocks, calling func_80048C08 until it returns
            // nonzero, then sets the result to 1. With any other A0, the callee's V0 is returned
            // unchanged after one call.
            if (c.S1 == c.S0)
            {
                if (c.V0 != 0)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    while (true)
                    {
                        // Interrupts are polled on each pass before the status is checked again.
                        Interrupts.Poll(c, m);
                        c.A0 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        c.A0 = mem.ReadU32(c.A0 - 204);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 204, c.A0);
                        c.RA = 0x80051A34u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80048C08(c, m);
                        if (c.V0 != 0)
                        {
                            break;
                        }
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
            // Only a result of exactly 1 is latched at 0x80060000-272, so later calls return 1
            // from the latch; a non-waiting call that gets 2 returns 2 and leaves the latch
            // unchanged.
            if (c.V0 == c.S0)
            {
                c.At = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At - 272, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 272, c.V0);
            }
        }
        // RA, S1 and S0 are restored from the slots they were saved in, then the 32-byte frame is
        // released.
        c.RA = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var __pgxp_addr36 = c.SP;
        c.SP += 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, __pgxp_addr36);
    }
}
