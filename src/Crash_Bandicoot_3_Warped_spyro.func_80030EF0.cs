/*
 * Reads three words that a helper writes into a 12-byte local block, derives two values from them,
 * and uses them to update a stored value at global offset 12488 plus the related words at 12492
 * and 12496. All shared state is word or halfword globals at fixed offsets from the base
 * 2147942400. The new value from the helpers is compared with the stored one on a circle of 4096
 * steps. When the value half a turn away is closer, and a flag condition holds, the stored value
 * is turned half a turn and the function returns 1. In every other case the stored value is
 * replaced and it returns 0; three wrapped differences are then stored at offsets 12500 to 12508.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80030EF0(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint _old = c.SP;
        // A 40-byte frame: the caller's RA is saved at SP+32, and SP+16, SP+20 and SP+24 form the
        // local block handed to the helpers and read back after them.
        c.SP = c.SP - 40;
        // Each Pgxp line repeats the register operation before it for the tracker when CpuTracking
        // is on; the first numbers are MIPS register indices (29 is SP, 31 is RA), and none of
        // these lines changes c or memory.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, _old);
        // The incoming A0 moves to A1 because A0 is reused as the local block pointer for
        // func_80016D88, which gets (SP+16, argument, word at 12552).
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        c.A2 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        c.A2 = mem.ReadU32(c.A2 + 12552);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 12552, c.A2);
        mem.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        _old = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, _old);
        // Before each call RA is set to a fixed return address, as a jal would do; the saved RA is
        // reloaded from SP+32 only at exit.
        c.RA = 2147684108;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016D88(c, m);
        _old = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, _old);
        // The helpers run in this order: func_800167F8 with flag 1, then func_80016898 with that
        // result and flag 1, then both again with flag 0; each takes the local block in A0.
        c.A1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 2147684120;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800167F8(c, m);
        _old = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, _old);
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // The func_800167F8 result is kept at offset 12496, and the func_80016898 result stored
        // next overwrites it.
        mem.WriteU32(c.At + 12496, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At + 12496, c.A1);
        c.A2 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 2147684144;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016898(c, m);
        _old = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, _old);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 12496, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12496, c.V0);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.RA = 2147684164;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800167F8(c, m);
        _old = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, _old);
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.RA = 2147684180;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016898(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        // The last func_80016898 result becomes A0 for func_800160B0, with the word at SP+24 and
        // flag 1.
        c.A1 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 24, c.A1);
        c.A2 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 2147684196;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800160B0(c, m);
        c.A0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
        c.A1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20, c.A1);
        c.A2 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // V0 still holds the first func_800160B0 result here; the argument loads above come first,
        // so this store to 12492 does not affect them.
        mem.WriteU32(c.At + 12492, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12492, c.V0);
        _old = c.A1;
        // The second func_800160B0 call gets the SP+16 word and the negated SP+20 word; its result
        // in V0 is the new value compared below.
        c.A1 = 0 - _old;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, 0, _old);
        c.RA = 2147684224;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800160B0(c, m);
        c.A0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // A0 is the stored value at 12488 and A1 the new one; V1 becomes their difference wrapped
        // into -2047..2048.
        c.A0 = mem.ReadU32(c.A0 + 12488);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 12488, c.A0);
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        c.V0 = c.A1 - c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 4, c.V0, c.A1, c.A0);
        _old = c.V0;
        c.V1 = c.V0 & 4095;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, unchecked((ushort)(4095)), c.V1, _old);
        _old = c.V1;
        // Example: old 100, new 4000 gives 3900 & 4095 = 3900, which is not below 2049, so V1
        // becomes 3900 - 4096 = -196.
        c.V0 = (uint)((int)c.V1 < 2049 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)(2049)), c.V0, _old);
        // Both branches compute old - 2048, the point half a turn from the stored value; only the
        // else branch also wraps V1.
        if (c.V0 != 0) {
            _old = c.A0;
            c.V0 = c.A0 - 2048;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)(-2048)), c.V0, _old);
        } else {
            _old = c.A0;
            c.V0 = c.A0 - 2048;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)(-2048)), c.V0, _old);
            _old = c.V1;
            c.V1 = c.V1 - 4096;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-4096)), c.V1, _old);
        }
        _old = c.A1;
        uint _src1 = c.V0;
        // A0 becomes the wrapped difference from the new value to that half-turn point. For old
        // 100 and new 2200, the direct difference wraps to -1996, while this is 4148 & 4095 = 52.
        c.V0 = _old - _src1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, _old, _src1);
        _old = c.V0;
        c.A0 = c.V0 & 4095;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, unchecked((ushort)(4095)), c.A0, _old);
        _old = c.A0;
        c.V0 = (uint)((int)c.A0 < 2049 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)(2049)), c.V0, _old);
        if (c.V0 == 0) {
            _old = c.A0;
            c.A0 = c.A0 - 4096;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-4096)), c.A0, _old);
        }
        // Both wrapped differences are made absolute so the two distances can be compared.
        if ((int)c.A0 >= 0) {
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        } else {
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            _old = c.V0;
            c.V0 = 0 - _old;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, _old);
        }
        if ((int)c.V1 < 0) {
            _old = c.V1;
            c.V1 = 0 - _old;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0, _old);
        }
        _old = c.V0;
        uint _src2 = c.V1;
        // V0 is 1 only when the half-turn point is strictly closer; a tie counts as not closer and
        // takes the replace path.
        c.V0 = (uint)((int)_old < (int)_src2 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _old, _src2);
        bool checkOffsets = false;
        if (c.V0 == 0) {
            c.V1 = 2147483648;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        } else {
            c.V1 = 2147483648;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The half-turn path runs only if the word at 12432 equals 2147483657 or the word at
            // 12576 is nonzero; otherwise checkOffsets stays false and the replace path below
            // runs.
            c.V0 = mem.ReadU32(c.V0 + 12432);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12432, c.V0);
            _old = c.V1;
            c.V1 = c.V1 | 9;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)(9)), c.V1, _old);
            checkOffsets = true;
            if (c.V0 != c.V1) {
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 12576);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12576, c.V0);
                checkOffsets = c.V0 != 0;
            }
            if (checkOffsets) {
                c.V0 = mem.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
                // Absolute SP+16 word; 128 or less counts as small, and every branch here loads
                // new + 2048 into V0.
                if ((int)c.V0 < 0) {
                    _old = c.V0;
                    c.V0 = 0 - _old;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, _old);
                }
                _old = c.V0;
                c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(129)), c.V0, _old);
                bool useStored = false;
                if (c.V0 == 0) {
                    _old = c.A1;
                    c.V0 = c.A1 + 2048;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)(2048)), c.V0, _old);
                } else {
                    _old = c.A1;
                    c.V0 = c.A1 + 2048;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)(2048)), c.V0, _old);
                    c.V0 = mem.ReadU32(c.SP + 20);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20, c.V0);
                    if ((int)c.V0 < 0) {
                        _old = c.V0;
                        c.V0 = 0 - _old;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, _old);
                    }
                    _old = c.V0;
                    c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(129)), c.V0, _old);
                    // useStored is set only when both the SP+16 and SP+20 words are within ±128.
                    if (c.V0 != 0) {
                        _old = c.A1;
                        c.V0 = c.A1 + 2048;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)(2048)), c.V0, _old);
                        useStored = true;
                    } else {
                        _old = c.A1;
                        c.V0 = c.A1 + 2048;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)(2048)), c.V0, _old);
                    }
                }
                // With both words small, the stored value becomes the word at 12464; otherwise it
                // becomes new + 2048 masked into 0..4095.
                if (useStored) {
                    c.V0 = 2147942400;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 + 12464);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12464, c.V0);
                } else {
                    _old = c.V0;
                    c.V0 = c.V0 & 4095;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(4095)), c.V0, _old);
                }
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 12488, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12488, c.V0);
                // A1 = 1 is the return value on this path.
                c.A1 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                _old = c.A0;
                c.A0 = c.A0 + 12492;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(12492)), c.A0, _old);
                c.V1 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                // The word at 12492 is reflected as (2048 - value) & 4095; for example 300 becomes
                // 1748.
                c.V0 = 2048;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                _old = c.V0;
                c.V0 = _old - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _old, c.V1);
                _old = c.V0;
                c.V0 = c.V0 & 4095;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(4095)), c.V0, _old);
                mem.WriteU32(c.A0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
            }
        }
        // Replace path: reached when the direct difference is no larger, or when neither flag
        // condition holds.
        if (!checkOffsets) {
            c.V0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
            if ((int)c.V0 < 0) {
                _old = c.V0;
                c.V0 = 0 - _old;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, _old);
            }
            _old = c.V0;
            c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(129)), c.V0, _old);
            bool bothSmall = false;
            if (c.V0 != 0) {
                c.V0 = mem.ReadU32(c.SP + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20, c.V0);
                if ((int)c.V0 < 0) {
                    _old = c.V0;
                    c.V0 = 0 - _old;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, _old);
                }
                _old = c.V0;
                c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(129)), c.V0, _old);
                bothSmall = c.V0 != 0;
            }
            // Both words within ±128 copy the word at 12464 into 12488; otherwise the new value
            // from A1 is stored unmasked. A1 = 0 is then the return value.
            if (bothSmall) {
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 12464);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12464, c.V0);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 12488, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12488, c.V0);
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            } else {
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 12488, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At + 12488, c.A1);
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            }
        }
        c.V0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The halfwords at 12422, 12420 and 12424 are read sign-extended.
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 12422);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 12422, c.V0);
        c.V1 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 + 12492);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 12492, c.V1);
        c.A0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = (uint)(short)mem.ReadU16(c.A0 + 12420);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 + 12420, c.A0);
        _old = c.V0;
        // The word at 12504 gets (halfword 12422 - word 12492) & 4095, and the halfword at 12420
        // is copied as a word to 12500.
        c.V0 = _old - c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _old, c.V1);
        _old = c.V0;
        c.V1 = c.V0 & 4095;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, unchecked((ushort)(4095)), c.V1, _old);
        _old = c.V1;
        c.V0 = (uint)((int)c.V1 < 2049 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)(2049)), c.V0, _old);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 12500, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 12500, c.A0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 12504, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 12504, c.V1);
        // Only in the else branch is the word at 12504 rewritten, minus 4096, so it ends in
        // -2047..2048; V0 is 2048 on both sides for the next step.
        if (c.V0 != 0) {
            c.V0 = 2048;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 2048;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            _old = c.V1;
            c.V0 = c.V1 - 4096;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(-4096)), c.V0, _old);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 12504, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12504, c.V0);
            c.V0 = 2048;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        c.V1 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 + 12488);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 12488, c.V1);
        c.A0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = (uint)(short)mem.ReadU16(c.A0 + 12424);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 + 12424, c.A0);
        _old = c.V0;
        // The word at 12508 gets (2048 - word 12488 - halfword 12424) & 4095 and is wrapped the
        // same way; for example 2048 - 100 - 10 = 1938 stays unchanged.
        c.V0 = _old - c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _old, c.V1);
        _old = c.V0;
        uint _src3 = c.A0;
        c.V0 = _old - _src3;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _old, _src3);
        _old = c.V0;
        c.V1 = c.V0 & 4095;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, unchecked((ushort)(4095)), c.V1, _old);
        _old = c.V1;
        c.V0 = (uint)((int)c.V1 < 2049 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)(2049)), c.V0, _old);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 12508, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 12508, c.V1);
        if (c.V0 == 0) {
            _old = c.V1;
            c.V0 = c.V1 - 4096;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(-4096)), c.V0, _old);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 12508, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12508, c.V0);
        }
        // RA is restored, V0 returns the 1 or 0 left in A1, and the frame is released.
        c.RA = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        c.V0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
        _old = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(40)), c.SP, _old);
    }
}
