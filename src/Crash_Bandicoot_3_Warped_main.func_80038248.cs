/*
 * Interprets one packed word (A1) against a record whose address arrives in A0, with A2 holding
 * option bits. Two selector fields each pick either a slot in a word table at record+64 or a pop
 * from a stack whose top pointer sits at record+188, where each pop subtracts 4. When both picked
 * values are nonzero, up to seven words below the stack top are copied into a frame buffer and
 * passed to func_8001E34C; otherwise record+212 is zeroed. Bit 17 of the word at record+168 then
 * decides how much is popped and whether V0 returns 0 or 0xffffff01, and each register step is
 * mirrored to PgxpCpu while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// The record, packed word and option bits stay in S0–S2 across the calls below, so the
    /// caller's S0–S2 and RA are saved in a 104-byte frame at SP+88..SP+100 and restored at the
    /// end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80038248(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // t keeps the old SP so the PgxpCpu record can show both values of register 29.
        uint t = c.SP;
        c.SP = c.SP - 104;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -104, c.SP, t);
        mem.WriteU32(c.SP + 88, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 88, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 92, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 92, c.S1);
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        mem.WriteU32(c.SP + 96, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 96, c.S2);
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
        uint t6 = c.S1;
        // The first selector is the low 12 bits; bits 9–11 (mask 3584) decide how it is resolved.
        c.A0 = c.S1 & 4095;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 17, 4095, c.A0, t6);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        uint t8 = c.S1;
        c.V1 = c.S1 & 3584;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 17, 3584, c.V1, t8);
        c.V0 = 3584;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        uint t18, t24, t29, t33, t36, t39, t42;
        // If bits 9–11 are not all set, the low 12 bits go to func_80035410 in A1 with the record
        // in A0, and its V0 becomes the first operand A1.
        if (c.V1 != c.V0)
        {
            mem.WriteU32(c.SP + 100, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 100, c.RA);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x800382b8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80035410(c, m);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        }
        else
        {
            mem.WriteU32(c.SP + 100, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 100, c.RA);
            c.V0 = 3615;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // With bits 9–11 set, any value except 3615 indexes the table at record+64 by its low
            // 9 bits; for example, 0xE05 gives index 5 and A1 = record+84.
            if (c.A0 != c.V0)
            {
                t18 = c.S1;
                c.V0 = c.S1 & 511;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 511, c.V0, t18);
                t33 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t33);
                t36 = c.V0;
                c.V0 = c.V0 + 64;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 64, c.V0, t36);
                t39 = c.S0;
                t42 = c.V0;
                c.A1 = t39 + t42;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 2, c.A1, t39, t42);
            }
            else
            {
                // Exactly 3615 pops the stack: the pointer at record+188 drops by 4, and the new
                // pointer, which is the address of the popped word, becomes A1.
                t24 = c.S1;
                c.V0 = c.S1 & 511;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 511, c.V0, t24);
                c.V0 = mem.ReadU32(c.S0 + 188);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 188, c.V0);
                t29 = c.V0;
                c.V0 = c.V0 - 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, t29);
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                mem.WriteU32(c.S0 + 188, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0 + 188, c.A1);
            }
        }

        // The mask 0xfffdffff clears only bit 17 of the word at record+168, which is tested again
        // near the end.
        c.V1 = 0xfffd0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = mem.ReadU32(c.S0 + 168);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 168, c.V0);
        uint t50 = c.V1;
        c.V1 = c.V1 | 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65535, c.V1, t50);
        uint t51 = c.V0;
        uint t52 = c.V1;
        c.V0 = t51 & t52;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t51, t52);
        mem.WriteU32(c.S0 + 168, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 168, c.V0);
        uint t54 = c.S1;
        // The second selector is bits 12–17: 31 pops the stack and any other value indexes the
        // record+64 table, so 2 gives record+72; A0 keeps the selector in both paths.
        c.V0 = c.S1 >> 12;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 17, 12, c.V0, t54);
        uint t55 = c.V0;
        c.V0 = c.V0 & 63;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 63, c.V0, t55);
        c.V1 = 31;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);

        uint t63, t67, t78, t87, t94;
        if (c.V0 != c.V1)
        {
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            t67 = c.A0;
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, t67);
            uint t68 = c.V0;
            c.V0 = c.V0 + 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 64, c.V0, t68);
            uint t69 = c.S0;
            uint t70 = c.V0;
            c.V0 = t69 + t70;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, t69, t70);
        }
        else
        {
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.V0 = mem.ReadU32(c.S0 + 188);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 188, c.V0);
            t63 = c.V0;
            c.V0 = c.V0 - 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, t63);
            mem.WriteU32(c.S0 + 188, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 188, c.V0);
        }

        // Both paths leave an address in V0, and the next test checks the word read from it, not
        // the address itself.
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);

        // func_8001E34C is called only when that word and A1 are both nonzero; a zero in either
        // skips the call and zeroes record+212 instead.
        if (c.V0 != 0 && c.A1 != 0)
        {
            t87 = c.S1;
            c.V0 = c.S1 >> 18;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 17, 18, c.V0, t87);
            t94 = c.V0;
            // Bits 18–20 give a count of 0 to 7 argument words; a count of 0 skips the copy, and
            // the call still runs with A3 = 0.
            c.A3 = c.V0 & 7;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 2, 7, c.A3, t94);
            if (c.A3 == 0)
            {
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            }
            else
            {
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                uint t96 = c.SP;
                // A2 walks the buffer starting at SP+24; seven words end at SP+51, below the saved
                // registers at SP+88.
                c.A2 = c.SP + 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 24, c.A2, t96);

                while (true)
                {
                    // Poll runs once for each copied word.
                    Poll(c, m);
                    uint t100 = c.A0;
                    uint t101 = c.A3;
                    c.V0 = t100 - t101;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 7, c.V0, t100, t101);
                    // Word i is read from top - (count - i)*4, so the count words below the stack
                    // top are copied in stack order without moving the pointer; with count 2 and
                    // top P, P-8 goes to SP+24 and P-4 to SP+28.
                    c.V1 = mem.ReadU32(c.S0 + 188);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 188, c.V1);
                    uint t104 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t104);
                    uint t105 = c.V0;
                    uint t106 = c.V1;
                    c.V0 = t105 + t106;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t105, t106);
                    c.V0 = mem.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    uint t108 = c.A0;
                    c.A0 = c.A0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, t108);
                    mem.WriteU32(c.A2, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
                    uint t109 = c.A0;
                    uint t110 = c.A3;
                    // The signed compare ends the loop once i reaches the count.
                    c.V0 = (uint)((int)t109 < (int)t110 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 7, c.V0, t109, t110);
                    if (c.V0 == 0) break;
                    uint t113 = c.A2;
                    c.A2 = c.A2 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, t113);
                }

                uint t115 = c.A2;
                c.A2 = c.A2 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, t115);
            }

            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            uint t118 = c.SP;
            c.V0 = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 24, c.V0, t118);
            uint t123 = c.S1;
            c.A2 = c.S1 >> 21;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 17, 21, c.A2, t123);
            // The buffer address goes to SP+16, the stack slot of a fifth argument, alongside A0 =
            // record, A1 = the word at the first operand's address, A2 = bits 21–23 and A3 =
            // count.
            mem.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.A1 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
            uint t126 = c.A2;
            c.A2 = c.A2 & 7;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 7, c.A2, t126);
            c.RA = 0x80038370;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001E34C(c, m);
        }
        else
        {
            if (c.V0 != 0)
            {
                t78 = c.S1;
                c.V0 = c.S1 >> 18;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 17, 18, c.V0, t78);
            }

            // Zero is stored at record+212 only on the path that skips the call.
            mem.WriteU32(c.S0 + 212, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 212, 0);
        }

        // Bit 17 was cleared above, so if it is set here, the code run since then set it.
        c.V0 = mem.ReadU32(c.S0 + 168);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 168, c.V0);
        c.V1 = 0x00020000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint t137 = c.V0;
        uint t138 = c.V1;
        c.V0 = t137 & t138;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t137, t138);

        if (c.V0 != 0)
        {
            uint t148 = c.S2;
            c.V0 = c.S2 & 2;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, 2, c.V0, t148);

            // With bit 17 set, option bit 1 of A2 decides the outcome: when set, V0 returns
            // 0xffffff01 and the stack is unchanged; when clear, one word is popped and V0 returns
            // 0.
            if (c.V0 != 0)
            {
                c.V0 = 0xffffff01;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0xffffff01;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = mem.ReadU32(c.S0 + 188);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 188, c.V0);
                uint t172 = c.V0;
                c.V0 = c.V0 - 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, t172);
                mem.WriteU32(c.S0 + 188, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 188, c.V0);
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
        }
        else
        {
            uint t153 = c.S2;
            c.V0 = c.S2 & 2;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, 2, c.V0, t153);
            uint t154 = c.S1;
            // With bit 17 clear, (S1 >> 16) & 28 equals the bits 18–20 count times 4, so the stack
            // drops by the words the copy loop read, whether or not the call ran; count 3 drops 12
            // bytes, and count 0 leaves the stack unchanged.
            c.V0 = c.S1 >> 16;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 17, 16, c.V0, t154);
            c.V1 = mem.ReadU32(c.S0 + 188);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 188, c.V1);
            uint t156 = c.V0;
            c.V0 = c.V0 & 28;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 28, c.V0, t156);
            uint t157 = c.V1;
            uint t158 = c.V0;
            c.V1 = t157 - t158;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t157, t158);
            mem.WriteU32(c.S0 + 188, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 188, c.V1);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        // RA and S0–S2 are restored from the frame before its 104 bytes are released, and V0
        // carries the result back to the caller.
        c.RA = mem.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 100, c.RA);
        c.S2 = mem.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 96, c.S2);
        c.S1 = mem.ReadU32(c.SP + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 92, c.S1);
        c.S0 = mem.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 88, c.S0);
        uint t179 = c.SP;
        c.SP = c.SP + 104;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 104, c.SP, t179);
    }
}
