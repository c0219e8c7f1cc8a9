/*
 * Sorts an object, whose address arrives in A0, into one of four sign cases and returns the single
 * bit 1, 2, 4 or 8 in V0. It runs on an emulated MIPS context: it takes a 0x58-byte frame from SP,
 * saves S0–S2 and RA there, and passes arguments through A0–A2. func_80016D88 is given SP+0x38,
 * the object's address plus 0x0C, and the fixed address 0x801A4CC0. When the object's byte at
 * +0x46 is nonzero, func_80016328 and func_80016644 also run, working through a block at SP+0x10.
 * The signs of the words at SP+0x38 and SP+0x3C then pick the bit.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80038F84(CpuContext c, IMemory m) {
        // These locals only hold register values from before each step, for the tracking calls.
        PSMemory mem = (PSMemory)m; uint spBefore=0, baseA1=0, subLeft=0, subRight=0, baseS0=0, hiA2=0, baseObj=0, baseBuf=0, baseA0=0, baseA0Alt=0, hiA2Alt=0, baseObjAlt=0, maskX1=0, maskX2=0, maskY1=0, maskY2=0, spRestore=0;
        spBefore = c.SP;
        c.SP -= 0x58;
        // When CpuTracking is on, each step is also reported to Pgxp, using MIPS register numbers:
        // 29 is SP, 18 is S2, 17 is S1 and 4–6 are A0–A2.
        if (CpuTracking) { Addi(29, 29, -0x58, c.SP, spBefore); }
            mem.WriteU32(c.SP + 0x50, c.S2);
            if (CpuTracking) { Sw(18, c.SP + 0x50, c.S2); }
            // S2 keeps the object pointer because A0 is overwritten for each call.
            c.S2 = c.A0;
            if (CpuTracking) { Move(18, 4, c.S2); }
            mem.WriteU32(c.SP + 0x54, c.RA);
            if (CpuTracking) { Sw(31, c.SP + 0x54, c.RA); }
            mem.WriteU32(c.SP + 0x4C, c.S1);
            if (CpuTracking) { Sw(17, c.SP + 0x4C, c.S1); }
            mem.WriteU32(c.SP + 0x48, c.S0);
            if (CpuTracking) { Sw(16, c.SP + 0x48, c.S0); }
            c.V0 = mem.ReadU8(c.S2 + 0x46);
            if (CpuTracking) { Invalidate(2); }
            // A zero byte at +0x46 skips the extra setup and goes straight to func_80016D88.
            if (c.V0 == 0) {
                // The mask starts as 0xF, with all four bits set. It is kept in S1 because the
                // calling convention has callees preserve S registers.
                c.S1 = 0xF;
                if (CpuTracking) { Const(17, c.S1); }
                baseA0Alt = c.SP;
                c.A0 = c.SP + 0x38;
                if (CpuTracking) { Addi(4, 29, 0x38, c.A0, baseA0Alt); }
                c.A2 = 0x801A0000;
                if (CpuTracking) { Lui(6, c.A2); }
                hiA2Alt = c.A2;
                c.A2 = c.A2 + 0x4CC0;
                if (CpuTracking) { Addi(6, 6, 0x4CC0, c.A2, hiA2Alt); }
                baseObjAlt = c.S2;
                c.A1 = c.S2 + 0x0C;
                if (CpuTracking) { Addi(5, 18, 0x0C, c.A1, baseObjAlt); }
                c.RA = 0x8001F714;
                if (CpuTracking) { Const(31, c.RA); }
                func_80016D88(c, m);
        }
        else {
                c.S1 = 0xF;
                if (CpuTracking) { Const(17, c.S1); }
                baseA0 = c.SP;
                c.A0 = c.SP + 0x30;
                if (CpuTracking) { Addi(4, 29, 0x30, c.A0, baseA0); }
                baseA1 = c.SP;
                c.A1 = c.SP + 0x10;
                if (CpuTracking) { Addi(5, 29, 0x10, c.A1, baseA1); }
                // This builds a three-byte record at SP+0x30: two zero bytes, then the negated
                // byte from +0x46. For example, 3 becomes 0xFFFFFFFD, which is stored as 0xFD.
                mem.WriteU8(c.SP + 0x30, (byte)0);
                if (CpuTracking) { InvalidateMem(c.SP + 0x30, 0x00000000); }
                mem.WriteU8(c.SP + 0x31, (byte)0);
                if (CpuTracking) { InvalidateMem(c.SP + 0x31, 0x00000000); }
                c.V0 = mem.ReadU8(c.S2 + 0x46);
                if (CpuTracking) { Invalidate(2); }
                c.A2 = 0;
                if (CpuTracking) { Move(6, 0, c.A2); }
                subLeft = 0;
                subRight = c.V0;
                c.V0 = subLeft - subRight;
                if (CpuTracking) { Sub(2, 0, 2, c.V0, subLeft, subRight); }
                mem.WriteU8(c.SP + 0x32, (byte)c.V0);
                if (CpuTracking) { InvalidateMem(c.SP + 0x32, c.V0); }
                c.RA = 0x8001F6D0;
                if (CpuTracking) { Const(31, c.RA); }
                // A0 points at the record, A1 at the block at SP+0x10, and A2 is 0.
                func_80016328(c, m);
                baseS0 = c.SP;
                c.S0 = c.SP + 0x38;
                if (CpuTracking) { Addi(16, 29, 0x38, c.S0, baseS0); }
                c.A0 = c.S0;
                if (CpuTracking) { Move(4, 16, c.A0); }
                c.A2 = 0x801A0000;
                if (CpuTracking) { Lui(6, c.A2); }
                hiA2 = c.A2;
                c.A2 = c.A2 + 0x4CC0;
                if (CpuTracking) { Addi(6, 6, 0x4CC0, c.A2, hiA2); }
                baseObj = c.S2;
                c.A1 = c.S2 + 0x0C;
                if (CpuTracking) { Addi(5, 18, 0x0C, c.A1, baseObj); }
                c.RA = 0x8001F6E8;
                if (CpuTracking) { Const(31, c.RA); }
                func_80016D88(c, m);
                baseBuf = c.SP;
                c.A0 = c.SP + 0x10;
                if (CpuTracking) { Addi(4, 29, 0x10, c.A0, baseBuf); }
                c.A1 = c.S0;
                if (CpuTracking) { Move(5, 16, c.A1); }
                c.A2 = c.A1;
                if (CpuTracking) { Move(6, 5, c.A2); }
                c.RA = 0x8001F6F8;
                if (CpuTracking) { Const(31, c.RA); }
                // Both A1 and A2 point at SP+0x38, so the same block is passed twice. A0 points at
                // SP+0x10.
                func_80016644(c, m);
        }
        // The test is on the signed value, so zero falls in the same case as negative numbers.
        c.V0 = mem.ReadU32(c.SP + 0x38);
        if (CpuTracking) { Lw(2, c.SP + 0x38, c.V0); }
        if ((int)c.V0 > 0) {
            maskX1 = c.S1;
            // A positive first word keeps bits 6. Otherwise the mask keeps bits 9.
            c.S1 = c.S1 & 6;
            if (CpuTracking) { Andi(17, 17, 6, c.S1, maskX1); }
        }
        else {
            maskX2 = c.S1;
            c.S1 = c.S1 & 9;
            if (CpuTracking) { Andi(17, 17, 9, c.S1, maskX2); }
        }
        c.V0 = mem.ReadU32(c.SP + 0x3C);
        if (CpuTracking) { Lw(2, c.SP + 0x3C, c.V0); }
        if ((int)c.V0 > 0) {
            maskY1 = c.S1;
            // Combined with the first mask, this leaves exactly one bit. If both words are
            // positive, 6&3 gives 2. If the first is positive and the second is not, 6&12 gives 4.
            // If only the second is positive, 9&3 gives 1. If neither is positive, 9&12 gives 8.
            c.S1 = c.S1 & 3;
            if (CpuTracking) { Andi(17, 17, 3, c.S1, maskY1); }
        }
        else {
            maskY2 = c.S1;
            c.S1 = c.S1 & 0xc;
            if (CpuTracking) { Andi(17, 17, 12, c.S1, maskY2); }
        }
        c.V0 = c.S1;
        if (CpuTracking) { Move(2, 17, c.V0); }
        // Saved registers are reloaded from the frame before SP is raised by 0x58, so the caller
        // gets back its S0–S2 and RA.
        c.RA = mem.ReadU32(c.SP + 0x54);
        if (CpuTracking) { Lw(31, c.SP + 0x54, c.RA); }
        c.S2 = mem.ReadU32(c.SP + 0x50);
        if (CpuTracking) { Lw(18, c.SP + 0x50, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 0x4C);
        if (CpuTracking) { Lw(17, c.SP + 0x4C, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 0x48);
        if (CpuTracking) { Lw(16, c.SP + 0x48, c.S0); }
        spRestore = c.SP;
        c.SP += 0x58;
        if (CpuTracking) { Addi(29, 29, 0x58, c.SP, spRestore); }
    }
}
