/*
 * Guest routines that write words through pointers held in five slots at 2147876864 minus 2852,
 * 2848, 2844, 2840 and 2836, and keep a byte table based at 2147942400 minus 11096. Arguments
 * arrive in A0 to A2 and results leave in V0. Each pointer is reloaded from its slot just before
 * use, so a changed slot takes effect on the next access. Every step is mirrored to PgxpCpu only
 * while Pgxp.CpuTracking is set, using MIPS register numbers (1 AT, 2 V0, 3 V1, 4 A0, 5 A1, 6 A2,
 * 7 A3, 29 SP, 31 RA). func_8004E29C fills the byte table and func_8004E2C0 reads it back.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Writes the word in A0 through the pointer in the minus-2848 slot, then records its low byte
    /// in the table slot chosen by its top byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004E29C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = mem.ReadU32(c.V0 - 2848u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 - 2848u, c.V0);
        }
        mem.WriteU32(c.V0, c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(4, c.V0, c.A0);
        }
        uint oldA0 = c.A0;
        // The top byte picks the table index. For A0 = 0x12345678, V0 becomes 0x12.
        c.V0 = c.A0 >> 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(2, 4, 24, c.V0, oldA0);
        }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }
        uint lhs = c.At;
        uint rhs = c.V0;
        c.At = lhs + rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
        }
        // Stores only the low byte, so the 0x12345678 example puts 0x78 at 2147942400 + 0x12 -
        // 11096.
        mem.WriteU8(c.At - 11096u, (byte)c.A0);
        if (Pgxp.CpuTracking)
        {
            // A byte store has no full word to track, so the memory word is only invalidated.
            PgxpCpu.InvalidateMem(c.At - 11096u, c.A0);
        }
    }

    /// <summary>
    /// Returns in V0 the byte stored at table index A0, zero-extended. The index is not masked, so
    /// it should stay within the range func_8004E29C writes, 0 to 255.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004E2C0(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        uint lhs = c.V0;
        uint rhs = c.A0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
        }
        c.V0 = mem.ReadU8(c.V0 - 11096u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
    }

    /// <summary>
    /// Writes the word 67108864 through the minus-2848 pointer, then copies A1 words from A0
    /// through the minus-2852 pointer, and returns 0 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004E2D4(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint oldA1 = c.A1;
        // A2 counts down from A1 - 1, so the loop ends when it wraps to uint.MaxValue.
        c.A2 = c.A1 - 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(6, 5, (short)(-1), c.A2, oldA1);
        }
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V1 = mem.ReadU32(c.V1 - 2848u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V1 - 2848u, c.V1);
        }
        c.V0 = 67108864u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // With a count of zero, only the 67108864 word is written and no source word is read.
        if (c.A1 == 0u)
        {
            mem.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1, c.V0);
            }
        }
        else
        {
            mem.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1, c.V0);
            }
            // A1 is reused as the uint.MaxValue sentinel. Its count value is already held in A2.
            c.A1 = uint.MaxValue;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            while (true)
            {
                // Polled once per word, so interrupts can run during a long copy.
                Interrupts.Poll(c, m);
                c.V1 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.A0, c.V1);
                }
                uint oldA0 = c.A0;
                c.A0 = c.A0 + 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, (short)4, c.A0, oldA0);
                }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // The destination pointer is read again for every word.
                c.V0 = mem.ReadU32(c.V0 - 2852u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 2852u, c.V0);
                }
                uint oldA2 = c.A2;
                c.A2 = c.A2 - 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 6, (short)(-1), c.A2, oldA2);
                }
                // Trace with A1 = 2: A2 = 1, word 0 makes A2 0 and is written in the loop, then
                // word 1 makes A2 uint.MaxValue and breaks. Each word read is written exactly
                // once.
                if (c.A2 == c.A1)
                {
                    break;
                }
                mem.WriteU32(c.V0, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.V0, c.V1);
                }
            }
            // Writes the word read on the final pass, which the break skipped.
            mem.WriteU32(c.V0, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.V0, c.V1);
            }
        }
        c.V0 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(2, 0, c.V0);
        }
    }

    /// <summary>
    /// Makes four writes, each through the pointer in its own slot, in this order: 67108864 | 2 to
    /// minus 2848, A0 to minus 2844, 0 to minus 2840, and 16777216 | 1025 to minus 2836.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004E314(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V1 = 67108864u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = mem.ReadU32(c.V0 - 2848u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 - 2848u, c.V0);
        }
        uint oldV1 = c.V1;
        c.V1 = c.V1 | 2u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(3, 3, (ushort)2, c.V1, oldV1);
        }
        mem.WriteU32(c.V0, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.V0, c.V1);
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = mem.ReadU32(c.V0 - 2844u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 - 2844u, c.V0);
        }
        mem.WriteU32(c.V0, c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(4, c.V0, c.A0);
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = mem.ReadU32(c.V0 - 2840u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 - 2840u, c.V0);
        }
        // Loaded before the zero store but only used for the last write, after 1025 is ORed into
        // it.
        c.V1 = 16777216u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        mem.WriteU32(c.V0, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.V0, 0u);
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = mem.ReadU32(c.V0 - 2836u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 - 2836u, c.V0);
        }
        uint oldV1Second = c.V1;
        c.V1 = c.V1 | 1025u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(3, 3, (ushort)1025, c.V1, oldV1Second);
        }
        mem.WriteU32(c.V0, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.V0, c.V1);
        }
    }

    /// <summary>
    /// Writes A0 with bit 28 set through the minus-2848 pointer, then returns the low 24 bits of
    /// the word read through the minus-2852 pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004E35C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 268435456u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V1 = mem.ReadU32(c.V1 - 2848u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V1 - 2848u, c.V1);
        }
        uint lhs = c.A0;
        uint rhs = c.V0;
        // ORing with 268435456 sets bit 28 and keeps every other bit of A0. For example,
        // 0x00000005 becomes 0x10000005.
        c.A0 = lhs | rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(4, 4, 2, c.A0, lhs, rhs);
        }
        mem.WriteU32(c.V1, c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(4, c.V1, c.A0);
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = mem.ReadU32(c.V0 - 2852u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 - 2852u, c.V0);
        }
        c.V1 = 16711680u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0, c.V0);
        }
        uint oldV1 = c.V1;
        // 16711680 | 65535 gives 16777215, a mask for the low 24 bits.
        c.V1 = c.V1 | 65535u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(3, 3, (ushort)65535, c.V1, oldV1);
        }
        uint value = c.V0;
        uint mask = c.V1;
        // For a read word of 0xAB123456, V0 becomes 0x00123456.
        c.V0 = value & mask;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 3, c.V0, value, mask);
        }
    }

    /// <summary>
    /// Wraps func_8004E3B0. It moves the A2 argument to A3, sets A2 to zero and passes A0 and A1
    /// through unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004E38C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint oldSp = c.SP;
        // Opens a 24-byte stack frame. RA is stored at SP + 16 because it is overwritten for the
        // call.
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)(-24), c.SP, oldSp);
        }
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        }
        c.A3 = c.A2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(7, 6, c.A3);
        }
        c.A2 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 0, c.A2);
        }
        // Sets RA to the guest return address for the nested call, so the callee and PGXP see a
        // consistent link register.
        c.RA = 2147804064u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_8004E3B0(c, m);

        // Restores the caller's RA and then the stack pointer. Any V0 set by func_8004E3B0 is left
        // as it is.
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        }
        uint frameSp = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)24, c.SP, frameSp);
        }
    }
}
