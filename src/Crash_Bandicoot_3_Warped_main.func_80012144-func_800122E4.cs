/*
 * Maps values to small codes using a 64-byte table at 0x8005BC58 and a word table at 0x80010000,
 * and counts list entries that resolve to a given value, all through a MIPS-style register context
 * (CpuContext) and memory. Each register write is mirrored to PgxpCpu when Pgxp.CpuTracking is on,
 * passing register numbers (2 is V0, 4 is A0) and source values. func_800122E4 walks 8-byte
 * entries and hands each to func_800122A0, which either follows a pointer in the entry or passes
 * its second word to func_80012144 for a table lookup. func_80012224 and func_8001223C read the
 * same 64-byte table by index and by byte value, and the two 0x800608A0 methods only load an
 * address into V0.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// Turns A0 into a code in V0: bits 1 to 6 of A0 index the 64-byte table, and a byte from 0x41
    /// to 0x5A selects a word in the table at 0x80010000 whose value picks the code; other bytes
    /// give 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80012144(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint src, lhs, rhs;
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        src = c.V0;
        // 0x80060000 - 0x43A8 = 0x8005BC58, the table base shared with func_80012224 and
        // func_8001223C.
        c.V0 = c.V0 - 0x43A8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x43A8), c.V0, src);
        src = c.A0;
        // Shift then mask keeps the index in 0 to 63; for example A0 = 0x85 gives 0x42 and then 2,
        // so the byte at 0x8005BC5A is read.
        c.A0 = c.A0 >> 1;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 1, c.A0, src);
        src = c.A0;
        c.A0 = c.A0 & 0x3Fu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)0x3F, c.A0, src);
        lhs = c.A0;
        rhs = c.V0;
        c.A0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
        c.V0 = mem.ReadU8(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        src = c.V0;
        c.V1 = c.V0 - 0x41u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-0x41), c.V1, src);
        src = c.V1;
        // Unsigned compare: bytes below 0x41 wrap to large values, so only bytes 0x41 to 0x5A
        // pass, leaving V1 in 0 to 25.
        c.V0 = c.V1 < 26u ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)26, c.V0, src);
        // V0 is overwritten with 0x80010000 before the branch, so the flag is kept aside.
        uint inRange = c.V0;
        c.V0 = 0x80010000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        if (inRange != 0u) {
            src = c.V0;
            c.V0 = src;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0, c.V0, src);
            src = c.V1;
            // Table words are four bytes apart: a byte of 0x43 gives V1 = 2 and reads the word at
            // 0x80010008.
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, src);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            c.V0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            uint code;
            // The loaded word is matched as an address; each listed one maps to a fixed code,
            // 0x8001221C gives 0, and any other word is passed to Dispatcher.Call as a target,
            // whose effect on the context stands.
            switch (c.V0) {
                case 0x8001218Cu: code = 1u; break;
                case 0x80012194u: code = 4u; break;
                case 0x8001219Cu: code = 2u; break;
                case 0x800121A4u: code = 3u; break;
                case 0x800121ACu: code = 5u; break;
                case 0x800121B4u: code = 6u; break;
                case 0x800121BCu: code = 7u; break;
                case 0x800121C4u: code = 11u; break;
                case 0x800121CCu: code = 12u; break;
                case 0x800121D4u: code = 20u; break;
                case 0x800121DCu: code = 13u; break;
                case 0x800121E4u: code = 16u; break;
                case 0x800121ECu: code = 14u; break;
                case 0x800121F4u: code = 17u; break;
                case 0x800121FCu: code = 18u; break;
                case 0x80012204u: code = 19u; break;
                case 0x8001220Cu: code = 21u; break;
                case 0x80012214u: code = 15u; break;
                case 0x8001221Cu:
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
            c.V0 = code;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            return;
        }
        // Bytes outside 0x41 to 0x5A give 0.
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    }
    /// <summary>
    /// Returns in V0 the byte at 0x8005BC58 + A0, with no masking of A0, and leaves that address in
    /// A0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80012224(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint src, lhs, rhs;
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        src = c.V0;
        c.V0 = c.V0 - 0x43A8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x43A8), c.V0, src);
        lhs = c.A0;
        rhs = c.V0;
        c.A0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
        c.V0 = mem.ReadU8(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    }
    /// <summary>
    /// Searches the 64-byte table from index 63 down to 0 for the low byte of A0 and returns the
    /// highest matching index in V0; with no match, V0 is 99 when that byte is 45 and 0xFFFFFFF2
    /// (-14) otherwise.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001223C(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint src, lhs, rhs;
        c.V1 = 0x3Fu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        src = c.V0;
        c.A2 = c.V0 - 0x43A8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)(-0x43A8), c.A2, src);
        src = c.A0;
        c.A1 = c.A0 & 0xFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 4, (ushort)0xFF, c.A1, src);
        lhs = c.V1;
        rhs = c.A2;
        // V0 starts at the last entry, base + 63.
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 6, c.V0, lhs, rhs);
        while (true) {
            // Interrupts.Poll is called once per pass, up to 64 times.
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            bool found = c.V0 == c.A1;
            // The index is copied to V0 before the test so a match returns it directly.
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            if (found) return;
            src = c.V1;
            c.V1 = c.V1 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-1), c.V1, src);
            // Signed test stops once index 0 has been checked and V1 becomes -1.
            if ((int)c.V1 < 0) break;
            lhs = c.V1;
            rhs = c.A2;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 6, c.V0, lhs, rhs);
        }
        // V0 = base - 1 is computed here but replaced below; V1 ends as 45 and A1 still holds the
        // searched byte.
        lhs = c.V1;
        rhs = c.A2;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 6, c.V0, lhs, rhs);
        src = c.A0;
        c.A0 = c.A0 & 0xFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)0xFF, c.A0, src);
        c.V1 = 45u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.V0 = 99u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Example: A0 = 0x12D has low byte 45 and, with no match, returns 99; A0 = 7 with no match
        // returns -14.
        if (c.A0 != c.V1) {
            c.V0 = 0xFFFFFFF2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
    }
    /// <summary>
    /// Returns the address 0x80060000 + 0x8A0 = 0x800608A0 in V0; func_80012294_main does the same.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80012288(CpuContext c, IMemory m) {
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint src = c.V0;
        c.V0 = c.V0 + 0x8A0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x8A0, c.V0, src);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80012294_main(CpuContext c, IMemory m) {
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint src = c.V0;
        c.V0 = c.V0 + 0x8A0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x8A0, c.V0, src);
    }
    /// <summary>
    /// Resolves the 8-byte entry at A0 to a value in V0: if the first word has either low bit set,
    /// the second word goes to func_80012144 and its code is returned; otherwise the first word is
    /// a pointer and the word 8 bytes past it is returned.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800122A0(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint src;
        src = c.SP;
        // A 24-byte frame holds RA at SP+16 because the call below overwrites RA.
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, src);
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        c.V1 = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
        src = c.V1;
        c.V0 = c.V1 & 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)3, c.V0, src);
        if (c.V0 != 0u) {
            c.A0 = mem.ReadU32(c.A0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 4u, c.A0);
            // RA is set to the address after the call so the check below can tell whether the
            // callee returned normally.
            c.RA = 0x800122C8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80012144(c, m);
            // If the callee left RA changed, the method returns at once without restoring RA or
            // SP.
            if (c.RA != 0x800122C8u) return;
        } else {
            // Example: a first word of 0x80070000 has low bits 0, so V0 is the word at 0x80070008.
            c.V0 = mem.ReadU32(c.V1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8u, c.V0);
        }
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        src = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, src);
    }
    /// <summary>
    /// Counts how many list entries resolve, via func_800122A0, to the value in A1, returning the
    /// count in V0; the list base is the word at A0+24, its count is the word at base+1028, and its
    /// 8-byte entries start at base+1312.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800122E4(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint src;
        src = c.SP;
        // A 40-byte frame saves S0 to S3 and RA, which hold the loop state across calls and are
        // restored before returning.
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, src);
        mem.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        c.S3 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
        mem.WriteU32(c.SP + 32u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.V0 = mem.ReadU32(c.A0 + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 24u, c.V0);
        c.S2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        c.V1 = mem.ReadU32(c.V0 + 1028u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 1028u, c.V1);
        src = c.V1;
        // S0 counts the remaining indices, S1 points at the current entry and S2 counts matches.
        c.S0 = c.V1 - 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 3, (short)(-1), c.S0, src);
        src = c.V0;
        c.S1 = c.V0 + 1312u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)1312, c.S1, src);
        // Signed test: a count of 0 gives S0 = -1 and skips the loop, so 0 is returned.
        if ((int)c.S0 >= 0) {
            while (true) {
                Interrupts.Poll(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x80012324u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Loop state lives in S registers, which func_800122A0 and func_80012144 do not
                // write.
                func_800122A0(c, m);
                if (c.V0 == c.S3) {
                    src = c.S2;
                    c.S2 = c.S2 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, src);
                }
                src = c.S0;
                c.S0 = c.S0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-1), c.S0, src);
                // Example: a count of 3 visits entries at base+1312, +1320 and +1328 as S0 goes 2,
                // 1, 0 and stops at -1.
                if ((int)c.S0 < 0) break;
                src = c.S1;
                c.S1 = c.S1 + 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)8, c.S1, src);
            }
            src = c.S1;
            // This step moves S1 past the final entry, but S1 is restored from the frame below.
            c.S1 = c.S1 + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)8, c.S1, src);
        }
        // The match count is the return value.
        c.V0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
        c.RA = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        c.S3 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        src = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, src);
    }
}
