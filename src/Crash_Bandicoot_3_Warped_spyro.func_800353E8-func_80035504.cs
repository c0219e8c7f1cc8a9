/*
 * Four routines of this partial class work on a shared CpuContext and memory. They take arguments
 * in A0–A3 and return in V0. The three that call other routines save S0, S1 or RA in a stack frame
 * and restore them before returning. One shifts a word field by an amount around a call. One
 * stores a callee result plus a halfword into a field and then makes a second call. One tests a
 * record's bit in a flag array and a byte of the record. One loads arguments from a table entry
 * for a further call. When Pgxp.CpuTracking is set, every register or memory step is reported to
 * PgxpCpu with its register numbers, so the shadow values stay in step with the real ones.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_spyro {
    /// <summary>
    /// Takes a record pointer in A0 and an amount in A1. It adds the amount to the word at A0+20,
    /// calls func_8004A7E4 with A0+12 and A1+4096, then subtracts the amount again. The subtraction
    /// uses the value read after the call, so any change the callee made to the field is kept, and
    /// uint arithmetic wraps without faulting. V0 is not written after the call, so whatever
    /// func_8004A7E4 leaves there is the result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800353E8(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        uint spBefore;
        spBefore = c.SP;
        // Reserves 32 bytes; slots 16, 20 and 24 hold S0, S1 and RA, and the matching +32 at the
        // end releases them.
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -32, c.SP, spBefore);
        }
        memory.WriteU32(c.SP + 16U, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        // S0 and S1 keep both arguments across the call, because A0 and A1 are overwritten with
        // the callee's arguments.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 4, c.S0);
        }
        memory.WriteU32(c.SP + 20U, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 20, c.S1);
        }
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 5, c.S1);
        }
        uint s0Before;
        s0Before = c.S0;
        c.A0 = c.S0 + 12;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 16, 12, c.A0, s0Before);
        }
        memory.WriteU32(c.SP + 24U, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 24, c.RA);
        }
        // Example: a field of 100 with A1 = 8 reads 108 during the call and goes back to 100
        // afterwards if the callee leaves it alone.
        c.V0 = memory.ReadU32(c.S0 + 20U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S0 + 20, c.V0);
        }
        uint s1Before;
        s1Before = c.S1;
        c.A1 = c.S1 + 4096;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(5, 17, 4096, c.A1, s1Before);
        }
        uint sumLhs;
        uint sumRhs;
        sumLhs = c.V0;
        sumRhs = c.S1;
        c.V0 = sumLhs + sumRhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 17, c.V0, sumLhs, sumRhs);
        }
        memory.WriteU32(c.S0 + 20U, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 20, c.V0);
        }
        // RA is set to the value the callee sees as its return address; the caller's RA was saved
        // above and is reloaded below.
        c.RA = unchecked((uint)2147701784);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        func_8004A7E4(c, m);
        // The field is read again rather than reusing V0, because the callee may have changed both
        // memory and V0.
        c.V1 = memory.ReadU32(c.S0 + 20U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0 + 20, c.V1);
        }
        uint diffLhs;
        uint diffRhs;
        diffLhs = c.V1;
        diffRhs = c.S1;
        c.V1 = diffLhs - diffRhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3, 3, 17, c.V1, diffLhs, diffRhs);
        }
        memory.WriteU32(c.S0 + 20U, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.S0 + 20, c.V1);
        }
        // Restores run after the last use of the saved registers, and SP is put back last since
        // these loads address through it.
        c.RA = memory.ReadU32(c.SP + 24U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 24, c.RA);
        }
        c.S1 = memory.ReadU32(c.SP + 20U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 20, c.S1);
        }
        c.S0 = memory.ReadU32(c.SP + 16U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        uint spRestore;
        spRestore = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 32, c.SP, spRestore);
        }
    }
    
    /// <summary>
    /// Calls func_80035328 with the record pointer still in A0. It adds the sign-extended halfword
    /// at record+56 to the V0 that call returns, stores the sum at record+20, then calls
    /// func_800505DC with the same record. Only S0 and RA are saved, so the frame is 24 bytes, and
    /// the V0 left by func_800505DC is the result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80035440(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        uint spBefore;
        spBefore = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -24, c.SP, spBefore);
        }
        memory.WriteU32(c.SP + 16U, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        memory.WriteU32(c.SP + 20U, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 20, c.RA);
        }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 4, c.S0);
        }
        c.RA = unchecked((uint)2147701844);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        func_80035328(c, m);
        // Signed 16-bit load: a stored halfword of -3 lowers the sum by 3 rather than adding
        // 65533.
        c.V1 = (uint)(short)memory.ReadU16(c.S0 + 56U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.S0 + 56, c.V1);
        }
        // The record comes from S0 because func_80035328 may have changed A0.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 16, c.A0);
        }
        uint sumLhs;
        uint sumRhs;
        sumLhs = c.V0;
        sumRhs = c.V1;
        c.V0 = sumLhs + sumRhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, sumLhs, sumRhs);
        }
        memory.WriteU32(c.A0 + 20U, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.A0 + 20, c.V0);
        }
        c.RA = unchecked((uint)2147701864);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        func_800505DC(c, m);
        c.RA = memory.ReadU32(c.SP + 20U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 20, c.RA);
        }
        c.S0 = memory.ReadU32(c.SP + 16U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        uint spRestore;
        spRestore = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 24, c.SP, spRestore);
        }
    }
    
    /// <summary>
    /// Leaf routine with no stack frame. Given a record pointer in A0, it returns 1 in V0 only when
    /// the record's bit in a flag array is set and its byte at +83 equals 255; otherwise it returns
    /// 0. The record's offset from a base pointer read from memory becomes an index through shift
    /// and add steps alone. That index is then split into a word offset and a bit number.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003547C(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 4, c.A1);
        }
        // Upper half of an address, loaded as Lui would; the word at 1984 bytes below it holds the
        // base the record pointer is measured from.
        c.A0 = unchecked((uint)2147942400);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(4, c.A0);
        }
        c.A0 = memory.ReadU32(c.A0 - 1984U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.A0 - 1984, c.A0);
        }
        // d = record - base; the index below is exact only when d is a non-negative multiple of
        // 88.
        uint offsetLhs;
        uint offsetRhs;
        offsetLhs = c.A1;
        offsetRhs = c.A0;
        c.A0 = offsetLhs - offsetRhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(4, 5, 4, c.A0, offsetLhs, offsetRhs);
        }
        // The shift, add and subtract chain through the negation computes d × 3123612579 mod 2^32.
        // Since 11 × 3123612579 = 8·2^32 + 1, this equals d/11 whenever d is a multiple of 11,
        // with no divide.
        uint shift1Source;
        shift1Source = c.A0;
        c.V0 = c.A0 << 5;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 4, 5, c.V0, shift1Source);
        }
        uint sub1Lhs;
        uint sub1Rhs;
        sub1Lhs = c.V0;
        sub1Rhs = c.A0;
        c.V0 = sub1Lhs - sub1Rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 2, 4, c.V0, sub1Lhs, sub1Rhs);
        }
        uint shift2Source;
        shift2Source = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 5, c.V0, shift2Source);
        }
        uint add1Lhs;
        uint add1Rhs;
        add1Lhs = c.V0;
        add1Rhs = c.A0;
        c.V0 = add1Lhs + add1Rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 4, c.V0, add1Lhs, add1Rhs);
        }
        uint shift3Source;
        shift3Source = c.V0;
        c.V1 = c.V0 << 3;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 2, 3, c.V1, shift3Source);
        }
        uint add2Lhs;
        uint add2Rhs;
        add2Lhs = c.V0;
        add2Rhs = c.V1;
        c.V0 = add2Lhs + add2Rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, add2Lhs, add2Rhs);
        }
        uint shift4Source;
        shift4Source = c.V0;
        c.V1 = c.V0 << 15;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 2, 15, c.V1, shift4Source);
        }
        uint sub2Lhs;
        uint sub2Rhs;
        sub2Lhs = c.V1;
        sub2Rhs = c.V0;
        c.V1 = sub2Lhs - sub2Rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3, 3, 2, c.V1, sub2Lhs, sub2Rhs);
        }
        uint shift5Source;
        shift5Source = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 3, 2, c.V1, shift5Source);
        }
        uint add3Lhs;
        uint add3Rhs;
        add3Lhs = c.V1;
        add3Rhs = c.A0;
        c.V1 = add3Lhs + add3Rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 4, c.V1, add3Lhs, add3Rhs);
        }
        // Negation finishes the product: before it V1 holds d × 1171354717, and 2^32 − 1171354717
        // = 3123612579.
        uint zero = 0;
        uint negateSource;
        negateSource = c.V1;
        c.V1 = zero - negateSource;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3, 0, 3, c.V1, zero, negateSource);
        }
        // Example: d = 880 gives q = 80. Then q>>3 = 10 is the bit number and q>>8 = 0 is the
        // word, so the test reads bit 10 of the first flag word. Arithmetic shifts keep a negative
        // q negative.
        uint bitIndexSource;
        bitIndexSource = c.V1;
        c.A0 = (uint)((int)c.V1 >> 3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(4, 3, 3, c.A0, bitIndexSource);
        }
        uint wordIndexSource;
        wordIndexSource = c.V1;
        c.V1 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(3, 3, 8, c.V1, wordIndexSource);
        }
        // Only the low five bits pick a bit within a 32-bit word; the variable shift below masks
        // with 31 as well.
        uint maskSource;
        maskSource = c.A0;
        c.A0 = c.A0 & 31;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(4, 4, 31, c.A0, maskSource);
        }
        // Word number times four gives a byte offset into the flag array at base + 15104.
        uint wordOffsetSource;
        wordOffsetSource = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 3, 2, c.V1, wordOffsetSource);
        }
        c.V0 = 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        c.At = unchecked((uint)2147942400);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(1, c.At);
        }
        uint addressLhs;
        uint addressRhs;
        addressLhs = c.At;
        addressRhs = c.V1;
        c.At = addressLhs + addressRhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(1, 1, 3, c.At, addressLhs, addressRhs);
        }
        c.V1 = memory.ReadU32(c.At + 15104U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.At + 15104, c.V1);
        }
        uint shiftAmount;
        uint shiftValue;
        shiftAmount = c.A0;
        shiftValue = c.V0;
        c.V0 = shiftValue << ((int)shiftAmount & 31);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, (int)shiftAmount & 31, c.V0, shiftValue);
        }
        uint flagWord;
        uint flagBit;
        flagWord = c.V1;
        flagBit = c.V0;
        c.V1 = flagWord & flagBit;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Bitwise(3, 3, 2, c.V1, flagWord, flagBit);
        }
        // A2 is cleared on both paths, so a clear bit returns 0 without reading the record.
        if (c.V1 == 0) {
            c.A2 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(6, 0, c.A2);
            }
        } else {
            c.A2 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(6, 0, c.A2);
            }
            // Unsigned byte load. XOR with 255 gives zero only when the byte is 255, and the
            // unsigned compare below turns zero into 1 and anything else into 0.
            c.V0 = memory.ReadU8(c.A1 + 83U);
            if (Pgxp.CpuTracking) {
                // Tracking drops what it knew of V0 after the byte load instead of modelling it.
                PgxpCpu.Invalidate(2);
            }
            uint xorSource;
            xorSource = c.V0;
            c.V0 = c.V0 ^ 255;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(2, 2, 255, c.V0, xorSource);
            }
            uint compareSource;
            compareSource = c.V0;
            c.A2 = c.V0 < 1 ? 1U : 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltiu(6, 2, 1, c.A2, compareSource);
            }
        }
        // V0 carries the result: 1 only when both the flag bit and the byte test pass.
        c.V0 = c.A2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(2, 6, c.V0);
        }
    }
    
    /// <summary>
    /// Takes a record in A0, an offset in A1 that is added to a table entry, and a flag in A2. It
    /// ends with a call to func_80052C84, passing the byte at entry+4, the record, 8, and a fourth
    /// argument chosen by the flag. With A2 zero, func_800534B0 is first called on the record with
    /// 1, and the fourth argument becomes record+84. Otherwise no first call is made, and A2's own
    /// value passes through as the fourth argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80035504(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        uint spBefore;
        spBefore = c.SP;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -32, c.SP, spBefore);
        }
        memory.WriteU32(c.SP + 16U, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 4, c.S0);
        }
        memory.WriteU32(c.SP + 20U, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 20, c.S1);
        }
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 5, c.S1);
        }
        // A3 holds the flag, so the nonzero path can hand it to func_80052C84 unchanged.
        c.A3 = c.A2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(7, 6, c.A3);
        }
        if (c.A3 == 0) {
            // Each branch saves RA to the same slot, so the single restore after the join is
            // correct on both paths.
            memory.WriteU32(c.SP + 24U, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 24, c.RA);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.A1 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
            c.RA = unchecked((uint)2147702108);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_800534B0(c, m);
            // Read after func_800534B0, so any update it made to the halfword at +54 is seen. The
            // value is sign-extended, so a negative index addresses below the start of the table.
            c.V0 = (uint)(short)memory.ReadU16(c.S0 + 54U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S0 + 54, c.V0);
            }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 16, c.A1);
            }
            uint indexSource;
            indexSource = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 2, c.V0, indexSource);
            }
            // The table holds 32-bit entries at base + 9760; for example, index 3 reads the word
            // at base + 9760 + 12.
            c.At = unchecked((uint)2147942400);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1, c.At);
            }
            uint addressLhs;
            uint addressRhs;
            addressLhs = c.At;
            addressRhs = c.V0;
            c.At = addressLhs + addressRhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(1, 1, 2, c.At, addressLhs, addressRhs);
            }
            c.V0 = memory.ReadU32(c.At + 9760U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.At + 9760, c.V0);
            }
            c.A2 = 8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
            // The table word plus S1 forms an address, and the byte at +4 from it becomes the
            // first argument.
            uint entryLhs;
            uint entryRhs;
            entryLhs = c.V0;
            entryRhs = c.S1;
            c.V0 = entryLhs + entryRhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 17, c.V0, entryLhs, entryRhs);
            }
            c.A0 = memory.ReadU8(c.V0 + 4U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(4);
            }
            uint a1Before;
            a1Before = c.A1;
            // A1 already equals S0 here, so A3 = record + 84.
            c.A3 = c.A1 + 84;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(7, 5, 84, c.A3, a1Before);
            }
        } else {
            memory.WriteU32(c.SP + 24U, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 24, c.RA);
            }
            c.V0 = (uint)(short)memory.ReadU16(c.S0 + 54U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S0 + 54, c.V0);
            }
            uint indexSource;
            indexSource = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 2, c.V0, indexSource);
            }
            c.At = unchecked((uint)2147942400);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1, c.At);
            }
            uint addressLhs;
            uint addressRhs;
            addressLhs = c.At;
            addressRhs = c.V0;
            c.At = addressLhs + addressRhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(1, 1, 2, c.At, addressLhs, addressRhs);
            }
            c.V0 = memory.ReadU32(c.At + 9760U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.At + 9760, c.V0);
            }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 16, c.A1);
            }
            uint entryLhs;
            uint entryRhs;
            entryLhs = c.V0;
            entryRhs = c.S1;
            c.V0 = entryLhs + entryRhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 17, c.V0, entryLhs, entryRhs);
            }
            c.A0 = memory.ReadU8(c.V0 + 4U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(4);
            }
            c.A2 = 8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
        }
        // Both branches meet here with A0 to A3 set. V0 from func_80052C84 is not overwritten
        // afterwards, so it becomes this routine's result.
        c.RA = unchecked((uint)2147702156);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        func_80052C84(c, m);
        // Restores RA, S1 and S0 from the slots the prologue used, then releases the 32-byte
        // frame.
        c.RA = memory.ReadU32(c.SP + 24U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 24, c.RA);
        }
        c.S1 = memory.ReadU32(c.SP + 20U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 20, c.S1);
        }
        c.S0 = memory.ReadU32(c.SP + 16U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        uint spRestore;
        spRestore = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 32, c.SP, spRestore);
        }
    }
}
