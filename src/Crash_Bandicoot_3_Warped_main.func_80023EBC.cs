/*
 * Takes a word from 0x8005C640 (base 0x80060000 minus 14784) and branches on whether it is zero.
 * When it is zero, func_800215E8 gets three words from the global block at 0x80065C90 and nothing
 * else happens. Otherwise the code measures a signed offset from two stack vectors and two helper
 * results, and compares it with fixed limits of 921600 and 941600. An offset outside them runs
 * func_80026464 and func_80025CE8 to build the three words handed to func_800215E8; inside them
 * the block words are used as is. Six words from the object are then copied into the block at
 * 0x80065CF0. Registers, stack slots and V0 carry data between calls as in MIPS code, and each
 * change is mirrored to PgxpCpu while Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// NoInlining keeps this method a separate call in the JIT, so it is not folded into the
        /// methods that call it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80023EBC(CpuContext c, IMemory m)
        {
            // The explicit cast throws InvalidCastException if m is any other IMemory, while the
            // callees still receive the original m.
            PSMemory mem = (PSMemory)m;
            // The entry SP is kept only so the PGXP Addi record can be given the source value
            // alongside the result.
            uint spEntry = c.SP;
            // A 152-byte frame holds the saved registers at SP+128..148, outgoing stack arguments
            // at SP+16 and SP+20, and the local vectors and buffers at SP+24..120.
            c.SP = c.SP - 152u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(-152), c.SP, spEntry);
            }
            // V0 carries the high half 0x80060000, and the load below subtracts 14784 from it to
            // reach 0x8005C640.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // S2 is saved before it is overwritten; each s register saved here is restored by the
            // shared epilogue at the end.
            mem.WriteU32(c.SP + 136u, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 136u, c.S2);
            }
            // S2 keeps the loaded pointer for the whole method. Later reads of its offsets 96..116
            // rely on s registers surviving calls under the MIPS convention.
            c.S2 = mem.ReadU32(c.V0 - 14784u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.V0 - 14784u, c.S2);
            }
            // RA must be saved because every jal-style call below overwrites c.RA with a fresh
            // return value.
            mem.WriteU32(c.SP + 148u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 148u, c.RA);
            }
            mem.WriteU32(c.SP + 144u, c.S4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(20, c.SP + 144u, c.S4);
            }
            mem.WriteU32(c.SP + 140u, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 140u, c.S3);
            }
            mem.WriteU32(c.SP + 132u, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 132u, c.S1);
            }
            // A zero pointer takes the short path in the else block, which skips all offset math
            // and the copy into 0x80065CF0.
            if (c.S2 != 0u)
            {
                // S0 is saved at SP+128 in both branches because the common epilogue restores it
                // from there on either path.
                mem.WriteU32(c.SP + 128u, c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, c.SP + 128u, c.S0);
                }
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                uint v1Hi = c.V1;
                // V1 becomes 0x80065C90, the base of the block whose words at 204, 212 and 224 are
                // read throughout.
                c.V1 = c.V1 + 23696u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, (short)23696, c.V1, v1Hi);
                }
                // The block words at 212 and 224 become the first two arguments of func_80028740.
                c.A0 = mem.ReadU32(c.V1 + 212u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.V1 + 212u, c.A0);
                }
                c.A3 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(7, c.A3);
                }
                // A3 is reused as a pointer: the word at 0x80060A90 is loaded, and its fields at
                // +96, +100 and +104 are copied to SP+112, SP+116 and SP+120.
                c.A3 = mem.ReadU32(c.A3 + 2704u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(7, c.A3 + 2704u, c.A3);
                }
                c.A1 = mem.ReadU32(c.V1 + 224u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.V1 + 224u, c.A1);
                }
                c.V0 = mem.ReadU32(c.A3 + 96u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.A3 + 96u, c.V0);
                }
                mem.WriteU32(c.SP + 112u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.SP + 112u, c.V0);
                }
                c.V0 = mem.ReadU32(c.A3 + 100u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.A3 + 100u, c.V0);
                }
                uint spForArgs = c.SP;
                // A2 = SP+24 is the buffer passed to func_80028740; its offsets 0, 8 and 16
                // (SP+24, SP+32, SP+40) are read after the call.
                c.A2 = c.SP + 24u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 29, (short)24, c.A2, spForArgs);
                }
                mem.WriteU32(c.SP + 116u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.SP + 116u, c.V0);
                }
                c.T1 = mem.ReadU32(c.A3 + 104u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(9, c.A3 + 104u, c.T1);
                }
                // The block words at 204, 212 and 224 are copied to SP+64..72, forming the
                // three-word vector whose address goes to the helpers on the out-of-range paths.
                c.V0 = mem.ReadU32(c.V1 + 204u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V1 + 204u, c.V0);
                }
                c.T0 = mem.ReadU32(c.V1 + 212u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(8, c.V1 + 212u, c.T0);
                }
                c.V1 = mem.ReadU32(c.V1 + 224u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.V1 + 224u, c.V1);
                }
                // A3 = 0 is the fourth argument, and the zero stored at SP+16 is the fifth, passed
                // on the stack.
                c.A3 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 0, c.A3);
                }
                mem.WriteU32(c.SP + 64u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.SP + 64u, c.V0);
                }
                mem.WriteU32(c.SP + 68u, c.T0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(8, c.SP + 68u, c.T0);
                }
                mem.WriteU32(c.SP + 72u, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.SP + 72u, c.V1);
                }
                mem.WriteU32(c.SP + 120u, c.T1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(9, c.SP + 120u, c.T1);
                }
                mem.WriteU32(c.SP + 16u, 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.SP + 16u, 0u);
                }
                // RA is set to the return address the callee would see, the instruction just after
                // this call site.
                c.RA = 2147630948u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80028740(c, m);
                // The word at buffer offset 16 is negated into S1. S1 is the argument of the next
                // two calls and is later stored as a stack argument, so it must survive those
                // calls.
                c.V0 = mem.ReadU32(c.SP + 40u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.SP + 40u, c.V0);
                }
                uint zeroOperand = 0u;
                uint negOperand = c.V0;
                c.S1 = zeroOperand - negOperand;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(17, 0, 2, c.S1, zeroOperand, negOperand);
                }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 17, c.A0);
                }
                c.RA = 2147630968u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // The result of func_8003C2F0(S1) is moved to S0 so the following call cannot
                // clobber it; func_8003C364(S1) then leaves its result in V0.
                func_8003C2F0(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 17, c.A0);
                }
                c.S0 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 2, c.S0);
                }
                c.RA = 2147630980u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                func_8003C364(c, m);
                c.V1 = mem.ReadU32(c.SP + 112u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.SP + 112u, c.V1);
                }
                c.A0 = mem.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.SP + 24u, c.A0);
                }
                // This is the first offset: SP+112 minus SP+24, with the uint subtraction wrapping
                // like the MIPS subu it mirrors.
                uint deltaXMinuend = c.V1;
                uint deltaXSubtrahend = c.A0;
                c.V1 = deltaXMinuend - deltaXSubtrahend;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(3, 3, 4, c.V1, deltaXMinuend, deltaXSubtrahend);
                }
                uint deltaXRaw = c.V1;
                // Arithmetic shift keeps the sign, so 65536 becomes 256 and -512 becomes -2.
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 3, 8, c.V1, deltaXRaw);
                }
                uint scaledX = c.V1;
                uint factorA = c.S0;
                // The signed 64-bit product is split into LO and HI as mult does, and only LO is
                // read afterwards.
                long productA = (long)(int)scaledX * (long)(int)factorA;
                c.LO = (uint)productA;
                c.HI = (uint)(productA >> 32);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(3, 16, c.HI, c.LO, scaledX, factorA, true);
                }
                c.V1 = mem.ReadU32(c.SP + 120u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.SP + 120u, c.V1);
                }
                c.A0 = mem.ReadU32(c.SP + 32u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.SP + 32u, c.A0);
                }
                // Only the low 32 bits of the product are used, so a product beyond int range
                // wraps instead of saturating.
                c.A1 = c.LO;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mflo(5, c.A1, c.LO);
                }
                // The second offset uses SP+120 minus SP+32, scaled by 8 bits in the same way and
                // multiplied by the func_8003C364 result.
                uint deltaZMinuend = c.V1;
                uint deltaZSubtrahend = c.A0;
                c.V1 = deltaZMinuend - deltaZSubtrahend;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(3, 3, 4, c.V1, deltaZMinuend, deltaZSubtrahend);
                }
                uint deltaZRaw = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 3, 8, c.V1, deltaZRaw);
                }
                uint scaledZ = c.V1;
                uint factorB = c.V0;
                long productB = (long)(int)scaledZ * (long)(int)factorB;
                c.LO = (uint)productB;
                c.HI = (uint)(productB >> 32);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(3, 2, c.HI, c.LO, scaledZ, factorB, true);
                }
                // Lui plus ori builds the constants: 0xE0000 | 0x1000 = 921600 in S4, and below
                // 0xE0000 | 0x5E20 = 941600 in S3.
                c.S4 = 917504u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(20, c.S4);
                }
                uint lowerBoundHi = c.S4;
                c.S4 = c.S4 | 4096u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(20, 20, (ushort)4096, c.S4, lowerBoundHi);
                }
                c.S3 = 917504u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(19, c.S3);
                }
                uint upperBoundHi = c.S3;
                c.S3 = c.S3 | 24096u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(19, 19, (ushort)24096, c.S3, upperBoundHi);
                }
                uint rotatedXRaw = c.A1;
                // Each product is shifted right 4, and then the second is subtracted from the
                // first. For products 65536 and 16384 this gives 4096 - 1024 = 3072.
                c.V1 = (uint)((int)c.A1 >> 4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 5, 4, c.V1, rotatedXRaw);
                }
                c.T0 = c.LO;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mflo(8, c.T0, c.LO);
                }
                uint rotatedZRaw = c.T0;
                c.V0 = (uint)((int)c.T0 >> 4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 8, 4, c.V0, rotatedZRaw);
                }
                uint diffLeft = c.V1;
                uint diffRight = c.V0;
                c.V1 = diffLeft - diffRight;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(3, 3, 2, c.V1, diffLeft, diffRight);
                }
                uint upperCmpLeft = c.S3;
                uint upperCmpRight = c.V1;
                // Both comparisons are signed. A0 ends as 1 when the difference exceeds 941600, as
                // -1 when it is below 921600, and as 0 otherwise, so both limits themselves count
                // as in range.
                c.V0 = (uint)((int)upperCmpLeft < (int)upperCmpRight ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 19, 3, c.V0, upperCmpLeft, upperCmpRight);
                }
                uint lowerCmpLeft, lowerCmpRight;
                if (c.V0 != 0u)
                {
                    // Above the upper limit A0 is 1, and the lower test is skipped.
                    c.A0 = 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }
                }
                else
                {
                    c.A0 = 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }
                    lowerCmpLeft = c.V1;
                    lowerCmpRight = c.S4;
                    c.V0 = (uint)((int)lowerCmpLeft < (int)lowerCmpRight ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 3, 20, c.V0, lowerCmpLeft, lowerCmpRight);
                    }
                    if (c.V0 == 0u)
                    {
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 0, c.A0);
                        }
                    }
                    else
                    {
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 0, c.A0);
                        }
                        // uint.MaxValue reads as -1 through the (int) casts in the tests below.
                        c.A0 = uint.MaxValue;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(4, c.A0);
                        }
                    }
                }
                uint spForLocals, spForLocalsUpper, spForBoundArgs, spForResult;
                // The positive case clamps toward the upper limit; the negative case further down
                // is identical except for the limit and the fourth argument.
                if ((int)c.A0 > 0)
                {
                    spForLocalsUpper = c.SP;
                    // S0 holds the SP+64 vector address so it can be passed again to func_80025CE8
                    // after func_80026464 returns.
                    c.S0 = c.SP + 64u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(16, 29, (short)64, c.S0, spForLocalsUpper);
                    }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                    spForBoundArgs = c.SP;
                    // A1 points at the three words copied from the 0x80060A90 object at
                    // SP+112..120.
                    c.A1 = c.SP + 112u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 29, (short)112, c.A1, spForBoundArgs);
                    }
                    // The upper limit 941600 is the third argument and 0 the fourth; the stack
                    // slots get S1 at SP+16 and 1 at SP+20.
                    c.A2 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(6, 19, c.A2);
                    }
                    c.A3 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(7, 0, c.A3);
                    }
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU32(c.SP + 16u, c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(17, c.SP + 16u, c.S1);
                    }
                    mem.WriteU32(c.SP + 20u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                    }
                    c.RA = 2147631128u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    func_80026464(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                    // The V0 result of func_80026464 becomes the second argument of func_80025CE8.
                    // That call also gets the SP+64 vector, the buffer at SP+96 and the constant
                    // 256.
                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 2, c.A1);
                    }
                    spForResult = c.SP;
                    c.A2 = c.SP + 96u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(6, 29, (short)96, c.A2, spForResult);
                    }
                    c.A3 = 256u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(7, c.A3);
                    }
                    c.RA = 2147631148u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    func_80025CE8(c, m);
                    // The three words at SP+96..104 become A0..A2 for the shared call to
                    // func_800215E8 after the branches.
                    c.A0 = mem.ReadU32(c.SP + 96u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.SP + 96u, c.A0);
                    }
                    c.A1 = mem.ReadU32(c.SP + 100u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(5, c.SP + 100u, c.A1);
                    }
                    c.A2 = mem.ReadU32(c.SP + 104u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(6, c.SP + 104u, c.A2);
                    }
                }
                else
                {
                    spForLocals = c.SP;
                    c.S0 = c.SP + 64u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(16, 29, (short)64, c.S0, spForLocals);
                    }
                    uint spForLocalsLower, spForLowerArgs, spForLowerResult;
                    // Below the lower limit the same two calls run with A2 = 921600 and A3 = 1 in
                    // place of 941600 and 0.
                    if ((int)c.A0 < 0)
                    {
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        spForLocalsLower = c.SP;
                        c.S0 = c.SP + 64u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(16, 29, (short)64, c.S0, spForLocalsLower);
                        }
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        spForLowerArgs = c.SP;
                        c.A1 = c.SP + 112u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 29, (short)112, c.A1, spForLowerArgs);
                        }
                        c.A2 = c.S4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(6, 20, c.A2);
                        }
                        // A3 = 1 also supplies V0, so the SP+20 stack argument is 1 here as in the
                        // positive case.
                        c.A3 = 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(7, c.A3);
                        }
                        c.V0 = c.A3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(2, 7, c.V0);
                        }
                        mem.WriteU32(c.SP + 16u, c.S1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(17, c.SP + 16u, c.S1);
                        }
                        mem.WriteU32(c.SP + 20u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                        }
                        c.RA = 2147631212u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_80026464(c, m);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.A1 = c.V0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(5, 2, c.A1);
                        }
                        spForLowerResult = c.SP;
                        c.A2 = c.SP + 96u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(6, 29, (short)96, c.A2, spForLowerResult);
                        }
                        c.A3 = 256u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(7, c.A3);
                        }
                        // The return value differs from the positive path's because it names this
                        // second call site.
                        c.RA = 2147631232u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_80025CE8(c, m);
                        c.A0 = mem.ReadU32(c.SP + 96u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4, c.SP + 96u, c.A0);
                        }
                        c.A1 = mem.ReadU32(c.SP + 100u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(5, c.SP + 100u, c.A1);
                        }
                        c.A2 = mem.ReadU32(c.SP + 104u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(6, c.SP + 104u, c.A2);
                        }
                    }
                    else
                    {
                        // Inside the limits no helper runs, and the three block words at 204, 212
                        // and 224 are passed unchanged, as in the zero-pointer path.
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        uint v0HiInRange = c.V0;
                        c.V0 = c.V0 + 23696u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, (short)23696, c.V0, v0HiInRange);
                        }
                        c.A0 = mem.ReadU32(c.V0 + 204u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4, c.V0 + 204u, c.A0);
                        }
                        c.A1 = mem.ReadU32(c.V0 + 212u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(5, c.V0 + 212u, c.A1);
                        }
                        c.A2 = mem.ReadU32(c.V0 + 224u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(6, c.V0 + 224u, c.A2);
                        }
                    }
                }
                // All three offset cases join here, so func_800215E8 always gets A3 = 0 and
                // whichever three words the chosen case left in A0..A2.
                c.A3 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 0, c.A3);
                }
                c.RA = 2147631276u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                func_800215E8(c, m);
                // S2 still holds the object pointer. Its words at 96, 100 and 104 are copied
                // unchanged to 0x80065CF0 and the two words after it.
                c.V0 = mem.ReadU32(c.S2 + 96u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S2 + 96u, c.V0);
                }
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                mem.WriteU32(c.V1 + 23792u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.V1 + 23792u, c.V0);
                }
                c.V0 = mem.ReadU32(c.S2 + 100u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S2 + 100u, c.V0);
                }
                uint stateHi = c.V1;
                // V1 is turned into the full address 0x80065CF0 so the remaining stores can use
                // small offsets 4..20.
                c.V1 = c.V1 + 23792u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, (short)23792, c.V1, stateHi);
                }
                mem.WriteU32(c.V1 + 4u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.V1 + 4u, c.V0);
                }
                c.V0 = mem.ReadU32(c.S2 + 104u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S2 + 104u, c.V0);
                }
                mem.WriteU32(c.V1 + 8u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.V1 + 8u, c.V0);
                }
                c.V0 = mem.ReadU32(c.S2 + 108u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S2 + 108u, c.V0);
                }
                uint rawAngleX = c.V0;
                // Masking with 4095 keeps only the low 12 bits, so 5000 is stored as 904.
                c.V0 = c.V0 & 4095u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, (ushort)4095, c.V0, rawAngleX);
                }
                mem.WriteU32(c.V1 + 12u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.V1 + 12u, c.V0);
                }
                c.V0 = mem.ReadU32(c.S2 + 112u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S2 + 112u, c.V0);
                }
                uint rawAngleY = c.V0;
                // This field is shifted by 2048 before the mask, so 3000 becomes 5048 and then
                // 952, while 1000 becomes 3048.
                c.V0 = c.V0 + 2048u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)2048, c.V0, rawAngleY);
                }
                uint offsetAngleY = c.V0;
                c.V0 = c.V0 & 4095u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, (ushort)4095, c.V0, offsetAngleY);
                }
                mem.WriteU32(c.V1 + 16u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.V1 + 16u, c.V0);
                }
                c.V0 = mem.ReadU32(c.S2 + 116u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S2 + 116u, c.V0);
                }
                uint rawAngleZ = c.V0;
                // The last word is masked like the first one without an offset and lands at
                // 0x80065CF0 + 20.
                c.V0 = c.V0 & 4095u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, (ushort)4095, c.V0, rawAngleZ);
                }
                mem.WriteU32(c.V1 + 20u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.V1 + 20u, c.V0);
                }
            }
            else
            {
                // With a zero pointer only S0 still needs saving, to match the epilogue that
                // restores it.
                mem.WriteU32(c.SP + 128u, c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, c.SP + 128u, c.S0);
                }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint v0Hi = c.V0;
                c.V0 = c.V0 + 23696u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)23696, c.V0, v0Hi);
                }
                // The three block words at 204, 212 and 224 and a zero fourth argument go to
                // func_800215E8, the same call the long path ends with.
                c.A0 = mem.ReadU32(c.V0 + 204u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.V0 + 204u, c.A0);
                }
                c.A1 = mem.ReadU32(c.V0 + 212u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.V0 + 212u, c.A1);
                }
                c.A2 = mem.ReadU32(c.V0 + 224u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(6, c.V0 + 224u, c.A2);
                }
                c.A3 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 0, c.A3);
                }
                // This return value names the short path's own call site.
                c.RA = 2147630848u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                func_800215E8(c, m);
            }
            // Both branches end here, so every saved register is reloaded from the slot the
            // prologue used, and RA again holds the caller's return address.
            c.RA = mem.ReadU32(c.SP + 148u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 148u, c.RA);
            }
            c.S4 = mem.ReadU32(c.SP + 144u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.SP + 144u, c.S4);
            }
            c.S3 = mem.ReadU32(c.SP + 140u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 140u, c.S3);
            }
            c.S2 = mem.ReadU32(c.SP + 136u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 136u, c.S2);
            }
            c.S1 = mem.ReadU32(c.SP + 132u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 132u, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 128u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 128u, c.S0);
            }
            uint spExit = c.SP;
            // Adding 152 frees the frame and returns SP to the value it had on entry.
            c.SP = c.SP + 152u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)152, c.SP, spExit);
            }
        }
    }
}
