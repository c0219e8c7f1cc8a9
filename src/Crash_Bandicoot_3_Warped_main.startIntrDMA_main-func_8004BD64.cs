/*
 * Runs a handler for each bit set in bits 24-30 of a shared status word and registers that
 * routine. The word is reached through a pointer stored at 0x8005F38C, which both functions read.
 * startIntrDMA_main passes a table at 0x8005F390 and the count 8 to func_8004BF90. It then zeroes
 * the word and hands func_8004BD64's address to InterruptCallback_main. func_8004BD64 loops over
 * the pending bits, rewriting the word and calling non-zero table entries until no bits remain,
 * then may report state through func_80048110. Both keep a MIPS stack frame in guest memory
 * through c.SP, and when tracking is on, each register step is mirrored to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Takes no C# arguments beyond the CPU and memory, and leaves 0x8004BEE8 in V0 on return. It
    /// sets up the callback table, clears the status word, and registers func_8004BD64 with
    /// InterruptCallback_main under A0 = 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void startIntrDMA_main(CpuContext c, IMemory m)
    {
        // The concrete PSMemory type is required here, so an IMemory of any other type makes this
        // cast throw InvalidCastException.
        var mem = (PSMemory)m;
        uint __tmp0;
        // A 24-byte frame is opened; only the slot at SP+16 is used, to hold RA across the two
        // calls.
        __tmp0 = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -24, c.SP, __tmp0);
        }
        // A0 becomes 0x80060000 - 3184 = 0x8005F390, the base of the table that func_8004BD64
        // later indexes four bytes per bit.
        c.A0 = unchecked((uint)0x80060000);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }
        __tmp0 = c.A0;
        c.A0 = c.A0 - 3184u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, (short)-3184, c.A0, __tmp0);
        }
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 16, c.RA);
        }
        // The second argument to func_8004BF90 is 8.
        c.A1 = 0x8u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }
        // RA gets the guest link address a jal would set, so a callee that saves RA stores the
        // same value the guest code would.
        c.RA = 0x8004BD2C;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_8004BF90(c, m);
        c.A0 = 0x3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(4, c.A0);
        }
        c.V0 = unchecked((uint)0x80060000);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // V0 now holds the pointer stored at 0x80060000 - 3188 = 0x8005F38C, the address of the
        // status word.
        c.V0 = mem.ReadU32(c.V0 + unchecked((uint)-3188));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, (uint)(c.V0 + -3188), c.V0);
        }
        c.A1 = unchecked((uint)0x80050000);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(5, c.A1);
        }
        __tmp0 = c.A1;
        // 0x80050000 - 17052 = 0x80050000 - 0x429C = 0x8004BD64, the guest address of
        // func_8004BD64, passed as the callback with A0 = 3.
        c.A1 = c.A1 - 17052u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 5, (short)-17052, c.A1, __tmp0);
        }
        // The status word is zeroed before the callback is registered.
        mem.WriteU32(c.V0, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.V0, 0u);
        }
        c.RA = 0x8004BD4C;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        InterruptCallback_main(c, m);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        __tmp0 = c.V0;
        // 0x80050000 - 16664 = 0x8004BEE8, which stays in V0, the MIPS return register, when the
        // function returns.
        c.V0 = c.V0 - 16664u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, (short)-16664, c.V0, __tmp0);
        }
        // RA is reloaded from the frame because both calls overwrote it.
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 16, c.RA);
        }
        __tmp0 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 24, c.SP, __tmp0);
        }
        return;
    }

    /// <summary>
    /// Keeps looping until bits 24-30 of the status word are all clear. For each set bit at index
    /// i, it keeps bit 24+i and the low 24 bits of the word and clears the rest of the top byte,
    /// then calls table entry i if that entry is non-zero. Afterwards it may report the word and
    /// seven strided entries.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004BD64(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint __tmp0;
        uint __tmp1;
        // The status-word pointer is loaded before the frame exists; V0 is not touched again until
        // it is dereferenced below.
        c.V0 = unchecked((uint)0x80060000);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = mem.ReadU32(c.V0 + unchecked((uint)-3188));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, (uint)(c.V0 + -3188), c.V0);
        }
        __tmp1 = c.SP;
        // The 48-byte frame holds RA at SP+40 and S5 down to S0 at SP+36 through SP+16. These are
        // restored from the same slots at exit, so the caller's saved registers survive the loop.
        c.SP = c.SP - 48;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -48, c.SP, __tmp1);
        }
        mem.WriteU32(c.SP + 40u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 40, c.RA);
        }
        mem.WriteU32(c.SP + 36u, c.S5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(21, c.SP + 36, c.S5);
        }
        mem.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 32, c.S4);
        }
        mem.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 28, c.S3);
        }
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 24, c.S2);
        }
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 20, c.S1);
        }
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0, c.V0);
        }
        __tmp1 = c.V0;
        // S1 takes bits 24-30 of the word. For example, 0x85000000 >> 24 = 0x85, and 0x85 & 0x7F =
        // 0x05, so indices 0 and 2 are pending while bit 31 is ignored.
        c.V0 = c.V0 >> 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(2, 2, 24, c.V0, __tmp1);
        }
        __tmp0 = c.V0;
        c.S1 = c.V0 & 0x7F;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(17, 2, (ushort)0x7F, c.S1, __tmp0);
        }
        // With nothing pending, the whole service loop is skipped and only the report check runs.
        if (c.S1 != 0u)
        {
            // S4 = 1, S3 = 0x00FFFFFF and S5 = table base 0x8005F390 are kept in saved registers
            // so they stay fixed across the handler calls.
            c.S4 = 0x1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(20, c.S4);
            }
            c.S3 = unchecked((uint)0xFF0000);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(19, c.S3);
            }
            __tmp1 = c.S3;
            c.S3 = c.S3 | 0xFFFF;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(19, 19, (ushort)0xFFFF, c.S3, __tmp1);
            }
            c.S5 = 0x80060000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(21, c.S5);
            }
            __tmp1 = c.S5;
            c.S5 = c.S5 - 3184u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(21, 21, (short)-3184, c.S5, __tmp1);
            }
            {
                do
                {
                    // Polling lets host-side interrupts be delivered while this potentially long
                    // loop runs.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    if (c.S1 == 0u)
                    {
                        c.S0 = 0x0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(16, 0, c.S0);
                        }
                    }
                    else
                    {
                        // S0 is the bit index and S2 points at its table entry, S5 + 4*S0; both
                        // advance together each step.
                        c.S0 = 0x0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(16, 0, c.S0);
                        }
                        c.S2 = c.S5;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(18, 21, c.S2);
                        }
                        {
                            bool reachedLimit = false;
                            while (true)
                            {
                                RecompOne.Runtime.Interrupts.Poll(c, m);
                                __tmp0 = c.S0;
                                // Indices are bounded below 7, matching the seven bits kept by the
                                // 0x7F mask.
                                c.V0 = ((int)c.S0 < 7 ? 1u : 0u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Slti(2, 16, (short)7, c.V0, __tmp0);
                                }
                                if (c.V0 == 0u)
                                {
                                    __tmp1 = c.S1;
                                    c.V0 = c.S1 & 0x1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Andi(2, 17, (ushort)0x1, c.V0, __tmp1);
                                    }
                                    // This flag marks an exit through the bound, so the index
                                    // increment done on the other exit path is skipped.
                                    reachedLimit = true;
                                    break;
                                }
                                else
                                {
                                    __tmp0 = c.S1;
                                    c.V0 = c.S1 & 0x1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Andi(2, 17, (ushort)0x1, c.V0, __tmp0);
                                    }
                                    // When the low bit of S1 is clear, this index gets no write
                                    // and no call; only the pointer and bit shift advance.
                                    if (c.V0 == 0u)
                                    {
                                        __tmp0 = c.S0;
                                        c.V0 = c.S0 + 24;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(2, 16, (short)24, c.V0, __tmp0);
                                        }
                                    }
                                    else
                                    {
                                        __tmp0 = c.S0;
                                        c.V0 = c.S0 + 24;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(2, 16, (short)24, c.V0, __tmp0);
                                        }
                                        c.A0 = 0x80060000;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lui(4, c.A0);
                                        }
                                        c.A0 = mem.ReadU32(c.A0 + unchecked((uint)-3188));
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(4, (uint)(c.A0 + -3188), c.A0);
                                        }
                                        __tmp0 = c.V0;
                                        __tmp1 = c.S4;
                                        // The bit for this index is 1 << (S0 + 24). For S0 = 2,
                                        // that is 1 << 26 = 0x04000000, and OR 0x00FFFFFF gives
                                        // 0x04FFFFFF.
                                        c.V0 = __tmp1 << (int)__tmp0; // shift
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sll(2, 20, (int)__tmp0 & 31, c.V0, __tmp1);
                                        }
                                        c.V1 = mem.ReadU32(c.A0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(3, c.A0, c.V1);
                                        }
                                        __tmp0 = c.V0;
                                        __tmp1 = c.S3;
                                        c.V0 = __tmp0 | __tmp1;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Bitwise(2, 2, 19, c.V0, __tmp0, __tmp1);
                                        }
                                        __tmp0 = c.V1;
                                        __tmp1 = c.V0;
                                        // ANDing with that mask keeps the low 24 bits and bit
                                        // 24+S0 of the current word and clears every other bit of
                                        // the top byte, bit 31 included.
                                        c.V1 = __tmp0 & __tmp1;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Bitwise(3, 3, 2, c.V1, __tmp0, __tmp1);
                                        }
                                        mem.WriteU32(c.A0, c.V1);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(3, c.A0, c.V1);
                                        }
                                        // The table entry for this index is read after the write.
                                        // A zero entry means no handler and is skipped.
                                        c.V0 = mem.ReadU32(c.S2);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(2, c.S2, c.V0);
                                        }
                                        if (c.V0 != 0u)
                                        {
                                            // The handler is a guest address, so it is called
                                            // through Dispatcher with RA set to the link address
                                            // after the call site.
                                            c.RA = 0x8004BE0C;
                                            Dispatcher.Call(c, m, c.V0);
                                        }
                                    }
                                }
                                __tmp0 = c.S2;
                                // S2 moves to the next four-byte entry while S1 shifts right, so
                                // bit 0 of S1 always belongs to index S0.
                                c.S2 = c.S2 + 4;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(18, 18, (short)4, c.S2, __tmp0);
                                }
                                __tmp0 = c.S1;
                                c.S1 = c.S1 >> 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Srl(17, 17, 1, c.S1, __tmp0);
                                }
                                // Once every remaining pending bit has been shifted out, the pass
                                // ends without walking the rest of the table.
                                if (c.S1 == 0u)
                                {
                                    break;
                                }
                                __tmp0 = c.S0;
                                c.S0 = c.S0 + 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(16, 16, (short)1, c.S0, __tmp0);
                                }
                            }
                            if (!reachedLimit)
                            {
                                __tmp0 = c.S0;
                                c.S0 = c.S0 + 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(16, 16, (short)1, c.S0, __tmp0);
                                }
                            }
                        }
                    }
                    c.V0 = unchecked((uint)0x80060000);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // The word is re-read from memory after each pass, so bits set while handlers
                    // ran are serviced by another pass before the loop exits.
                    c.V0 = mem.ReadU32(c.V0 + unchecked((uint)-3188));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, (uint)(c.V0 + -3188), c.V0);
                    }
                    c.V0 = mem.ReadU32(c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0, c.V0);
                    }
                    __tmp0 = c.V0;
                    c.V0 = c.V0 >> 24;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Srl(2, 2, 24, c.V0, __tmp0);
                    }
                    __tmp0 = c.V0;
                    c.S1 = c.V0 & 0x7F;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(17, 2, (ushort)0x7F, c.S1, __tmp0);
                    }
                } while (c.S1 != 0u);
            }
        }
        c.A1 = unchecked((uint)0x80060000);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(5, c.A1);
        }
        c.A1 = mem.ReadU32(c.A1 + unchecked((uint)-3188));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, (uint)(c.A1 + -3188), c.A1);
        }
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A1, c.V0);
        }
        c.V1 = unchecked((uint)0xFF000000);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        __tmp0 = c.V0;
        __tmp1 = c.V1;
        // The final check keeps only the top byte of the word.
        c.V0 = __tmp0 & __tmp1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 3, c.V0, __tmp0, __tmp1);
        }
        c.V1 = unchecked((uint)0x80000000);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        bool reportState = true;
        // A report is made if the top byte is exactly 0x80 (bit 31 set, bits 24-30 clear) or if
        // bit 15 is set. For example, 0x80000000 reports, while 0x81000000 reports only when
        // 0x8000 is also set.
        if (c.V0 != c.V1)
        {
            c.V0 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A1, c.V0);
            }
            __tmp0 = c.V0;
            c.V0 = c.V0 & 0x8000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, (ushort)0x8000, c.V0, __tmp0);
            }
            if (c.V0 == 0u)
            {
                reportState = false;
            }
        }
        if (reportState)
        {
            c.A0 = unchecked((uint)0x80010000);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
            __tmp0 = c.A0;
            // The first call gets A0 = 0x80010000 + 3244 = 0x80010CAC and A1 = the current status
            // word.
            c.A0 = c.A0 + 3244;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 4, (short)3244, c.A0, __tmp0);
            }
            c.A1 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.A1, c.A1);
            }
            c.S0 = 0x0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 0, c.S0);
            }
            c.RA = 0x8004BE8C;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_80048110(c, m);
            // This loop makes seven more calls, for indices 0 through 6, each with A0 =
            // 0x80010CC8.
            do
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A0 = unchecked((uint)0x80010000);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                __tmp0 = c.A0;
                c.A0 = c.A0 + 3272;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, (short)3272, c.A0, __tmp0);
                }
                c.A1 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 16, c.A1);
                }
                c.V0 = unchecked((uint)0x80060000);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // The base pointer is read from 0x8005F3B0 on every iteration. The entry address
                // is base + 16*S0, so S0 = 3 reads the word at base + 48 into A2.
                c.V0 = mem.ReadU32(c.V0 + unchecked((uint)-3152));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, (uint)(c.V0 + -3152), c.V0);
                }
                __tmp0 = c.S0;
                c.V1 = c.S0 << 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 16, 4, c.V1, __tmp0);
                }
                __tmp0 = c.V1;
                __tmp1 = c.V0;
                c.V1 = __tmp0 + __tmp1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 3, 2, c.V1, __tmp0, __tmp1);
                }
                c.A2 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(6, c.V1, c.A2);
                }
                __tmp0 = c.S0;
                // S0 is incremented before the call while A1 keeps the old index, so the call sees
                // indices 0 to 6 and the loop test sees 1 to 7.
                c.S0 = c.S0 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 16, (short)1, c.S0, __tmp0);
                }
                c.RA = 0x8004BEB4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80048110(c, m);
                __tmp0 = c.S0;
                c.V0 = ((int)c.S0 < 7 ? 1u : 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 16, (short)7, c.V0, __tmp0);
                }
            }
            while (c.V0 != 0u);
        }
        // The saved registers and RA are restored from the same frame slots used on entry, then
        // the 48-byte frame is released.
        c.RA = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 40, c.RA);
        }
        c.S5 = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 36, c.S5);
        }
        c.S4 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 32, c.S4);
        }
        c.S3 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 28, c.S3);
        }
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 24, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 20, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        __tmp1 = c.SP;
        c.SP = c.SP + 48;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 48, c.SP, __tmp1);
        }
        return;
    }
}
