/*
 * Recompiled guest routine that decodes a packed descriptor word and calls func_8001A42C a counted
 * number of times for one object. Each call's result is linked back to the object. It then pops a
 * number of words off a downward-growing word stack whose top pointer lives at offset 188 of that
 * object. Every guest operation is followed by a matching PgxpCpu call, made only while
 * Pgxp.CpuTracking is on, so the precision tracker sees the same register and memory values.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Takes the object address in A0 and the descriptor in A1. Callee-saved registers S0 to S7, RA
    /// and SP are restored before returning, so callers see only the memory writes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800376F8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint sp = c.SP;
        // The 64-byte frame holds outgoing stack arguments at offsets 16 and 20, saved S0 to S7
        // from 24 to 52, and RA at 56.
        c.SP = c.SP - 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-64)), c.SP, sp);
        mem.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 36u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
        c.S3 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
        mem.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
        var __p0 = c.S3;
        // The low 6 bits give the call count. For example, descriptor 0x46321083 decodes to count
        // 3, bits 6 to 11 as 2, bits 12 to 19 as 0x21, bits 20 to 23 as 3, and a top byte of 0x46.
        c.S2 = c.S3 & 0x3Fu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(18, 19, 63, c.S2, __p0);
        var __p1 = c.S3;
        c.A3 = c.S3 >> 20;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 19, 20, c.A3, __p1);
        mem.WriteU32(c.SP + 44u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44u, c.S5);
        var __p2 = c.A3;
        // S5 is the number of stack words to pop at the end.
        c.S5 = c.A3 & 0xFu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(21, 7, 15, c.S5, __p2);
        mem.WriteU32(c.SP + 56u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56u, c.RA);
        mem.WriteU32(c.SP + 52u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 52u, c.S7);
        mem.WriteU32(c.SP + 48u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 48u, c.S6);
        mem.WriteU32(c.SP + 40u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40u, c.S4);
        mem.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        // A zero count means the real count is stored on the object's stack, one word below the S5
        // argument words. S5 grows by one so that the count word is popped too. With bits 20 to 23
        // equal to 3, the count is read from the stack top minus 16, and 16 bytes are popped.
        if (c.S2 == 0)
        {
            var __p3 = c.S5;
            c.V0 = c.S5 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, 1, c.V0, __p3);
            c.S5 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
            c.V0 = mem.ReadU32(c.S1 + 188u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 188u, c.V0);
            var __p4 = c.S5;
            c.V1 = c.S5 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 21, 2, c.V1, __p4);
            var __p5 = c.V0;
            var __p6 = c.V1;
            c.V0 = __p5 - __p6;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __p5, __p6);
            c.S2 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.V0, c.S2);
        }
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        // The test is signed, so a count read from memory that is zero or negative skips every
        // call.
        if ((int)c.S2 > 0)
        {
            var __p7 = c.A3;
            c.S4 = c.A3 & 0xFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(20, 7, 15, c.S4, __p7);
            var __p8 = 0u;
            var __p9 = c.S4;
            c.V0 = __p8 - __p9;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 20, c.V0, __p8, __p9);
            var __p10 = c.V0;
            // S7 is minus four times the argument count. Adding it to the stack top gives the
            // address of the lowest argument word.
            c.S7 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(23, 2, 2, c.S7, __p10);
            var __p11 = c.S3;
            c.V0 = c.S3 >> 24;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 19, 24, c.V0, __p11);
            var __p12 = c.V0;
            c.V0 = c.V0 ^ 0x46u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 70, c.V0, __p12);
            var __p13 = c.V0;
            // S6 becomes 1 only when the descriptor's top byte equals 0x46, and 0 otherwise. It is
            // passed as the second stack argument.
            c.S6 = (uint)(c.V0 < 1u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(22, 2, 1, c.S6, __p13);
            var __p14 = c.S3;
            c.A1 = c.S3 >> 12;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 19, 12, c.A1, __p14);
            while (true)
            {
                // Runs once per iteration so pending interrupts are serviced inside long loops.
                Interrupts.Poll(c, m);
                var __p15 = c.S3;
                c.A2 = c.S3 >> 6;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 19, 6, c.A2, __p15);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                var __p16 = c.A1;
                // The first argument is the object, the second is bits 12 to 19, the third is bits
                // 6 to 11 and the fourth is the argument count.
                c.A1 = c.A1 & 0xFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 255, c.A1, __p16);
                var __p17 = c.A2;
                c.A2 = c.A2 & 0x3Fu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 63, c.A2, __p17);
                // The stack top is reloaded on every pass because func_8001A42C may change the
                // word at offset 188.
                c.V0 = mem.ReadU32(c.S1 + 188u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 188u, c.V0);
                c.A3 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
                mem.WriteU32(c.SP + 20u, c.S6);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 20u, c.S6);
                var __p18 = c.V0;
                var __p19 = c.S7;
                c.V0 = __p18 + __p19;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 23, c.V0, __p18, __p19);
                // The fifth argument is the address of the argument block, taken from the current
                // stack top.
                mem.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                // Sets the guest return address as a MIPS jal would before the call.
                c.RA = 2147710880u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8001A42C(c, m);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                var __p20 = c.V1;
                // Only results below -254 when read as signed are taken as a linked record. Those
                // results have the object stored at their offset 80 and are recorded at the
                // object's offset 212. Any other result clears offset 212.
                c.V0 = (uint)((int)c.V1 < -254 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)(-254)), c.V0, __p20);
                if (c.V0 != 0)
                {
                    mem.WriteU32(c.V1 + 80u, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V1 + 80u, c.S1);
                    mem.WriteU32(c.S1 + 212u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 212u, c.V1);
                }
                else
                {
                    mem.WriteU32(c.S1 + 212u, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 212u, 0);
                }
                var __p21 = c.S0;
                // The counter starts at 0 and the loop runs while it is less than the count, so a
                // count of 3 gives calls with S0 equal to 0, 1 and 2.
                c.S0 = c.S0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, __p21);
                var __p22 = c.S0;
                var __p23 = c.S2;
                c.V0 = (uint)((int)__p22 < (int)__p23 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 18, c.V0, __p22, __p23);
                if (c.V0 == 0) break;
                var __p24 = c.S3;
                // A1 was masked in place, so bits 12 and up are extracted again before the next
                // call.
                c.A1 = c.S3 >> 12;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 19, 12, c.A1, __p24);
            }
            var __p25 = c.S3;
            c.A1 = c.S3 >> 12;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 19, 12, c.A1, __p25);
        }
        // The stack pointer is lowered by four bytes per popped word, which covers the arguments
        // and, when the count was zero, the count word.
        c.V0 = mem.ReadU32(c.S1 + 188u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 188u, c.V0);
        var __p26 = c.S5;
        c.V1 = c.S5 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 21, 2, c.V1, __p26);
        var __p27 = c.V0;
        var __p28 = c.V1;
        c.V0 = __p27 - __p28;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __p27, __p28);
        mem.WriteU32(c.S1 + 188u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 188u, c.V0);
        // Restores the saved registers in the reverse of the layout written at entry.
        c.RA = mem.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56u, c.RA);
        c.S7 = mem.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 52u, c.S7);
        c.S6 = mem.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 48u, c.S6);
        c.S5 = mem.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        var __p29 = c.SP;
        // Releases the frame. SP must end equal to its value on entry.
        c.SP = c.SP + 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, __p29);
    }
}
