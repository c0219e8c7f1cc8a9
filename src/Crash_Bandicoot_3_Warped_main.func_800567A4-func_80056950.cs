/*
 * Runs three MIPS routines against a CpuContext register file and PSMemory. func_800567A4 takes a
 * table index in A0 and a slot number in A1, using the low 16 bits of each, and reaches a 176-byte
 * record through a table of 32-bit pointers at 0x8006D7F0. It changes flag bits in the record's
 * word at +152 and calls func_8005A284, then func_80057650. It then clears the record's byte
 * fields, copies several fields and fills three 16-entry arrays with fixed values. func_80056928
 * and func_80056950 narrow their arguments to signed 16 bits and forward them to func_800567A4.
 * When Pgxp.CpuTracking is on, every register or memory step is also reported to PgxpCpu using
 * MIPS register numbers (29 is SP, 31 is RA, 16 is S0).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Takes the table index from the low half of A0 and the slot from the low half of A1. RA and
    /// S0 are saved in a 24-byte frame and restored on exit, so the caller gets its own S0 back.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800567A4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint prev, lhs, rhs;

        // Opens the 24-byte frame. RA goes to SP+20 and S0 to SP+16 a few steps later, before S0
        // is overwritten.
        prev = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)(-24), c.SP, prev);
        }
        prev = c.A0;
        // Shifting left by 16 and then arithmetically right by 14 sign-extends A0's low half and
        // multiplies it by 4, giving a byte offset into the pointer table. For example, A0=3 gives
        // 12 and A0=0xFFFF gives -4.
        c.T0 = c.A0 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(8, 4, 16, c.T0, prev);
        }
        // 0x80070000 minus 10256 is the table base 0x8006D7F0. With A0=3, the entry read below
        // sits at 0x8006D7FC.
        c.V0 = 0x8007_0000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        prev = c.V0;
        c.V0 = c.V0 - 10256u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, (short)(-10256), c.V0, prev);
        }
        prev = c.T0;
        c.T0 = (uint)((int)c.T0 >> 14);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(8, 8, 14, c.T0, prev);
        }
        lhs = c.T0;
        rhs = c.V0;
        c.T0 = lhs + rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(8, 8, 2, c.T0, lhs, rhs);
        }
        prev = c.A1;
        // V0 becomes A1's low half, sign-extended. The next steps compute V0*3, then times 4, then
        // minus V0, which is 11*V0. A later shift by 4 makes it 176*V0, the record stride. For
        // A1=2 the values are 6, 24, 22 and finally 352.
        c.V0 = c.A1 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 5, 16, c.V0, prev);
        }
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 2, 16, c.V0, prev);
        }
        prev = c.V0;
        c.V1 = c.V0 << 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(3, 2, 1, c.V1, prev);
        }
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        }
        prev = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(3, 3, 2, c.V1, prev);
        }
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
        }
        // RA must be saved because both later calls overwrite it. S0 must be saved because it is
        // reused as the record pointer.
        mem.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        }
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }
        // The table entry holds the block base. S0 = base + 176*slot is the record pointer used
        // for the rest of the function.
        c.V0 = mem.ReadU32(c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.T0, c.V0);
        }
        prev = c.V1;
        c.V1 = c.V1 << 4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(3, 3, 4, c.V1, prev);
        }
        lhs = c.V0;
        rhs = c.V1;
        c.S0 = lhs + rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(16, 2, 3, c.S0, lhs, rhs);
        }
        // Clears bit 0 of the flag word at +152 (mask 0xFFFFFFFE).
        c.V0 = mem.ReadU32(c.S0 + 152u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 152u, c.V0);
        }
        c.A2 = 0xFFFF_FFFEu;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(6, c.A2);
        }
        lhs = c.V0;
        rhs = c.A2;
        c.V0 = lhs & rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 6, c.V0, lhs, rhs);
        }
        mem.WriteU32(c.S0 + 152u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S0 + 152u, c.V0);
        }
        // Reads the table entry again and rebuilds the record address from it, then clears bit 1
        // (mask 0xFFFFFFFD).
        c.A2 = mem.ReadU32(c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(6, c.T0, c.A2);
        }
        lhs = c.V1;
        rhs = c.A2;
        c.A2 = lhs + rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(6, 3, 6, c.A2, lhs, rhs);
        }
        c.V0 = mem.ReadU32(c.A2 + 152u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A2 + 152u, c.V0);
        }
        c.A3 = 0xFFFF_FFFDu;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(7, c.A3);
        }
        lhs = c.V0;
        rhs = c.A3;
        c.V0 = lhs & rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 7, c.V0, lhs, rhs);
        }
        mem.WriteU32(c.A2 + 152u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A2 + 152u, c.V0);
        }
        c.A2 = mem.ReadU32(c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(6, c.T0, c.A2);
        }
        // A1 becomes the full, unnarrowed A1 shifted left by 8. It is the second argument of
        // func_8005A284 and is also merged into A0 below.
        prev = c.A1;
        c.A1 = c.A1 << 8;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(5, 5, 8, c.A1, prev);
        }
        lhs = c.V1;
        rhs = c.A2;
        c.A2 = lhs + rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(6, 3, 6, c.A2, lhs, rhs);
        }
        // Clears bit 3 of the same flag word (mask 0xFFFFFFF7).
        c.V0 = mem.ReadU32(c.A2 + 152u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A2 + 152u, c.V0);
        }
        c.A3 = 0xFFFF_FFF7u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(7, c.A3);
        }
        lhs = c.V0;
        rhs = c.A3;
        c.V0 = lhs & rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 7, c.V0, lhs, rhs);
        }
        mem.WriteU32(c.A2 + 152u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A2 + 152u, c.V0);
        }
        c.A2 = mem.ReadU32(c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(6, c.T0, c.A2);
        }
        // Combines the index with the shifted slot. With A0=3 and A1=2 the result is 0x203.
        lhs = c.A0;
        rhs = c.A1;
        c.A0 = lhs | rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(4, 4, 5, c.A0, lhs, rhs);
        }
        lhs = c.V1;
        rhs = c.A2;
        c.A2 = lhs + rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(6, 3, 6, c.A2, lhs, rhs);
        }
        // Clears bit 10 (mask 0xFFFFFBFF).
        c.V0 = mem.ReadU32(c.A2 + 152u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A2 + 152u, c.V0);
        }
        c.A3 = 0xFFFF_FBFFu;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(7, c.A3);
        }
        lhs = c.V0;
        rhs = c.A3;
        c.V0 = lhs & rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 7, c.V0, lhs, rhs);
        }
        mem.WriteU32(c.A2 + 152u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A2 + 152u, c.V0);
        }
        c.V0 = mem.ReadU32(c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.T0, c.V0);
        }
        // Narrows the combined value to signed 16 bits for the call. 0x203 stays 0x203, but a
        // value with bit 15 set becomes negative.
        prev = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(4, 4, 16, c.A0, prev);
        }
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        }
        c.V0 = mem.ReadU32(c.V1 + 152u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V1 + 152u, c.V0);
        }
        prev = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(4, 4, 16, c.A0, prev);
        }
        // Sets bit 2. This is the only bit the function turns on, so after this store bits 0, 1, 3
        // and 10 are clear and bit 2 is set.
        prev = c.V0;
        c.V0 = c.V0 | 4u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(2, 2, (ushort)4, c.V0, prev);
        }
        mem.WriteU32(c.V1 + 152u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.V1 + 152u, c.V0);
        }
        // Before each call, RA is loaded with the address of the step that follows it. The code
        // after the calls reads S0 as the record pointer again, so it relies on both callees
        // keeping S0 intact, as the MIPS callee-saved convention requires.
        c.RA = 0x8005_686Cu;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // At this call, A0 holds the narrowed combined value, A1 holds the slot shifted left by 8,
        // and A2 and V1 both hold the record pointer.
        func_8005A284(c, m);
        c.RA = 0x8005_6874u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // No registers are set up between the two calls, so func_80057650 receives whatever
        // func_8005A284 leaves in them.
        func_80057650(c, m);
        // A3 is the loop counter, running 0..15. T2 = 64 and T1 = 127 are fill values for the
        // arrays.
        c.A3 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(7, 0, c.A3);
        }
        c.T2 = 64u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(10, c.T2);
        }
        c.T1 = 127u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(9, c.T1);
        }
        // Loads the source values before the byte clears. Word +132 will be copied to +144, word
        // +140 to +148, halfword +86 to +84, and word +4 to both +0 and +8.
        c.V0 = mem.ReadU32(c.S0 + 132u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 132u, c.V0);
        }
        c.V1 = mem.ReadU32(c.S0 + 140u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S0 + 140u, c.V1);
        }
        c.A0 = mem.ReadU16(c.S0 + 86u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(4, c.S0 + 86u, c.A0);
        }
        c.A1 = mem.ReadU32(c.S0 + 4u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.S0 + 4u, c.A1);
        }
        c.A2 = mem.ReadU32(c.S0 + 4u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(6, c.S0 + 4u, c.A2);
        }
        // T0 walks the record two bytes per pass, so T0+96 addresses the 16 halfwords at +96
        // through +126.
        c.T0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(8, 16, c.T0);
        }
        // These stores zero bytes +20 through +31 and +33, plus the word at +136. Byte +28 is
        // written twice and byte +32 is not touched.
        mem.WriteU8(c.S0 + 20u, (byte)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S0 + 20u, 0u);
        }
        mem.WriteU32(c.S0 + 136u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.S0 + 136u, 0u);
        }
        mem.WriteU8(c.S0 + 28u, (byte)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S0 + 28u, 0u);
        }
        mem.WriteU8(c.S0 + 24u, (byte)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S0 + 24u, 0u);
        }
        mem.WriteU8(c.S0 + 25u, (byte)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S0 + 25u, 0u);
        }
        mem.WriteU8(c.S0 + 30u, (byte)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S0 + 30u, 0u);
        }
        mem.WriteU8(c.S0 + 26u, (byte)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S0 + 26u, 0u);
        }
        mem.WriteU8(c.S0 + 27u, (byte)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S0 + 27u, 0u);
        }
        mem.WriteU8(c.S0 + 31u, (byte)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S0 + 31u, 0u);
        }
        mem.WriteU8(c.S0 + 23u, (byte)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S0 + 23u, 0u);
        }
        mem.WriteU8(c.S0 + 33u, (byte)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S0 + 33u, 0u);
        }
        mem.WriteU8(c.S0 + 28u, (byte)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S0 + 28u, 0u);
        }
        mem.WriteU8(c.S0 + 29u, (byte)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S0 + 29u, 0u);
        }
        mem.WriteU8(c.S0 + 21u, (byte)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S0 + 21u, 0u);
        }
        mem.WriteU8(c.S0 + 22u, (byte)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S0 + 22u, 0u);
        }
        // None of the clears above touch these offsets, so the copies match the source fields
        // exactly as they were loaded.
        mem.WriteU32(c.S0 + 144u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S0 + 144u, c.V0);
        }
        mem.WriteU32(c.S0 + 148u, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.S0 + 148u, c.V1);
        }
        mem.WriteU16(c.S0 + 84u, (ushort)c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(4, c.S0 + 84u, c.A0);
        }
        mem.WriteU32(c.S0, c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(5, c.S0, c.A1);
        }
        mem.WriteU32(c.S0 + 8u, c.A2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(6, c.S0 + 8u, c.A2);
        }
        // Runs 16 times and polls interrupts on each pass. For i = 0..15 it writes i to byte
        // +55+i, 64 to byte +39+i and 127 to halfword +96+2i. For example, i=15 writes 15 at +70,
        // 64 at +54 and 127 at +126.
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            lhs = c.S0;
            rhs = c.A3;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 16, 7, c.V0, lhs, rhs);
            }
            mem.WriteU8(c.V0 + 55u, (byte)c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V0 + 55u, c.A3);
            }
            mem.WriteU8(c.V0 + 39u, (byte)c.T2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V0 + 39u, c.T2);
            }
            mem.WriteU16(c.T0 + 96u, (ushort)c.T1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(9, c.T0 + 96u, c.T1);
            }
            // The counter is incremented and tested before T0 advances, so the loop exits with T0
            // at S0+30.
            prev = c.A3;
            c.A3 = c.A3 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 7, (short)1, c.A3, prev);
            }
            prev = c.A3;
            c.V0 = (uint)((int)c.A3 < 16 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 7, (short)16, c.V0, prev);
            }
            if (c.V0 == 0u)
            {
                break;
            }
            prev = c.T0;
            c.T0 = c.T0 + 2u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(8, 8, (short)2, c.T0, prev);
            }
        }
        // Moves T0 to S0+32. Nothing later in this function reads T0.
        prev = c.T0;
        c.T0 = c.T0 + 2u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(8, 8, (short)2, c.T0, prev);
        }
        // Gives the halfwords at +92 and +94 the same value 127 used for the array at +96.
        c.V0 = 127u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU16(c.S0 + 92u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.S0 + 92u, c.V0);
        }
        mem.WriteU16(c.S0 + 94u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.S0 + 94u, c.V0);
        }
        // Reverses the prologue: restores the caller's RA and S0 and releases the 24 bytes.
        c.RA = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        }
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }
        prev = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)24, c.SP, prev);
        }
    }

    /// <summary>
    /// Narrows A0 to signed 16 bits and sets A1 = 0, so func_800567A4 always uses slot 0 of the
    /// chosen table entry. RA is kept at SP+16 across the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80056928(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint prev;

        prev = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)(-24), c.SP, prev);
        }
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        }
        prev = c.A0;
        // Sign-extends the low half of A0. For example, 0x0001FFFF becomes 0xFFFFFFFF, which is
        // -1.
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(4, 4, 16, c.A0, prev);
        }
        prev = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(4, 4, 16, c.A0, prev);
        }
        c.A1 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 0, c.A1);
        }
        // Sets RA to the address of the step after the call, matching the pattern func_800567A4
        // uses for its own calls.
        c.RA = 0x8005_6940u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_800567A4(c, m);
        // Restores RA and frees the frame. A0 and A1 are left as func_800567A4 leaves them.
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        }
        prev = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)24, c.SP, prev);
        }
    }

    /// <summary>
    /// Works like func_80056928, except it forwards A1 narrowed to signed 16 bits instead of
    /// forcing 0, so the caller chooses the slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80056950(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint prev;

        prev = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)(-24), c.SP, prev);
        }
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        }
        prev = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(4, 4, 16, c.A0, prev);
        }
        // Narrowing A1 here also changes the A1<<8 value that func_800567A4 passes to
        // func_8005A284 whenever A1 has bits set above bit 15.
        prev = c.A1;
        c.A1 = c.A1 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(5, 5, 16, c.A1, prev);
        }
        prev = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(4, 4, 16, c.A0, prev);
        }
        prev = c.A1;
        c.A1 = (uint)((int)c.A1 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(5, 5, 16, c.A1, prev);
        }
        c.RA = 0x8005_696Cu;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_800567A4(c, m);
        // Restores RA and releases the 24-byte frame in reverse order of its setup.
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        }
        prev = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)24, c.SP, prev);
        }
    }
}
