/*
 * Two routines that act on a CpuContext and PSMemory in MIPS style: arguments go in A0–A2, results
 * come back in V0, and saved registers plus the return address sit in a stack frame taken from SP
 * and restored before returning. The first turns a value returned by func_800160B0 into a byte at
 * 0x80084CCE. That byte either snaps to the value or steps toward it, wrapping at 256, and is then
 * republished times 16 at 0x80084DDC. The second fills a three-word stack vector through helper
 * calls, scales it, and flips its sign so the third word is not positive. It then hands the vector
 * to routines working on the block at 0x80084D90. Every register or memory step is mirrored to
 * PgxpCpu whenever Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Takes A0 as a step size, kept in S0, and A1 as a threshold, kept in S1. Both are
        /// compared as signed ints against a wrapped difference in the range 0 to 255.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003B154(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint lhs, rhs;

            // Opens a 32-byte frame with S0, S1 and RA saved at offsets 16, 20 and 24, so the two
            // incoming arguments can stay in S0 and S1 across the call.
            uint oldSp = c.SP;
            c.SP -= 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, oldSp);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);

            // Calls func_800160B0 with the words at 0x80084DCC and 0x80084DD0 and a zero third
            // argument. RA is first set to the address that follows the call.
            c.A0 = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 + 0x4DCCu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0x4DCCu, c.A0);
            c.A1 = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A1 = mem.ReadU32(c.A1 + 0x4DD0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 0x4DD0u, c.A1);
            mem.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.RA = 0x8003B184u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800160B0(c, m);

            // Loads the stored byte and keeps the call result in A2 as the target used when the
            // byte snaps.
            c.A0 = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU8(c.A0 + 0x4CCEu);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            // Computes result minus stored byte, masked to 8 bits, so the gap is measured around a
            // 256-step circle: stored 250 and result 10 give (10-250)&0xFF = 16.
            lhs = c.V0;
            rhs = c.A0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 4, c.V1, lhs, rhs);
            uint unmasked = c.V1;
            c.V1 &= 0xFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)255, c.V1, unmasked);
            lhs = c.S1;
            rhs = c.V1;
            c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 3, c.V0, lhs, rhs);
            // Nothing is written unless S1 < diff. A1 = 256 is the wrap size used to build the
            // mirrored upper bounds below.
            c.A1 = 256u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);

            if (c.V0 != 0u)
            {
                // withinUpper needs diff < 256 - S1, so together with the previous test the gap
                // must exceed S1 in both directions. A diff from 256-S1 to 255 leaves memory
                // untouched.
                lhs = c.A1;
                rhs = c.S1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 17, c.V0, lhs, rhs);
                lhs = c.V1;
                rhs = c.V0;
                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
                bool withinUpper = c.V0 != 0u;
                lhs = c.S0;
                rhs = c.V1;
                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 3, c.V0, lhs, rhs);

                if (withinUpper)
                {
                    // A step is taken only when the gap also exceeds S0 both ways (S0 < diff < 256
                    // - S0). Otherwise useStep stays false and the byte is set straight to the
                    // target.
                    bool stepBelow = c.V0 != 0u;
                    lhs = c.A1;
                    rhs = c.S0;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 16, c.V0, lhs, rhs);

                    bool useStep = false;
                    if (stepBelow)
                    {
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
                        useStep = c.V0 != 0u;
                        uint difference = c.V1;
                        // A diff below 128 means the target is nearer going up, so stepUp picks
                        // addition. A diff of 128 or more picks subtraction.
                        c.V0 = c.V1 < 128u ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)128, c.V0, difference);
                    }

                    if (!useStep)
                    {
                        c.At = 0x80080000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        mem.WriteU8(c.At + 0x4CCEu, (byte)c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CCEu, c.A2);
                    }
                    else
                    {
                        // With S0 = 8, S1 = 4, stored 250 and target 10, diff 16 passes 4 < 16 <
                        // 252 and 8 < 16 < 248 and is under 128. So 250 + 8 = 258 is written,
                        // which lands as byte 2.
                        bool stepUp = c.V0 != 0u;
                        lhs = c.A0;
                        rhs = c.S0;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 16, c.V0, lhs, rhs);
                        if (!stepUp)
                        {
                            lhs = c.A0;
                            rhs = c.S0;
                            c.V0 = lhs - rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 16, c.V0, lhs, rhs);
                        }
                        c.At = 0x80080000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        // Only the low byte is stored, and that truncation produces the wraparound
                        // for both the addition and the subtraction.
                        mem.WriteU8(c.At + 0x4CCEu, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CCEu, c.V0);
                    }

                    // Rereads the byte just written and stores it shifted left by 4 as a full
                    // word, so 2 becomes 32. This runs after a snap or a step, but not when the
                    // gap stayed inside the threshold.
                    c.V0 = 0x80080000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU8(c.V0 + 0x4CCEu);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint unshifted = c.V0;
                    c.V0 <<= 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, unshifted);
                    c.At = 0x80080000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU32(c.At + 0x4DDCu, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4DDCu, c.V0);
                }
            }

            // Restores RA, S1 and S0 from the frame and releases the 32 bytes; every path ends
            // here.
            c.RA = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint frameSp = c.SP;
            c.SP += 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, frameSp);
        }

        /// <summary>
        /// Uses a 40-byte frame with a three-word vector at SP+16 to SP+24, S0 saved at SP+32 and
        /// RA at SP+36. S0 then holds 0x80084D64, and later 0x80084D90.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003B21C(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint lhs, rhs;

            uint oldSp = c.SP;
            c.SP -= 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, oldSp);
            lhs = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, lhs);
            mem.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            c.S0 = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            lhs = c.S0;
            c.S0 += 0x4D64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)19812, c.S0, lhs);
            mem.WriteU32(c.SP + 36u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 0x8003B23Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Calls func_80016CFC with the stack vector as the first argument and 0x80084D64 as
            // the second.
            func_80016CFC(c, m);

            lhs = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, lhs);
            // func_800167F8 is passed the vector and 1. Its V0 result becomes the divisor below
            // and gates all remaining work. A zero result jumps to the epilogue, which also means
            // no division by zero can occur.
            c.A1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8003B248u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800167F8(c, m);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);

            if (c.A1 != 0u)
            {
                // Multiplies the word at 0x80084E0C by the vector's third word as signed 32-bit
                // values. Only the low 32 bits of the 64-bit product, held in LO, are used.
                c.V1 = 0x80080000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 + 0x4E0Cu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4E0Cu, c.V1);
                c.V0 = mem.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);

                lhs = c.V1;
                rhs = c.V0;
                long product = (long)(int)lhs * (int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);

                // C# integer division throws on int.MinValue / -1, so that pair is handled
                // separately and given the MIPS results LO = 0x80000000 and HI = 0.
                uint dividend = c.V0;
                uint divisor = c.A1;
                if (dividend == 0x80000000u && divisor == uint.MaxValue)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)dividend / (int)divisor);
                    c.HI = (uint)((int)dividend % (int)divisor);
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 5, c.HI, c.LO, dividend, divisor, true);

                // Raises Bios.Break when the divisor is -1 and the dividend is 0x80000000. By that
                // point LO already holds the quotient.
                c.At = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                bool byMinusOne = c.A1 == c.At;
                c.At = 0x80000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                if (byMinusOne && c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }

                // func_80016BB4 receives the vector, the divisor still held in A1, and the
                // quotient. For example, a word of 3 at 0x80084E0C, a third vector word of 100 and
                // a divisor of 4 give a quotient of 75.
                c.A2 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                lhs = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, lhs);
                c.RA = 0x8003B2A8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016BB4(c, m);

                // If the third word is above zero after that call, all three words are negated so
                // the third ends at or below zero. A zero or negative third word leaves the vector
                // unchanged.
                c.V0 = mem.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);
                bool positive = (int)c.V0 > 0;
                lhs = 0u;
                rhs = c.V0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                if (positive)
                {
                    mem.WriteU32(c.SP + 24u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                    c.V0 = mem.ReadU32(c.SP + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                    c.V1 = mem.ReadU32(c.SP + 20u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 20u, c.V1);
                    lhs = 0u;
                    rhs = c.V0;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                    lhs = 0u;
                    rhs = c.V1;
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, lhs, rhs);
                    mem.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    mem.WriteU32(c.SP + 20u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 20u, c.V1);
                }

                // Advances S0 by 44 bytes to 0x80084D90 and passes that address to func_80016CEC.
                lhs = c.S0;
                c.S0 += 44u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)44, c.S0, lhs);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x8003B2E0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016CEC(c, m);

                // Copies the word at 0x80084E0C into 0x80084D98, eight bytes into the block.
                // func_80016D88 then gets 0x80084D90 as both its first and second argument and the
                // vector as its third.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                c.V0 = 0x80080000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 0x4E0Cu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4E0Cu, c.V0);
                c.At = 0x80080000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x4D98u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4D98u, c.V0);
                lhs = c.SP;
                c.A2 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, c.A2, lhs);
                c.RA = 0x8003B300u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016D88(c, m);
            }

            // Restores RA and S0 and releases the 40-byte frame, on both the skipped path and the
            // full path.
            c.RA = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
            uint frameSp = c.SP;
            c.SP += 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, frameSp);
        }
    }
}
