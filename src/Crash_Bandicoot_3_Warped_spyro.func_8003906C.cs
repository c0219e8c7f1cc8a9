/*
 * Runs one step of a counter-driven update on the structure passed in A0, using the fifth and
 * sixth arguments read from the caller's stack. The fifth argument picks a count constant and a
 * table of 4-byte entries. The counter behind A3 either advances, scaling a vector built from the
 * next entry of the list behind A1, or resets and moves on to that list's next entry. The result
 * vector is turned into two byte values at offsets 0x45 and 0x46 and is added into the vector at
 * A0+12 by the called helpers. A final call passes the structure with the constant 2, and V0
 * returns 0, 1 or 2 depending on how far the counter and list index moved.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

using static RecompOne.Runtime.Pgxp.PgxpCpu;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    /// <summary>
    /// Emulated MIPS routine over the shared CpuContext and memory. It keeps a 0x58-byte frame: a
    /// three-word vector at SP+16..SP+24, a second buffer at SP+32, and saved S0–S7 and RA at
    /// SP+0x30..SP+0x50. Every Pgxp.CpuTracking call repeats the register or memory operation
    /// beside it for the PGXP tracker, using MIPS register numbers, so it must stay paired with its
    /// operation.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003906C(CpuContext c, IMemory m)
    {
        // The runtime memory is assumed to be PSMemory; the cast throws if another IMemory is
        // passed.
        var mem = (PSMemory)m;
        var stackAddr = c.SP;
        c.SP -= 0x58u;
        if (Pgxp.CpuTracking) Addi(29, 29, -88, c.SP, stackAddr);
        mem.WriteU32(c.SP + 0x40u, c.S4);
        if (Pgxp.CpuTracking) Sw(20, c.SP + 0x40u, c.S4);
        // SP+0x68 is the caller's SP+0x10, the fifth argument slot, so S4 holds the fifth argument
        // once the old S4 has been saved.
        c.S4 = mem.ReadU32(c.SP + 0x68u);
        if (Pgxp.CpuTracking) Lw(20, c.SP + 0x68u, c.S4);
        mem.WriteU32(c.SP + 0x4Cu, c.S7);
        if (Pgxp.CpuTracking) Sw(23, c.SP + 0x4Cu, c.S7);
        // SP+0x6C is the caller's SP+0x14, the sixth argument. Only its bit 2 is tested, at the
        // end.
        c.S7 = mem.ReadU32(c.SP + 0x6Cu);
        if (Pgxp.CpuTracking) Lw(23, c.SP + 0x6Cu, c.S7);
        mem.WriteU32(c.SP + 0x3Cu, c.S3);
        if (Pgxp.CpuTracking) Sw(19, c.SP + 0x3Cu, c.S3);
        // Argument registers move into callee-saved registers so they survive the calls below: S3
        // is the structure, S0 the list header, S6 a vector pointer, and S1 the counter word.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) Move(19, 4, c.S3);
        mem.WriteU32(c.SP + 0x30u, c.S0);
        if (Pgxp.CpuTracking) Sw(16, c.SP + 0x30u, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) Move(16, 5, c.S0);
        mem.WriteU32(c.SP + 0x48u, c.S6);
        if (Pgxp.CpuTracking) Sw(22, c.SP + 0x48u, c.S6);
        c.S6 = c.A2;
        if (Pgxp.CpuTracking) Move(22, 6, c.S6);
        mem.WriteU32(c.SP + 0x34u, c.S1);
        if (Pgxp.CpuTracking) Sw(17, c.SP + 0x34u, c.S1);
        c.S1 = c.A3;
        if (Pgxp.CpuTracking) Move(17, 7, c.S1);
        mem.WriteU32(c.SP + 0x44u, c.S5);
        if (Pgxp.CpuTracking) Sw(21, c.SP + 0x44u, c.S5);
        // S5 becomes the return value and is only increased on the counter-reset path.
        c.S5 = 0u;
        if (Pgxp.CpuTracking) Move(21, 0, c.S5);
        mem.WriteU32(c.SP + 0x50u, c.RA);
        if (Pgxp.CpuTracking) Sw(31, c.SP + 0x50u, c.RA);
        var old_S4 = c.S4;
        // S4 is compared as a signed value. Together with the nested tests, it chooses S2 (a table
        // base) and A0 (a count constant). S4 >= 9 gives 7, 7..8 gives 5, 5..6 gives 3, and below
        // 5 gives 1.
        c.V0 = (int)c.S4 < 9 ? 1u : 0u;
        if (Pgxp.CpuTracking) Slti(2, 20, 9, c.V0, old_S4);
        mem.WriteU32(c.SP + 0x38u, c.S2);
        if (Pgxp.CpuTracking) Sw(18, c.SP + 0x38u, c.S2);
        if (c.V0 == 0)
        {
            c.S2 = 0x80060000u;
            if (Pgxp.CpuTracking) Lui(18, c.S2);
            var old_S2 = c.S2;
            c.S2 = c.S2 + 27228;
            if (Pgxp.CpuTracking) Addi(18, 18, 27228, c.S2, old_S2);
            c.A0 = 7u;
            if (Pgxp.CpuTracking) Const(4, c.A0);
        }
        else
        {
            old_S4 = c.S4;
            c.V0 = (int)c.S4 < 7 ? 1u : 0u;
            if (Pgxp.CpuTracking) Slti(2, 20, 7, c.V0, old_S4);
            if (c.V0 == 0)
            {
                old_S4 = c.S4;
                c.V0 = (int)c.S4 < 5 ? 1u : 0u;
                if (Pgxp.CpuTracking) Slti(2, 20, 5, c.V0, old_S4);
                c.S2 = 0x80060000u;
                if (Pgxp.CpuTracking) Lui(18, c.S2);
                var old_S2 = c.S2;
                c.S2 = c.S2 + 27204;
                if (Pgxp.CpuTracking) Addi(18, 18, 27204, c.S2, old_S2);
                c.A0 = 5u;
                if (Pgxp.CpuTracking) Const(4, c.A0);
            }
            else
            {
                old_S4 = c.S4;
                c.V0 = (int)c.S4 < 5 ? 1u : 0u;
                if (Pgxp.CpuTracking) Slti(2, 20, 5, c.V0, old_S4);
                c.A0 = 1u;
                if (Pgxp.CpuTracking) Const(4, c.A0);
                if (c.V0 == 0)
                {
                    c.S2 = 0x80060000u;
                    if (Pgxp.CpuTracking) Lui(18, c.S2);
                    var old_S2 = c.S2;
                    c.S2 = c.S2 + 27188;
                    if (Pgxp.CpuTracking) Addi(18, 18, 27188, c.S2, old_S2);
                    c.A0 = 3u;
                    if (Pgxp.CpuTracking) Const(4, c.A0);
                }
                else
                {
                    // For S4 < 5, A0 keeps the 1 set above and the table base comes from the
                    // 0x80070000 page.
                    c.S2 = 0x80070000u;
                    if (Pgxp.CpuTracking) Lui(18, c.S2);
                    var old_S2 = c.S2;
                    c.S2 = c.S2 - 3960;
                    if (Pgxp.CpuTracking) Addi(18, 18, -3960, c.S2, old_S2);
                }
            }
        }
        // The byte at S0+1 is the current list index, and the word at S1 is the counter. The
        // signed test below sends the code to the reset path once the counter is at least S4.
        c.A1 = mem.ReadU8(c.S0 + 0x1u);
        if (Pgxp.CpuTracking) Invalidate(5);
        c.V1 = mem.ReadU32(c.S1);
        if (Pgxp.CpuTracking) Lw(3, c.S1, c.V1);
        var old_V1 = c.V1;
        old_S4 = c.S4;
        c.V0 = (int)old_V1 < (int)old_S4 ? 1u : 0u;
        if (Pgxp.CpuTracking) Slt(2, 3, 20, c.V0, old_V1, old_S4);
        if (c.V0 == 0)
        {
            var old_A0 = c.A0;
            old_V1 = c.V1;
            c.V0 = (int)old_A0 < (int)old_V1 ? 1u : 0u;
            if (Pgxp.CpuTracking) Slt(2, 4, 3, c.V0, old_A0, old_V1);
            // Both paths call func_80016D88 with the local vector as the first argument, S3+12 as
            // the third, and S0 + index*16 + 8 as the second. List entries are 16 bytes wide and
            // begin 8 bytes into the header. For example, index 2 gives S0+40.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) Addi(4, 29, 16, c.A0, c.SP);
            var old_A1 = c.A1;
            c.A1 = c.A1 << 4;
            if (Pgxp.CpuTracking) Sll(5, 5, 4, c.A1, old_A1);
            old_A1 = c.A1;
            c.A1 = c.A1 + 8;
            if (Pgxp.CpuTracking) Addi(5, 5, 8, c.A1, old_A1);
            var old_S0 = c.S0;
            old_A1 = c.A1;
            c.A1 = old_S0 + old_A1;
            if (Pgxp.CpuTracking) Add(5, 16, 5, c.A1, old_S0, old_A1);
            c.A2 = c.S3 + 12u;
            if (Pgxp.CpuTracking) Addi(6, 19, 12, c.A2, c.S3);
            c.RA = 0x80039134u;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            func_80016D88(c, m);
            c.A0 = c.S6;
            if (Pgxp.CpuTracking) Move(4, 22, c.A0);
            c.A1 = c.SP + 16u;
            if (Pgxp.CpuTracking) Addi(5, 29, 16, c.A1, c.SP);
            c.RA = 0x80039140u;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            // func_80016CFC receives the pointer from the third argument and the local vector that
            // was just filled.
            func_80016CFC(c, m);
            // The index byte advances, and the byte at S0 is treated as the entry count, compared
            // unsigned. For example, with count 4 and index 3, the new index 4 is not below 4, so
            // it is stored back as 0.
            c.V0 = mem.ReadU8(c.S0 + 0x1u);
            if (Pgxp.CpuTracking) Invalidate(2);
            c.V1 = mem.ReadU8(c.S0);
            if (Pgxp.CpuTracking) Invalidate(3);
            var old_V0 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) Addi(2, 2, 1, c.V0, old_V0);
            mem.WriteU8(c.S0 + 0x1u, (byte)c.V0);
            if (Pgxp.CpuTracking) InvalidateMem(c.S0 + 0x1u, c.V0);
            old_V0 = c.V0;
            c.V0 = c.V0 & 0xFFu;
            if (Pgxp.CpuTracking) Andi(2, 2, 255, c.V0, old_V0);
            old_V0 = c.V0;
            old_V1 = c.V1;
            c.V0 = old_V0 < old_V1 ? 1u : 0u;
            if (Pgxp.CpuTracking) Sltu(2, 2, 3, c.V0, old_V0, old_V1);
            var old_S5 = c.S5;
            // S5 ends at 1 when the index simply advances and at 2 when it wraps back to 0.
            c.S5 = c.S5 + 1;
            if (Pgxp.CpuTracking) Addi(21, 21, 1, c.S5, old_S5);
            if (c.V0 == 0)
            {
                mem.WriteU8(c.S0 + 0x1u, 0);
                if (Pgxp.CpuTracking) InvalidateMem(c.S0 + 0x1u, 0u);
                old_S5 = c.S5;
                c.S5 = c.S5 + 1;
                if (Pgxp.CpuTracking) Addi(21, 21, 1, c.S5, old_S5);
            }
            // Clearing the counter means the next call starts the advancing path over from zero.
            mem.WriteU32(c.S1, 0);
            if (Pgxp.CpuTracking) Sw(0, c.S1, 0u);
        }
        else
        {
            var old_A0 = c.A0;
            old_V1 = c.V1;
            c.V0 = (int)old_A0 < (int)old_V1 ? 1u : 0u;
            if (Pgxp.CpuTracking) Slt(2, 4, 3, c.V0, old_A0, old_V1);
            // The A0 < counter result is kept in a local because A0 is reused for call arguments
            // before the result is tested. It decides whether the table step runs.
            var a0Less = c.V0 != 0;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) Addi(4, 29, 16, c.A0, c.SP);
            var old_A1 = c.A1;
            c.A1 = c.A1 << 4;
            if (Pgxp.CpuTracking) Sll(5, 5, 4, c.A1, old_A1);
            old_A1 = c.A1;
            c.A1 = c.A1 + 8;
            if (Pgxp.CpuTracking) Addi(5, 5, 8, c.A1, old_A1);
            var old_S0 = c.S0;
            old_A1 = c.A1;
            c.A1 = old_S0 + old_A1;
            if (Pgxp.CpuTracking) Add(5, 16, 5, c.A1, old_S0, old_A1);
            c.A2 = c.S3 + 12u;
            if (Pgxp.CpuTracking) Addi(6, 19, 12, c.A2, c.S3);
            // RA is loaded with the return point of the path that follows, matching the two
            // original call sites.
            c.RA = a0Less ? 0x8003918Cu : 0x80039254u;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            func_80016D88(c, m);
            // The counter is reread after the call. The divisor is S4 - (counter - 1). For
            // example, S4 = 6 and counter = 2 give 5. As long as the subtraction does not wrap,
            // the counter is below S4, so the divisor is at least 2.
            c.V0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) Lw(2, c.S1, c.V0);
            c.A0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) Lw(4, c.SP + 16u, c.A0);
            var old_V0 = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) Addi(2, 2, -1, c.V0, old_V0);
            old_S4 = c.S4;
            old_V0 = c.V0;
            c.A2 = old_S4 - old_V0;
            if (Pgxp.CpuTracking) Sub(6, 20, 2, c.A2, old_S4, old_V0);
            old_A0 = c.A0;
            var old_A2 = c.A2;
            // Each of the three vector words is divided by that divisor with signed MIPS
            // semantics. LO receives the quotient and HI the remainder, and 0x80000000 / -1 yields
            // LO 0x80000000 and HI 0 instead of throwing.
            if (old_A2 != 0) { if (old_A0 == 0x80000000u && old_A2 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)old_A0 / (int)old_A2); c.HI = (uint)((int)old_A0 % (int)old_A2); } }
            if (Pgxp.CpuTracking) Div(4, 6, c.HI, c.LO, old_A0, old_A2, true);
            // These guards call Bios.Break on a zero divisor or on 0x80000000 divided by -1, after
            // LO and HI have been set.
            if (c.A2 == 0) { Bios.Break(c, m); }
            c.At = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) Const(1, c.At);
            c.At = 0x80000000u;
            if (Pgxp.CpuTracking) Lui(1, c.At);
            if (c.A2 == 0xFFFFFFFFu && c.A0 == c.At) { Bios.Break(c, m); }
            c.A0 = c.LO;
            if (Pgxp.CpuTracking) Mflo(4, c.A0, c.LO);
            c.V1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) Lw(3, c.SP + 20u, c.V1);
            old_V1 = c.V1;
            old_A2 = c.A2;
            if (old_A2 != 0) { if (old_V1 == 0x80000000u && old_A2 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)old_V1 / (int)old_A2); c.HI = (uint)((int)old_V1 % (int)old_A2); } }
            if (Pgxp.CpuTracking) Div(3, 6, c.HI, c.LO, old_V1, old_A2, true);
            if (c.A2 == 0) { Bios.Break(c, m); }
            c.At = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) Const(1, c.At);
            c.At = 0x80000000u;
            if (Pgxp.CpuTracking) Lui(1, c.At);
            if (c.A2 == 0xFFFFFFFFu && c.V1 == c.At) { Bios.Break(c, m); }
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) Mflo(3, c.V1, c.LO);
            c.V0 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) Lw(2, c.SP + 24u, c.V0);
            old_V0 = c.V0;
            old_A2 = c.A2;
            if (old_A2 != 0) { if (old_V0 == 0x80000000u && old_A2 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)old_V0 / (int)old_A2); c.HI = (uint)((int)old_V0 % (int)old_A2); } }
            if (Pgxp.CpuTracking) Div(2, 6, c.HI, c.LO, old_V0, old_A2, true);
            if (c.A2 == 0) { Bios.Break(c, m); }
            c.At = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) Const(1, c.At);
            c.At = 0x80000000u;
            if (Pgxp.CpuTracking) Lui(1, c.At);
            if (c.A2 == 0xFFFFFFFFu && c.V0 == c.At) { Bios.Break(c, m); }
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) Mflo(2, c.V0, c.LO);
            // The scaled quotients replace the local vector in place.
            mem.WriteU32(c.SP + 16u, c.A0);
            if (Pgxp.CpuTracking) Sw(4, c.SP + 16u, c.A0);
            mem.WriteU32(c.SP + 20u, c.V1);
            if (Pgxp.CpuTracking) Sw(3, c.SP + 20u, c.V1);
            mem.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.CpuTracking) Sw(2, c.SP + 24u, c.V0);
            // The table step runs only while the counter is at most the count constant. Each table
            // entry holds two signed halfwords, at entry and entry+2, located at S2 + counter*4.
            if (!a0Less)
            {
                c.V0 = mem.ReadU32(c.S1);
                if (Pgxp.CpuTracking) Lw(2, c.S1, c.V0);
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) Addi(4, 29, 16, c.A0, c.SP);
                old_V0 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) Sll(2, 2, 2, c.V0, old_V0);
                old_V0 = c.V0;
                var old_S2 = c.S2;
                c.V0 = old_V0 + old_S2;
                if (Pgxp.CpuTracking) Add(2, 2, 18, c.V0, old_V0, old_S2);
                // func_80016DBC is called with the local vector as both the first and second
                // argument and the first halfword as the third.
                c.A2 = (uint)(short)mem.ReadU16(c.V0);
                if (Pgxp.CpuTracking) Lh(6, c.V0, c.A2);
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) Move(5, 4, c.A1);
                c.RA = 0x80039320u;
                if (Pgxp.CpuTracking) Const(31, c.RA);
                func_80016DBC(c, m);
                // S0 now points at the second buffer. The header pointer is no longer needed, and
                // S0 is restored from the stack on exit.
                c.S0 = c.SP + 32u;
                if (Pgxp.CpuTracking) Addi(16, 29, 32, c.S0, c.SP);
                c.V0 = mem.ReadU32(c.S1);
                if (Pgxp.CpuTracking) Lw(2, c.S1, c.V0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) Move(4, 16, c.A0);
                old_V0 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) Sll(2, 2, 2, c.V0, old_V0);
                old_V0 = c.V0;
                old_S2 = c.S2;
                c.V0 = old_V0 + old_S2;
                if (Pgxp.CpuTracking) Add(2, 2, 18, c.V0, old_V0, old_S2);
                // The second func_80016DBC call writes into SP+32, using the pointer from the
                // third argument and the entry's second halfword.
                c.A2 = (uint)(short)mem.ReadU16(c.V0 + 2u);
                if (Pgxp.CpuTracking) Lh(6, c.V0 + 2u, c.A2);
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) Move(5, 22, c.A1);
                c.RA = 0x80039340u;
                if (Pgxp.CpuTracking) Const(31, c.RA);
                func_80016DBC(c, m);
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) Addi(4, 29, 16, c.A0, c.SP);
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) Move(5, 4, c.A1);
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) Move(6, 16, c.A2);
                c.RA = 0x80039350u;
                if (Pgxp.CpuTracking) Const(31, c.RA);
                // The two buffers are combined into the local vector, and func_80016CC4 is then
                // called with it and the constant 10.
                func_80016D54(c, m);
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) Addi(4, 29, 16, c.A0, c.SP);
                c.A1 = 10u;
                if (Pgxp.CpuTracking) Const(5, c.A1);
                c.RA = 0x8003935Cu;
                if (Pgxp.CpuTracking) Const(31, c.RA);
                func_80016CC4(c, m);
            }
            // The counter goes up by one on every non-reset call, whether or not the table step
            // ran. For example, S4 = 6 and counter 2 leave 3.
            c.V0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) Lw(2, c.S1, c.V0);
            old_V0 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) Addi(2, 2, 1, c.V0, old_V0);
            mem.WriteU32(c.S1, c.V0);
            if (Pgxp.CpuTracking) Sw(2, c.S1, c.V0);
        }
        // When bit 2 of the sixth argument is clear, the third vector word is zeroed before the
        // vector is used.
        c.V0 = c.S7 & 0x4u;
        if (Pgxp.CpuTracking) Andi(2, 23, 4, c.V0, c.S7);
        if (c.V0 == 0)
        {
            mem.WriteU32(c.SP + 24u, 0);
            if (Pgxp.CpuTracking) Sw(0, c.SP + 24u, 0u);
        }
        c.A0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) Lw(4, c.SP + 16u, c.A0);
        c.A1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) Lw(5, c.SP + 20u, c.A1);
        c.RA = 0x8003938Cu;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        // The first two vector words go to func_80015FA8, and the low 8 bits of its result are
        // stored at S3+0x46. A0 and A1 for the next call are set before that store, which leaves
        // V0 unchanged.
        func_80015FA8(c, m);
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) Addi(4, 29, 16, c.A0, c.SP);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) Move(5, 0, c.A1);
        mem.WriteU8(c.S3 + 0x46u, (byte)c.V0);
        if (Pgxp.CpuTracking) InvalidateMem(c.S3 + 0x46u, c.V0);
        c.RA = 0x8003939Cu;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        // func_800167F8 gets the local vector and 0, and its result is passed with the third
        // vector word to func_80015FA8.
        func_800167F8(c, m);
        c.A0 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) Lw(4, c.SP + 24u, c.A0);
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) Move(5, 2, c.A1);
        c.RA = 0x800393A8u;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        func_80015FA8(c, m);
        c.A0 = c.S3 + 12u;
        if (Pgxp.CpuTracking) Addi(4, 19, 12, c.A0, c.S3);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) Move(5, 4, c.A1);
        c.A2 = c.SP + 16u;
        if (Pgxp.CpuTracking) Addi(6, 29, 16, c.A2, c.SP);
        var prev_V0 = c.V0;
        // The byte at S3+0x45 becomes 64 minus that result, truncated to 8 bits. For example, a
        // result of 16 stores 48.
        c.V0 = 0u - prev_V0;
        if (Pgxp.CpuTracking) Sub(2, 0, 2, c.V0, 0u, prev_V0);
        prev_V0 = c.V0;
        c.V0 = c.V0 + 64;
        if (Pgxp.CpuTracking) Addi(2, 2, 64, c.V0, prev_V0);
        mem.WriteU8(c.S3 + 0x45u, (byte)c.V0);
        if (Pgxp.CpuTracking) InvalidateMem(c.S3 + 0x45u, c.V0);
        c.RA = 0x800393C4u;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        // func_80016D54 gets S3+12 as its first two arguments and the local vector as the third.
        func_80016D54(c, m);
        c.A0 = c.S3;
        if (Pgxp.CpuTracking) Move(4, 19, c.A0);
        c.A1 = 2u;
        if (Pgxp.CpuTracking) Const(5, c.A1);
        c.RA = 0x800393D0u;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        // The structure is passed to func_8004FBF0 with the constant 2 after both bytes and the
        // vector at +12 have been updated.
        func_8004FBF0(c, m);
        // V0 returns the S5 count: 0 on the advancing path, and 1 or 2 on the reset path.
        c.V0 = c.S5;
        if (Pgxp.CpuTracking) Move(2, 21, c.V0);
        // The saved registers are restored from the same slots used in the prologue, and SP is
        // moved back by 0x58 to release the frame.
        c.RA = mem.ReadU32(c.SP + 0x50u);
        if (Pgxp.CpuTracking) Lw(31, c.SP + 0x50u, c.RA);
        c.S7 = mem.ReadU32(c.SP + 0x4Cu);
        if (Pgxp.CpuTracking) Lw(23, c.SP + 0x4Cu, c.S7);
        c.S6 = mem.ReadU32(c.SP + 0x48u);
        if (Pgxp.CpuTracking) Lw(22, c.SP + 0x48u, c.S6);
        c.S5 = mem.ReadU32(c.SP + 0x44u);
        if (Pgxp.CpuTracking) Lw(21, c.SP + 0x44u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 0x40u);
        if (Pgxp.CpuTracking) Lw(20, c.SP + 0x40u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 0x3Cu);
        if (Pgxp.CpuTracking) Lw(19, c.SP + 0x3Cu, c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x38u);
        if (Pgxp.CpuTracking) Lw(18, c.SP + 0x38u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x34u);
        if (Pgxp.CpuTracking) Lw(17, c.SP + 0x34u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x30u);
        if (Pgxp.CpuTracking) Lw(16, c.SP + 0x30u, c.S0);
        var old_SP = c.SP;
        c.SP = c.SP + 0x58u;
        if (Pgxp.CpuTracking) Addi(29, 29, 88, c.SP, old_SP);
    }
}
