/*
 * Packs short text codes into 32-bit words and unpacks them, and also holds one setup routine and
 * three methods with empty bodies. func_800120AC turns up to five characters into 6-bit indexes in
 * a 64-byte table at 0x801EBC58 and packs them into a word with bit 0 set. func_80011FD0 reverses
 * this into a zero-terminated buffer at 0x801F0B70. For words with bit 0 clear, it instead passes
 * the buffer, 0x801F0894 and the word to func_80048120. func_80012054 always goes through
 * func_80048120 and writes into 0x801F0B80. Register and memory steps are reported to PgxpCpu when
 * Pgxp.CpuTracking is on, and every loop pass calls Interrupts.Poll.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// Reads the word at 0x801F0878. When it is nonzero, nothing is written and only V0 (that word)
    /// and V1 (0x801F0000) change. When it is zero, four addresses in the 0x8001xxxx range are
    /// stored at 0x801F76C8, 0x801F76CC, 0x801F76D0 and 0x801F76D4. The flag word itself is not
    /// changed here, so each call with a zero flag writes the same four values again.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011F68(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        c.V0 = 0x801F0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ram.ReadU32(c.V0 + 0x878u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ((uint)(c.V0 + 0x878u)), c.V0);
        if (c.V0 != 0) {
            c.V1 = 0x801F0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        } else {
            c.V1 = 0x801F0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            {
                var t = c.V1;
                // V1 becomes 0x801F76B0, the base for the four stores below; it stays fixed while
                // V0 is reused for each value.
                c.V1 += 0x76B0u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x76B0, c.V1, t);
            }
            c.V0 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                var t = c.V0;
                c.V0 += 0x1648u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x1648, c.V0, t);
            }
            ram.WriteU32(c.V1 + 0x18u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((uint)(c.V1 + 0x18u)), c.V0);
            c.V0 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                var t = c.V0;
                c.V0 += 0x18CCu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x18CC, c.V0, t);
            }
            ram.WriteU32(c.V1 + 0x1Cu, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((uint)(c.V1 + 0x1Cu)), c.V0);
            c.V0 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                var t = c.V0;
                c.V0 += 0x1768u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x1768, c.V0, t);
            }
            ram.WriteU32(c.V1 + 0x20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((uint)(c.V1 + 0x20u)), c.V0);
            c.V0 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                var t = c.V0;
                c.V0 += 0x1A3Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x1A3C, c.V0, t);
            }
            // After this last store V0 still holds 0x80011A3C, which is what the caller sees in V0
            // on this path.
            ram.WriteU32(c.V1 + 0x24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((uint)(c.V1 + 0x24u)), c.V0);
        }
    }

    /// <summary>
    /// func_80011FB8, func_80011FC0 and func_80011FC8 have empty bodies: they change no register
    /// and no memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011FB8(CpuContext c, IMemory m) {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011FC0(CpuContext c, IMemory m) {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011FC8(CpuContext c, IMemory m) {
    }

    /// <summary>
    /// Turns a 32-bit code in A0 into text at 0x801F0B70 and returns that address in V0 on both
    /// paths. Bit 0 chooses the form: when clear, the word goes to func_80048120; when set, five
    /// 6-bit groups are looked up in a table.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011FD0(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        {
            var t = c.SP;
            // Reserves a 0x18-byte frame, of which only SP+0x10 is used, to keep RA across the
            // call.
            c.SP -= 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, t);
        }
        // A2 keeps the original word, because A0 is overwritten below with an argument address or
        // a counter.
        c.A2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
        {
            var t = c.A2;
            c.V0 = c.A2 & 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, ((ushort)(1u & 1)), c.V0, t);
        }
        if (c.V0 == 0) {
            ram.WriteU32((uint)(c.SP + 0x10u), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ((uint)(c.SP + 0x10u)), c.RA);
            c.A0 = 0x801F0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A1 = 0x801F0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            {
                var t = c.A0;
                // A0 = 0x801F0B70 (the output buffer), A1 = 0x801F0894 and A2 = the unchanged word
                // are the three arguments func_80048120 receives.
                c.A0 += 0xB70u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0xB70, c.A0, t);
            }
            {
                var t = c.A1;
                c.A1 += 0x894u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)0x894, c.A1, t);
            }
            c.RA = 0x80012040u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80048120(c, m);
            // If the callee changed RA from the return address set just above, the method returns
            // at once, leaving RA and SP unrestored and V0 as the callee left it.
            if (c.RA != 0x80012040u) return;
            c.V0 = 0x801F0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            ram.WriteU32((uint)(c.SP + 0x10u), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ((uint)(c.SP + 0x10u)), c.RA);
            c.V0 = 0x801F0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                var t = c.V0;
                c.V0 += 0xB70u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0xB70, c.V0, t);
            }
            // Writes 0 at 0x801F0B75, so the five bytes at 0x801F0B70..0x801F0B74 filled below
            // form a zero-terminated string.
            ram.WriteU8(c.V0 + 5u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 5u, 0);
            {
                var t = c.A2;
                // Drops the marker bit with a logical shift, leaving 31 bits of which the low 30
                // form five 6-bit groups.
                c.A2 = c.A2 >> 1;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 6, 1, c.A2, t);
            }
            // A0 counts down from 4 and is the output offset, so the lowest group lands at offset
            // 4 and the highest at offset 0. A1 = 0x801F0000 - 0x43A8 = 0x801EBC58 is the table
            // base, the same one func_800120AC searches.
            c.A0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
            c.V0 = 0x801F0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                var t = c.V0;
                c.A1 = ((uint)unchecked(c.V0 - 0x43A8u));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)(-0x43A8), c.A1, t);
            }
            // Each pass takes the low 6 bits of A2 as an index from 0 to 63 and fetches that table
            // byte. Trace: with A0 = 4, 3, 2 and 1, bytes are stored at B74, B73, B72 and B71. On
            // the fifth pass A0 becomes -1 and the loop exits before storing. The store after the
            // loop then writes that fifth byte to 0x801F0B70.
            while (true) {
                Interrupts.Poll(c, m);
                {
                    var t = c.A2;
                    c.V0 = c.A2 & 0x3Fu;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, ((ushort)(0x3Fu & 0xFFFF)), c.V0, t);
                }
                {
                    var t = c.A2;
                    c.A2 = c.A2 >> 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 6, 6, c.A2, t);
                }
                {
                    c.V1 = c.A0 + c.A3;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 7, c.V1, c.A0, c.A3);
                }
                {
                    var t = c.V0;
                    c.V0 = t + c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, t, c.A1);
                }
                c.V0 = ram.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                {
                    var t = c.A0;
                    c.A0 -= 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-1), c.A0, t);
                }
                if ((int)c.A0 < 0) break;
                ram.WriteU8(c.V1, ((byte)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
            }
            ram.WriteU8(c.V1, ((byte)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
            c.V0 = 0x801F0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        // Both paths join here: RA comes back from the frame and V0 is rebuilt as 0x801F0B70 so
        // the caller gets the buffer address.
        c.RA = ram.ReadU32((uint)(c.SP + 0x10u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ((uint)(c.SP + 0x10u)), c.RA);
        {
            var t = c.V0;
            c.V0 += 0xB70u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0xB70, c.V0, t);
        }
        {
            var t = c.SP;
            c.SP += 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, t);
        }
    }

    /// <summary>
    /// Always calls func_80048120, with A0 = 0x801F0B80 and A2 derived from the word in A0, and
    /// returns 0x801F0B80 in V0. Bit 0 picks A1. When it is clear, A1 is 0x801F0894 and the word is
    /// passed unchanged. When it is set, A1 is 0x801F089C and the word is shifted right by one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012054(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        {
            var t = c.SP;
            c.SP -= 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, t);
        }
        c.A2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
        {
            var t = c.A2;
            c.V0 = c.A2 & 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, ((ushort)(1u & 1)), c.V0, t);
        }
        if (c.V0 == 0) {
            ram.WriteU32((uint)(c.SP + 0x10u), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ((uint)(c.SP + 0x10u)), c.RA);
            c.A0 = 0x801F0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            {
                var t = c.A0;
                c.A0 += 0xB80u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0xB80, c.A0, t);
            }
            c.A1 = 0x801F0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            {
                var t = c.A1;
                c.A1 += 0x894u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)0x894, c.A1, t);
            }
        } else {
            ram.WriteU32((uint)(c.SP + 0x10u), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ((uint)(c.SP + 0x10u)), c.RA);
            c.A0 = 0x801F0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            {
                var t = c.A0;
                c.A0 += 0xB80u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0xB80, c.A0, t);
            }
            c.A1 = 0x801F0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            {
                var t = c.A1;
                c.A1 += 0x89Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)0x89C, c.A1, t);
            }
            {
                var t = c.A2;
                // The arithmetic shift keeps the sign bit, so 0xFFFFFFFF stays 0xFFFFFFFF rather
                // than becoming 0x7FFFFFFF as with the logical shift in func_80011FD0.
                c.A2 = ((uint)unchecked((int)c.A2 >> 1));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 1, c.A2, t);
            }
        }
        c.RA = 0x80012098u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80048120(c, m);
        // Same early return as in func_80011FD0 when the callee leaves RA altered; the epilogue
        // below is then skipped.
        if (c.RA != 0x80012098u) return;
        c.V0 = 0x801F0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.RA = ram.ReadU32((uint)(c.SP + 0x10u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ((uint)(c.SP + 0x10u)), c.RA);
        {
            var t = c.V0;
            c.V0 += 0xB80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0xB80, c.V0, t);
        }
        {
            var t = c.SP;
            c.SP += 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, t);
        }
    }

    /// <summary>
    /// Packs the zero-terminated string at A0 into a word returned in V0, the inverse of the
    /// bit-0-set path of func_80011FD0. Each of up to five characters becomes its index in the
    /// 64-byte table at 0x801EBC58. The indexes are stacked 6 bits at a time with the first
    /// character highest, then the 30-bit value is shifted left once and bit 0 is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800120AC(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        // A2 accumulates the groups, A3 counts the groups still to produce (starting at 5), T2 is
        // the table page and T1 = 0x40 bounds the table search.
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.A3 = 5u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.T2 = 0x801F0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
        c.T1 = 0x40u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        bool endOfString = false;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = ram.ReadU8(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            {
                var t = c.V0;
                c.V0 = c.V0 & 0xFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, ((ushort)(0xFFu & 0xFFFF)), c.V0, t);
            }
            // A nonzero byte steps to the next character and goes on to the table lookup; the zero
            // terminator takes the else branch, which pads and ends.
            if (c.V0 != 0)
            {
                var t = c.A0;
                c.A0 += 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x1, c.A0, t);
            }
            else
            {
                {
                    var t = c.A0;
                    c.A0 += 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x1, c.A0, t);
                }
                // Pads every missing position with group 0x3E. Trace for a two-character string:
                // at the terminator A3 is 3, so three passes of shift-by-6-then-OR-0x3E run before
                // A3 reaches 0, giving five groups in all. An empty string gets five such groups.
                c.V0 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
                if (c.V0 != 0) {
                    {
                        var t = c.A3;
                        c.A3 -= 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)(-1), c.A3, t);
                    }
                    while (true) {
                        Interrupts.Poll(c, m);
                        {
                            var t = c.A2;
                            c.A2 = c.A2 << 6;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 6, c.A2, t);
                        }
                        {
                            var t = c.A2;
                            c.A2 = c.A2 | 0x3Eu;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, ((ushort)(0x3Eu & 0xFFFF)), c.A2, t);
                        }
                        c.V0 = c.A3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
                        if (c.V0 == 0) break;
                        {
                            var t = c.A3;
                            c.A3 -= 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)(-1), c.A3, t);
                        }
                    }
                }
                {
                    var t = c.A3;
                    c.A3 -= 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)(-1), c.A3, t);
                }
                // The padding has already ORed its groups in, so this flag tells the code after
                // the outer loop not to OR A1 again.
                endOfString = true;
                break;
            }
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            {
                var t = c.T2;
                // V1 walks the table from 0x801EBC58, with A1 as the index and T0 as the character
                // sought.
                c.V1 = t - 0x43A8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 10, (short)(-0x43A8), c.V1, t);
            }
            c.T0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
            bool found = false;
            while (true) {
                Interrupts.Poll(c, m);
                // Stops after 64 entries (T1); when a byte appears more than once, the first
                // matching entry wins.
                if (c.A1 == c.T1) break;
                c.V0 = ram.ReadU8(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == c.T0) {
                    {
                        var t = c.V1;
                        c.V1 += 0x1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x1, c.V1, t);
                    }
                    found = true;
                    break;
                }
                {
                    var t = c.V1;
                    c.V1 += 0x1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x1, c.V1, t);
                }
                {
                    var t = c.A1;
                    c.A1 += 0x1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)0x1, c.A1, t);
                }
            }
            // A character not in the table is coded as 0x3E, the same group used for padding, so
            // both decode to the same table byte.
            if (!found) {
                c.A1 = 0x3Eu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            {
                var t = c.A2;
                // The order is shift, count, then OR. For the fifth character the loop leaves
                // before the OR, and the OR after the loop adds it, so five characters fill
                // exactly 30 bits. Characters beyond the fifth are never read.
                c.A2 = c.A2 << 6;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 6, c.A2, t);
            }
            {
                var t = c.A3;
                c.A3 -= 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)(-1), c.A3, t);
            }
            if (c.A3 == 0) break;
            {
                var t = c.A2;
                c.A2 = t | c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 5, c.A2, t, c.A1);
            }
        }
        if (!endOfString)
        {
            var t = c.A2;
            c.A2 = t | c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 5, c.A2, t, c.A1);
        }
        {
            var t = c.A2;
            // Shifting left and setting bit 0 marks the word as packed text; func_80011FD0 tests
            // this bit and drops it with a right shift. Example: groups g1..g5 give V0 =
            // (g1<<25)|(g2<<19)|(g3<<13)|(g4<<7)|(g5<<1)|1.
            c.A2 = c.A2 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 1, c.A2, t);
        }
        {
            var t = c.A2;
            c.V0 = c.A2 | 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 6, ((ushort)(1u & 0xFFFF)), c.V0, t);
        }
    }
}
