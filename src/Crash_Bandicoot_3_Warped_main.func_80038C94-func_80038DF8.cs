/*
 * Decodes a 12-bit operand and computes addresses for guest code that keeps its state in
 * CpuContext registers, returning results in V0. func_80038C94 uses bits 11 and 10 of A0 to choose
 * a source, and the lower bits to index it. The sources are the tables at S4 and S3, words in the
 * block at S0 from offset 64, a pointer read from that block, or a pop from the stack pointer in
 * S6. func_80038D88 and func_80038DB0 turn a number n into the address S0 + 64 + 4n, except that
 * 31 moves S6 down or up by 4. The last two routines save S6 and S7 into the S0 block, make a
 * dispatched call, reload S5, S6 and S7 from the block, and go on to func_80038E80 or
 * func_80038EAC. When tracking is on, register and memory operations are mirrored into PgxpCpu
 * using MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Leaves the decoded value in V0 and a shifted A0. Along the way the signed tests read
        /// bits 11, then 10, of the original A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80038C94(CpuContext c, IMemory m)
        {
            // The cast needs a PSMemory for ReadU32 and throws InvalidCastException for any other
            // IMemory.
            PSMemory ram = (PSMemory)m;
            uint in_at;
            uint in_v0;
            uint in_v1;
            uint in_a0;
            uint in_t0;

            in_a0 = c.A0;
            // The shift by 20 drops all but the low 12 bits and moves bit 11 into the sign bit.
            // Each later shift left by one brings the next lower bit into the sign.
            c.A0 = c.A0 << 20;
            if (Pgxp.CpuTracking)
            {
                // Register numbers are MIPS indices: 4 is A0, 2 is V0, and 16 to 23 are S0 to S7.
                // The call gets both the new value and the old one.
                PgxpCpu.Sll(4, 4, 20, c.A0, in_a0);
            }

            // Taken when bit 11 is clear.
            if ((int)(c.A0) >= 0)
            {
                in_t0 = c.A0;
                c.A0 = c.A0 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 4, 1, c.A0, in_t0);
                }
                if ((int)(c.A0) < 0)
                {
                    in_at = c.A0;
                    // After a total left shift of 21, shifting right by 19 puts original bits 0..9
                    // at bits 2..11. Bit 10 lands at bit 12, and the 4092 mask drops it.
                    c.A0 = c.A0 >> 19;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Srl(4, 4, 19, c.A0, in_at);
                    }
                }
                else
                {
                    in_v1 = c.A0;
                    c.A0 = c.A0 >> 19;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Srl(4, 4, 19, c.A0, in_v1);
                    }
                    in_v0 = c.A0;
                    // The mask leaves a word offset of 4 times bits 0..9. For example, low bits 5
                    // with bit 10 clear read the word at S4+20.
                    c.A0 = c.A0 & 4092;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(4, 4, (ushort)4092, c.A0, in_v0);
                    }
                    in_t0 = c.S4;
                    in_at = c.A0;
                    c.V0 = in_t0 + in_at;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 20, 4, c.V0, in_t0, in_at);
                    }
                    c.V0 = ram.ReadU32(c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0, c.V0);
                    }
                    return;
                }

                // Reached only when bit 10 is set. The same offset indexes the table at S3, so low
                // 12 bits of 1029 (bit 10 set, bits 0..9 equal to 5) read S3+20.
                in_v0 = c.A0;
                c.A0 = c.A0 & 4092;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(4, 4, (ushort)4092, c.A0, in_v0);
                }
                in_t0 = c.S3;
                in_at = c.A0;
                c.V0 = in_t0 + in_at;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 19, 4, c.V0, in_t0, in_at);
                }
                c.V0 = ram.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0, c.V0);
                }
                return;
            }

            // A0 has not changed since the test above, so this branch handles bit 11 set.
            if ((int)(c.A0) < 0)
            {
                in_v1 = c.A0;
                c.A0 = c.A0 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 4, 1, c.A0, in_v1);
                }

                if ((int)(c.A0) < 0)
                {
                    in_at = c.A0;
                    // With bit 10 set, A0 becomes 2048 + 2n, where n is original bits 0..9.
                    c.A0 = c.A0 >> 20;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Srl(4, 4, 20, c.A0, in_at);
                    }
                }
                else
                {
                    in_at = c.A0;
                    // With bit 10 clear, A0 becomes 2n, where n is original bits 0..9, giving a
                    // range of 0 to 2046.
                    c.A0 = c.A0 >> 20;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Srl(4, 4, 20, c.A0, in_at);
                    }
                    in_v1 = c.A0;
                    // The shift by 6 and the mask 28 pick out original bits 7..9 times 4. For n =
                    // 640 (bits 7 and 9 set), 1280 >> 6 = 20 and 20 & 28 = 20, so the word at
                    // S0+84 is read.
                    c.V0 = c.A0 >> 6;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Srl(2, 4, 6, c.V0, in_v1);
                    }
                    in_t0 = c.V0;
                    c.V0 = c.V0 & 28;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, (ushort)28, c.V0, in_t0);
                    }
                    in_at = c.V0;
                    in_v0 = c.S0;
                    c.V0 = in_at + in_v0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 16, c.V0, in_at, in_v0);
                    }
                    c.V0 = ram.ReadU32(c.V0 + 64);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 + 64, c.V0);
                    }
                    in_v1 = c.A0;
                    // Mask 252 keeps original bits 1..6 times 4. This is the word offset used
                    // inside the block whose pointer was just loaded.
                    c.A0 = c.A0 & 252;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(4, 4, (ushort)252, c.A0, in_v1);
                    }
                    // A zero pointer stops here. V0 stays 0 and interrupts are polled before
                    // returning, with no second read.
                    if (c.V0 == 0)
                    {
                        Interrupts.Poll(c, m);
                        return;
                    }

                    in_t0 = c.V0;
                    in_at = c.A0;
                    c.V0 = in_t0 + in_at;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 4, c.V0, in_t0, in_at);
                    }
                    // The second read is at the loaded pointer + 64 + the offset from bits 1..6.
                    c.V0 = ram.ReadU32(c.V0 + 64);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 + 64, c.V0);
                    }
                    return;
                }

                in_at = c.A0;
                // A0 is 2048 + 2n, so the result is zero only when n is 62 (2048 + 124 = 2172).
                // That value pops from the S6 stack.
                c.V0 = c.A0 - 2172;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 4, (short)-2172, c.V0, in_at);
                }
                if (c.V0 == 0)
                {
                    // Reads the word just below S6 and then lowers S6 by 4, which is the same
                    // movement func_80038D88 makes for 31.
                    c.V0 = ram.ReadU32(c.S6 - 4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S6 - 4, c.V0);
                    }
                    in_v1 = c.S6;
                    c.S6 = c.S6 - 4;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(22, 22, (short)-4, c.S6, in_v1);
                    }
                    return;
                }

                in_t0 = c.S0;
                in_v0 = c.A0;
                c.V0 = in_t0 + in_v0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 16, 4, c.V0, in_t0, in_v0);
                }
                // Any other n reads at S0 + (2048 + 2n) - 1984 = S0 + 64 + 2n, so n = 2 reads
                // S0+68.
                c.V0 = ram.ReadU32(c.V0 - 1984);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 1984, c.V0);
                }
                return;
            }

            in_v1 = c.A0;
            c.A0 = c.A0 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(4, 4, 1, c.A0, in_v1);
            }
            if ((int)(c.A0) < 0)
            {
                in_t0 = c.A0;
                c.A0 = c.A0 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 4, 1, c.A0, in_t0);
                }
            }
            else
            {
                in_t0 = c.A0;
                c.A0 = c.A0 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 4, 1, c.A0, in_t0);
                }
                in_v0 = c.A0;
                c.V0 = (uint)(((int)(c.A0)) >> 15);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 4, 15, c.V0, in_v0);
                }
                return;
            }

            if ((int)(c.A0) < 0)
            {
                in_at = c.A0;
                c.A0 = c.A0 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 4, 1, c.A0, in_at);
                }
            }
            else
            {
                in_at = c.A0;
                c.A0 = c.A0 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 4, 1, c.A0, in_at);
                }
                in_v0 = c.A0;
                c.V0 = (uint)(((int)(c.A0)) >> 20);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 4, 20, c.V0, in_v0);
                }
                return;
            }

            if ((int)(c.A0) < 0)
            {
                in_v1 = c.A0;
                c.A0 = c.A0 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 4, 1, c.A0, in_v1);
                }
            }
            else
            {
                in_v1 = c.A0;
                c.A0 = c.A0 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 4, 1, c.A0, in_v1);
                }
                in_t0 = c.A0;
                c.A0 = (uint)(((int)(c.A0)) >> 23);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(4, 4, 23, c.A0, in_t0);
                }
                in_at = c.S7;
                in_v0 = c.A0;
                c.V0 = in_at + in_v0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 23, 4, c.V0, in_at, in_v0);
                }
                c.V0 = ram.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0, c.V0);
                }
                return;
            }

            in_at = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(4, 4, 2, c.A0, in_at);
            }
            if ((int)(c.A0) < 0)
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                c.V0 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }

            Interrupts.Poll(c, m);
        }

        /// <summary>
        /// Computes an address in V0 from A0. For 31 it lowers S6 by 4 and returns the new S6. For
        /// any other n it returns S0 + 64 + 4n, so n = 5 gives S0+84.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80038D88(CpuContext c, IMemory m)
        {
            uint in_at;
            uint in_v0;
            in_v0 = c.A0;
            c.V0 = c.A0 - 31;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 4, (short)-31, c.V0, in_v0);
            }
            if (c.V0 == 0)
            {
                in_at = c.S6;
                // S6 is lowered before it is copied, so V0 points at the word just below the old
                // top.
                c.S6 = c.S6 - 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(22, 22, (short)-4, c.S6, in_at);
                }
                c.V0 = c.S6;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 22, c.V0);
                }
            }
            else
            {
                in_v0 = c.A0;
                // On this path A0 itself is rewritten to 4n + 64, whereas the 31 path leaves A0
                // unchanged.
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 4, 2, c.A0, in_v0);
                }
                in_at = c.A0;
                c.A0 = c.A0 + 64;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, (short)64, c.A0, in_at);
                }
                in_v0 = c.S0;
                in_at = c.A0;
                c.V0 = in_v0 + in_at;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 16, 4, c.V0, in_v0, in_at);
                }
            }
        }

        /// <summary>
        /// Same mapping as func_80038D88, except that 31 returns the current S6 and then raises it
        /// by 4. One routine shrinks the area at S6 and the other grows it by the same step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80038DB0(CpuContext c, IMemory m)
        {
            uint in_at;
            uint in_v0;
            in_v0 = c.A0;
            c.V0 = c.A0 - 31;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 4, (short)-31, c.V0, in_v0);
            }
            if (c.V0 == 0)
            {
                // The copy comes before the increment, so V0 is the slot at the old top.
                c.V0 = c.S6;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 22, c.V0);
                }
                in_at = c.S6;
                c.S6 = c.S6 + 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(22, 22, (short)4, c.S6, in_at);
                }
            }
            else
            {
                in_v0 = c.A0;
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 4, 2, c.A0, in_v0);
                }
                in_at = c.A0;
                c.A0 = c.A0 + 64;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, (short)64, c.A0, in_at);
                }
                in_v0 = c.S0;
                in_at = c.A0;
                c.V0 = in_v0 + in_at;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 16, 4, c.V0, in_v0, in_at);
                }
            }
        }

        /// <summary>
        /// Saves S6 and S7 into the S0 block and calls the code at A3 with S0 in A0. Afterwards it
        /// reloads S5, S6 and S7 from the block and continues in func_80038E80.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80038DD8(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            // Offsets 188 and 196 hold S6 and S7 across the call. The block is passed in A0, so
            // the called code can read or replace them there.
            ram.WriteU32(c.S0 + 188, c.S6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(22, c.S0 + 188, c.S6);
            }
            ram.WriteU32(c.S0 + 196, c.S7);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(23, c.S0 + 196, c.S7);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
            // Guest return address for the dispatched call, which runs the code at the address in
            // A3.
            c.RA = 2147716584;
            Dispatcher.Call(c, m, c.A3);
            // Offset 192 is not written by this routine, so S5 takes whatever the block holds
            // after the call. S6 and S7 are read back from memory rather than from locals, so any
            // change made to those fields during the call carries through.
            c.S5 = ram.ReadU32(c.S0 + 192);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(21, c.S0 + 192, c.S5);
            }
            c.S6 = ram.ReadU32(c.S0 + 188);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(22, c.S0 + 188, c.S6);
            }
            c.S7 = ram.ReadU32(c.S0 + 196);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(23, c.S0 + 196, c.S7);
            }
            // Continues in func_80038E80 once the reloads are done.
            func_80038E80(c, m);
        }

        /// <summary>
        /// Like func_80038DD8, but it also passes S1 and S2 in A2 and A3 and calls the address in
        /// V0. The returned V0 then picks func_80038EAC or func_80038E80.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80038DF8(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            ram.WriteU32(c.S0 + 188, c.S6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(22, c.S0 + 188, c.S6);
            }
            ram.WriteU32(c.S0 + 196, c.S7);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(23, c.S0 + 196, c.S7);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
            // A2 and A3 come from S1 and S2. A1 passes through untouched.
            c.A2 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 17, c.A2);
            }
            c.A3 = c.S2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(7, 18, c.A3);
            }
            c.RA = 2147716624;
            // V0 must hold the target on entry. After the call it holds the callee's result, which
            // decides the branch below.
            Dispatcher.Call(c, m, c.V0);
            c.S5 = ram.ReadU32(c.S0 + 192);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(21, c.S0 + 192, c.S5);
            }
            c.S6 = ram.ReadU32(c.S0 + 188);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(22, c.S0 + 188, c.S6);
            }
            // Nonzero continues in func_80038EAC and zero in func_80038E80. Both paths reload S7
            // from offset 196 first.
            if (c.V0 != 0)
            {
                c.S7 = ram.ReadU32(c.S0 + 196);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(23, c.S0 + 196, c.S7);
                }
                func_80038EAC(c, m);
            }
            else
            {
                c.S7 = ram.ReadU32(c.S0 + 196);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(23, c.S0 + 196, c.S7);
                }
                func_80038E80(c, m);
            }
        }
    }
}
