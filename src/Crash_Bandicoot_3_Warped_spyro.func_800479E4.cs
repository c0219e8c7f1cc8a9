/*
 * Runs a fixed sequence of updates over global data near 0x80070000 and returns nothing. It opens
 * and closes with func_80050914, given the addresses 0x800735E0 and 0x80073940 in opposite orders.
 * Between those calls it sets a few control words and walks an entry count read from 0x8006F6DC
 * three times, calling different routines for each entry. It then packs three shifted words into
 * bytes and feeds blocks around 0x80074CCC to func_80016328 and MulMatrix0. MIPS registers live in
 * CpuContext c, and any callee that leaves RA changed makes this method return at once.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    // Label: func_800479E4
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800479E4(CpuContext c, IMemory m)
    {
        // The typed PSMemory view provides ReadU32, WriteU32 and WriteU8. Each following "if
        // (Pgxp.CpuTracking)" line reports the step just done to PgxpCpu using MIPS register
        // numbers: 29 is SP, 31 is RA, 4 to 6 are A0 to A2, and 16 and 17 are S0 and S1.
        var ps = (PSMemory)m; // local typed memory access
        uint t0 = c.SP;
        // Reserves an 88-byte frame, of which only offsets 72, 76 and 80 are used, to hold S0, S1
        // and RA until they are reloaded at the end.
        c.SP -= 88;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-88), c.SP, t0);
        // Each address is built as 0x80070000 plus a 16-bit offset, here giving A0 = 0x800735E0
        // and A1 = 0x80073940; the last call to func_80050914 passes the same pair swapped.
        c.A0 = 2147942400U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint t1 = c.A0;
        c.A0 += 13792;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)13792, c.A0, t1);
        c.A1 = 2147942400U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint t2 = c.A1;
        c.A1 += 14656;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)14656, c.A1, t2);
        ps.WriteU32(c.SP + 80U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 80U, c.RA);
        ps.WriteU32(c.SP + 76U, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 76U, c.S1);
        ps.WriteU32(c.SP + 72U, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 72U, c.S0);
        c.At = 2147942400U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Clears the byte at 0x8006F950 (0x80070000 minus 1712) before the first call.
        ps.WriteU8(c.At - 1712, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 1712, 0);
        // RA is set to the address following the call, 0x80047A14, so callees that save and
        // compare RA see a consistent value.
        c.RA = 2147777044U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80050914(c, m);
        c.S0 = 2147942400U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        uint t3 = c.S0;
        c.S0 += 19768;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)19768, c.S0, t3);
        // Reads the word at 0x80074D38; S0 keeps this base for the argument built at 87.
        c.V1 = /* lw */ ps.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
        c.V0 = 15;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0)
        {
            c.A0 = 15;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147777076U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The target 0x8003BBF0 is reached through Dispatcher by address, with A0 = 15.
            Dispatcher.Call(c, m, 2147728368U);
            // A changed RA means the callee left by another path, so this method stops here
            // without reloading S0, S1, RA or SP; the loops below repeat this check.
            if (c.RA != 2147777076U) { return; }
        }
        c.V1 = 2147942400U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // Reads the word at 0x80074EB0; 8 is stored to 0x80074D3C whatever that word holds.
        c.V1 = /* lw */ ps.ReadU32(c.V1 + 20144);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20144, c.V1);
        c.V0 = 8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 19772, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19772, c.V0);
        // The signed test keeps positive values and rewrites zero or negative ones (for example 0
        // or -3) to 1, so the word is at least 1 afterwards; V0 ends as 1 on both paths.
        if ((int)c.V1 > (int)0)
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At + 20144, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 20144, c.V0);
        }
        uint t4 = c.S0;
        // A0 = 0x80074D38 + 136 = 0x80074DC0, the same block addressed directly at 127.
        c.A0 = c.S0 + 136;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)136, c.A0, t4);
        c.RA = 2147777120U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016CEC(c, m);
        c.V0 = 2147942400U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Reads the entry count at 0x8006F6DC; a zero or negative count skips the loop, leaving S0
        // at 0.
        c.V0 = /* lw */ ps.ReadU32(c.V0 - 2340);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2340, c.V0);
        if ((int)c.V0 <= (int)0)
        {
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        }
        else
        {
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            // This guarded do-while works as a loop from 0 while the index stays below the count,
            // and the count is reread after every call, so a callee that changes it changes the
            // number of passes. Interrupts.Poll runs once per pass.
            do
            {
                Interrupts.Poll(c, m);
                // The current index goes to the callee in A0.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2147777148U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800411CC(c, m);
                if (c.RA != 2147777148U) { return; }
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = /* lw */ ps.ReadU32(c.V0 - 2340);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2340, c.V0);
                uint t5 = c.S0;
                c.S0 += 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, t5);
                uint t6 = c.S0;
                uint t7 = c.V0;
                // Signed compare of the next index with the count; with a count of 3 the callee
                // receives 0, 1 and 2.
                c.V0 = ((int)t6 < (int)t7) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, t6, t7);
            } while (c.V0 != 0);
        }
        c.S0 = 2147942400U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        uint t8 = c.S0;
        c.S0 += 19904;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)19904, c.S0, t8);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = 6;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 2147777192U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Called with A0 = 0x80074DC0 and A1 = 6.
        func_80016CC4(c, m);
        uint t9 = c.S0;
        // A0 becomes 0x80074D4C, and S1 = 0x80074CC0 stays live for the next two calls.
        c.A0 = c.S0 - 116;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)(-116), c.A0, t9);
        uint t10 = c.S0;
        c.S1 = c.S0 - 256;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, (short)(-256), c.S1, t10);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.RA = 2147777208U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016CFC(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        // func_80016D54 receives 0x80074CC0 as both its first and second argument and 0x80074DC0
        // as its third.
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        c.A2 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
        c.RA = 2147777224U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016D54(c, m);
        c.V0 = 2147942400U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = /* lw */ ps.ReadU32(c.V0 - 2340);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2340, c.V0);
        if ((int)c.V0 <= (int)0)
        {
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        }
        else
        {
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            // Second pass over the entries: S0 is incremented before the call and A0 is not set,
            // so the callee gets no index from here; a count of 3 gives three calls.
            do
            {
                Interrupts.Poll(c, m);
                uint t11 = c.S0;
                c.S0 += 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, t11);
                c.RA = 2147777252U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80045A84(c, m);
                if (c.RA != 2147777252U) { return; }
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = /* lw */ ps.ReadU32(c.V0 - 2340);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2340, c.V0);
                uint t12 = c.S0;
                uint t13 = c.V0;
                c.V0 = ((int)t12 < (int)t13) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, t12, t13);
            } while (c.V0 != 0);
            // The count is reloaded so that the test at 196 sees its current value; on the skip
            // path, V0 still holds the value read at 161.
            c.V0 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = /* lw */ ps.ReadU32(c.V0 - 2340);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2340, c.V0);
        }
        if ((int)c.V0 <= (int)0)
        {
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        }
        else
        {
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            // Third pass over the entries, with five calls on each pass; only the first is
            // followed by an RA check.
            do
            {
                Interrupts.Poll(c, m);
                uint t14 = c.S0;
                c.S0 += 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, t14);
                c.RA = 2147777304U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8003A2FC(c, m);
                if (c.RA != 2147777304U) { return; }
                c.RA = 2147777312U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80046BB8(c, m);
                c.RA = 2147777320U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80046858(c, m);
                c.RA = 2147777328U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80047134(c, m);
                c.RA = 2147777336U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80047084(c, m);
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = /* lw */ ps.ReadU32(c.V0 - 2340);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2340, c.V0);
                uint t15 = c.S0;
                uint t16 = c.V0;
                c.V0 = ((int)t15 < (int)t16) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, t15, t16);
            } while (c.V0 != 0);
        }
        // S0 = 0x80074CCC, and S1 = 0x80074CF4 is kept for MulMatrix0.
        c.S0 = 2147942400U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        uint t17 = c.S0;
        c.S0 += 19660;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)19660, c.S0, t17);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        uint t18 = c.S0;
        c.S1 = c.S0 + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, (short)40, c.S1, t18);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.V0 = 2147942400U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = /* lw */ ps.ReadU32(c.V0 + 19940);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19940, c.V0);
        uint t19 = c.V0;
        // An arithmetic shift right by 4, then only the low byte is stored. For example, 4095
        // gives 255, 4096 gives 256 and stores 0, and -16 gives -1 and stores 0xFF.
        c.V0 = (uint)((int)c.V0 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, t19);
        ps.WriteU8(c.S0, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0, c.V0);
        c.V0 = 2147942400U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The bytes at 0x80074CCC, 0x80074CCD and 0x80074CCE come from the words at 0x80074DE4,
        // 0x80074DE0 and 0x80074DDC, in that order.
        c.V0 = /* lw */ ps.ReadU32(c.V0 + 19936);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19936, c.V0);
        c.V1 = 2147942400U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = /* lw */ ps.ReadU32(c.V1 + 19932);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19932, c.V1);
        uint t20 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, t20);
        uint t21 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, t21);
        c.At = 2147942400U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU8(c.At + 19661, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19661, c.V0);
        c.At = 2147942400U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU8(c.At + 19662, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19662, c.V1);
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.RA = 2147777448U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // First call with A0 = 0x80074CCC, A1 = 0x80074CF4 and A2 = 0.
        func_80016328(c, m);
        uint t22 = c.S0;
        // Second call with A0 = 0x80074CD0, A1 = 0x80074E88 and A2 = 0; S0 keeps 0x80074E88 for
        // the next call.
        c.A0 = c.S0 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)4, c.A0, t22);
        uint t23 = c.S0;
        c.S0 += 444;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)444, c.S0, t23);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.RA = 2147777468U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016328(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
        c.RA = 2147777484U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // MulMatrix0 gets 0x80074CF4 first and 0x80074E88 as both its second and third argument.
        MulMatrix0(c, m);
        c.A0 = 2147942400U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint t24 = c.A0;
        c.A0 += 14656;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)14656, c.A0, t24);
        c.A1 = 2147942400U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint t25 = c.A1;
        c.A1 += 13792;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)13792, c.A1, t25);
        c.At = 2147942400U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Clears the word at 0x80074EB4 before the closing call, which gets A0 = 0x80073940 and A1
        // = 0x800735E0.
        ps.WriteU32(c.At + 20148, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 20148, 0);
        c.RA = 2147777516U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80050914(c, m);
        // Reloads the saved registers and pops the frame; only the normal path reaches this point.
        c.RA = /* lw */ ps.ReadU32(c.SP + 80U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 80U, c.RA);
        c.S1 = /* lw */ ps.ReadU32(c.SP + 76U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 76U, c.S1);
        c.S0 = /* lw */ ps.ReadU32(c.SP + 72U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 72U, c.S0);
        uint t26 = c.SP;
        c.SP += 88;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)88, c.SP, t26);
        return;
    }
}
