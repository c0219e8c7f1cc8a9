/*
 * Builds a variable-length record in the RAM buffer at S7 from values in the CPU context and in
 * GTE registers. It then links the record into a list whose head word sits at V0+32, in a table
 * based at FP. A 16-bit value read from the object at V1 goes into GTE register 8 before Gte.Dpct
 * runs, and it also sets a grey level; when that value is zero, control passes to func_80040B10
 * and nothing is written here. Comparing A2 with S1 picks one of two shapes: a 60-byte record with
 * three two-word groups, or a 64-byte record with three three-word groups that also copy words
 * stored just below A2. Each emulated instruction is mirrored to PgxpCpu when Pgxp.CpuTracking is
 * set.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Reads V1, FP, T5–T7, A2, S1 and S7 from the context. When a record is written, S7 ends up 60
    /// or 64 bytes further on and V0 holds the chosen table slot. On the zero path func_80040B10
    /// gets the context as it stands, with V0 already set to that slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003CB24(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The memory is cast to PSMemory for direct word access; any other IMemory implementation
        // makes the cast throw InvalidCastException.
        var ram = (RecompOne.Runtime.Memory.PSMemory)m;
        // The word at V1+288 is shifted right by 17 (logical, since V0 is unsigned) and subtracted
        // from the word at V1+240 to give a slot index.
        c.V0 = ram.ReadU32((uint)(c.V1 + 288u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + 288u), c.V0);
        c.T8 = ram.ReadU32((uint)(c.V1 + 240u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)(c.V1 + 240u), c.T8);
        {
            uint @srcA = c.V0;
            c.V0 = c.V0 >> 17;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, (ushort)17, c.V0, @srcA);
        }
        {
            uint var_a1 = c.T8;
            uint var_a3 = c.V0;
            c.V0 = (uint)(var_a1 - var_a3);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 24, 2, c.V0, var_a1, var_a3);
        }
        // This is a signed test: a negative difference becomes slot 0, otherwise the index is
        // scaled by 4 into a byte offset. The shift also runs on the negative path, but its result
        // is overwritten.
        if ((int)c.V0 >= 0)
        {
            {
                uint @srcA = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, @srcA);
            }
        }
        else
        {
            {
                uint @srcA = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, @srcA);
            }
            c.V0 = (uint)(0u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        {
            // Clamps the offset to 0..8188; in the else branch the FP add is overwritten by
            // FP+8188. Example: a word 0x40000 at V1+288 gives 2, and 100 at V1+240 gives 98,
            // offset 392, so V0 = FP+392; a difference of 5000 gives 20000 and is clamped to
            // FP+8188.
            uint @srcA = c.V0;
            c.T8 = (uint)(c.V0 - 8188u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 2, (short)(-8188), c.T8, @srcA);
        }
        if ((int)c.T8 <= 0)
        {
            {
                uint var_v0 = c.V0;
                uint var_s8 = c.FP;
                c.V0 = (uint)(var_v0 + var_s8);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, var_v0, var_s8);
            }
        }
        else
        {
            {
                uint var_v0 = c.V0;
                uint var_s8 = c.FP;
                c.V0 = (uint)(var_v0 + var_s8);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, var_v0, var_s8);
            }
            {
                uint var_s8 = c.FP;
                c.V0 = (uint)(c.FP + 8188u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, (short)(8188u & 0xFFFF), c.V0, var_s8);
            }
        }
        // Only the low 16 bits of the word at V1+232 are used, both for GTE register 8 and for the
        // grey level computed after Gte.Dpct.
        c.A3 = ram.ReadU32((uint)(c.V1 + 232u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.V1 + 232u), c.A3);
        // T5, T6 and T7 go into GTE registers 20–22, which are read back after Gte.Dpct as the
        // first word of each group.
        Gte.Write(20, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(20, 13, c.T5);
        Gte.Write(21, c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(21, 14, c.T6);
        Gte.Write(22, c.T7);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(22, 15, c.T7);
        {
            uint @srcA = c.A3;
            c.A1 = c.A3 & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 7, (ushort)65535, c.A1, @srcA);
        }
        Gte.Write(8, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 5, c.A1);
        // A zero low half skips all record building: func_80040B10 runs with the current context,
        // and this method returns without touching S7.
        if ((c.A1 == 0u))
        {
            func_80040B10(c, m);
            return;
        }
        // This must follow the loads of registers 8 and 20–22, because those registers are read
        // after it.
        Gte.Dpct(12, false);
        // The record's header part: S7+4 gets a fixed top-byte constant ORed with 2624, and S7+8
        // is zeroed. S7+0 is filled only at the end, when the record is linked.
        c.T9 = (uint)(3774873600u);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
        {
            uint var_t1 = c.T9;
            c.T9 = (uint)(c.T9 | 2624u);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(25, 25, (ushort)2624, c.T9, var_t1);
        }
        ram.WriteU32((uint)(c.S7 + 4u), c.T9);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, (uint)(c.S7 + 4u), c.T9);
        ram.WriteU32((uint)(c.S7 + 8u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S7 + 8u), 0u);
        c.T9 = (uint)(4096u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(25, c.T9);
        {
            uint var_t1 = c.T9;
            uint var_a1 = c.A1;
            c.A1 = (uint)(var_t1 - var_a1);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 25, 5, c.A1, var_t1, var_a1);
        }
        {
            uint @srcA = c.A1;
            c.T9 = c.A1 >> 5;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(25, 5, (ushort)5, c.T9, @srcA);
        }
        {
            uint var_t1 = c.T9;
            c.A1 = c.T9 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 25, (ushort)8, c.A1, var_t1);
        }
        {
            uint var_t1 = c.T9;
            uint var_a1 = c.A1;
            c.T9 = (uint)(var_t1 | var_a1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 5, c.T9, var_t1, var_a1);
        }
        {
            uint var_a1 = c.A1;
            c.A1 = c.A1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, (ushort)8, c.A1, var_a1);
        }
        {
            uint var_t1 = c.T9;
            uint var_a1 = c.A1;
            c.T9 = (uint)(var_t1 | var_a1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 5, c.T9, var_t1, var_a1);
        }
        // The replicated byte is ORed with a fixed top-byte constant and stored at S7+12. GTE
        // registers 12 and 13 follow at S7+16 and S7+20.
        c.T8 = (uint)(570425344u);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        {
            uint var_t0 = c.T8;
            uint var_t1 = c.T9;
            c.T8 = (uint)(var_t0 | var_t1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, var_t0, var_t1);
        }
        ram.WriteU32((uint)(c.S7 + 12u), c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, (uint)(c.S7 + 12u), c.T8);
        {
            uint var_v0_2 = Gte.Read(12);
            ram.WriteU32((uint)(c.S7 + 16u), var_v0_2);
            // Unlike the other mirroring calls, the Swc2 calls are made whether or not
            // Pgxp.CpuTracking is set.
            PgxpCpu.Swc2(12, (uint)(c.S7 + 16u), var_v0_2);
        }
        {
            uint var_v0_2 = Gte.Read(13);
            ram.WriteU32((uint)(c.S7 + 20u), var_v0_2);
            PgxpCpu.Swc2(13, (uint)(c.S7 + 20u), var_v0_2);
        }
        // Both branches first store GTE register 14 at S7+24. When A2 differs from S1, execution
        // leaves this if and builds the 64-byte layout below; when they are equal, the 60-byte
        // layout is finished inside this branch, which returns.
        if ((c.A2 != c.S1))
        {
            {
                uint var_v0_2 = Gte.Read(14);
                ram.WriteU32((uint)(c.S7 + 24u), var_v0_2);
                PgxpCpu.Swc2(14, (uint)(c.S7 + 24u), var_v0_2);
            }
        }
        else
        {
            {
                uint var_v0_2 = Gte.Read(14);
                ram.WriteU32((uint)(c.S7 + 24u), var_v0_2);
                PgxpCpu.Swc2(14, (uint)(c.S7 + 24u), var_v0_2);
            }
            // Second part of the 60-byte record: S7+28 gets the fixed constant ORed with 2592 and
            // S7+32 is zeroed. Then S7+36 through S7+56 alternate a word from GTE 20–22 with a
            // word from GTE 12–14.
            c.T9 = (uint)(3774873600u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
            {
                uint var_t1 = c.T9;
                c.T9 = (uint)(c.T9 | 2592u);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(25, 25, (ushort)2592, c.T9, var_t1);
            }
            ram.WriteU32((uint)(c.S7 + 28u), c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(25, (uint)(c.S7 + 28u), c.T9);
            ram.WriteU32((uint)(c.S7 + 32u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S7 + 32u), 0u);
            // Only the word from register 20 gets a constant top byte ORed in; the words from 21
            // and 22 are stored as read.
            c.T9 = Gte.Read(20);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(25, 20, c.T9);
            c.T8 = (uint)(838860800u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            {
                uint var_t0 = c.T8;
                uint var_t1 = c.T9;
                c.T8 = (uint)(var_t0 | var_t1);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, var_t0, var_t1);
            }
            ram.WriteU32((uint)(c.S7 + 36u), c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, (uint)(c.S7 + 36u), c.T8);
            {
                uint var_v0_2 = Gte.Read(12);
                ram.WriteU32((uint)(c.S7 + 40u), var_v0_2);
                PgxpCpu.Swc2(12, (uint)(c.S7 + 40u), var_v0_2);
            }
            {
                uint var_v0_2 = Gte.Read(21);
                ram.WriteU32((uint)(c.S7 + 44u), var_v0_2);
                PgxpCpu.Swc2(21, (uint)(c.S7 + 44u), var_v0_2);
            }
            {
                uint var_v0_2 = Gte.Read(13);
                ram.WriteU32((uint)(c.S7 + 48u), var_v0_2);
                PgxpCpu.Swc2(13, (uint)(c.S7 + 48u), var_v0_2);
            }
            {
                uint var_v0_2 = Gte.Read(22);
                ram.WriteU32((uint)(c.S7 + 52u), var_v0_2);
                PgxpCpu.Swc2(22, (uint)(c.S7 + 52u), var_v0_2);
            }
            {
                uint var_v0_2 = Gte.Read(14);
                ram.WriteU32((uint)(c.S7 + 56u), var_v0_2);
                PgxpCpu.Swc2(14, (uint)(c.S7 + 56u), var_v0_2);
            }
            // Links the record: its first word takes the slot's old contents ORed with 0x0E000000.
            // The slot then receives S7 with its top byte cleared, so the slot leads to the newest
            // record first.
            c.T8 = ram.ReadU32((uint)(c.V0 + 32u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)(c.V0 + 32u), c.T8);
            c.T9 = (uint)(234881024u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
            {
                uint var_t0 = c.T8;
                uint var_t1 = c.T9;
                c.T8 = (uint)(var_t0 | var_t1);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, var_t0, var_t1);
            }
            ram.WriteU32((uint)(c.S7 + 0u), c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, (uint)(c.S7 + 0u), c.T8);
            {
                // Shifting left and then right by 8 keeps only the low 24 bits of S7. Example:
                // 0x80123450 becomes 0x12345000, then 0x00123450.
                uint var_s7_2 = c.S7;
                c.A1 = c.S7 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 23, (ushort)8, c.A1, var_s7_2);
            }
            {
                uint var_a1 = c.A1;
                c.A1 = c.A1 >> 8;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, (ushort)8, c.A1, var_a1);
            }
            ram.WriteU32((uint)(c.V0 + 32u), c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, (uint)(c.V0 + 32u), c.A1);
            {
                uint var_s7 = c.S7;
                // Advances the cursor past the 15 words just written, S7+0 through S7+56.
                c.S7 = (uint)(c.S7 + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, (short)(60u & 0xFFFF), c.S7, var_s7);
            }
            return;
        }
        // The 64-byte layout reads three consecutive words just below A2, at A2−12, A2−8 and A2−4,
        // and places one in each three-word group.
        c.T9 = ram.ReadU32((uint)((uint)(c.A2 - 8u)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, (uint)(c.A2 - 8u), c.T9);
        // T8 = ~(0x600000 | 0x600000) = ~0x600000. The AND therefore clears bits 21 and 22 of the
        // word from A2−8, and the OR with 0x200000 then sets bit 21 alone. Example: 0x00612345
        // becomes 0x00012345, then 0x00212345.
        c.T8 = (uint)(6291456u);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        {
            uint var_t0 = c.T8;
            uint var_t1 = c.T8;
            c.T8 = (uint)(~(var_t0 | var_t1));
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 24, c.T8, var_t0, var_t1);
        }
        {
            uint var_t3_2 = c.T9;
            uint var_t0 = c.T8;
            c.T9 = (uint)(var_t3_2 & var_t0);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 24, c.T9, var_t3_2, var_t0);
        }
        c.T8 = (uint)(2097152u);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        {
            uint var_t3_2 = c.T9;
            uint var_t0 = c.T8;
            c.T9 = (uint)(var_t3_2 | var_t0);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 24, c.T9, var_t3_2, var_t0);
        }
        c.T8 = ram.ReadU32((uint)((uint)(c.A2 - 12u)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)(c.A2 - 12u), c.T8);
        c.A0 = ram.ReadU32((uint)((uint)(c.A2 - 4u)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A2 - 4u), c.A0);
        {
            // The stores run out of address order. The groups that result are S7+28/32/36,
            // S7+40/44/48 and S7+52/56/60, each holding a word from GTE 20–22, a word from GTE
            // 12–14 and one of the words from below A2.
            uint var_v0_3 = Gte.Read(12);
            ram.WriteU32((uint)(c.S7 + 32u), var_v0_3);
            PgxpCpu.Swc2(12, (uint)(c.S7 + 32u), var_v0_3);
        }
        {
            uint var_v0_3 = Gte.Read(13);
            ram.WriteU32((uint)(c.S7 + 44u), var_v0_3);
            PgxpCpu.Swc2(13, (uint)(c.S7 + 44u), var_v0_3);
        }
        {
            uint var_v0_3 = Gte.Read(14);
            ram.WriteU32((uint)(c.S7 + 56u), var_v0_3);
            PgxpCpu.Swc2(14, (uint)(c.S7 + 56u), var_v0_3);
        }
        ram.WriteU32((uint)(c.S7 + 36u), c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, (uint)(c.S7 + 36u), c.T8);
        ram.WriteU32((uint)(c.S7 + 48u), c.T9);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, (uint)(c.S7 + 48u), c.T9);
        ram.WriteU32((uint)(c.S7 + 60u), c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.S7 + 60u), c.A0);
        // As in the 60-byte path, only the word from register 20 gets a constant top byte, here
        // 0x36000000 instead of 0x32000000.
        c.A0 = Gte.Read(20);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 20, c.A0);
        c.T8 = (uint)(905969664u);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        {
            uint var_t0 = c.T8;
            uint var_a0 = c.A0;
            c.T8 = (uint)(var_t0 | var_a0);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 4, c.T8, var_t0, var_a0);
        }
        ram.WriteU32((uint)(c.S7 + 28u), c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, (uint)(c.S7 + 28u), c.T8);
        {
            uint var_v0_3 = Gte.Read(21);
            ram.WriteU32((uint)(c.S7 + 40u), var_v0_3);
            PgxpCpu.Swc2(21, (uint)(c.S7 + 40u), var_v0_3);
        }
        {
            uint var_v0_3 = Gte.Read(22);
            ram.WriteU32((uint)(c.S7 + 52u), var_v0_3);
            PgxpCpu.Swc2(22, (uint)(c.S7 + 52u), var_v0_3);
        }
        // Links the 64-byte record the same way, with 0x0F000000 ORed into the old slot value. The
        // S7 shift pair is split around the header store, which leaves the result unchanged
        // because S7 is not modified until the end.
        c.T9 = (uint)(251658240u);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
        c.T8 = ram.ReadU32((uint)(c.V0 + 32u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)(c.V0 + 32u), c.T8);
        {
            uint var_s7 = c.S7;
            c.A1 = c.S7 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 23, (ushort)8, c.A1, var_s7);
        }
        {
            uint var_t0 = c.T8;
            uint var_t1 = c.T9;
            c.T8 = (uint)(var_t0 | var_t1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 25, c.T8, var_t0, var_t1);
        }
        ram.WriteU32((uint)(c.S7 + 0u), c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, (uint)(c.S7 + 0u), c.T8);
        {
            uint var_a1 = c.A1;
            c.A1 = c.A1 >> 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, (ushort)8, c.A1, var_a1);
        }
        ram.WriteU32((uint)(c.V0 + 32u), c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, (uint)(c.V0 + 32u), c.A1);
        {
            uint var_s7 = c.S7;
            // Advances the cursor past the 16 words written, S7+0 through S7+60.
            c.S7 = (uint)(c.S7 + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, (short)(64u & 0xFFFF), c.S7, var_s7);
        }
    }
}
