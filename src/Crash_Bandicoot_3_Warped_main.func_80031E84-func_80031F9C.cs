/*
 * func_80031E84 takes a destination record in A0, a source record in A1 and a reference angle in
 * A2. It negates the source's words at +0 and +8 and passes them to ratan2 to get a 12-bit
 * heading, where 0x1000 is a full turn, and wraps the signed difference between that heading and
 * the reference angle. When the difference lies within ±0x400, it scales the negated words,
 * combines them with results of func_8003C364 and func_8003C2F0, and makes a second ratan2 call
 * with the source word at +4; otherwise the second angle is fixed at -0x400. The destination gets
 * that angle at +0, the heading at +4 and zero at +8. func_80031F9C returns in V0 the 12-bit angle
 * halfway from A0 toward A1 by their signed 12-bit difference. Both methods work on CpuContext
 * registers and, while Pgxp.CpuTracking is set, report each step to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80031E84(CpuContext c, IMemory m)
        {
            // The cast assumes the IMemory is a PSMemory; loads and stores go through it, while
            // the calls below receive the original m.
            var memory = (PSMemory)m;

            // Capture the stack pointer before moving it.
            uint prev;
            
            prev = c.SP;
            // The 0x30-byte frame holds S0–S5 and RA at offsets 0x10–0x28; the same slots are read
            // back before SP is raised again at the end.
            c.SP = (c.SP - 0x30);
            // Each PgxpCpu call repeats the operation just done, using MIPS register numbers (29
            // is SP, 31 is RA), and runs only while CpuTracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFD0), c.SP, prev);
            memory.WriteU32((c.SP + 0x1C), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP + 0x1C), c.S3);
            // S3 keeps the destination pointer across the calls, since A0 is reused for arguments.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            memory.WriteU32((c.SP + 0x24), c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (c.SP + 0x24), c.S5);
            // S5 keeps the source pointer; its words at +0, +4 and +8 are read.
            c.S5 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5);
            memory.WriteU32((c.SP + 0x28), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 0x28), c.RA);
            memory.WriteU32((c.SP + 0x20), c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (c.SP + 0x20), c.S4);
            memory.WriteU32((c.SP + 0x18), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 0x18), c.S2);
            memory.WriteU32((c.SP + 0x14), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 0x14), c.S1);
            memory.WriteU32((c.SP + 0x10), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 0x10), c.S0);
            c.V0 = memory.ReadU32(c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5, c.V0);
            // The reference angle is masked to 12 bits only after the first ratan2 call.
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            prev = 0;
            // S4 holds the negated word from source+0 for use as a ratan2 argument and later in
            // the second product.
            uint neg_s4 = prev - c.V0;
            c.S4 = neg_s4;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(20, 0, 2, c.S4, prev, c.V0);
            c.V0 = memory.ReadU32((c.S5 + 0x8));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S5 + 0x8), c.V0);
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            prev = 0;
            // S2 holds the negated word from source+8, used the same way as S4.
            uint neg_s2 = prev - c.V0;
            c.S2 = neg_s2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 0, 2, c.S2, prev, c.V0);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            // RA is set to the address after the call, as a MIPS jal would; each later call
            // follows the same pattern.
            c.RA = 0x80031ecc;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            {
                ratan2(c, m);
            }
            uint angle = c.V0;
            // Only the low 12 bits of the ratan2 result are kept, so the heading S1 lies in
            // 0..0xFFF.
            c.S1 = (c.V0 & 0xFFF);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 2, 0xFFF, c.S1, angle);
            uint prevS0 = c.S0;
            c.S0 = (c.S0 & 0xFFF);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 0xFFF, c.S0, prevS0);
            uint lhs = c.S1;
            uint rhs = c.S0;
            // Both operands lie in 0..0xFFF, so the difference spans -0xFFF..0xFFF; the branches
            // below fold it into -0x800..0x800 by adding or subtracting 0x1000, then add 0x400.
            c.V1 = (uint)(((int)lhs) - ((int)rhs));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 17, 16, c.V1, lhs, rhs);
            uint delta = c.V1;
            c.V0 = ((int)c.V1 < 0x801 ? (uint)1 : (uint)0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 0x801, c.V0, delta);
            if (c.V0 != 0)
            {
                {
                    uint lowDelta = c.V1;
                    c.V0 = ((int)c.V1 < -0x800 ? (uint)1 : (uint)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)0xF800), c.V0, lowDelta);
                }
                if (c.V0 == 0)
                {
                    {
                        uint inRange = c.V1;
                        c.V0 = (uint)((int)c.V1 + 0x400);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 0x400, c.V0, inRange);
                    }
                }
                else
                {
                    {
                        uint belowRange = c.V1;
                        c.V0 = (uint)((int)c.V1 + 0x400);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 0x400, c.V0, belowRange);
                        uint unwrapped = c.V1;
                        // Example: heading 0x100 and reference 0xF00 give -0xE00, which becomes
                        // 0x200, so V0 is 0x600.
                        c.V1 = (uint)((int)c.V1 + 0x1000);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x1000, c.V1, unwrapped);
                        uint adjusted = c.V1;
                        c.V0 = (uint)((int)c.V1 + 0x400);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 0x400, c.V0, adjusted);
                    }
                }
            }
            else
            {
                {
                    uint highDelta = c.V1;
                    c.V0 = ((int)c.V1 < -0x800 ? (uint)1 : (uint)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)0xF800), c.V0, highDelta);
                    uint unwrapped = c.V1;
                    // Example: a difference of 0xE00 becomes -0x200 here, so V0 is 0x200.
                    c.V1 = (uint)((int)c.V1 - 0x1000);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0xF000), c.V1, unwrapped);
                    uint adjusted = c.V1;
                    c.V0 = (uint)((int)c.V1 + 0x400);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 0x400, c.V0, adjusted);
                }
            }
            uint offset = c.V0;
            // Because the compare is unsigned, a negative sum reads as a huge value, so the test
            // passes only for a wrapped difference in -0x400..0x400; a difference of 0x800 gives
            // 0xC00 and fails.
            c.V0 = c.V0 < 0x801 ? (uint)1 : (uint)0;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x801, c.V0, offset);
            if (c.V0 == 0)
            {
                {
                    memory.WriteU32((c.S3 + 0x4), c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.S3 + 0x4), c.S1);
                    // Outside the quarter-turn window, the second angle is fixed at -0x400, stored
                    // as 0xFFFFFC00 at destination+0.
                    c.V0 = 0xFFFFFC00;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                {
                    memory.WriteU32((c.S3 + 0x4), c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.S3 + 0x4), c.S1);
                    uint zero = 0;
                    uint heading = c.S1;
                    // The heading is negated and passed as A0 to both helpers; S1 keeps this value
                    // so it can be reloaded before each call.
                    c.S1 = (uint)((int)0 - (int)heading);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 0, 17, c.S1, zero, heading);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 0x80031f14;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    {
                        func_8003C364(c, m);
                    }
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    // S0 saves the func_8003C364 result, because the next call overwrites V0.
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                    c.RA = 0x80031f20;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    {
                        func_8003C2F0(c, m);
                    }
                    uint srcS2 = c.S2;
                    // Arithmetic shifts keep the sign; dropping 8 bits before each multiply and 4
                    // after scales by 1/4096 overall, and only LO, the low 32 bits, is kept.
                    // Example: S2 = 0x10000 gives 0x100, times 0x800 gives 0x80000, then 0x8000.
                    c.V1 = (uint)((int)c.S2 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 18, 8, c.V1, srcS2);
                    uint factorA = c.V1;
                    uint factorB = c.S0;
                    long product1 = (long)(int)factorA * (long)(int)factorB;
                    c.LO = (uint)(product1);
                    c.HI = (uint)(product1 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 16, c.HI, c.LO, factorA, factorB, true);
                    c.A1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                    uint srcS4 = c.S4;
                    c.V1 = (uint)((int)c.S4 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 20, 8, c.V1, srcS4);
                    uint factorC = c.V1;
                    uint factorD = c.V0;
                    long product2 = (long)(int)factorC * (long)(int)factorD;
                    c.LO = (uint)(product2);
                    c.HI = (uint)(product2 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, factorC, factorD, true);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    uint srcA1 = c.A1;
                    c.S0 = (uint)((int)c.A1 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 5, 4, c.S0, srcA1);
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    uint srcV1 = c.V1;
                    c.V0 = (uint)((int)c.V1 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 4, c.V0, srcV1);
                    uint minuend = c.S0;
                    uint subtrahend = c.V0;
                    // S0 becomes (S2>>8 × first result)>>4 minus (S4>>8 × second result)>>4, and
                    // is later passed as A1 to ratan2.
                    c.S0 = (uint)((int)minuend - (int)subtrahend);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, minuend, subtrahend);
                    c.RA = 0x80031f50;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    {
                        func_8003C2F0(c, m);
                    }
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 0x80031f58;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    {
                        func_8003C364(c, m);
                    }
                    // The second ratan2 call takes the source word at +4 as A0 and the combined
                    // value as A1.
                    c.A0 = memory.ReadU32((c.S5 + 0x4));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S5 + 0x4), c.A0);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 0x80031f64;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    {
                        ratan2(c, m);
                    }
                    uint rawAngle = c.V0;
                    // This 12-bit angle is what gets stored at destination+0 in the in-window
                    // case.
                    c.V0 = (c.V0 & 0xFFF);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFF, c.V0, rawAngle);
                }
            }
            // Both branches have already written the heading at +4; here +0 gets V0 and +8 is
            // cleared.
            memory.WriteU32((c.S3), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S3), c.V0);
            memory.WriteU32((c.S3 + 0x8), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S3 + 0x8), 0);
            // The saved registers and RA are reloaded from the same slots where they were saved,
            // then the frame is released.
            c.RA = memory.ReadU32((c.SP + 0x28));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 0x28), c.RA);
            c.S5 = memory.ReadU32((c.SP + 0x24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (c.SP + 0x24), c.S5);
            c.S4 = memory.ReadU32((c.SP + 0x20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (c.SP + 0x20), c.S4);
            c.S3 = memory.ReadU32((c.SP + 0x1C));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.SP + 0x1C), c.S3);
            c.S2 = memory.ReadU32((c.SP + 0x18));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 0x18), c.S2);
            c.S1 = memory.ReadU32((c.SP + 0x14));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 0x14), c.S1);
            c.S0 = memory.ReadU32((c.SP + 0x10));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 0x10), c.S0);
            uint prevSp = c.SP;
            c.SP = (uint)((int)c.SP + 0x30);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x30, c.SP, prevSp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80031F9C(CpuContext c, IMemory m)
        {
            uint target = c.A1;
            // The difference is taken as a signed 32-bit value; only its low 12 bits matter below.
            c.A1 = (uint)(((int)target) - ((int)c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 4, c.A1, target, c.A0);
            uint difference = c.A1;
            // Shifting left 20 and then arithmetically right 21 sign-extends the low 12 bits and
            // halves them, rounding toward minus infinity. Example: a difference of 0x900 reads as
            // -0x700 and gives -0x380.
            c.A1 = (uint)(c.A1 << 20);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 20, c.A1, difference);
            uint shifted = c.A1;
            c.A1 = (uint)((int)c.A1 >> 21);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 21, c.A1, shifted);
            uint baseAngle = c.A0;
            uint halfDelta = c.A1;
            // Example: A0 = 0xF00 and A1 = 0x100 give -0xE00, whose low 12 bits are 0x200; the
            // half is 0x100 and the sum is 0x1000.
            c.A0 = (uint)(((int)baseAngle) + ((int)halfDelta));
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 5, c.A0, baseAngle, halfDelta);
            uint sum = c.A0;
            // Masking wraps the sum into 0..0xFFF, so the example above returns 0; A0 keeps the
            // unmasked sum.
            c.V0 = (c.A0 & 0xFFF);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 0xFFF, c.V0, sum);
        }

    }
}
