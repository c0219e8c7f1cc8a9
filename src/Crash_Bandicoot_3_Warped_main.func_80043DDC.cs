/*
 * Builds one or three blocks of words at the memory cursor S7 and pushes them onto a singly linked
 * list whose head word sits at V0+32. V0 is picked from a value derived from GTE data register 24,
 * and a table entry is picked from T0, T2, T6 and T7. Everything arrives in the shared CpuContext
 * registers and the PSMemory view, and leaves as memory writes plus changes to S7, S0 and S3. Two
 * mask tests choose the path: a 13-word block then return, no writes at all, or a 13-word block
 * followed by a 9-word and a 3-word block. While Pgxp.CpuTracking is on, each step is repeated to
 * PgxpCpu with its MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [ MethodImpl( MethodImplOptions.NoInlining ) ]

    public static void func_80043DDC(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException when m is not a PSMemory. Addresses below are built
        // by plain uint addition, which wraps modulo 2^32.
        var rdram = (PSMemory)m;
        // prev holds a register's value from before an in-place update, so the PGXP call can get
        // both the old and the new value.
        uint prev;
        uint gteValue;
        // Sums go through ulong and back to uint, so they wrap instead of throwing. The PgxpCpu
        // calls use MIPS register numbers, for example 24 for T8, 14 for T6 and 10 for T2.
        c.T8 =(uint)((ulong)c.T6 + (ulong)c.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(24, 14, 10, c.T8, c.T6, c.T2);
        }
        c.T9 =(uint)((ulong)c.T7 + (ulong)c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(25, 15, 8, c.T9, c.T7, c.T0);
        }
        // T8 and T9 become two fields. (T6+T2-4)&28 leaves a multiple of 4 in 0..28.
        // (T7+T0+256)&1792, shifted right 3, leaves a multiple of 32 in 0..224.
        c.T8 -= 4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(24, 24, -4, c.T8, c.T8 + 4);
        }
        c.T9 += 256;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(25, 25, 256, c.T9, c.T9 -256);
        }
        prev = c.T8;
        c.T8 = c.T8 & 28;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(24, 24, 28, c.T8, prev);
        }
        prev = c.T9;
        c.T9 = c.T9 & 1792;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(25, 25, 1792, c.T9, prev);
        }
        prev = c.T9;
        c.T9 = c.T9 >> 3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(25, 25, 3, c.T9, prev);
        }
        prev = c.T8;
        // The OR equals a sum because the two fields share no bits, so the index is 0..252 and the
        // <<2 below gives a 16-byte-stride offset of 0..1008. Example: T6+T2=40 gives 36&28=4,
        // T7+T0=592 gives 848&1792=768 and 768>>3=96, then 4|96=100 and 100*4=400.
        c.T8 = c.T8 | c.T9;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(24, 24, 25, c.T8, prev, c.T9);
        }
        // A0 is a base read from V1+880. The three loads below take the words at +4, +8 and +12 of
        // the 16-byte entry that begins 2048 bytes past base plus offset.
        c.A0 = rdram.ReadU32(c.V1 + 880);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.V1 + 880, c.A0);
        }
        prev = c.T8;
        c.T8 = c.T8 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(24, 24, 2, c.T8, prev);
        }
        prev = c.A0;
        c.A0 = (uint)((ulong)c.A0 + (ulong)c.T8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(4, 4, 24, c.A0, prev, c.T8);
        }
        c.T8 = rdram.ReadU32(c.A0 + 2052);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(24, c.A0 + 2052, c.T8);
        }
        c.T9 = rdram.ReadU32(c.A0 + 2056);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(25, c.A0 + 2056, c.T9);
        }
        // The address is formed from the old A0 before the load overwrites it with the third entry
        // word.
        c.A0 = rdram.ReadU32(c.A0 + 2060);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.A0 + 2060, c.A0);
        }
        // Register 24 is kept as a raw bit pattern. The logical >>15 below treats it as unsigned,
        // so a negative value becomes a large positive one.
        c.V0 =(uint) Gte.Read(24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mfc2(2, 24, c.V0);
        }
        c.A3 = rdram.ReadU32(c.V1 + 900);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(7, c.V1 + 900, c.A3);
        }
        prev = c.V0;
        c.V0 = c.V0 >> 15;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(2, 2, 15, c.V0, prev);
        }
        // d = A1 - (register24 >> 15), tested as a signed value. Both branches shift by 2, but a
        // negative d is then forced to 0, so the offset is max(d,0)*4.
        c.V0 =(uint)((ulong)c.A1 - (ulong)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(2, 5, 2, c.V0, c.A1, c.A1 - c.V0);
        }
        if((int)c.V0>=0)
        {
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            }
        }
        else
        {
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        // A1 = offset - 8188 is only used for the cap. When it is positive, V0 becomes FP+8188;
        // otherwise V0 is FP+offset. Example: A1=100 and register 24 = 1310720 give 40, d=60,
        // offset 240, so V0=FP+240. d=3000 gives 12000, which is above 8188, so V0=FP+8188.
        c.A1 =(uint)((ulong)c.V0 - 8188);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 2, -8188, c.A1, c.V0);
        }
        if((int)c.A1<=0)
        {
            c.V0 =(uint)((ulong)c.V0 + (ulong)c.FP);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 30, c.V0, c.V0 - c.FP, c.FP);
            }
        }
        else
        {
            // This sum is replaced right away by the capped value on the next step.
            c.V0 =(uint)((ulong)c.V0 + (ulong)c.FP);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 30, c.V0, c.V0 - c.FP, c.FP);
            }
            c.V0 = c.FP + 8188;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 30, 8188, c.V0, c.FP);
            }
        }
        // The word at V1+908 is ANDed with S3, S4 and S5. Adding 128 and shifting left 24 gives
        // zero only when the AND's low byte is exactly 0x80. Example: four low bytes of 0x80 give
        // 0x80+128=0x100, whose low byte is 0.
        c.A1 = rdram.ReadU32(c.V1 + 908);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.V1 + 908, c.A1);
        }
        c.A2 =(uint)((ulong)c.S3 & (ulong)c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(6, 19, 20, c.A2, c.S3, c.S4);
        }
        prev = c.A2;
        c.A2 =(uint)((ulong)c.A2 & (ulong)c.S5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(6, 6, 21, c.A2, prev, c.S5);
        }
        prev = c.A2;
        c.A2 =(uint)((ulong)c.A2 & (ulong)c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(6, 6, 5, c.A2, prev, c.A1);
        }
        c.A2 = c.A2 + 128;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(6, 6, 128, c.A2, c.A2 - 128);
        }
        prev = c.A2;
        c.A2 = c.A2 << 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(6, 6, 24, c.A2, prev);
        }
        // A nonzero result skips the first block and falls through to the OR test below. A2 is
        // loaded with this constant on both branches.
        if(c.A2 != 0)
        {
            c.A2 = 1006632960;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(6, c.A2);
            }
        }
        else
        {
            c.A2 = 1006632960;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(6, c.A2);
            }
            // Zero result: S0 gets the top-byte bits of 1006632960 ORed in. A 13-word block is
            // filled at S7. Word 0 is the link header. Words 1 to 12 are S0, A3, T8, S1, GTE
            // register 12, T9, S2, GTE register 13, the third entry word, the word at V1+904, GTE
            // register 14, and that entry word's upper half.
            prev = c.S0;
            c.S0 =(uint)((ulong)c.A2 | (ulong)c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(16, 6, 16, c.S0, c.A2, prev);
            }
            rdram.WriteU32(c.S7 + 4, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.S7 + 4, c.S0);
            }
            rdram.WriteU32(c.S7 + 8, c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(7, c.S7 + 8, c.A3);
            }
            rdram.WriteU32(c.S7 + 12, c.T8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(24, c.S7 + 12, c.T8);
            }
            rdram.WriteU32(c.S7 + 16, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.S7 + 16, c.S1);
            }
            gteValue = (uint) Gte.Read(12);
            rdram.WriteU32(c.S7 + 20, gteValue);
            PgxpCpu.Swc2(12, c.S7 + 20, gteValue);
            rdram.WriteU32(c.S7 + 24, c.T9);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(25, c.S7 + 24, c.T9);
            }
            rdram.WriteU32(c.S7 + 28, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.S7 + 28, c.S2);
            }
            gteValue = (uint) Gte.Read(13);
            rdram.WriteU32(c.S7 + 32, gteValue);
            PgxpCpu.Swc2(13, c.S7 + 32, gteValue);
            c.A2 = rdram.ReadU32(c.V1 + 904);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(6, c.V1 + 904, c.A2);
            }
            rdram.WriteU32(c.S7 + 36, c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(4, c.S7 + 36, c.A0);
            }
            rdram.WriteU32(c.S7 + 40, c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(6, c.S7 + 40, c.A2);
            }
            gteValue = (uint) Gte.Read(14);
            rdram.WriteU32(c.S7 + 44, gteValue);
            PgxpCpu.Swc2(14, c.S7 + 44, gteValue);
            prev = c.A0;
            // This is a logical shift, so word 12 holds the entry word's upper 16 bits,
            // zero-extended.
            c.A0 = c.A0 >> 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(4, 4, 16, c.A0, prev);
            }
            rdram.WriteU32(c.S7 + 48, c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(4, c.S7 + 48, c.A0);
            }
            // Link step: the head word at V0+32, ORed with 201326592, becomes this block's header.
            // The head word then becomes the low 24 bits of S7, produced by <<8 then >>8. This
            // puts the new block in front of the earlier entries.
            c.T8 = rdram.ReadU32(c.V0 + 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(24, c.V0 + 32, c.T8);
            }
            // A1 is taken from S7 before S7 moves, so the head names the start of this block.
            c.A1 = c.S7 << 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(5, 23, 8, c.A1, c.S7);
            }
            c.T9 = 201326592;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(25, c.T9);
            }
            prev = c.T8;
            c.T8 =(uint)((ulong)c.T8 | (ulong)c.T9);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(24, 24, 25, c.T8, prev, c.T9);
            }
            rdram.WriteU32(c.S7, c.T8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(24, c.S7, c.T8);
            }
            prev = c.A1;
            c.A1 = c.A1 >> 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(5, 5, 8, c.A1, prev);
            }
            rdram.WriteU32(c.V0 + 32, c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(5, c.V0 + 32, c.A1);
            }
            // The cursor moves past the 52 bytes just written, which is the header plus 12 words.
            // This path returns without running the code below.
            c.S7 = c.S7 + 52;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(23, 23, 52, c.S7, c.S7 - 52);
            }
            return;
        }
        // Second test: if the OR of S0, S1, S2 and the word at V1+904 is zero, the method ends
        // with nothing written and S7 unchanged. A2 still receives 1040187392.
        c.A1 = rdram.ReadU32(c.V1 + 904);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.V1 + 904, c.A1);
        }
        c.A2 =(uint)((ulong)c.S0 | (ulong)c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(6, 16, 17, c.A2, c.S0, c.S1);
        }
        prev = c.A2;
        c.A2 =(uint)((ulong)c.A2 | (ulong)c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(6, 6, 18, c.A2, prev, c.S2);
        }
        prev = c.A2;
        c.A2 =(uint)((ulong)c.A2 | (ulong)c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(6, 6, 5, c.A2, prev, c.A1);
        }
        if(c.A2 == 0)
        {
            c.A2 = 1040187392;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(6, c.A2);
            }
        }
        else
        {
            c.A2 = 1040187392;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(6, c.A2);
            }
            // Nonzero: the same 13-word layout is built, but S0 takes the top-byte bits of
            // 1040187392. T9 has bit 22 (4194304) flipped before it is stored as word 6.
            prev = c.S0;
            c.S0 =(uint)((ulong)c.S0 | (ulong)c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(16, 16, 6, c.S0, prev, c.A2);
            }
            c.A1 = 4194304;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(5, c.A1);
            }
            prev = c.T9;
            c.T9 =(uint)((ulong)c.T9 ^ (ulong)c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(25, 25, 5, c.T9, prev, c.A1);
            }
            rdram.WriteU32(c.S7 + 4, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.S7 + 4, c.S0);
            }
            rdram.WriteU32(c.S7 + 8, c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(7, c.S7 + 8, c.A3);
            }
            rdram.WriteU32(c.S7 + 12, c.T8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(24, c.S7 + 12, c.T8);
            }
            rdram.WriteU32(c.S7 + 16, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.S7 + 16, c.S1);
            }
            gteValue = (uint) Gte.Read(12);
            rdram.WriteU32(c.S7 + 20, gteValue);
            PgxpCpu.Swc2(12, c.S7 + 20, gteValue);
            rdram.WriteU32(c.S7 + 24, c.T9);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(25, c.S7 + 24, c.T9);
            }
            rdram.WriteU32(c.S7 + 28, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.S7 + 28, c.S2);
            }
            gteValue = (uint) Gte.Read(13);
            rdram.WriteU32(c.S7 + 32, gteValue);
            PgxpCpu.Swc2(13, c.S7 + 32, gteValue);
            // The word at V1+904 is reloaded here because A1 now holds 4194304.
            c.A2 = rdram.ReadU32(c.V1 + 904);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(6, c.V1 + 904, c.A2);
            }
            rdram.WriteU32(c.S7 + 36, c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(4, c.S7 + 36, c.A0);
            }
            rdram.WriteU32(c.S7 + 40, c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(6, c.S7 + 40, c.A2);
            }
            gteValue = (uint) Gte.Read(14);
            rdram.WriteU32(c.S7 + 44, gteValue);
            PgxpCpu.Swc2(14, c.S7 + 44, gteValue);
            prev = c.A0;
            c.A0 = c.A0 >> 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(4, 4, 16, c.A0, prev);
            }
            rdram.WriteU32(c.S7 + 48, c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(4, c.S7 + 48, c.A0);
            }
            // Same link step as the single-block path: header = old head | 201326592, and head =
            // low 24 bits of this block's address.
            c.T8 = rdram.ReadU32(c.V0 + 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(24, c.V0 + 32, c.T8);
            }
            c.A1 = c.S7 << 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(5, 23, 8, c.A1, c.S7);
            }
            c.T9 = 201326592;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(25, c.T9);
            }
            prev = c.T8;
            c.T8 =(uint)((ulong)c.T8 | (ulong)c.T9);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(24, 24, 25, c.T8, prev, c.T9);
            }
            rdram.WriteU32(c.S7, c.T8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(24, c.S7, c.T8);
            }
            prev = c.A1;
            c.A1 = c.A1 >> 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(5, 5, 8, c.A1, prev);
            }
            rdram.WriteU32(c.V0 + 32, c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(5, c.V0 + 32, c.A1);
            }
            // S7 now points just past the first block, where the 9-word block starts.
            c.S7 = c.S7 + 52;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(23, 23, 52, c.S7, c.S7 - 52);
            }
            // Second block: S3 takes the top-byte bits of 973078528. Words 1 to 8 are S3, A3, S4,
            // GTE register 12, S5, GTE register 13, the word at V1+908, and GTE register 14. A3
            // still holds the word loaded from V1+900.
            c.A2 = 973078528;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(6, c.A2);
            }
            prev = c.S3;
            c.S3 =(uint)((ulong)c.S3 | (ulong)c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(19, 19, 6, c.S3, prev, c.A2);
            }
            rdram.WriteU32(c.S7 + 4, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.S7 + 4, c.S3);
            }
            rdram.WriteU32(c.S7 + 8, c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(7, c.S7 + 8, c.A3);
            }
            rdram.WriteU32(c.S7 + 12, c.S4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(20, c.S7 + 12, c.S4);
            }
            gteValue = (uint) Gte.Read(12);
            rdram.WriteU32(c.S7 + 16, gteValue);
            PgxpCpu.Swc2(12, c.S7 + 16, gteValue);
            rdram.WriteU32(c.S7 + 20, c.S5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(21, c.S7 + 20, c.S5);
            }
            c.A2 = rdram.ReadU32(c.V1 + 908);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(6, c.V1 + 908, c.A2);
            }
            gteValue = (uint) Gte.Read(13);
            rdram.WriteU32(c.S7 + 24, gteValue);
            PgxpCpu.Swc2(13, c.S7 + 24, gteValue);
            rdram.WriteU32(c.S7 + 28, c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(6, c.S7 + 28, c.A2);
            }
            gteValue = (uint) Gte.Read(14);
            rdram.WriteU32(c.S7 + 32, gteValue);
            PgxpCpu.Swc2(14, c.S7 + 32, gteValue);
            // The head read here is the first block's address, written just above. After this link
            // the chain runs head, second block, first block, earlier entries. The header gets
            // 134217728 ORed in.
            c.T8 = rdram.ReadU32(c.V0 + 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(24, c.V0 + 32, c.T8);
            }
            c.A1 = c.S7 << 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(5, 23, 8, c.A1, c.S7);
            }
            c.T9 = 134217728;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(25, c.T9);
            }
            prev = c.T8;
            c.T8 =(uint)((ulong)c.T8 | (ulong)c.T9);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(24, 24, 25, c.T8, prev, c.T9);
            }
            rdram.WriteU32(c.S7, c.T8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(24, c.S7, c.T8);
            }
            prev = c.A1;
            c.A1 = c.A1 >> 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(5, 5, 8, c.A1, prev);
            }
            rdram.WriteU32(c.V0 + 32, c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(5, c.V0 + 32, c.A1);
            }
            // A1 captures the second block's low 24 bits before S7 steps 36 bytes to the third
            // block.
            c.A1 = c.S7 << 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(5, 23, 8, c.A1, c.S7);
            }
            c.S7 = c.S7 + 36;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(23, 23, 36, c.S7, c.S7 - 36);
            }
            prev = c.A1;
            c.A1 = c.A1 >> 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(5, 5, 8, c.A1, prev);
            }
            // Third block: word 1 is 3774873600|2624 and word 2 is zero. The header is 33554432
            // ORed with the second block's address. It is written directly rather than read from
            // V0+32, which holds that same value at this point.
            c.T9 = 3774873600;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(25, c.T9);
            }
            prev = c.T9;
            c.T9 =(uint)((ulong)c.T9 | 2624);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(25, 25, 2624, c.T9, prev);
            }
            rdram.WriteU32(c.S7 + 4, c.T9);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(25, c.S7 + 4, c.T9);
            }
            rdram.WriteU32(c.S7 + 8, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.S7 + 8, 0);
            }
            c.T9 = 33554432;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(25, c.T9);
            }
            prev = c.T9;
            c.T9 =(uint)((ulong)c.T9 | (ulong)c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(25, 25, 5, c.T9, prev, c.A1);
            }
            rdram.WriteU32(c.S7, c.T9);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(25, c.S7, c.T9);
            }
            c.A1 = c.S7 << 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(5, 23, 8, c.A1, c.S7);
            }
            prev = c.A1;
            c.A1 = c.A1 >> 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(5, 5, 8, c.A1, prev);
            }
            // The head now names the third block, so the chain runs third, second, first, then
            // earlier entries.
            rdram.WriteU32(c.V0 + 32, c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(5, c.V0 + 32, c.A1);
            }
            // On this path the cursor advances 52+36+12 = 100 bytes in total.
            c.S7 = c.S7 + 12;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(23, 23, 12, c.S7, c.S7 - 12);
            }
        }
    }
}
