/*
 * Takes the structure that A0 points to and negates the signed words at its offsets 8 and 0. It
 * drops 8 low bits from each, squares them and passes the sum to func_8003D9DC. If that call's
 * result, shifted left 8, is above 0x12C000, or if func_80023B68 returns zero, it ends by calling
 * func_800247DC with the structure and the caller's original A1. Otherwise it stores a byte of 1
 * at a fixed address and calls func_80024E80, func_8002513C and func_800233DC instead. S0, S1, S2
 * and RA are saved in a 32-byte stack frame and restored before returning.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80023A94(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        // The old SP is kept only so the PGXP tracker can record the adjustment from its prior
        // value.
        var _spTracking = c.SP;
        c.SP -= 32;
        // Each PGXP call mirrors the register operation into the precision tracker using MIPS
        // register numbers (29 is SP, 31 is RA, 17 is S1) and runs only when CPU tracking is on.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, _spTracking);
        // Frame layout is S0 at +16, S1 at +20, S2 at +24, RA at +28, and the epilogue reads the
        // same offsets, so both must change together.
        memory.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // S1 keeps the structure pointer across the calls below, since A0 is overwritten for each
        // callee.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        memory.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        memory.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        memory.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.V0 = memory.ReadU32(c.S1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 8, c.V0);
        var _subA = 0u;
        var _subB = c.V0;
        // Negating and then shifting right arithmetically by 8 turns, for example, a word of
        // 0x1000 into -4096 and then -16, whose square is 256.
        c.V0 = _subA - _subB;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _subA, _subB);
        var _sraA = c.V0;
        c.V0 = (uint)((int)c.V0 >> (8 & 0x1F));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _sraA);
        var _mulA = c.V0;
        var _mulB = c.V0;
        // The product is signed 64-bit, but only LO is read back, so a square wider than 32 bits
        // is truncated.
        var _mulProd = (long)(int)_mulA * (int)_mulB;
        c.LO = (uint)_mulProd;
        c.HI = (uint)(_mulProd >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, _mulA, _mulB, true);
        c.V0 = memory.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
        var _subA2 = 0u;
        var _subB2 = c.V0;
        c.V0 = _subA2 - _subB2;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _subA2, _subB2);
        var _sraA2 = c.V0;
        c.V0 = (uint)((int)c.V0 >> (8 & 0x1F));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _sraA2);
        var _mulA2 = c.V0;
        var _mulB2 = c.V0;
        var _mulProd2 = (long)(int)_mulA2 * (int)_mulB2;
        c.LO = (uint)_mulProd2;
        c.HI = (uint)(_mulProd2 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, _mulA2, _mulB2, true);
        // S2 preserves the caller's A1 for the func_800247DC call at the end.
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        var _addA = c.V1;
        var _addB = c.T0;
        // The sum of both squares becomes the only argument to func_8003D9DC.
        c.A0 = _addA + _addB;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 8, c.A0, _addA, _addB);
        // RA is set to the address a MIPS jal would link, so callees that save RA see the expected
        // value.
        c.RA = 0x80023AE4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003D9DC(c, m);
        c.V1 = 0x00120000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        var _orA = c.V1;
        c.V1 |= 0xC000;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0xC000, c.V1, _orA);
        var _sllA = c.V0;
        c.V0 <<= (8 & 0x1F);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, _sllA);
        var _sltA = c.V1;
        var _sltB = c.V0;
        // The comparison is signed: a result of 4801 shifts to 0x12C100, which exceeds 0x12C000
        // and sets V1 to 1, while 4800 gives an equal value and 0. Bits shifted past bit 31 are
        // lost, so large results can compare as negative.
        c.V1 = (int)_sltA < (int)_sltB ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, _sltA, _sltB);
        var runTail = true;
        if (c.V1 != 0u) {
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        } else {
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A0 = 8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var _addA2 = c.V0;
            // S0 becomes 0x8005C76C and, being callee-saved, still holds it after func_80023B68,
            // so S0 - 301 addresses 0x8005C63F.
            c.S0 = c.V0 - 0x3894;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -0x3894, c.S0, _addA2);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.A2 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 0x80023B14u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80023B68(c, m);
            // A zero result rejoins the same tail as the distant case.
            if (c.V0 == 0) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            } else {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The byte of 1 written here happens before the three calls below.
                memory.WriteU8(c.S0 - 301, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 - 301, c.V0);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x80023B28u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80024E80(c, m);
                c.RA = 0x80023B30u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8002513C(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.A1 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x80023B3Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800233DC(c, m);
                // Clearing runTail makes this the only path that skips func_800247DC.
                runTail = false;
            }
        }
        if (runTail) {
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.RA = 0x80023B50u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800247DC(c, m);
        }
        // The epilogue restores registers from the same offsets used in the prologue and releases
        // the 32-byte frame.
        c.RA = memory.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        c.S2 = memory.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = memory.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = memory.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var _spRestore = c.SP;
        c.SP += 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _spRestore);
        return;
    }
}
