/*
 * Reads a mode word from a block of globals based at 2147876864 and uses it to pick a periodic
 * timing source. func_80055218 first polls 1000 times, then clears the status bytes at offsets
 * 1748 and 1749 and the word at 1744, and sets byte 1750 to 6. It then branches on the mode word
 * at offset 1732 to choose a counter target in S0 and a counter id in S1, a vsync path, or no
 * setup at all. The chosen source is installed inside
 * EnterCriticalSection_main/ExitCriticalSection_main. func_80055480 is a wrapper that calls it
 * with A0 = 1.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using static RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Bios;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        /// <summary>
        /// Works on the register context as a MIPS-style routine: a 32-byte frame saves RA, S1 and
        /// S0 at SP+24/20/16, and these are restored before return. A0 is read only when the mode
        /// word equals 5; on the divide paths it is overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80055218(CpuContext c, IMemory m)
        {
            PSMemory ms = (PSMemory)m;

            // The flag is sampled once, so every PgxpCpu mirror call below follows this single
            // reading even if tracking is switched during the call.
            bool t = Pgxp.CpuTracking;

            uint before2 = c.SP;
            c.SP = c.SP - 32u;
            if (t) PgxpCpu.Addi(29, 29, -32, c.SP, before2);
            c.V0 = 999u;
            if (t) PgxpCpu.Const(2, c.V0);
            // S0 and S1 are overwritten below as the counter target and id, so the caller's values
            // must be saved here and reloaded at the end.
            ms.WriteU32(c.SP + 24u, c.RA);
            if (t) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            ms.WriteU32(c.SP + 20u, c.S1);
            if (t) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            ms.WriteU32(c.SP + 16u, c.S0);
            if (t) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // V0 starts at 999 and the loop exits once it turns negative, so Poll runs exactly
            // 1000 times, giving pending interrupts a chance to be serviced before the globals are
            // changed.
            do
            {
                uint before1 = c.V0;
                c.V0 = c.V0 - 1u;
                if (t) PgxpCpu.Addi(2, 2, -1, c.V0, before1);
                Poll(c, m);
            } while ((int)c.V0 >= 0);
            {
                uint before1 = c.V0;
                c.V0 = c.V0 - 1u;
                if (t) PgxpCpu.Addi(2, 2, -1, c.V0, before1);
            }
            // Default counter id, held in S1 and passed to ResetRCnt and SetRCnt. Only the mode 5
            // path with nonzero A0 replaces it, with the low bits 3 instead of 2.
            c.S1 = 4060086272u;
            if (t) PgxpCpu.Lui(17, c.S1);
            {
                uint before1 = c.S1;
                c.S1 = c.S1 | 2u;
                if (t) PgxpCpu.Ori(17, 17, 2, c.S1, before1);
            }
            // A1 keeps the address of the byte at offset 1748 so the mode 5 path can set it later
            // without rebuilding the address. That byte selects the vsync path instead of the
            // counter path.
            c.A1 = 2147876864u;
            if (t) PgxpCpu.Lui(5, c.A1);
            {
                uint before1 = c.A1;
                c.A1 = c.A1 + 1748u;
                if (t) PgxpCpu.Addi(5, 5, 1748, c.A1, before1);
            }
            ms.WriteU8(c.A1, (byte)0);
            if (t) PgxpCpu.InvalidateMem(c.A1, 0u);
            c.V1 = 2147876864u;
            if (t) PgxpCpu.Lui(3, c.V1);
            // The mode word at offset 1732 decides every branch below. V0 is then reused as the
            // constant 2 for the first comparison.
            c.V1 = ms.ReadU32(c.V1 + 1732u);
            if (t) PgxpCpu.Lw(3, c.V1 + 1732u, c.V1);
            c.V0 = 6u;
            if (t) PgxpCpu.Const(2, c.V0);
            c.At = 2147876864u;
            if (t) PgxpCpu.Lui(1, c.At);
            // Byte 1750 defaults to 6. Mode 0 changes it to 127 and mode 5 to 0, and its value
            // later decides which InterruptCallback_main arguments are used.
            ms.WriteU8(c.At + 1750u, (byte)c.V0);
            if (t) PgxpCpu.InvalidateMem(c.At + 1750u, c.V0);
            c.V0 = 2u;
            if (t) PgxpCpu.Const(2, c.V0);
            c.At = 2147876864u;
            if (t) PgxpCpu.Lui(1, c.At);
            ms.WriteU8(c.At + 1749u, (byte)0);
            if (t) PgxpCpu.InvalidateMem(c.At + 1749u, 0u);
            c.At = 2147876864u;
            if (t) PgxpCpu.Lui(1, c.At);
            ms.WriteU32(c.At + 1744u, 0u);
            if (t) PgxpCpu.Sw(0, c.At + 1744u, 0u);
            // Set when no timing source is installed at all: mode 0, or a nonzero word at offset
            // 1736 on the divide paths.
            bool skipTimerSetup = false;
            // Mode 2 keeps the default target 17640. Both arms set S0 to 17640 first, so any mode
            // not handled below also keeps that value.
            if (c.V1 == c.V0)
            {
                c.S0 = 17640u;
                if (t) PgxpCpu.Const(16, c.S0);
            }
            else
            {
                c.S0 = 17640u;
                if (t) PgxpCpu.Const(16, c.S0);
                {
                    uint before_2 = c.V1;
                    // Signed compare, so a negative mode word counts as less than 3 and takes the
                    // divide path rather than the mode 3/5 checks.
                    c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                    if (t) PgxpCpu.Slti(2, 3, 3, c.V0, before_2);
                }
                // Set for modes 1, negative values, 4 and anything from 6 upward, whose counter
                // target is computed from the mode value itself.
                bool useRateTable = false;
                if (c.V0 != 0u)
                {
                    c.V0 = 127u;
                    if (t) PgxpCpu.Const(2, c.V0);
                    // Mode 0 marks byte 1750 with 127 and installs nothing, so the critical
                    // section and both callback calls are skipped.
                    if (c.V1 == 0u)
                    {
                        c.At = 2147876864u;
                        if (t) PgxpCpu.Lui(1, c.At);
                        ms.WriteU8(c.At + 1750u, (byte)c.V0);
                        if (t) PgxpCpu.InvalidateMem(c.At + 1750u, c.V0);
                        skipTimerSetup = true;
                    }
                    else
                    {
                        useRateTable = true;
                    }
                }
                else
                {
                    c.V0 = 3u;
                    if (t) PgxpCpu.Const(2, c.V0);
                    // The comparison result is taken before V0 is reloaded with 5, because V0
                    // doubles as the comparison constant for the next test.
                    bool isThree = c.V1 == c.V0;
                    c.V0 = 5u;
                    if (t) PgxpCpu.Const(2, c.V0);
                    if (isThree)
                    {
                        uint before_1 = 0u;
                        // Mode 3 doubles the default target: 35280 = 2 × 17640.
                        c.S0 = 35280u;
                        if (t) PgxpCpu.Ori(16, 0, 35280, c.S0, before_1);
                    }
                    else if (c.V1 == c.V0)
                    {
                        c.At = 2147876864u;
                        if (t) PgxpCpu.Lui(1, c.At);
                        ms.WriteU8(c.At + 1750u, (byte)0);
                        if (t) PgxpCpu.InvalidateMem(c.At + 1750u, 0u);
                        // In mode 5, nonzero A0 (as func_80055480 passes) keeps the counter path
                        // with id bits 3 and target 1. Zero A0 sets byte 1748 to 1 instead, which
                        // sends setup down the VSyncCallback path.
                        if (c.A0 != 0u)
                        {
                            c.V0 = 1u;
                            if (t) PgxpCpu.Const(2, c.V0);
                            c.S1 = 4060086272u;
                            if (t) PgxpCpu.Lui(17, c.S1);
                            {
                                uint before1 = c.S1;
                                c.S1 = c.S1 | 3u;
                                if (t) PgxpCpu.Ori(17, 17, 3, c.S1, before1);
                            }
                            c.S0 = 1u;
                            if (t) PgxpCpu.Const(16, c.S0);
                        }
                        else
                        {
                            c.V0 = 1u;
                            if (t) PgxpCpu.Const(2, c.V0);
                            ms.WriteU8(c.A1, (byte)c.V0);
                            if (t) PgxpCpu.InvalidateMem(c.A1, c.V0);
                        }
                    }
                    else
                    {
                        useRateTable = true;
                    }
                }
                if (useRateTable)
                {
                    c.A1 = 2147876864u;
                    if (t) PgxpCpu.Lui(5, c.A1);
                    {
                        uint before1 = c.A1;
                        c.A1 = c.A1 + 1736u;
                        if (t) PgxpCpu.Addi(5, 5, 1736, c.A1, before1);
                    }
                    c.V0 = ms.ReadU32(c.A1);
                    if (t) PgxpCpu.Lw(2, c.A1, c.V0);
                    // A nonzero word at offset 1736 makes the divide paths install nothing.
                    if (c.V0 != 0u)
                    {
                        skipTimerSetup = true;
                    }
                    else
                    {
                        // A1 - 4 is offset 1732, so A0 reloads the mode word itself to use as the
                        // divisor.
                        c.A0 = ms.ReadU32(c.A1 - 4u);
                        if (t) PgxpCpu.Lw(4, c.A1 - 4u, c.A0);
                        {
                            uint before_0 = c.A0;
                            c.V0 = (uint)((int)c.A0 < 70 ? 1 : 0);
                            if (t) PgxpCpu.Slti(2, 4, 70, c.V0, before_0);
                        }
                        // Modes of 70 or more divide 4233600 (4194304 | 39296) by the mode. For
                        // example, mode 70 gives 4233600 / 70 = 60480 as the counter target.
                        if (c.V0 == 0u)
                        {
                            c.V1 = 2097152u;
                            if (t) PgxpCpu.Lui(3, c.V1);
                            c.V0 = 4194304u;
                            if (t) PgxpCpu.Lui(2, c.V0);
                            {
                                uint before1 = c.V0;
                                c.V0 = c.V0 | 39296u;
                                if (t) PgxpCpu.Ori(2, 2, 39296, c.V0, before1);
                            }
                            {
                                uint dividend = c.V0;
                                uint divisor = c.A0;
                                // A zero divisor leaves LO and HI unchanged, and the minimum-int /
                                // -1 case is pinned to LO = 2147483648, HI = 0, so the C# division
                                // never throws. Break is raised just after.
                                if (divisor != 0u)
                                {
                                    if (dividend == 2147483648u && divisor == uint.MaxValue)
                                    {
                                        c.LO = 2147483648u;
                                        c.HI = 0u;
                                    }
                                    else
                                    {
                                        c.LO = (uint)((int)dividend / (int)divisor);
                                        c.HI = (uint)((int)dividend % (int)divisor);
                                    }
                                }
                                if (t) PgxpCpu.Div(2, 4, c.HI, c.LO, dividend, divisor, true);
                            }
                            // Break is raised after the division, on a zero divisor or on an
                            // overflowing minimum-int / -1 pair; the LO/HI values set above are
                            // what remain afterwards.
                            if (c.A0 == 0u) Break(c, m);
                            c.At = uint.MaxValue;
                            if (t) PgxpCpu.Const(1, c.At);
                            if (c.A0 != c.At)
                            {
                                c.At = 2147483648u;
                                if (t) PgxpCpu.Lui(1, c.At);
                            }
                            else
                            {
                                c.At = 2147483648u;
                                if (t) PgxpCpu.Lui(1, c.At);
                                if (c.V0 == c.At) Break(c, m);
                            }
                            // Only the quotient is used; the remainder left in HI is ignored.
                            c.V0 = c.LO;
                            if (t) PgxpCpu.Mflo(2, c.V0, c.LO);
                            c.S0 = c.V0;
                            if (t) PgxpCpu.Move(16, 2, c.S0);
                        }
                        else
                        {
                            // Modes below 70 divide 2116800 (2097152 | 19648). For example, mode 6
                            // gives 352800, which the later & 65535 cuts to 352800 - 5 × 65536 =
                            // 25120.
                            c.V1 = 2097152u;
                            if (t) PgxpCpu.Lui(3, c.V1);
                            {
                                uint before1 = c.V1;
                                c.V1 = c.V1 | 19648u;
                                if (t) PgxpCpu.Ori(3, 3, 19648, c.V1, before1);
                            }
                            {
                                uint dividend = c.V1;
                                uint divisor = c.A0;
                                if (divisor != 0u)
                                {
                                    if (dividend == 2147483648u && divisor == uint.MaxValue)
                                    {
                                        c.LO = 2147483648u;
                                        c.HI = 0u;
                                    }
                                    else
                                    {
                                        c.LO = (uint)((int)dividend / (int)divisor);
                                        c.HI = (uint)((int)dividend % (int)divisor);
                                    }
                                }
                                if (t) PgxpCpu.Div(3, 4, c.HI, c.LO, dividend, divisor, true);
                            }
                            if (c.A0 == 0u) Break(c, m);
                            c.At = uint.MaxValue;
                            if (t) PgxpCpu.Const(1, c.At);
                            if (c.A0 != c.At)
                            {
                                c.At = 2147483648u;
                                if (t) PgxpCpu.Lui(1, c.At);
                            }
                            else
                            {
                                c.At = 2147483648u;
                                if (t) PgxpCpu.Lui(1, c.At);
                                if (c.V1 == c.At) Break(c, m);
                            }
                            c.V1 = c.LO;
                            if (t) PgxpCpu.Mflo(3, c.V1, c.LO);
                            // A1 + 13 is offset 1749, so this path counts its use in that byte. A
                            // nonzero byte 1749 later selects the fixed callback address instead
                            // of the word at offset 1740.
                            c.V0 = ms.ReadU8(c.A1 + 13u);
                            if (t) PgxpCpu.Invalidate(2);
                            {
                                uint before_0 = c.V0;
                                c.V0 = c.V0 + 1u;
                                if (t) PgxpCpu.Addi(2, 2, 1, c.V0, before_0);
                            }
                            ms.WriteU8(c.A1 + 13u, (byte)c.V0);
                            if (t) PgxpCpu.InvalidateMem(c.A1 + 13u, c.V0);
                            c.S0 = c.V1;
                            if (t) PgxpCpu.Move(16, 3, c.S0);
                        }
                    }
                }
            }
            // Reached for every mode except 0 and the nonzero-1736 case. Both branches enter a
            // critical section here, and the single ExitCriticalSection_main below closes it.
            if (!skipTimerSetup)
            {
                c.V0 = 2147876864u;
                if (t) PgxpCpu.Lui(2, c.V0);
                c.V0 = ms.ReadU8(c.V0 + 1748u);
                if (t) PgxpCpu.Invalidate(2);
                // Byte 1748 is nonzero only after mode 5 with A0 = 0, which registers the word at
                // offset 1740 through VSyncCallback_main and touches no counter.
                if (c.V0 != 0u)
                {
                    // RA is loaded with the address a real call would leave, so called routines
                    // see the return address they expect.
                    c.RA = 2147832768u;
                    if (t) PgxpCpu.Const(31, c.RA);
                    EnterCriticalSection_main(c, m);
                    c.A0 = 2147876864u;
                    if (t) PgxpCpu.Lui(4, c.A0);
                    c.A0 = ms.ReadU32(c.A0 + 1740u);
                    if (t) PgxpCpu.Lw(4, c.A0 + 1740u, c.A0);
                    c.RA = 2147832784u;
                    if (t) PgxpCpu.Const(31, c.RA);
                    VSyncCallback_main(c, m);
                }
                else
                {
                    c.RA = 2147832800u;
                    if (t) PgxpCpu.Const(31, c.RA);
                    EnterCriticalSection_main(c, m);
                    // The counter id in S1 is reset first, then reprogrammed with the target in S0
                    // and the mode value 4096.
                    c.A0 = c.S1;
                    if (t) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 2147832808u;
                    if (t) PgxpCpu.Const(31, c.RA);
                    ResetRCnt(c, m);
                    c.A0 = c.S1;
                    if (t) PgxpCpu.Move(4, 17, c.A0);
                    {
                        uint before_0 = c.S0;
                        // Only the low 16 bits of the target reach SetRCnt, so quotients above
                        // 65535 wrap, as in the mode 6 example.
                        c.A1 = c.S0 & 65535u;
                        if (t) PgxpCpu.Andi(5, 16, 65535, c.A1, before_0);
                    }
                    c.A2 = 4096u;
                    if (t) PgxpCpu.Const(6, c.A2);
                    c.RA = 2147832824u;
                    if (t) PgxpCpu.Const(31, c.RA);
                    SetRCnt(c, m);
                    c.A0 = 2147876864u;
                    if (t) PgxpCpu.Lui(4, c.A0);
                    c.A0 = ms.ReadU8(c.A0 + 1750u);
                    if (t) PgxpCpu.Invalidate(4);
                    // Byte 1750 is zero only in mode 5, where the callback is first cleared with
                    // InterruptCallback_main(0, 0) and then set to a fixed address at 2147811328 +
                    // 21696.
                    if (c.A0 == 0u)
                    {
                        c.A0 = 0u;
                        if (t) PgxpCpu.Move(4, 0, c.A0);
                        c.A1 = 0u;
                        if (t) PgxpCpu.Move(5, 0, c.A1);
                        c.RA = 2147832856u;
                        if (t) PgxpCpu.Const(31, c.RA);
                        InterruptCallback_main(c, m);
                        c.A0 = 2147876864u;
                        if (t) PgxpCpu.Lui(4, c.A0);
                        c.A0 = ms.ReadU8(c.A0 + 1750u);
                        if (t) PgxpCpu.Invalidate(4);
                        c.A1 = 2147811328u;
                        if (t) PgxpCpu.Lui(5, c.A1);
                        {
                            uint before1 = c.A1;
                            c.A1 = c.A1 + 21696u;
                            if (t) PgxpCpu.Addi(5, 5, 21696, c.A1, before1);
                        }
                        c.At = 2147876864u;
                        if (t) PgxpCpu.Lui(1, c.At);
                        // Offset 1744 receives whatever V0 holds after the first
                        // InterruptCallback_main call returns.
                        ms.WriteU32(c.At + 1744u, c.V0);
                        if (t) PgxpCpu.Sw(2, c.At + 1744u, c.V0);
                    }
                    else
                    {
                        // In the other modes, A0 still holds byte 1750 as the first argument. A1
                        // defaults to the address 2147811328 + 21760, but is replaced by the word
                        // at offset 1740 when byte 1749 is still zero.
                        c.V0 = 2147876864u;
                        if (t) PgxpCpu.Lui(2, c.V0);
                        c.V0 = ms.ReadU8(c.V0 + 1749u);
                        if (t) PgxpCpu.Invalidate(2);
                        c.A1 = 2147811328u;
                        if (t) PgxpCpu.Lui(5, c.A1);
                        {
                            uint before1 = c.A1;
                            c.A1 = c.A1 + 21760u;
                            if (t) PgxpCpu.Addi(5, 5, 21760, c.A1, before1);
                        }
                        if (c.V0 == 0u)
                        {
                            c.A1 = 2147876864u;
                            if (t) PgxpCpu.Lui(5, c.A1);
                            c.A1 = ms.ReadU32(c.A1 + 1740u);
                            if (t) PgxpCpu.Lw(5, c.A1 + 1740u, c.A1);
                        }
                    }
                    // A0 and A1 from whichever branch ran above are passed on here; the call sits
                    // after both branches.
                    c.RA = 2147832928u;
                    if (t) PgxpCpu.Const(31, c.RA);
                    InterruptCallback_main(c, m);
                }
                c.RA = 2147832936u;
                if (t) PgxpCpu.Const(31, c.RA);
                ExitCriticalSection_main(c, m);
            }
            // Saved registers are reloaded before SP is raised, since the frame slots are
            // addressed from the lowered SP.
            c.RA = ms.ReadU32(c.SP + 24u);
            if (t) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = ms.ReadU32(c.SP + 20u);
            if (t) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = ms.ReadU32(c.SP + 16u);
            if (t) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            {
                uint beforeSp = c.SP;
                c.SP = c.SP + 32u;
                if (t) PgxpCpu.Addi(29, 29, 32, c.SP, beforeSp);
            }
        }
        /// <summary>
        /// Calls func_80055218 with A0 = 1, which in mode 5 selects the counter with id bits 3 and
        /// target 1 rather than the vsync path. Only RA is saved, in a 24-byte frame at SP+16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80055480(CpuContext c, IMemory m)
        {
            PSMemory ms = (PSMemory)m;

            bool t = Pgxp.CpuTracking;

            uint before2 = c.SP;
            c.SP = c.SP - 24u;
            if (t) PgxpCpu.Addi(29, 29, -24, c.SP, before2);
            ms.WriteU32(c.SP + 16u, c.RA);
            if (t) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            c.A0 = 1u;
            if (t) PgxpCpu.Const(4, c.A0);
            // The return address is set before the call and RA is reloaded from the frame
            // afterwards, because the callee's own calls overwrite RA.
            c.RA = 2147832976u;
            if (t) PgxpCpu.Const(31, c.RA);
            func_80055218(c, m);
            c.RA = ms.ReadU32(c.SP + 16u);
            if (t) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            {
                uint beforeSp = c.SP;
                c.SP = c.SP + 24u;
                if (t) PgxpCpu.Addi(29, 29, 24, c.SP, beforeSp);
            }
        }
    }
}
