/*
 * Two routines work on an object passed in A0 whose word stack is reached through the pointer at
 * offset 188; pushes write at that pointer and then add 4, and pops subtract 4 and then read.
 * func_80037CD8 unpacks bit fields of A1 into offsets 236 and 232, pushes one combined word, and
 * adjusts the signed word at offset 120 according to a two-bit mode; it returns 0 or -255 in V0,
 * chosen by bit 2 of A2. func_80037BEC pops a counted run of words into a frame array and checks a
 * flag word against a 16-byte table entry. If the check passes, it calls func_8001D2D4 with those
 * words and then drops one more stack word, unless the call returned below -254 while bit 1 of A2
 * was set.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// Uses a 96-byte frame: S0, S1 and RA are saved at 80, 84 and 88 and restored at the end, and
    /// SP+16 holds up to 15 popped words because the count field is 4 bits wide. A0 is the object,
    /// A1 packs a table index and a count, and A2 holds flags that are kept in S1. V0 returns
    /// either 0 or a result below -254.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80037BEC(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint addr;
        uint src, lhs, rhs;
        src = c.SP;
        c.SP = c.SP - 96u;
        if (CpuTracking) PgxpCpu.Addi(29, 29, -96, c.SP, src);
        mem.WriteU32(c.SP + 80u, c.S0);
        if (CpuTracking) PgxpCpu.Sw(16, c.SP + 80u, c.S0);

        c.S0 = c.A0;
        if (CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 84u, c.S1);
        if (CpuTracking) PgxpCpu.Sw(17, c.SP + 84u, c.S1);

        c.S1 = c.A2;
        if (CpuTracking) PgxpCpu.Move(17, 6, c.S1);
        // Bits 10..13 of A1 give the word count; e.g. A1 = 0x1C05 gives count 7 and, further down,
        // table index 5. A2 keeps the count as an argument for func_8001D2D4.
        src = c.A1;
        c.V0 = c.A1 >> 10;
        if (CpuTracking) PgxpCpu.Srl(2, 5, 10, c.V0, src);
        src = c.V0;
        c.A2 = c.V0 & 15u;
        if (CpuTracking) PgxpCpu.Andi(6, 2, 15, c.A2, src);
        src = c.A2;
        c.A0 = c.A2 - 1u;
        if (CpuTracking) PgxpCpu.Addi(4, 6, -1, c.A0, src);
        mem.WriteU32(c.SP + 88u, c.RA);
        if (CpuTracking) PgxpCpu.Sw(31, c.SP + 88u, c.RA);
        // A count of zero makes A0 equal -1 and skips the copy. Otherwise A3 starts at the last
        // slot, SP+16+4*(count-1), so the array fills from the top down and the first word pushed
        // lands at SP+16; with count 7 the first pop goes to SP+40.
        if ((int)c.A0 >= 0) {
            src = c.SP;
            c.V1 = c.SP + 16u;
            if (CpuTracking) PgxpCpu.Addi(3, 29, 16, c.V1, src);
            src = c.A0;
            c.V0 = c.A0 << 2;
            if (CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, src);
            lhs = c.V0;
            rhs = c.V1;
            c.A3 = lhs + rhs;
            if (CpuTracking) PgxpCpu.Add(7, 2, 3, c.A3, lhs, rhs);

            while(true) {
                Interrupts.Poll(c, m);
                // Pop: the pointer at offset 188 is lowered first, and then the word it now
                // addresses is read.
                c.V0 = mem.ReadU32(c.S0 + 188u);
                if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 188u, c.V0);
                src = c.V0;
                c.V1 = c.V0 - 4u;
                if (CpuTracking) PgxpCpu.Addi(3, 2, -4, c.V1, src);
                mem.WriteU32(c.S0 + 188u, c.V1);
                if (CpuTracking) PgxpCpu.Sw(3, c.S0 + 188u, c.V1);
                addr = c.V0 - 4u;
                c.V0 = mem.ReadU32(addr);
                if (CpuTracking) PgxpCpu.Lw(2, addr, c.V0);
                src = c.A0;
                c.A0 = c.A0 - 1u;
                if (CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, src);
                mem.WriteU32(c.A3, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
                // The loop breaks before A3 is stepped, so the last pop lands at SP+16. The extra
                // step after the loop leaves A3 at SP+12, and A3 is set again before the call.
                if ((int)c.A0 < 0) {
                    break;
                }
                src = c.A3;
                c.A3 = c.A3 - 4u;
                if (CpuTracking) PgxpCpu.Addi(7, 7, -4, c.A3, src);
            }

            src = c.A3;
            c.A3 = c.A3 - 4u;
            if (CpuTracking) PgxpCpu.Addi(7, 7, -4, c.A3, src);
        }

        // The entry address is the pointer at offset 32 of the block referenced by offset 12, plus
        // index*16; e.g. index 5 adds 80. Only the first word of the entry is read.
        src = c.A1;
        c.V1 = c.A1 & 1023u;
        if (CpuTracking) PgxpCpu.Andi(3, 5, 1023, c.V1, src);
        c.V0 = mem.ReadU32(c.S0 + 12u);
        if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
        src = c.V1;
        c.V1 = c.V1 << 4;
        if (CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, src);
        c.A0 = mem.ReadU32(c.V0 + 32u);
        if (CpuTracking) PgxpCpu.Lw(4, c.V0 + 32u, c.A0);
        c.V0 = mem.ReadU32(c.S0 + 264u);
        if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 264u, c.V0);
        lhs = c.V1;
        rhs = c.A0;
        c.V1 = lhs + rhs;
        if (CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
        // Subtracting 2 and then comparing unsigned against 3 is true only for the values 2, 3 and
        // 4 at offset 264. Any other value is false, including 0 and 1, which wrap to large
        // numbers.
        src = c.V0;
        c.V0 = c.V0 - 2u;
        if (CpuTracking) PgxpCpu.Addi(2, 2, -2, c.V0, src);
        src = c.V0;
        c.V0 = c.V0 < 3u ? 1u : 0u;
        if (CpuTracking) PgxpCpu.Sltiu(2, 2, 3, c.V0, src);
        c.A0 = mem.ReadU32(c.S0 + 176u);
        if (CpuTracking) PgxpCpu.Lw(4, c.S0 + 176u, c.A0);
        addr = c.V1;
        c.V1 = mem.ReadU32(addr);
        if (CpuTracking) PgxpCpu.Lw(3, addr, c.V1);

        // When inRange, the flag word from offset 176 gains bits 1 and 10 (1026 = 0x402) before it
        // is masked with the entry word; otherwise it is masked as it is.
        bool inRange = c.V0 != 0u;
        src = c.A0;
        c.V0 = c.A0 | 1026u;
        if (CpuTracking) PgxpCpu.Ori(2, 4, 1026, c.V0, src);
        if (inRange) {
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs & rhs;
            if (CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
        } else {
            lhs = c.A0;
            rhs = c.V1;
            c.V0 = lhs & rhs;
            if (CpuTracking) PgxpCpu.Bitwise(2, 4, 3, c.V0, lhs, rhs);
        }

        // Any shared bit skips the call and returns 0. The words already popped stay popped, and
        // the pointer at offset 188 is not touched again.
        bool skipCall = c.V0 != 0u;
        c.V0 = 0u;
        if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        if (!skipCall) {
            // Arguments: A0 is the object, A1 the 10-bit index, A2 the count and A3 the array at
            // SP+16. RA is loaded with a fixed value before the call.
            c.A0 = c.S0;
            if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            src = c.A1;
            c.A1 = c.A1 & 1023u;
            if (CpuTracking) PgxpCpu.Andi(5, 5, 1023, c.A1, src);
            src = c.SP;
            c.A3 = c.SP + 16u;
            if (CpuTracking) PgxpCpu.Addi(7, 29, 16, c.A3, src);
            c.RA = 2147712152u;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001D2D4(c, m);
            c.V1 = c.V0;
            if (CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            src = c.V1;
            // The test is signed, so any result of -255 or less counts as failed.
            c.V0 = (int)c.V1 < -254 ? 1u : 0u;
            if (CpuTracking) PgxpCpu.Slti(2, 3, -254, c.V0, src);

            bool failed = c.V0 != 0u;
            src = c.S1;
            c.V0 = c.S1 & 2u;
            if (CpuTracking) PgxpCpu.Andi(2, 17, 2, c.V0, src);
            // A failed result is returned as it is only when bit 1 of the saved A2 flags is set,
            // and in that case no further word is popped.
            bool keepResult = failed && c.V0 != 0u;
            if (failed) {
                c.V0 = c.V1;
                if (CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            }
            // Every other outcome drops one more word from the object stack without reading it and
            // returns 0, overwriting the failed result copied just above.
            if (!keepResult) {
                c.V0 = mem.ReadU32(c.S0 + 188u);
                if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 188u, c.V0);
                src = c.V0;
                c.V0 = c.V0 - 4u;
                if (CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, src);
                mem.WriteU32(c.S0 + 188u, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S0 + 188u, c.V0);
                c.V0 = 0u;
                if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
        }

        c.RA = mem.ReadU32(c.SP + 88u);
        if (CpuTracking) PgxpCpu.Lw(31, c.SP + 88u, c.RA);
        c.S1 = mem.ReadU32(c.SP + 84u);
        if (CpuTracking) PgxpCpu.Lw(17, c.SP + 84u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 80u);
        if (CpuTracking) PgxpCpu.Lw(16, c.SP + 80u, c.S0);
        src = c.SP;
        c.SP = c.SP + 96u;
        if (CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, src);
    }

    /// <summary>
    /// A0 is the object, A1 packs the fields and A2 holds flags. The routine builds no stack frame
    /// and calls nothing, so RA and the saved registers stay as they were.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80037CD8(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint addr;
        uint src, lhs, rhs, speed;
        c.A3 = c.A0;
        if (CpuTracking) PgxpCpu.Move(7, 4, c.A3);
        // Bits 0..6 of A1, shifted left by 8, are stored at offset 236; e.g. a low field of 5
        // stores 0x500.
        src = c.A1;
        c.V0 = c.A1 & 127u;
        if (CpuTracking) PgxpCpu.Andi(2, 5, 127, c.V0, src);
        c.V1 = mem.ReadU32(c.A3 + 12u);
        if (CpuTracking) PgxpCpu.Lw(3, c.A3 + 12u, c.V1);
        c.A0 = mem.ReadU32(c.A3 + 188u);
        if (CpuTracking) PgxpCpu.Lw(4, c.A3 + 188u, c.A0);
        addr = c.V1 + 36u;
        c.V1 = mem.ReadU32(addr);
        if (CpuTracking) PgxpCpu.Lw(3, addr, c.V1);
        src = c.V0;
        c.V0 = c.V0 << 8;
        if (CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, src);
        mem.WriteU32(c.A3 + 236u, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.A3 + 236u, c.V0);
        // Shifting right by 5 and masking with 2044 (0x7FC) gives bits 7..15 of A1 times 4. That
        // is a word offset into the table whose base comes from offset 36 of the block at offset
        // 12, and the sum is stored at offset 232.
        src = c.A1;
        c.V0 = c.A1 >> 5;
        if (CpuTracking) PgxpCpu.Srl(2, 5, 5, c.V0, src);
        src = c.V0;
        c.V0 = c.V0 & 2044u;
        if (CpuTracking) PgxpCpu.Andi(2, 2, 2044, c.V0, src);
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs + rhs;
        if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        // Bits 16..21 are moved into the top byte and ORed with a global word. The result is
        // pushed: it is written at the stack pointer from offset 188, and that pointer is then
        // advanced by 4 and stored back.
        src = c.A1;
        c.V0 = c.A1 >> 16;
        if (CpuTracking) PgxpCpu.Srl(2, 5, 16, c.V0, src);
        src = c.V0;
        c.V0 = c.V0 & 63u;
        if (CpuTracking) PgxpCpu.Andi(2, 2, 63, c.V0, src);
        mem.WriteU32(c.A3 + 232u, c.V1);
        if (CpuTracking) PgxpCpu.Sw(3, c.A3 + 232u, c.V1);
        c.V1 = 2147942400u;
        if (CpuTracking) PgxpCpu.Lui(3, c.V1);
        src = c.V0;
        c.V0 = c.V0 << 24;
        if (CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, src);
        // Bits 22..23 give a mode from 0 to 3 that decides what happens to the signed word at
        // offset 120.
        src = c.A1;
        c.A1 = c.A1 >> 22;
        if (CpuTracking) PgxpCpu.Srl(5, 5, 22, c.A1, src);
        addr = c.V1 - 28948u;
        c.V1 = mem.ReadU32(addr);
        if (CpuTracking) PgxpCpu.Lw(3, addr, c.V1);
        src = c.A1;
        c.A1 = c.A1 & 3u;
        if (CpuTracking) PgxpCpu.Andi(5, 5, 3, c.A1, src);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs | rhs;
        if (CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
        mem.WriteU32(c.A0, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
        src = c.A0;
        c.A0 = c.A0 + 4u;
        if (CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, src);
        c.V0 = 1u;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.A3 + 188u, c.A0);
        if (CpuTracking) PgxpCpu.Sw(4, c.A3 + 188u, c.A0);

        // Mode 1 negates the word only when it is positive, so it never ends above zero; e.g. 300
        // becomes -300, and -300 stays as it is.
        if (c.A1 == c.V0) {
            c.V0 = mem.ReadU32(c.A3 + 120u);
            if (CpuTracking) PgxpCpu.Lw(2, c.A3 + 120u, c.V0);
            speed = c.V0;
            c.V0 = 0u - speed;
            if (CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, speed);
            if ((int)speed > 0) {
                mem.WriteU32(c.A3 + 120u, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.A3 + 120u, c.V0);
            }
        } else {
            c.V0 = 2u;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            // Mode 0 negates the word only when it is negative, so it never ends below zero.
            if (c.A1 == 0u) {
                c.V0 = mem.ReadU32(c.A3 + 120u);
                if (CpuTracking) PgxpCpu.Lw(2, c.A3 + 120u, c.V0);
                speed = c.V0;
                c.V0 = 0u - speed;
                if (CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, speed);
                if ((int)speed < 0) {
                    mem.WriteU32(c.A3 + 120u, c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.A3 + 120u, c.V0);
                }
            } else {
                c.V0 = 4294967041u;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                // Mode 2 always negates the word, and mode 3 leaves it unchanged. In every mode,
                // 0x80000000 negates to itself.
                if (c.A1 == 2u) {
                    c.V0 = mem.ReadU32(c.A3 + 120u);
                    if (CpuTracking) PgxpCpu.Lw(2, c.A3 + 120u, c.V0);
                    speed = c.V0;
                    c.V0 = 0u - speed;
                    if (CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, speed);
                    mem.WriteU32(c.A3 + 120u, c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.A3 + 120u, c.V0);
                }
            }
        }

        // By this point every path leaves V0 at -255 (0xFFFFFF01). Modes 0 to 2 set it here, and
        // mode 3 keeps the value loaded in the branch above.
        if (c.A1 != 3u) {
            c.V0 = 4294967041u;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        // Bit 2 of A2 chooses the return value: clear gives 0 and set gives -255. -255 is below
        // the -254 threshold that func_80037BEC tests after func_8001D2D4.
        src = c.A2;
        c.V1 = c.A2 & 4u;
        if (CpuTracking) PgxpCpu.Andi(3, 6, 4, c.V1, src);
        if (c.V1 == 0u) {
            c.V0 = 0u;
            if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
    }
}
