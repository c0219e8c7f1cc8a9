/*
 * Emulates one MIPS routine on a CpuContext, given an object pointer in A0, a packed 32-bit word
 * in A1 and flags in A2. Bit fields of the packed word pick three operands, each from a 4-byte
 * slot table at object+64 or from a word stack whose pointer lives at object+188 and is lowered by
 * 4 to pop. If all three are nonzero, func_8001E3BC is called with up to seven words copied off
 * that stack. Bit 0x20000 of the word at object+168 is cleared before that call and tested after
 * it to decide how the stack is unwound, and V0 returns 0 or 0xFFFFFF01. Every register or memory
 * step is mirrored to PgxpCpu when Pgxp.CpuTracking is on, using MIPS register numbers (2 = V0, 16
 * = S0, 29 = SP, 31 = RA).
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;

namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003808C(CpuContext c, IMemory m) {
        // The cast requires the memory passed in to be a PSMemory; any other IMemory makes it
        // throw InvalidCastException.
        PSMemory mem = (PSMemory)m;
        uint _old = c.SP;
        // Opens a 112-byte frame: S0–S3 and RA are saved at SP+88..104, SP+16 and SP+20 carry the
        // fifth and sixth arguments of func_8001E3BC, and SP+24..87 is the buffer for copied stack
        // words.
        c.SP = (uint)(c.SP - 112);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)-112), c.SP, _old);
        }
        mem.WriteU32(c.SP + 88, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 88, c.S0);
        }
        // S0 keeps the object pointer, S1 the packed word and S3 the flags for the whole routine,
        // because the argument registers are reused for both calls.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 4, c.S0);
        }
        mem.WriteU32(c.SP + 92, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 92, c.S1);
        }
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 5, c.S1);
        }
        mem.WriteU32(c.SP + 100, c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, c.SP + 100, c.S3);
        }
        c.S3 = c.A2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(19, 6, c.S3);
        }
        _old = c.S1;
        // Bits 21–23 of the packed word, already scaled by 4 as (S1 >> 19) & 28; for example bits
        // 21–23 = 3 give 12, so S2 is loaded from object+76.
        c.V0 = (uint)c.S1 >> 19;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Srl(2, 17, 19, c.V0, _old);
        }
        _old = c.V0;
        c.V0 &= 28;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 28, c.V0, _old);
        }
        _old = c.V0;
        c.V0 = c.S0 + c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 16, 2, c.V0, c.S0, _old);
        }
        _old = c.S1;
        // A0 takes the low 12 bits and V1 takes bits 9–11, which decide whether the second operand
        // comes from func_80035410 or from the slot table or stack.
        c.A0 = c.S1 & 4095;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(4, 17, 4095, c.A0, _old);
        }
        _old = c.S1;
        c.V1 = c.S1 & 3584;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(3, 17, 3584, c.V1, _old);
        }
        mem.WriteU32(c.SP + 104, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 104, c.RA);
        }
        mem.WriteU32(c.SP + 96, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 96, c.S2);
        }
        // S2 is the first operand; if it is zero, the call below is skipped.
        c.S2 = mem.ReadU32(c.V0 + 64);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.V0 + 64, c.S2);
        }
        c.V0 = unchecked((int)3584);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // Unless bits 9–11 are all set, the 12-bit field goes to func_80035410, and its V0 becomes
        // the second operand's address in A2.
        if (c.V1 == c.V0) goto L_80038130;
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 4, c.A1);
        }
        goto L_800381EC;
    L_80038130:
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 4, c.A1);
        }
        c.V0 = unchecked((int)3615);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // With bits 9–11 set, the low 9 bits index the slot table, except for 3615 (low 9 bits =
        // 31), which pops: the pointer at object+188 drops by 4 and its new value is the address.
        if (c.A0 == c.V0) goto L_80038148;
        _old = c.S1;
        c.V0 = c.S1 & 511;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 17, 511, c.V0, _old);
        }
        goto L_800381CC;
    L_80038148:
        _old = c.S1;
        c.V0 = c.S1 & 511;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 17, 511, c.V0, _old);
        }
        // The pop reads the pointer, lowers it by 4 and stores it back, so A2 points at the word
        // just below the old top.
        c.V0 = mem.ReadU32(c.S0 + 188);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S0 + 188, c.V0);
        }
        _old = c.V0;
        c.V0 -= 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, -4, c.V0, _old);
        }
        c.A2 = c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(6, 2, c.A2);
        }
        mem.WriteU32(c.S0 + 188, c.A2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(6, c.S0 + 188, c.A2);
        }
        goto L_80038150;
    L_800381CC:
        _old = c.V0;
        // Slot address = object + 64 + index*4; for example index 5 gives object+84.
        c.V0 = (uint)c.V0 << 2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 2, c.V0, _old);
        }
        _old = c.V0;
        c.V0 = c.V0 + 64;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, 64, c.V0, _old);
        }
        uint _vb = c.V0;
        c.A2 = c.S0 + c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(6, 16, 2, c.A2, c.S0, _vb);
        }
        goto L_80038150;
    L_800381EC:
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 16, c.A0);
        }
        c.RA = 2147713296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // func_80035410 receives the object in A0 and the 12-bit field in A1. RA is set first so
        // the callee sees the return address it expects.
        func_80035410(c, m);
        c.A2 = c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(6, 2, c.A2);
        }
    L_80038150:
        c.V1 = 4294770688u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V0 = mem.ReadU32(c.S0 + 168);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S0 + 168, c.V0);
        }
        _old = c.V1;
        c.V1 |= 65535;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(3, 3, 65535, c.V1, _old);
        }
        _old = c.V0;
        uint _ve = c.V1;
        c.V0 &= c.V1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Bitwise(2, 2, 3, c.V0, _old, _ve);
        }
        mem.WriteU32(c.S0 + 168, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 168, c.V0);
        }
        _old = c.S1;
        // The third operand comes from bits 12–17. Value 31 again means pop from the stack at
        // object+188, and any other value selects slot object+64+field*4.
        c.V0 = (uint)c.S1 >> 12;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Srl(2, 17, 12, c.V0, _old);
        }
        _old = c.V0;
        c.V0 &= 63;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 63, c.V0, _old);
        }
        c.V1 = 31u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(3, c.V1);
        }
        if (c.V0 == c.V1) goto L_800381A8;
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 2, c.A0);
        }
        uint _vc = c.A0;
        c.V0 = (uint)c.A0 << 2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 4, 2, c.V0, _vc);
        }
        _old = c.V0;
        c.V0 = c.V0 + 64;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, 64, c.V0, _old);
        }
        _vc = c.V0;
        c.V0 = c.S0 + c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 16, 2, c.V0, c.S0, _vc);
        }
        goto L_800381C4;
    L_800381A8:
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 2, c.A0);
        }
        c.V0 = mem.ReadU32(c.S0 + 188);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S0 + 188, c.V0);
        }
        _old = c.V0;
        c.V0 -= 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, -4, c.V0, _old);
        }
        mem.WriteU32(c.S0 + 188, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 188, c.V0);
        }
    L_800381C4:
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V0, c.V0);
        }
        // The call is made only if the third operand's value, S2 and the A2 address are all
        // nonzero; otherwise object+212 is zeroed.
        if (c.V0 == 0) goto L_80038334;
        if (c.S2 == 0) goto L_80038334;
        if (c.A2 != 0) goto L_80038214;
        _old = c.S1;
        c.V0 = (uint)c.S1 >> 18;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Srl(2, 17, 18, c.V0, _old);
        }
        goto L_80038334;
    L_80038214:
        _old = c.S1;
        c.V0 = (uint)c.S1 >> 18;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Srl(2, 17, 18, c.V0, _old);
        }
        _old = c.V0;
        // A3 = bits 18–20, the number of words (0–7) to copy from the stack for the call; at most
        // 28 bytes, within the 64-byte buffer.
        c.A3 = c.V0 & 7;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(7, 2, 7, c.A3, _old);
        }
        // With a count of zero nothing is copied and A0 stays 0.
        if (c.A3 != 0) goto L_8003823C;
        c.A0 = 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 0, c.A0);
        }
        goto L_8003826C;
    L_8003823C:
        c.A0 = 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 0, c.A0);
        }
        _old = c.SP;
        c.A1 = c.SP + 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(5, 29, 24, c.A1, _old);
        }
        uint _vd;
    L_80038248:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        _vd = c.A0;
        _old = c.A3;
        // Reads the word at pointer + (i − count)*4, the count words just below the current top,
        // oldest first. For example, count 2 and pointer P copy P−8 then P−4 into SP+24 and SP+28.
        // The pointer is reread each pass but never moved here.
        c.V0 = _vd - _old;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 4, 7, c.V0, _vd, _old);
        }
        c.V1 = mem.ReadU32(c.S0 + 188);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0 + 188, c.V1);
        }
        _old = c.V0;
        c.V0 = (uint)c.V0 << 2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 2, c.V0, _old);
        }
        _old = c.V0;
        _vd = c.V1;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, _old, _vd);
        }
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V0, c.V0);
        }
        _old = c.A0;
        c.A0 = c.A0 + 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, 1, c.A0, _old);
        }
        mem.WriteU32(c.A1, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.A1, c.V0);
        }
        _old = c.A0;
        _vd = c.A3;
        // A signed compare of i against the count ends the loop after count passes; A1 is advanced
        // by 4 on both exits.
        c.V0 = (int)_old < (int)_vd ? 1u : 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slt(2, 4, 7, c.V0, _old, _vd);
        }
        if (c.V0 == 0) goto L_80038250;
        _old = c.A1;
        c.A1 = c.A1 + 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(5, 5, 4, c.A1, _old);
        }
        goto L_80038248;
    L_80038250:
        _old = c.A1;
        c.A1 = c.A1 + 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(5, 5, 4, c.A1, _old);
        }
    L_8003826C:
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 16, c.A0);
        }
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 18, c.A1);
        }
        _old = c.SP;
        c.V0 = c.SP + 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 29, 24, c.V0, _old);
        }
        mem.WriteU32(c.SP + 16, c.A3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(7, c.SP + 16, c.A3);
        }
        _old = c.S1;
        c.A3 = (uint)c.S1 >> 21;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Srl(7, 17, 21, c.A3, _old);
        }
        mem.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.SP + 20, c.V0);
        }
        c.A2 = mem.ReadU32(c.A2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(6, c.A2, c.A2);
        }
        _old = c.A3;
        c.A3 &= 7;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(7, 7, 7, c.A3, _old);
        }
        c.RA = 2147713496u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        func_8001E3BC(c, m);
        goto L_80038390;
    L_80038334:
        mem.WriteU32(c.S0 + 212, 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0, c.S0 + 212, 0u);
        }
    L_80038390:
        c.V0 = mem.ReadU32(c.S0 + 168);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S0 + 168, c.V0);
        }
        c.V1 = unchecked((int)131072);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        _old = c.V0;
        _vd = c.V1;
        c.V0 &= c.V1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Bitwise(2, 2, 3, c.V0, _old, _vd);
        }
        // If bit 0x20000 is clear, count*4 bytes are removed from the stack and 0 is returned. On
        // the skip path the bit is still clear from the earlier AND, so that branch is always
        // taken there.
        if (c.V0 == 0) goto L_80038408;
        _old = c.S3;
        c.V0 = c.S3 & 2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 19, 2, c.V0, _old);
        }
        goto L_80038488;
    L_80038408:
        _old = c.S3;
        c.V0 = c.S3 & 2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 19, 2, c.V0, _old);
        }
        _old = c.S1;
        // (S1 >> 16) & 28 is bits 18–20 times 4, the same count used for the copy; for example a
        // count of 3 lowers the pointer at object+188 by 12.
        c.V0 = (uint)c.S1 >> 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Srl(2, 17, 16, c.V0, _old);
        }
        c.V1 = mem.ReadU32(c.S0 + 188);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0 + 188, c.V1);
        }
        _old = c.V0;
        c.V0 &= 28;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 28, c.V0, _old);
        }
        _old = c.V1;
        _vd = c.V0;
        c.V1 = c.V1 - c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3, 3, 2, c.V1, _old, _vd);
        }
        mem.WriteU32(c.S0 + 188, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.S0 + 188, c.V1);
        }
        goto L_800384CC;
    L_80038488:
        if (c.V0 == 0) goto L_800384A8;
        c.V0 = 4294967041u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        goto L_800384D0;
    L_800384A8:
        c.V0 = 4294967041u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        c.V0 = mem.ReadU32(c.S0 + 188);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S0 + 188, c.V0);
        }
        _old = c.V0;
        c.V0 -= 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, -4, c.V0, _old);
        }
        mem.WriteU32(c.S0 + 188, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 188, c.V0);
        }
    L_800384CC:
        c.V0 = 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(2, 0, c.V0);
        }
    L_800384D0:
        c.RA = mem.ReadU32(c.SP + 104);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 104, c.RA);
        }
        c.S3 = mem.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 100, c.S3);
        }
        c.S2 = mem.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 96, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 92);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 92, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 88, c.S0);
        }
        _old = c.SP;
        c.SP = (uint)(c.SP + 112);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 112, c.SP, _old);
        }
    }
}
