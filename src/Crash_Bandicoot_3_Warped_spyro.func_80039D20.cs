/*
 * Advances a byte accumulator at 0x80074CE4 by the step passed in A0. Each time the low byte of
 * the sum reaches 16 or more, it takes 16 off and moves a group of byte counters and indices near
 * 0x80074CD8 forward by one step. The step counter at 0x80074CDF is checked against a limit read
 * from a table at 0x80066330 with 4-byte entries. Only when the counter reaches that limit does
 * the code pick a new index from the byte table at 0x80066300 and reset the counter. V0 is 1 when
 * that reset ran and 0 otherwise, and every step is mirrored through PgxpCpu using MIPS register
 * numbers (1 = At, 2 = V0, 3 = V1, 4 = A0, 5 = A1, 6 = A2, 7 = A3) when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;


namespace Recompiled;



public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80039D20(CpuContext c, IMemory m)
    {
        // The cast expects m to be a PSMemory; any other IMemory implementation makes it throw
        // InvalidCastException.
        PSMemory mem = (PSMemory)m;
        c.A3 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        uint pgxp_addi_src_0 = c.A3;
        // A3 is not reassigned after this, so every later WriteU8 through A3 lands on the
        // accumulator byte at 0x80074CE4.
        c.A3 = unchecked(c.A3 + 19684);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)0x4CE4), c.A3, pgxp_addi_src_0);



        c.V0 = mem.ReadU8(c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint pgxp_addu_src_0 = c.V0;
        uint pgxp_addu_src_1 = c.A0;
        // V1 keeps the full 32-bit sum, and the stores below keep only its low byte. Example:
        // stored 250 plus step 10 gives 260, whose masked value 4 is below 16, so byte 4 is
        // written back and no step is taken for that wrap.
        c.V1 = unchecked(c.V0 + c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 4, c.V1, pgxp_addu_src_0, pgxp_addu_src_1);




        uint pgxp_andi_src_0 = c.V1;
        c.V0 = unchecked(c.V1 & 255);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, pgxp_andi_src_0);

        uint pgxp_sltiu_src_0 = c.V0;
        c.V0 = unchecked((uint)(c.V0 < 16 ? 1 : 0));
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 16, c.V0, pgxp_sltiu_src_0);

        // Below 16 the sum is just stored, and control drops to the end, returning 0.
        if(c.V0 != 0) {
            mem.WriteU8(c.A3, unchecked((byte)(c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3, c.V1);


        }else {
            mem.WriteU8(c.A3, unchecked((byte)(c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3, c.V1);


            uint pgxp_addiu_src_0 = c.V1;
           // Example: stored 12 plus step 7 gives 19, and 19 - 16 = 3 is the value the accumulator
           // byte holds after the next store.
           c.V0 = unchecked(c.V1 - 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)0xFFF0), c.V0, pgxp_addiu_src_0);


            mem.WriteU8(c.A3, unchecked((byte)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3, c.V0);


            c.A0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);


            // A0 gets the counter byte at 0x80074CDF and V1 the index byte at 0x80074CD9. Both are
            // read before this block writes either of them, so the copies below save the old
            // values.
            c.A0 = mem.ReadU8(unchecked((uint)((int)c.A0 + 19679)));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);

            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);


            c.V1 = mem.ReadU8(unchecked((uint)((int)c.V1 + 19673)));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);

            uint pgxp_addiu_src_1 = c.A0;
           c.V0 = c.A0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 1, c.V0, pgxp_addiu_src_1);


            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);



            // The old index goes to 0x80074CD8, and further down the old counter goes to
            // 0x80074CDE, keeping the previous step next to the new one.
            mem.WriteU8(unchecked((uint)((int)c.At + 19672)), unchecked((byte)(c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19672u, c.V1);

            uint pgxp_addu_src_2 = c.V1;
            // Multiplying the index by 4 selects its 4-byte entry in the table at 0x80066330.
            // Offset 25394 from 0x80060000 reads byte 2 of that entry, which the counter is
            // compared with below.
            c.V1= unchecked(c.V1 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, pgxp_addu_src_2);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);


            mem.WriteU8(unchecked((uint)((int)c.At + 19678)), unchecked((byte)(c.A0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19678u, c.A0);


            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);


            // The counter is stored as A0 + 1 truncated to a byte, so 255 wraps to 0, and the
            // comparison masks V0 the same way.
            mem.WriteU8(unchecked((uint)((int)c.At + 19679)), unchecked((byte)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19679u, c.V0);


            c.At = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);


            uint pgxp_addu_src_3 = c.At;
           uint pgxp_addu_src_4 = c.V1;
            c.At = unchecked(c.At + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, pgxp_addu_src_3, pgxp_addu_src_4);

            c.V1 = mem.ReadU8(unchecked((uint)((int)c.At + 25394)));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);

            uint pgxp_andi_src_1 = c.V0;
            c.V0 = unchecked(c.V0 & 255);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, pgxp_andi_src_1);
            uint pgxp_sltu_src_0 = c.V0;
            uint pgxp_sltu_src_1 = c.V1;
            // Example: counter 2 becomes 3, and with a limit byte of 5, 3 < 5 holds, so the
            // function returns 0 without changing the index.
            c.V0 = unchecked((uint)(c.V0 < c.V1 ? 1 : 0));
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, pgxp_sltu_src_0, pgxp_sltu_src_1);




            if(c.V0 != 0)
            {
                c.V0 = unchecked((uint)(0));
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                return;
            }
            else
            {
                c.V0 = unchecked((uint)(0));
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);


                c.A1 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);


                // The word at 0x80074D38 is a byte offset into the table at 0x80066300. The byte
                // found there becomes the new index at 0x80074CD9, and A2 keeps its address for
                // the branch that reads it again.
                c.A1 = mem.ReadU32(unchecked((uint)((int)c.A1 + 19768)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)((int)c.A1 + 19768), c.A1);


                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                uint pgxp_addiu_src_5 = c.V0;
                c.V0 = unchecked(c.V0 + 25344);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x6300), c.V0, pgxp_addiu_src_5);

                uint pgxp_addu_src_6 = c.A1;
                uint pgxp_addu_src_7 = c.V0;
                c.A2 = unchecked(c.A1 + c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 5, 2, c.A2, pgxp_addu_src_6, pgxp_addu_src_7);
                c.V0 = mem.ReadU8(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);


                mem.WriteU8(unchecked((uint)((int)c.At + 19673)), unchecked((byte)(c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19673u, c.V0);


                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);


                // The word at 0x80074D1C is read before the store into it near the end of this
                // path, so it still holds its earlier value here.
                c.V0 = mem.ReadU32(unchecked((uint)((int)c.V0 + 19740)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.V0 + 19740), c.V0);


                c.A0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);

                uint pgxp_addiu_src_8 = c.A0;
                 c.A0 = unchecked(c.A0 + 23316);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x5B14), c.A0, pgxp_addiu_src_8);

                uint pgxp_sll_src_1 = c.V0;
                // These shifts and adds compute V0 * 45: V1 = 3 * V0, then 16 * V1 - V1 = 15 * V1.
                // Example: V0 = 2 gives V1 = 6, then 96 - 6 = 90.
                c.V1 = unchecked(c.V0 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, pgxp_sll_src_1);

                uint pgxp_addu_src_9 = c.V1;
                uint pgxp_addu_src_10 = c.V0;
                c.V1 = unchecked(c.V1 + c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, pgxp_addu_src_9, pgxp_addu_src_10);

                uint pgxp_sll_src_2 = c.V1;
                c.V0 = unchecked(c.V1 << 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, pgxp_sll_src_2);

                uint pgxp_subu_src_0 = c.V0;
                uint pgxp_subu_src_1 = c.V1;
                c.V0 = unchecked(c.V0 - c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, pgxp_subu_src_0, pgxp_subu_src_1);
                uint pgxp_addu_src_11 = c.V0;
                uint pgxp_addu_src_12 = c.A0;
                c.V0 = unchecked(c.V0 + c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, pgxp_addu_src_11, pgxp_addu_src_12);


                uint pgxp_addu_src_13 = c.V0;
                uint pgxp_addu_src_14 = c.A1;
                // The byte address is 0x80065B14 + 45 * row + column, where the row is the word
                // from 0x80074D1C and the column is the word from 0x80074D38.
                c.V0 = unchecked(c.V0 + c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, pgxp_addu_src_13, pgxp_addu_src_14);


                c.V1 = mem.ReadU8(unchecked((uint)((int)c.V0 + 0)));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = unchecked((uint)(10));
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);


                // If that byte is not 10, the counter is set to 1 and the accumulator byte to 4.
                // If it is 10, the counter is taken from byte 0 of the new index's 4-byte entry at
                // 0x80066330.
                if(c.V1 != c.V0)
                {
                    c.V0 = unchecked((uint)(1));
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    c.At = 2147942400;    
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU8(unchecked((uint)((int)c.At + 19679)), unchecked((byte)(c.V0)));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19679u, c.V0);

                    c.V0 = unchecked((uint)(4));
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    mem.WriteU8(c.A3, unchecked((byte)(c.V0)));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3, c.V0);
                }
                else
                {
                    c.V0 = unchecked((uint)(1));
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);


                    // A2 still points at the table byte that was just stored as the new index, so
                    // this reloads that index for the table lookup.
                    c.V0 = mem.ReadU8(c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

                    uint pgxp_sll_src_3 = c.V0;
                    c.V0 = unchecked(c.V0 << 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, pgxp_sll_src_3);
                    c.At = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);


                    uint pgxp_addu_src_15 = c.At;
                    uint pgxp_addu_src_16 = c.V0;
                    c.At = unchecked(c.At + c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, pgxp_addu_src_15, pgxp_addu_src_16);

                    c.V0 = mem.ReadU8(unchecked((uint)((int)c.At + 25392)));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.At = 2147942400;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);

                    mem.WriteU8(unchecked((uint)((int)c.At + 19679)), unchecked((byte)(c.V0)));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19679u, c.V0);

                }




            }

            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);


            c.V1 = mem.ReadU32(unchecked((uint)((int)c.V1 + 19768)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)((int)c.V1 + 19768), c.V1);

            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);


            // Both reset paths copy the word at 0x80074D38 into 0x80074D1C, so the next reset uses
            // it as the row in the 45-byte-stride lookup.
            mem.WriteU32(unchecked((uint)((int)c.At + 19740)), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)((int)c.At + 19740), c.V1);

            // Only the reset path returns 1. The early exit when the counter is under its limit
            // and the below-16 path both leave 0 in V0.
            c.V0 = unchecked((uint)(1));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);



            return;
        }
        // Only the below-16 path reaches this point, so V0 is cleared to report that no step was
        // taken.
        c.V0 = unchecked((uint)(0));
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);

    }
}
