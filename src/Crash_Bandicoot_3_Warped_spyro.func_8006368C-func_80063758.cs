/*
 * Two MIPS routines run on a shared CpuContext and PSMemory. Each reserves a 24-byte stack frame,
 * saves the registers it overwrites and restores them before returning, and mirrors most register
 * and memory steps to PgxpCpu when Pgxp.CpuTracking is set. func_8006368C clears the word at
 * 0x8006EFF4, then inside an EnterCriticalSection_spyro/ExitCriticalSection_spyro pair calls
 * func_80063F50 and func_80063F40 with 2 and 0x80071F00, patches two words through a stored
 * pointer and calls func_80059F38 with 3 and 0. Outside that section it makes two indirect calls,
 * zeroes two words and sets 0x8006EFF4 to 1. func_80063758 calls func_80059F38 with 3 and 1, then
 * func_80063F50 with 2 and 0x80071F00, inside its own critical section.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006368C(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any IMemory other than PSMemory.
            var ms = (PSMemory)m;
            {
                // Reserves 24 bytes. RA is kept at SP+20 and S0 at SP+16, and both are reloaded
                // from there before SP is restored.
                uint old = c.SP;
                c.SP = c.SP - 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, old);
            }
            ms.WriteU32((uint)(c.SP + 20), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            ms.WriteU32((uint)(c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // 0x80070000 - 4108 = 0x8006EFF4. This word is zeroed here and set to 1 only at the
            // end, so it reads 0 for the whole sequence.
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU32((uint)(c.At + -4108), (uint)(0u));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At + -4108), 0u);
            // RA holds the address past the call and its delay slot, as jal would store it:
            // 0x8006368C + 24 = 0x800636A4. Each later RA constant follows the same rule.
            c.RA = 2147890852u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

            EnterCriticalSection_spyro(c, m);

            c.A0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // S0 is callee-saved, so 0x80071F00 (0x80070000 + 7936) survives func_80063F50 and is
            // reused as A1 for func_80063F40 without being recomputed.
            c.S0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            { uint oldD = c.S0; c.S0 = c.S0 + 7936u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 7936, c.S0, oldD); }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2147890872u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

            func_80063F50(c, m);

            c.A0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2147890884u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

            func_80063F40(c, m);

            c.A0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // Reads a pointer from 0x8006F01C (0x80070000 - 4068) and stores 0xFFFFFFFE at it. A
            // read-modify-write then sets bit 0 of the word 4 bytes past it and keeps its other
            // bits.
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ms.ReadU32((uint)(c.V1 + -4068));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 4068u, c.V1);
            c.V0 = 4294967294u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ms.WriteU32((uint)(c.V1), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            c.V0 = ms.ReadU32((uint)(c.V1 + 4));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
            // A1 = 0 and A0 = 3 form the arguments for func_80059F38.
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            { uint orig = c.V0; c.V0 = c.V0 | 1u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, orig); }
            ms.WriteU32((uint)(c.V1 + 4), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4u, c.V0);
            c.RA = 2147890924u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

            func_80059F38(c, m);

            c.RA = 2147890932u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

            ExitCriticalSection_spyro(c, m);

            // Indirect call: A0 is loaded from 0x8006EFF0 and the target address from 0x8006EFC0.
            // Dispatcher.Call runs whatever routine that address maps to.
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = ms.ReadU32((uint)(c.A0 + -4112));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 4112u, c.A0);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ms.ReadU32((uint)(c.V0 + -4160));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4160u, c.V0);
            c.RA = 2147890960u;
            Dispatcher.Call(c, m, c.V0);
            // Both values are reloaded rather than reused, because the first call may change A0
            // and V0. The second call passes the same base plus 240.
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = ms.ReadU32((uint)(c.A0 + -4112));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 4112u, c.A0);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ms.ReadU32((uint)(c.V0 + -4160));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4160u, c.V0);
            { uint oldD = c.A0; c.A0 = c.A0 + 240u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 240, c.A0, oldD); }
            c.RA = 2147890988u;
            Dispatcher.Call(c, m, c.V0);
            // Zeroes the words at 0x80071F10 and 0x80071F14 (0x80070000 + 7952), 16 bytes past the
            // address given to func_80063F50 and func_80063F40.
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { uint oldD = c.V0; c.V0 = c.V0 + 7952u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 7952, c.V0, oldD); }
            ms.WriteU32((uint)(c.V0 + 4), (uint)(0u));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 4u, 0u);
            ms.WriteU32((uint)(c.V0), (uint)(0u));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
            // Setting 0x8006EFF4 to 1 is the last store, made after both indirect calls.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ms.WriteU32((uint)(c.At + -4108), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 4108u, c.V0);
            c.RA = ms.ReadU32((uint)(c.SP + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = ms.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            { uint old = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, old); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80063758(CpuContext c, IMemory m)
        {
            var ms = (PSMemory)m;
            {
                uint old = c.SP;
                c.SP = c.SP - 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, old);
            }
            // Only RA is saved, because this routine changes no callee-saved register.
            ms.WriteU32((uint)(c.SP + 16), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            c.RA = 2147891048u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

            EnterCriticalSection_spyro(c, m);

            // This is the same call to func_80059F38 as in func_8006368C but with A1 = 1 instead
            // of 0, and here it comes before func_80063F50.
            c.A0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147891060u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

            func_80059F38(c, m);

            // A1 = 0x80071F00, the same address func_8006368C passes to func_80063F50.
            c.A1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            { uint oldD = c.A1; c.A1 = c.A1 + 7936u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 7936, c.A1, oldD); }
            c.A0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147891076u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

            func_80063F50(c, m);

            c.RA = 2147891084u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

            ExitCriticalSection_spyro(c, m);

            // Reloads RA from SP+16 and releases the 24-byte frame.
            c.RA = ms.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            { uint old = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, old); }
        }
    }
}
