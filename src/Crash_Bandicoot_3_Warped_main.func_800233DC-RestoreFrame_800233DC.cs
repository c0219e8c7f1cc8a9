/*
 * Computes a heading and a distance-like value from the x, y, z words that a0 points to, then uses
 * them to update a shared state block at 0x80060000 − 14796 and the x, y, z slots at 0x80060000 +
 * 23792. The heading passes through up to three easing steps in func_80031E10. These steps are
 * gated by a hysteresis flag at state byte +10 and by the rates at +16 and +104. The result is
 * then compared with a second ratan2 angle to pick a code of 0, 1 or 2 at 0x80060000 + 23696 +
 * 248. That code decides how func_800260B4, func_80028484 and func_800215E8 are fed, after which
 * func_80030A34 yields an offset that is added to the position and, when the distance is large
 * enough, blended toward a point that func_80023DBC wrote at sp+96. RestoreFrame_800233DC undoes
 * the prologue of func_800233DC, and both exits of that method call it while the frame is still in
 * place.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// This routine saves s0–s6 and ra in a 176-byte frame. Every exit must go through
    /// RestoreFrame_800233DC, or the caller's saved registers and stack pointer are lost.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800233DC(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory. The typed reference is also
        // what RestoreFrame_800233DC takes.
        var mem = (PSMemory)m;
        // src, lhs and rhs hold the operand values as they were before each step, so the PGXP
        // tracking calls get the inputs even when the destination register is also a source.
        uint src, lhs, rhs;
        // product keeps the full signed 64-bit result of each multiply. Its low half goes to LO
        // and its high half to HI, and the divide-by-constant steps below read HI.
        long product;
        // baseReady records, at each join point, whether v0 already holds 0x80060000 from the
        // branch taken. When it is false, the join reloads it so the base-relative address that
        // follows is right.
        bool baseReady;
        uint prevSp = c.SP;
        // The 176-byte frame holds the saved registers at sp+144..172 and scratch blocks at
        // sp+16..136. All of them are addressed from this sp, so sp must not move until
        // RestoreFrame_800233DC.
        c.SP = c.SP - 176;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(29, 29, (short)(-176), c.SP, prevSp);
        // s6 is stored before it is overwritten with a0 just below.
        mem.WriteU32(c.SP + 168, c.S6);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(22, c.SP + 168, c.S6);
        // s6 keeps the caller's a0 for the whole routine. Its first three words are read as a
        // target x, y, z, and it is passed again to the helper calls further down.
        c.S6 = c.A0;
        if(Pgxp.CpuTracking)PgxpCpu.Move(22, 4, c.S6);
        // RA goes to the top word of the frame, sp+172, where RestoreFrame_800233DC reads it
        // first.
        mem.WriteU32(c.SP + 172, c.RA);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(31, c.SP + 172, c.RA);
        // s5 down to s1 are saved here because the body keeps values in each of them across calls.
        // The save of s0 sits in both arms of the branch below.
        mem.WriteU32(c.SP + 164, c.S5);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(21, c.SP + 164, c.S5);
        mem.WriteU32(c.SP + 160, c.S4);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(20, c.SP + 160, c.S4);
        mem.WriteU32(c.SP + 156, c.S3);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(19, c.SP + 156, c.S3);
        mem.WriteU32(c.SP + 152, c.S2);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(18, c.SP + 152, c.S2);
        mem.WriteU32(c.SP + 148, c.S1);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(17, c.SP + 148, c.S1);
        // Both arms save s0. Only a nonzero a1 also stores 4097 in the shared state. Later, a
        // value of 4097 at the +32 slot skips the smoothing call, so 4097 acts as a sentinel and
        // must stay distinct from any angle in 0..4095.
        if (c.A1 == 0u)
        {
            mem.WriteU32(c.SP + 144, c.S0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(16, c.SP + 144, c.S0);
        }
        else
        {
            mem.WriteU32(c.SP + 144, c.S0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(16, c.SP + 144, c.S0);
            // 0x80060000 − 14764 is the same word as offset +32 of the state block at 0x80060000 −
            // 14796, because −14796 + 32 = −14764. The store happens before anything else in this
            // routine reads that block.
            c.V1 = 2147876864u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(3, c.V1);
            c.V0 = 4097u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.V1 - 14764, c.V0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.V1 - 14764, c.V0);
        }
        c.V0 = 2147876864u;
        if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
        src = c.V0;
        // s2 = 0x80060000 − 14692, which is offset +104 of the state block. It keeps this value
        // until it is repointed to 0x80060000 + 23696 further down.
        c.S2 = c.V0 - 14692;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(18, 2, (short)(-14692), c.S2, src);
        c.A0 = c.S2;
        if(Pgxp.CpuTracking)PgxpCpu.Move(4, 18, c.A0);
        // a1 is 0x80060000 − 14444 for the first call and 0x80060000 − 14428 for the second, 16
        // bytes further on.
        c.A1 = 2147876864u;
        if(Pgxp.CpuTracking)PgxpCpu.Lui(5, c.A1);
        src = c.A1;
        c.A1 = c.A1 - 14444;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(5, 5, (short)(-14444), c.A1, src);
        c.A2 = 0u;
        if(Pgxp.CpuTracking)PgxpCpu.Move(6, 0, c.A2);
        // RA is set to the call's return address before every call in this routine, so a callee
        // that saves or checks RA sees that value.
        c.RA = 2147628080u;
        if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
        // The two calls to func_800255BC run before the target is read. They use the same a2 = 0
        // and different table bases, 88 bytes apart.
        func_800255BC(c, m);
        src = c.S2;
        // a0 = s2 − 88 = 0x80060000 − 14780, which is offset +16 of the state block.
        c.A0 = c.S2 - 88;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(4, 18, (short)(-88), c.A0, src);
        c.A1 = 2147876864u;
        if(Pgxp.CpuTracking)PgxpCpu.Lui(5, c.A1);
        src = c.A1;
        c.A1 = c.A1 - 14428;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(5, 5, (short)(-14428), c.A1, src);
        c.A2 = 0u;
        if(Pgxp.CpuTracking)PgxpCpu.Move(6, 0, c.A2);
        c.RA = 2147628100u;
        if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
        func_800255BC(c, m);
        // The target coordinates are copied into the frame at sp+48..56. The same block is later
        // passed to func_80025188, so these three stores must stay together and in this order.
        c.V1 = mem.ReadU32(c.S6);
        // v1 keeps the target x so it can both be stored to sp+48 and be negated for ratan2.
        if(Pgxp.CpuTracking)PgxpCpu.Lw(3, c.S6, c.V1);
        mem.WriteU32(c.SP + 48, c.V1);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(3, c.SP + 48, c.V1);
        // y is only copied into the frame. It takes no part in the heading or the distance.
        c.V0 = mem.ReadU32(c.S6 + 4);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.S6 + 4, c.V0);
        // The negated x and z become the ratan2 arguments, so the heading points from the target
        // back toward the origin of these coordinates.
        lhs = 0u;
        rhs = c.V1;
        c.S1 = lhs - rhs;
        if(Pgxp.CpuTracking)PgxpCpu.Sub(17, 0, 3, c.S1, lhs, rhs);
        mem.WriteU32(c.SP + 52, c.V0);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.SP + 52, c.V0);
        // z is read last. The copy stored to sp+56 is the unnegated value, because the negation
        // goes to s0 and leaves v0 unchanged.
        c.V0 = mem.ReadU32(c.S6 + 8);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.S6 + 8, c.V0);
        // a0 = −x and a1 = −z are the two ratan2 arguments, and s1 and s0 keep the same negated
        // values for the squaring below.
        c.A0 = c.S1;
        if(Pgxp.CpuTracking)PgxpCpu.Move(4, 17, c.A0);
        lhs = 0u;
        rhs = c.V0;
        c.S0 = lhs - rhs;
        if(Pgxp.CpuTracking)PgxpCpu.Sub(16, 0, 2, c.S0, lhs, rhs);
        c.A1 = c.S0;
        if(Pgxp.CpuTracking)PgxpCpu.Move(5, 16, c.A1);
        mem.WriteU32(c.SP + 56, c.V0);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.SP + 56, c.V0);
        c.RA = 2147628148u;
        if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
        // ratan2 returns its angle in v0. Nothing between here and the 4095 mask writes v0, so the
        // result is still there when it is masked.
        ratan2(c, m);
        src = c.S0;
        // Each component is shifted right by 8 before it is squared, so the sum is less likely to
        // overflow 32 bits. For example, 0x10000 >> 8 = 256, and 256² = 65536. Only LO is used, so
        // squares above 2^31 wrap.
        c.A2 = (uint)((int)c.S0 >> 8);
        if(Pgxp.CpuTracking)PgxpCpu.Sra(6, 16, 8, c.A2, src);
        lhs = c.A2; rhs = c.A2;
        product = (long)(int)lhs * (long)(int)rhs;
        c.LO = (uint)product; c.HI = (uint)(product >> 32);
        if(Pgxp.CpuTracking)PgxpCpu.Mult(6, 6, c.HI, c.LO, lhs, rhs, true);
        c.V1 = c.LO;
        if(Pgxp.CpuTracking)PgxpCpu.Mflo(3, c.V1, c.LO);
        src = c.S1;
        // s5 holds the scaled x only briefly; the func_8003D9DC result replaces it. Negating x and
        // z does not change the squares, so the sum depends only on their magnitudes.
        c.S5 = (uint)((int)c.S1 >> 8);
        if(Pgxp.CpuTracking)PgxpCpu.Sra(21, 17, 8, c.S5, src);
        lhs = c.S5; rhs = c.S5;
        product = (long)(int)lhs * (long)(int)rhs;
        c.LO = (uint)product; c.HI = (uint)(product >> 32);
        if(Pgxp.CpuTracking)PgxpCpu.Mult(21, 21, c.HI, c.LO, lhs, rhs, true);
        src = c.V0;
        // The heading is reduced to 12 bits (0..4095), one full turn. Both s4 and s1 hold it from
        // here on.
        c.S4 = c.V0 & 4095u;
        if(Pgxp.CpuTracking)PgxpCpu.Andi(20, 2, (ushort)4095, c.S4, src);
        // s4 keeps the unmodified heading for both window tests below, while s1 is replaced step
        // by step by the eased values.
        c.S1 = c.S4;
        if(Pgxp.CpuTracking)PgxpCpu.Move(17, 20, c.S1);
        c.T0 = c.LO;
        if(Pgxp.CpuTracking)PgxpCpu.Mflo(8, c.T0, c.LO);
        lhs = c.V1; rhs = c.T0;
        // a0 = (z >> 8)² + (x >> 8)², taken from v1 and from the second LO. Only the low words are
        // added, so the sum wraps if both squares are large.
        c.A0 = lhs + rhs;
        if(Pgxp.CpuTracking)PgxpCpu.Add(4, 3, 8, c.A0, lhs, rhs);
        c.RA = 2147628192u;
        if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
        // func_8003D9DC takes the sum in a0 and returns its result in v0, which is rescaled just
        // below.
        func_8003D9DC(c, m);
        src = c.V0;
        // The result of func_8003D9DC is shifted back left by 8. This puts the distance-like value
        // in s5 on the same scale as the thresholds below.
        c.S5 = c.V0 << 8;
        if(Pgxp.CpuTracking)PgxpCpu.Sll(21, 2, 8, c.S5, src);
        c.V0 = 1245184u;
        if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
        src = c.V0;
        c.V0 = c.V0 | 34816u;
        if(Pgxp.CpuTracking)PgxpCpu.Ori(2, 2, (ushort)34816, c.V0, src);
        // 1245184 | 34816 = 1280000. Only when s5 exceeds this does the heading window test run.
        lhs = c.V0;
        rhs = c.S5;
        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
        if(Pgxp.CpuTracking)PgxpCpu.Slt(2, 2, 21, c.V0, lhs, rhs);
        // baseReady starts false. Unless the window test below sets it, v0 is reloaded with
        // 0x80060000 before the state block is addressed.
        baseReady = false;
        // When s5 is 1280000 or less, the window test and the first func_80023B68 call are
        // skipped, and control goes straight to the state-block update.
        if (c.V0 == 0u)
        {
            c.V0 = 806092800u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 806092800u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
            src = c.V0;
            c.V0 = c.V0 | 769u;
            if(Pgxp.CpuTracking)PgxpCpu.Ori(2, 2, (ushort)769, c.V0, src);
            // Multiplying by 0x300C0301 and taking HI >> 7 divides by 682: 2^39 / 682 ≈ 806093569,
            // which is that constant. Subtracting the sign word (s4 >> 31) rounds toward zero for
            // negative inputs.
            lhs = c.S4; rhs = c.V0;
            product = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)product; c.HI = (uint)(product >> 32);
            if(Pgxp.CpuTracking)PgxpCpu.Mult(20, 2, c.HI, c.LO, lhs, rhs, true);
            src = c.S4;
            // After the 4095 mask, s4 is in 0..4095, so this sign word is 0 and the rounding
            // correction subtracts nothing.
            c.V0 = (uint)((int)c.S4 >> 31);
            if(Pgxp.CpuTracking)PgxpCpu.Sra(2, 20, 31, c.V0, src);
            c.T1 = c.HI;
            if(Pgxp.CpuTracking)PgxpCpu.Mfhi(9, c.T1, c.HI);
            src = c.T1;
            // Trace for s4 = 4095: HI is 768, and 768 >> 7 = 6, so the quotient is 6 and the
            // remainder is 4095 − 4092 = 3.
            c.V1 = (uint)((int)c.T1 >> 7);
            if(Pgxp.CpuTracking)PgxpCpu.Sra(3, 9, 7, c.V1, src);
            lhs = c.V1; rhs = c.V0;
            c.A0 = lhs - rhs;
            if(Pgxp.CpuTracking)PgxpCpu.Sub(4, 3, 2, c.A0, lhs, rhs);
            src = c.A0;
            // This shift-and-add chain multiplies the quotient by 682 (5, 85, 340, 341, 682).
            // Subtracting it from s4 gives s4 mod 682. Example: s4 = 1000 gives q = 1 and a
            // remainder of 318.
            c.V0 = c.A0 << 2;
            if(Pgxp.CpuTracking)PgxpCpu.Sll(2, 4, 2, c.V0, src);
            lhs = c.V0; rhs = c.A0;
            c.V0 = lhs + rhs;
            if(Pgxp.CpuTracking)PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            src = c.V0;
            c.V1 = c.V0 << 4;
            if(Pgxp.CpuTracking)PgxpCpu.Sll(3, 2, 4, c.V1, src);
            lhs = c.V0; rhs = c.V1;
            c.V0 = lhs + rhs;
            if(Pgxp.CpuTracking)PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            src = c.V0;
            c.V0 = c.V0 << 2;
            if(Pgxp.CpuTracking)PgxpCpu.Sll(2, 2, 2, c.V0, src);
            lhs = c.V0; rhs = c.A0;
            c.V0 = lhs + rhs;
            if(Pgxp.CpuTracking)PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            src = c.V0;
            c.V0 = c.V0 << 1;
            if(Pgxp.CpuTracking)PgxpCpu.Sll(2, 2, 1, c.V0, src);
            lhs = c.S4; rhs = c.V0;
            c.A0 = lhs - rhs;
            // a0 is now the remainder r, which lies in 0..681 for a heading in 0..4095.
            if(Pgxp.CpuTracking)PgxpCpu.Sub(4, 20, 2, c.A0, lhs, rhs);
            src = c.A0;
            // The unsigned compare (r − 228) < 227 is true only for remainders 228..454. A single
            // compare covers both ends, because r < 228 wraps to a large unsigned value.
            c.V0 = c.A0 - 228u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(2, 4, (short)(-228), c.V0, src);
            src = c.V0;
            // Examples: remainder 300 gives 72, which is below 227 and so inside. Remainder 100
            // gives 100 − 228, which wraps to a huge unsigned value and so is outside. Remainder
            // 455 gives exactly 227, which also fails.
            c.V0 = (uint)(c.V0 < 227u ? 1 : 0);
            if(Pgxp.CpuTracking)PgxpCpu.Sltiu(2, 2, (ushort)227, c.V0, src);
            if (c.V0 != 0u)
            {
                // Inside the window, v0 already holds 0x80060000, so baseReady lets the join use
                // it without loading it again. The first func_80023B68 call is skipped.
                c.V0 = 2147876864u;
                if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
                baseReady = true;
            }
            else
            {
                c.V0 = 2147876864u;
                if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
                // a2 = 1 serves both as the shift count for the halving below and as the default
                // third argument for func_80023B68.
                c.A2 = 1u;
                if(Pgxp.CpuTracking)PgxpCpu.Const(6, c.A2);
                c.V0 = 2147876864u;
                if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
                src = c.V0;
                // v0 = 0x80060000 + 23696 is the block whose +224 and +228 words are compared. The
                // same block later receives +248 and supplies +204, +212, +132 and +140.
                c.V0 = c.V0 + 23696u;
                if(Pgxp.CpuTracking)PgxpCpu.Addi(2, 2, (short)23696, c.V0, src);
                c.V1 = mem.ReadU32(c.V0 + 228u);
                if(Pgxp.CpuTracking)PgxpCpu.Lw(3, c.V0 + 228u, c.V1);
                // The address is formed from v0 before v0 is replaced, so the +224 load can reuse
                // the register that held the base.
                c.V0 = mem.ReadU32(c.V0 + 224u);
                if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 + 224u, c.V0);
                src = c.A2;
                lhs = c.V1;
                // a2 is 1 here, so this is an arithmetic halving of the +228 word before it is
                // compared with the +224 word.
                c.V1 = (uint)((int)lhs >> ((int)src & 31));
                if(Pgxp.CpuTracking)PgxpCpu.Sra(3, 3, (int)src & 31, c.V1, lhs);
                lhs = c.V0;
                rhs = c.V1;
                // Example: +228 = 1000 and +224 = 400 give 400 < 500, so a2 stays 1. With +224 =
                // 600 the test fails, and a2 becomes 2.
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if(Pgxp.CpuTracking)PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                // Both arms pass s2 + 208 to func_80023B68 with a0 = 1024. a2 becomes 2 only when
                // the +224 word is not below half of the +228 word.
                if (c.V0 != 0u)
                {
                    src = c.S2;
                    // s2 + 208 is 0x80060000 − 14484.
                    c.A1 = c.S2 + 208u;
                    if(Pgxp.CpuTracking)PgxpCpu.Addi(5, 18, (short)208, c.A1, src);
                }
                else
                {
                    src = c.S2;
                    c.A1 = c.S2 + 208u;
                    if(Pgxp.CpuTracking)PgxpCpu.Addi(5, 18, (short)208, c.A1, src);
                    c.A2 = 2u;
                    if(Pgxp.CpuTracking)PgxpCpu.Const(6, c.A2);
                }
                // a0 is 1024 in both func_80023B68 calls of this routine.
                c.A0 = 1024u;
                if(Pgxp.CpuTracking)PgxpCpu.Const(4, c.A0);
                c.RA = 2147628336u;
                if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
                func_80023B68(c, m);
                // A nonzero result leaves the routine early. It marks the byte at s2 − 93, runs
                // three helper routines on the target, and skips all of the view updates below.
                if (c.V0 == 0u)
                {
                    c.V0 = 1u;
                    if(Pgxp.CpuTracking)PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 1u;
                    if(Pgxp.CpuTracking)PgxpCpu.Const(2, c.V0);
                    // s2 − 93 is 0x80060000 − 14785, which is byte +11 of the state block at
                    // 0x80060000 − 14796. It receives the constant 1.
                    mem.WriteU8(c.S2 - 93u, (byte)c.V0);
                    if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.S2 - 93u, c.V0);
                    c.A0 = c.S6;
                    if(Pgxp.CpuTracking)PgxpCpu.Move(4, 22, c.A0);
                    c.RA = 2147628356u;
                    if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
                    // func_80024E80 and func_80023A94 both get the target pointer from s6.
                    // func_80023A94 also gets a1 = 1.
                    func_80024E80(c, m);
                    c.RA = 2147628364u;
                    if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
                    func_8002513C(c, m);
                    c.A0 = c.S6;
                    if(Pgxp.CpuTracking)PgxpCpu.Move(4, 22, c.A0);
                    c.A1 = 1u;
                    if(Pgxp.CpuTracking)PgxpCpu.Const(5, c.A1);
                    c.RA = 2147628376u;
                    if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
                    func_80023A94(c, m);
                    // The early exit must still restore the frame exactly as the normal exit does.
                    RestoreFrame_800233DC(c, mem);
                    return;
                }
            }
        }
        // Paths that set baseReady skip this reload. All other paths reach the state-block code
        // with v0 = 0x80060000.
        if (!baseReady)
        {
            c.V0 = 2147876864u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
        }
        src = c.V0;
        // v1 = 0x80060000 − 14796 is the state block. Its +10 flag and its +16, +20, +24 and +28
        // words are all reached through v1 in this part.
        c.V1 = c.V0 - 14796u;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(3, 2, (short)(-14796), c.V1, src);
        // The byte at +10 of the state block at base − 14796 is a sign-extended flag. Its two
        // values select different distance thresholds, giving hysteresis.
        c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 10);
        if(Pgxp.CpuTracking)PgxpCpu.Invalidate(2);
        // baseReady is reset so it describes only the flag update that follows.
        baseReady = false;
        if (c.V0 == 0u)
        {
            // 131072 | 2528 = 133600. When the flag is clear and s5 is at or below this, the flag
            // is set and the current heading is latched into +28.
            c.V0 = 131072u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
            src = c.V0;
            c.V0 = c.V0 | 2528u;
            if(Pgxp.CpuTracking)PgxpCpu.Ori(2, 2, (ushort)2528, c.V0, src);
            lhs = c.V0;
            rhs = c.S5;
            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
            if(Pgxp.CpuTracking)PgxpCpu.Slt(2, 2, 21, c.V0, lhs, rhs);
            // Example: s5 = 140000 is above 133600, so a clear flag stays clear. s5 = 120000 sets
            // it.
            if (c.V0 != 0u)
            {
                // Nothing is written on this path, and v0 already holds the base for the reread
                // below.
                c.V0 = 2147876864u;
                if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
                baseReady = true;
            }
            else
            {
                c.V0 = 2147876864u;
                if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
                c.V0 = 1u;
                if(Pgxp.CpuTracking)PgxpCpu.Const(2, c.V0);
                // The flag and the +28 latch are both written through v1, the same block the flag
                // was read from.
                mem.WriteU8(c.V1 + 10, (byte)c.V0);
                if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.V1 + 10, c.V0);
                // s1 still holds the raw masked heading here, so +28 latches the heading computed
                // in this call.
                mem.WriteU32(c.V1 + 28, c.S1);
                if(Pgxp.CpuTracking)PgxpCpu.Sw(17, c.V1 + 28, c.S1);
            }
        }
        else
        {
            // 131072 | 16463 = 147535. When the flag is set and s5 rises above this, the flag
            // clears, +16 becomes 1024, +20 becomes 0 and +24 becomes −1. The flag is set at or
            // below 133600 and cleared only above 147535, so between the two it keeps its value.
            c.V0 = 131072u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
            src = c.V0;
            c.V0 = c.V0 | 16463u;
            if(Pgxp.CpuTracking)PgxpCpu.Ori(2, 2, (ushort)16463, c.V0, src);
            lhs = c.V0;
            rhs = c.S5;
            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
            if(Pgxp.CpuTracking)PgxpCpu.Slt(2, 2, 21, c.V0, lhs, rhs);
            // At or below 147535, the set flag and its latched +28 are kept. v0 gets 1024, but
            // nothing is stored on this path.
            if (c.V0 == 0u)
            {
                c.V0 = 1024u;
                if(Pgxp.CpuTracking)PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 1024u;
                if(Pgxp.CpuTracking)PgxpCpu.Const(2, c.V0);
                // +16 becomes 1024. Because the flag is cleared in the same step, the reread below
                // finds it clear and reads this +16 at once, passing 1024 >> 2 = 256 as the rate.
                mem.WriteU32(c.V1 + 16, c.V0);
                if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.V1 + 16, c.V0);
                c.V0 = uint.MaxValue;
                if(Pgxp.CpuTracking)PgxpCpu.Const(2, c.V0);
                // The flag byte is cleared along with +20. +24 receives −1 from v0, which was set
                // just above.
                mem.WriteU8(c.V1 + 10, (byte)0);
                if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.V1 + 10, 0u);
                mem.WriteU32(c.V1 + 20, 0u);
                if(Pgxp.CpuTracking)PgxpCpu.Sw(0, c.V1 + 20, 0u);
                mem.WriteU32(c.V1 + 24, c.V0);
                if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.V1 + 24, c.V0);
            }
        }
        if (!baseReady)
        {
            c.V0 = 2147876864u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
        }
        src = c.V0;
        c.V1 = c.V0 - 14796u;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(3, 2, (short)(-14796), c.V1, src);
        c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 10);
        if(Pgxp.CpuTracking)PgxpCpu.Invalidate(2);
        // The flag is read again after the updates above, so a change made in this call takes
        // effect at once.
        if (c.V0 == 0u)
        {
            c.V0 = 2147876864u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
            // +16 is the rate for easing toward +28. The arithmetic shift below keeps its sign.
            c.A2 = mem.ReadU32(c.V1 + 16);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(6, c.V1 + 16, c.A2);
            // A zero rate at +16 leaves the latched heading at +28 unchanged.
            if (c.A2 == 0u)
            {
                c.S0 = 2147876864u;
                if(Pgxp.CpuTracking)PgxpCpu.Lui(16, c.S0);
            }
            else
            {
                c.S0 = 2147876864u;
                if(Pgxp.CpuTracking)PgxpCpu.Lui(16, c.S0);
                c.V0 = mem.ReadU32(c.V1 + 28);
                if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V1 + 28, c.V0);
                lhs = c.V0; rhs = c.S1;
                c.A0 = lhs - rhs;
                if(Pgxp.CpuTracking)PgxpCpu.Sub(4, 2, 17, c.A0, lhs, rhs);
                c.A0 = c.S1;
                if(Pgxp.CpuTracking)PgxpCpu.Move(4, 17, c.A0);
                src = c.S0;
                // The +28 store after the call is addressed through s0 because, under the MIPS
                // convention, s registers keep their value across calls while v1 does not.
                c.S0 = c.S0 - 14796u;
                if(Pgxp.CpuTracking)PgxpCpu.Addi(16, 16, (short)(-14796), c.S0, src);
                c.A1 = mem.ReadU32(c.S0 + 28);
                if(Pgxp.CpuTracking)PgxpCpu.Lw(5, c.S0 + 28, c.A1);
                src = c.A2;
                // The rate is divided by 4 (arithmetic shift) before func_80031E10 moves the +28
                // value toward the current heading, s1. The result is written back to +28 and
                // becomes the new s1.
                c.A2 = (uint)((int)c.A2 >> 2);
                if(Pgxp.CpuTracking)PgxpCpu.Sra(6, 6, 2, c.A2, src);
                c.RA = 2147628564u;
                if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
                func_80031E10(c, m);
                // The v0 from func_80031E10 replaces s1, so every later step works from the eased
                // heading.
                c.S1 = c.V0;
                if(Pgxp.CpuTracking)PgxpCpu.Move(17, 2, c.S1);
                mem.WriteU32(c.S0 + 28, c.S1);
                if(Pgxp.CpuTracking)PgxpCpu.Sw(17, c.S0 + 28, c.S1);
            }
            // Both arms leave s0 = 0x80060000 − 14796 for the +104, +96 and +32 accesses that
            // follow.
            c.V0 = 2147876864u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
            src = c.V0;
            c.S0 = c.V0 - 14796u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(16, 2, (short)(-14796), c.S0, src);
        }
        else
        {
            c.V0 = 2147876864u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
            // While the flag is set, the latched +28 heading replaces the live heading.
            c.S1 = mem.ReadU32(c.V1 + 28);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(17, c.V1 + 28, c.S1);
            src = c.V0;
            c.S0 = c.V0 - 14796u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(16, 2, (short)(-14796), c.S0, src);
        }
        // +104 of the state block is the rate for the second easing step. It is read again later
        // to scale the +4 slot and the final correction.
        c.A2 = mem.ReadU32(c.S0 + 104);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(6, c.S0 + 104, c.A2);
        // A zero at +104 skips the second smoothing step, which targets the +96 value with rate
        // (+104) >> 2.
        if (c.A2 == 0u)
        {
            c.A0 = c.S1;
            if(Pgxp.CpuTracking)PgxpCpu.Move(4, 17, c.A0);
        }
        else
        {
            c.A0 = c.S1;
            if(Pgxp.CpuTracking)PgxpCpu.Move(4, 17, c.A0);
            // a0 is the current heading and a1 is the +96 word. a2 = (+104) >> 2, so a +104 of
            // 1024 passes 256.
            c.A1 = mem.ReadU32(c.S0 + 96);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(5, c.S0 + 96, c.A1);
            src = c.A2;
            c.A2 = (uint)((int)c.A2 >> 2);
            if(Pgxp.CpuTracking)PgxpCpu.Sra(6, 6, 2, c.A2, src);
            c.RA = 2147628608u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
            func_80031E10(c, m);
            // Unlike the +28 step, this result is kept only in s1 and is not written back to +96.
            c.S1 = c.V0;
            if(Pgxp.CpuTracking)PgxpCpu.Move(17, 2, c.S1);
        }
        c.V0 = 2147876864u;
        if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
        src = c.V0;
        // s2 now points at 0x80060000 + 23696 for the rest of the routine. The −14692 value it
        // held is not used again.
        c.S2 = c.V0 + 23696u;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(18, 2, (short)23696, c.S2, src);
        // The heading chosen so far is published at s2 + 276 before the +32 smoothing. That store
        // holds the value before func_80031E10 at rate 128.
        mem.WriteU32(c.S2 + 276, c.S1);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(17, c.S2 + 276, c.S1);
        // a0 is the +32 word, the output this step stored on its last run. v0 = 4097 is the
        // sentinel it is compared with.
        c.A0 = mem.ReadU32(c.S0 + 32);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(4, c.S0 + 32, c.A0);
        c.V0 = 4097u;
        if(Pgxp.CpuTracking)PgxpCpu.Const(2, c.V0);
        // A value of 4097 at +32 means there is no previous angle, so the heading is taken
        // directly. Otherwise it is eased from the +32 value at rate 128. Either way, +32 receives
        // the result.
        if (c.A0 == c.V0)
        {
            // In the sentinel case a1 is set but no call follows, so s1 passes straight through to
            // the +32 store.
            c.A1 = c.S1;
            if(Pgxp.CpuTracking)PgxpCpu.Move(5, 17, c.A1);
        }
        else
        {
            c.A1 = c.S1;
            if(Pgxp.CpuTracking)PgxpCpu.Move(5, 17, c.A1);
            // The rate of 128 is fixed here and is not read from the state block.
            c.A2 = 128u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(6, c.A2);
            c.RA = 2147628648u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
            func_80031E10(c, m);
            c.S1 = c.V0;
            if(Pgxp.CpuTracking)PgxpCpu.Move(17, 2, c.S1);
        }
        // a0 and a1 for the second ratan2 are loaded before the +32 store, which writes into the
        // state block and does not touch these words.
        c.A0 = mem.ReadU32(c.S2 + 132);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(4, c.S2 + 132, c.A0);
        c.A1 = mem.ReadU32(c.S2 + 140);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(5, c.S2 + 140, c.A1);
        mem.WriteU32(c.S0 + 32, c.S1);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(17, c.S0 + 32, c.S1);
        c.RA = 2147628668u;
        if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
        // The second ratan2 uses the +132 and +140 words. Its result is masked to 0..4095 and
        // subtracted from the chosen heading.
        ratan2(c, m);
        src = c.V0;
        c.V0 = c.V0 & 4095u;
        if(Pgxp.CpuTracking)PgxpCpu.Andi(2, 2, (ushort)4095, c.V0, src);
        lhs = c.S1; rhs = c.V0;
        // d = s1 − the masked second angle: the eased heading minus the angle from the +132 and
        // +140 words.
        c.V1 = lhs - rhs;
        if(Pgxp.CpuTracking)PgxpCpu.Sub(3, 17, 2, c.V1, lhs, rhs);
        src = c.V1;
        // The difference is wrapped into −2048..2048. Anything above 2048 loses 4096, and anything
        // below −2048 gains 4096. Example: 4000 − 100 = 3900 becomes −196.
        c.V0 = (uint)((int)c.V1 < 2049 ? 1 : 0);
        if(Pgxp.CpuTracking)PgxpCpu.Slti(2, 3, (short)2049, c.V0, src);
        if (c.V0 != 0u)
        {
            src = c.V1;
            // When d is below 2049, this arm only checks the lower bound, and v1 is left as it is.
            c.V0 = (uint)((int)c.V1 < -2048 ? 1 : 0);
            if(Pgxp.CpuTracking)PgxpCpu.Slti(2, 3, (short)(-2048), c.V0, src);
        }
        else
        {
            src = c.V1;
            c.V0 = (uint)((int)c.V1 < -2048 ? 1 : 0);
            if(Pgxp.CpuTracking)PgxpCpu.Slti(2, 3, (short)(-2048), c.V0, src);
            src = c.V1;
            // Trace: d = 3000 fails the first test and becomes −1096 here. −1096 is not below
            // −2048, so nothing further changes.
            c.V1 = c.V1 - 4096u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(3, 3, (short)(-4096), c.V1, src);
            src = c.V1;
            c.V0 = (uint)((int)c.V1 < -2048 ? 1 : 0);
            if(Pgxp.CpuTracking)PgxpCpu.Slti(2, 3, (short)(-2048), c.V0, src);
        }
        if (c.V0 == 0u)
        {
            src = c.V1;
            c.V0 = c.V1 + 2u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(2, 3, (short)2, c.V0, src);
        }
        else
        {
            src = c.V1;
            c.V0 = c.V1 + 2u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(2, 3, (short)2, c.V0, src);
            src = c.V1;
            // Trace: d = −3000 passes the first test, is below −2048, and becomes 1096 here. v0 is
            // then recomputed from the new d for the dead-zone test.
            c.V1 = c.V1 + 4096u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(3, 3, (short)4096, c.V1, src);
            src = c.V1;
            c.V0 = c.V1 + 2u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(2, 3, (short)2, c.V0, src);
        }
        src = c.V0;
        // (d + 2) < 5 unsigned holds only for d in −2..2. That dead zone stores 0 at +248.
        // Otherwise +248 becomes 2 for a positive d and 1 for a negative one.
        c.V0 = (uint)(c.V0 < 5u ? 1 : 0);
        if(Pgxp.CpuTracking)PgxpCpu.Sltiu(2, 2, (ushort)5, c.V0, src);
        if (c.V0 == 0u)
        {
            // v1 now holds the wrapped d, and its sign alone chooses between code 2 and code 1.
            if ((int)c.V1 >= 0)
            {
                c.V0 = 2u;
                if(Pgxp.CpuTracking)PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 2u;
                if(Pgxp.CpuTracking)PgxpCpu.Const(2, c.V0);
                c.V0 = 1u;
                if(Pgxp.CpuTracking)PgxpCpu.Const(2, c.V0);
            }
            // The code is stored as a full word at 0x80060000 + 23696 + 248.
            mem.WriteU32(c.S2 + 248, c.V0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.S2 + 248, c.V0);
        }
        else
        {
            mem.WriteU32(c.S2 + 248, 0u);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(0, c.S2 + 248, 0u);
        }
        c.V0 = 2147876864u;
        if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
        src = c.V0;
        c.A2 = c.V0 + 23696u;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(6, 2, (short)23696, c.A2, src);
        // The +248 word is read back from memory instead of being kept in a register, and the
        // branch below tests this stored value.
        c.V0 = mem.ReadU32(c.A2 + 248);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.A2 + 248, c.V0);
        // A nonzero +248 value turns |d| into an offset. ((|d| << 3) + |d|) << 9 >> 8 equals
        // 18·|d|. Example: d = −100 gives 1800.
        if (c.V0 != 0u)
        {
            if ((int)c.V1 >= 0)
            {
                src = c.V1;
                c.V0 = c.V1 << 3;
                if(Pgxp.CpuTracking)PgxpCpu.Sll(2, 3, 3, c.V0, src);
            }
            else
            {
                src = c.V1;
                c.V0 = c.V1 << 3;
                if(Pgxp.CpuTracking)PgxpCpu.Sll(2, 3, 3, c.V0, src);
                // In the negative arm, v1 is negated to |d| before the shifts, so both addends
                // hold |d| at the add.
                lhs = 0u; rhs = c.V1;
                c.V1 = lhs - rhs;
                if(Pgxp.CpuTracking)PgxpCpu.Sub(3, 0, 3, c.V1, lhs, rhs);
                src = c.V1;
                c.V0 = c.V1 << 3;
                if(Pgxp.CpuTracking)PgxpCpu.Sll(2, 3, 3, c.V0, src);
            }
            lhs = c.V0; rhs = c.V1;
            c.V0 = lhs + rhs;
            if(Pgxp.CpuTracking)PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            src = c.V0;
            c.V0 = c.V0 << 9;
            if(Pgxp.CpuTracking)PgxpCpu.Sll(2, 2, 9, c.V0, src);
            src = c.V0;
            // After wrapping, |d| is at most 2048, so 9·|d| << 9 is at most 9437184 and fits in a
            // signed word. a1 therefore reaches at most 36864.
            c.A1 = (uint)((int)c.V0 >> 8);
            if(Pgxp.CpuTracking)PgxpCpu.Sra(5, 2, 8, c.A1, src);
            src = c.SP;
            // a0 = sp+16 points to the four-word block stored below. The stores come after a0 is
            // set and before the call.
            c.A0 = c.SP + 16;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(4, 29, (short)16, c.A0, src);
            c.V0 = 2147876864u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
            src = c.V0;
            c.S2 = c.V0 + 23696u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(18, 2, (short)23696, c.S2, src);
            src = c.SP;
            // s3 = sp+136 is kept in an s register so the same output slot can be passed to both
            // func_800260B4 calls and read after them.
            c.S3 = c.SP + 136;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(19, 29, (short)136, c.S3, src);
            c.V0 = mem.ReadU32(c.S2 + 204);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.S2 + 204, c.V0);
            c.V1 = mem.ReadU32(c.S2 + 212);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(3, c.S2 + 212, c.V1);
            c.A3 = mem.ReadU32(c.S2 + 224);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(7, c.S2 + 224, c.A3);
            // t0 takes the freshly stored +248 code, which is 1 or 2 on this path, so the block
            // carries that code in its fourth word.
            c.T0 = mem.ReadU32(c.S2 + 248);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(8, c.S2 + 248, c.T0);
            c.A2 = c.S3;
            if(Pgxp.CpuTracking)PgxpCpu.Move(6, 19, c.A2);
            // The four words copied to sp+16..28 form the argument block for func_800260B4, whose
            // second output goes to sp+136.
            mem.WriteU32(c.SP + 16, c.V0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.SP + 16, c.V0);
            mem.WriteU32(c.SP + 20, c.V1);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(3, c.SP + 20, c.V1);
            mem.WriteU32(c.SP + 24, c.A3);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(7, c.SP + 24, c.A3);
            mem.WriteU32(c.SP + 28, c.T0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(8, c.SP + 28, c.T0);
            c.RA = 2147628864u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
            func_800260B4(c, m);
            // s1 keeps the first func_800260B4 result. It decides whether func_80028484 runs and
            // is passed as a1 to the second func_800260B4 call.
            c.S1 = c.V0;
            if(Pgxp.CpuTracking)PgxpCpu.Move(17, 2, c.S1);
            // argsLoaded becomes true only when the second func_800260B4 call ran and a0..a2 for
            // func_800215E8 were taken from sp+32, sp+36 and sp+136.
            bool argsLoaded = false;
            // When func_800260B4 returns nonzero, func_80028484 fills sp+32..44. If that also
            // succeeds, +248 is overwritten from sp+44 and func_800260B4 runs again. The sp+32 and
            // sp+36 words then replace the +204 and +212 inputs.
            if (c.S1 == 0u)
            {
                src = c.SP;
                c.A0 = c.SP + 16;
                if(Pgxp.CpuTracking)PgxpCpu.Addi(4, 29, (short)16, c.A0, src);
            }
            else
            {
                src = c.SP;
                c.A0 = c.SP + 16;
                if(Pgxp.CpuTracking)PgxpCpu.Addi(4, 29, (short)16, c.A0, src);
                src = c.SP;
                // s0 = sp+32 is the output block for func_80028484 and then the input block for
                // the second func_800260B4 call, laid out like sp+16..28.
                c.S0 = c.SP + 32;
                if(Pgxp.CpuTracking)PgxpCpu.Addi(16, 29, (short)32, c.S0, src);
                c.A1 = c.S0;
                if(Pgxp.CpuTracking)PgxpCpu.Move(5, 16, c.A1);
                c.RA = 2147628888u;
                if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
                func_80028484(c, m);
                if (c.V0 == 0u)
                {
                    c.A0 = c.S0;
                    if(Pgxp.CpuTracking)PgxpCpu.Move(4, 16, c.A0);
                }
                else
                {
                    c.A0 = c.S0;
                    if(Pgxp.CpuTracking)PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = c.S1;
                    if(Pgxp.CpuTracking)PgxpCpu.Move(5, 17, c.A1);
                    // sp+44 is the fourth word of the sp+32 block, the same position the +248 code
                    // had at sp+28 in the first block.
                    c.V0 = mem.ReadU32(c.SP + 44);
                    if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.SP + 44, c.V0);
                    c.A2 = c.S3;
                    if(Pgxp.CpuTracking)PgxpCpu.Move(6, 19, c.A2);
                    mem.WriteU32(c.S2 + 248, c.V0);
                    if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.S2 + 248, c.V0);
                    c.RA = 2147628916u;
                    if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
                    // This call takes a0 = sp+32 instead of sp+16 and writes sp+136 again, so the
                    // sp+136 word read below is this second call's output.
                    func_800260B4(c, m);
                    c.A0 = mem.ReadU32(c.SP + 32);
                    if(Pgxp.CpuTracking)PgxpCpu.Lw(4, c.SP + 32, c.A0);
                    c.A1 = mem.ReadU32(c.SP + 36);
                    if(Pgxp.CpuTracking)PgxpCpu.Lw(5, c.SP + 36, c.A1);
                    c.A2 = mem.ReadU32(c.SP + 136);
                    if(Pgxp.CpuTracking)PgxpCpu.Lw(6, c.SP + 136, c.A2);
                    argsLoaded = true;
                }
            }
            if (!argsLoaded)
            {
                // Without the second call, func_800215E8 gets the +204 and +212 words and the
                // sp+136 word from the first func_800260B4 call.
                c.V0 = 2147876864u;
                if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
                src = c.V0;
                c.V0 = c.V0 + 23696u;
                if(Pgxp.CpuTracking)PgxpCpu.Addi(2, 2, (short)23696, c.V0, src);
                c.A0 = mem.ReadU32(c.V0 + 204);
                if(Pgxp.CpuTracking)PgxpCpu.Lw(4, c.V0 + 204, c.A0);
                c.A1 = mem.ReadU32(c.V0 + 212);
                if(Pgxp.CpuTracking)PgxpCpu.Lw(5, c.V0 + 212, c.A1);
                c.A2 = mem.ReadU32(c.SP + 136);
                if(Pgxp.CpuTracking)PgxpCpu.Lw(6, c.SP + 136, c.A2);
            }
        }
        else
        {
            // When +248 is 0, the +204, +212 and +224 words go to func_800215E8 unchanged, and no
            // offset is applied.
            c.A0 = mem.ReadU32(c.A2 + 204);
            // a2 still holds 0x80060000 + 23696 and serves as the address for all three loads. It
            // is overwritten last, by the +224 word.
            if(Pgxp.CpuTracking)PgxpCpu.Lw(4, c.A2 + 204, c.A0);
            c.A1 = mem.ReadU32(c.A2 + 212);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(5, c.A2 + 212, c.A1);
            c.A2 = mem.ReadU32(c.A2 + 224);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(6, c.A2 + 224, c.A2);
        }
        // a3 = 0 is the fourth argument to func_800215E8 on every path.
        c.A3 = 0u;
        if(Pgxp.CpuTracking)PgxpCpu.Move(7, 0, c.A3);
        c.RA = 2147628984u;
        if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
        func_800215E8(c, m);
        c.V0 = 2147876864u;
        if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
        src = c.V0;
        // a1 = 0x80060000 − 14796 stays unchanged in a1 until the second window test, where it is
        // used to form s0.
        c.A1 = c.V0 - 14796u;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(5, 2, (short)(-14796), c.A1, src);
        c.A2 = mem.ReadU32(c.A1 + 104);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(6, c.A1 + 104, c.A2);
        // A zero +104 rate leaves the +4 slot unchanged.
        if (c.A2 == 0u)
        {
            c.A0 = 2147876864u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(4, c.A0);
        }
        else
        {
            c.A0 = 2147876864u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(4, c.A0);
            src = c.A0;
            // a0 = 0x80060000 + 23792, the x, y, z block. Only its +4 word is changed by this
            // step.
            c.A0 = c.A0 + 23792u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(4, 4, (short)23792, c.A0, src);
            src = c.A2;
            // This chain computes a2·103600: 7, 231, 924, 925, 6475, 103600. After >> 10 that is
            // about 101.17·a2. Example: a2 = 1024 subtracts 103600 from the +4 word.
            c.V0 = c.A2 << 3;
            if(Pgxp.CpuTracking)PgxpCpu.Sll(2, 6, 3, c.V0, src);
            lhs = c.V0; rhs = c.A2;
            c.V0 = lhs - rhs;
            if(Pgxp.CpuTracking)PgxpCpu.Sub(2, 2, 6, c.V0, lhs, rhs);
            src = c.V0;
            c.V1 = c.V0 << 5;
            if(Pgxp.CpuTracking)PgxpCpu.Sll(3, 2, 5, c.V1, src);
            lhs = c.V0; rhs = c.V1;
            c.V0 = lhs + rhs;
            if(Pgxp.CpuTracking)PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            src = c.V0;
            c.V0 = c.V0 << 2;
            if(Pgxp.CpuTracking)PgxpCpu.Sll(2, 2, 2, c.V0, src);
            lhs = c.V0; rhs = c.A2;
            c.V0 = lhs + rhs;
            if(Pgxp.CpuTracking)PgxpCpu.Add(2, 2, 6, c.V0, lhs, rhs);
            src = c.V0;
            c.V1 = c.V0 << 3;
            if(Pgxp.CpuTracking)PgxpCpu.Sll(3, 2, 3, c.V1, src);
            lhs = c.V1; rhs = c.V0;
            c.V1 = lhs - rhs;
            if(Pgxp.CpuTracking)PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
            src = c.V1;
            c.V1 = c.V1 << 4;
            if(Pgxp.CpuTracking)PgxpCpu.Sll(3, 3, 4, c.V1, src);
            c.V0 = mem.ReadU32(c.A0 + 4);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.A0 + 4, c.V0);
            src = c.V1;
            // The chain's product is shifted right by 10 before the subtraction, so a2 = 512
            // lowers the +4 word by 51800. The product fits in a signed word only while a2 is at
            // most 20728.
            c.V1 = (uint)((int)c.V1 >> 10);
            if(Pgxp.CpuTracking)PgxpCpu.Sra(3, 3, 10, c.V1, src);
            lhs = c.V0; rhs = c.V1;
            c.V0 = lhs - rhs;
            if(Pgxp.CpuTracking)PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            mem.WriteU32(c.A0 + 4, c.V0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.A0 + 4, c.V0);
        }
        c.V0 = 786432u;
        if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
        src = c.V0;
        c.V0 = c.V0 | 32767u;
        if(Pgxp.CpuTracking)PgxpCpu.Ori(2, 2, (ushort)32767, c.V0, src);
        // 786432 | 32767 = 819199. Only a larger s5 enters the blend path. Otherwise s1 stays 0
        // and no blending happens below.
        lhs = c.V0;
        rhs = c.S5;
        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
        if(Pgxp.CpuTracking)PgxpCpu.Slt(2, 2, 21, c.V0, lhs, rhs);
        if (c.V0 == 0u)
        {
            // From here s1 is the blend factor, 0 by default. Its heading value has already been
            // stored to +32 and +276.
            c.S1 = 0u;
            if(Pgxp.CpuTracking)PgxpCpu.Move(17, 0, c.S1);
        }
        else
        {
            c.S1 = 0u;
            if(Pgxp.CpuTracking)PgxpCpu.Move(17, 0, c.S1);
            c.V0 = 806092800u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
            src = c.V0;
            c.V0 = c.V0 | 769u;
            if(Pgxp.CpuTracking)PgxpCpu.Ori(2, 2, (ushort)769, c.V0, src);
            // s4 still holds the unmodified heading, so this test finds the same remainder as the
            // first one.
            lhs = c.S4; rhs = c.V0;
            product = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)product; c.HI = (uint)(product >> 32);
            if(Pgxp.CpuTracking)PgxpCpu.Mult(20, 2, c.HI, c.LO, lhs, rhs, true);
            src = c.S4;
            c.V0 = (uint)((int)c.S4 >> 31);
            if(Pgxp.CpuTracking)PgxpCpu.Sra(2, 20, 31, c.V0, src);
            c.T1 = c.HI;
            if(Pgxp.CpuTracking)PgxpCpu.Mfhi(9, c.T1, c.HI);
            src = c.T1;
            c.V1 = (uint)((int)c.T1 >> 7);
            if(Pgxp.CpuTracking)PgxpCpu.Sra(3, 9, 7, c.V1, src);
            lhs = c.V1; rhs = c.V0;
            c.A0 = lhs - rhs;
            if(Pgxp.CpuTracking)PgxpCpu.Sub(4, 3, 2, c.A0, lhs, rhs);
            src = c.A0;
            c.V0 = c.A0 << 2;
            if(Pgxp.CpuTracking)PgxpCpu.Sll(2, 4, 2, c.V0, src);
            lhs = c.V0; rhs = c.A0;
            c.V0 = lhs + rhs;
            if(Pgxp.CpuTracking)PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            src = c.V0;
            c.V1 = c.V0 << 4;
            if(Pgxp.CpuTracking)PgxpCpu.Sll(3, 2, 4, c.V1, src);
            lhs = c.V0; rhs = c.V1;
            c.V0 = lhs + rhs;
            if(Pgxp.CpuTracking)PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            src = c.V0;
            c.V0 = c.V0 << 2;
            if(Pgxp.CpuTracking)PgxpCpu.Sll(2, 2, 2, c.V0, src);
            lhs = c.V0; rhs = c.A0;
            c.V0 = lhs + rhs;
            if(Pgxp.CpuTracking)PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            src = c.V0;
            c.V0 = c.V0 << 1;
            if(Pgxp.CpuTracking)PgxpCpu.Sll(2, 2, 1, c.V0, src);
            lhs = c.S4; rhs = c.V0;
            c.A0 = lhs - rhs;
            if(Pgxp.CpuTracking)PgxpCpu.Sub(4, 20, 2, c.A0, lhs, rhs);
            src = c.A0;
            // This window test matches the one at the top (remainder 228..454 of heading / 682).
            // Here, though, a result inside the window skips the blend.
            c.V0 = c.A0 - 228u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(2, 4, (short)(-228), c.V0, src);
            src = c.V0;
            c.V0 = (uint)(c.V0 < 227u ? 1 : 0);
            if(Pgxp.CpuTracking)PgxpCpu.Sltiu(2, 2, (ushort)227, c.V0, src);
            if (c.V0 != 0u)
            {
                // Inside the window, a2 = 1 is set but no call follows, and s1 stays 0.
                c.A2 = 1u;
                if(Pgxp.CpuTracking)PgxpCpu.Const(6, c.A2);
            }
            else
            {
                c.A2 = 1u;
                if(Pgxp.CpuTracking)PgxpCpu.Const(6, c.A2);
                c.V0 = 2147876864u;
                if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
                src = c.V0;
                c.V0 = c.V0 + 23696u;
                if(Pgxp.CpuTracking)PgxpCpu.Addi(2, 2, (short)23696, c.V0, src);
                c.V1 = mem.ReadU32(c.V0 + 228u);
                if(Pgxp.CpuTracking)PgxpCpu.Lw(3, c.V0 + 228u, c.V1);
                c.V0 = mem.ReadU32(c.V0 + 224u);
                if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 + 224u, c.V0);
                src = c.A2;
                lhs = c.V1;
                c.V1 = (uint)((int)lhs >> ((int)src & 31));
                if(Pgxp.CpuTracking)PgxpCpu.Sra(3, 3, (int)src & 31, c.V1, lhs);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if(Pgxp.CpuTracking)PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                if (c.V0 != 0u)
                {
                    src = c.A1;
                    // a1 still holds 0x80060000 − 14796, so s0 = 0x80060000 − 14484, the same
                    // address that the first func_80023B68 call received as s2 + 208.
                    c.S0 = c.A1 + 312u;
                    if(Pgxp.CpuTracking)PgxpCpu.Addi(16, 5, (short)312, c.S0, src);
                }
                else
                {
                    src = c.A1;
                    c.S0 = c.A1 + 312u;
                    if(Pgxp.CpuTracking)PgxpCpu.Addi(16, 5, (short)312, c.S0, src);
                    c.A2 = 2u;
                    if(Pgxp.CpuTracking)PgxpCpu.Const(6, c.A2);
                }
                c.A0 = 1024u;
                if(Pgxp.CpuTracking)PgxpCpu.Const(4, c.A0);
                c.A1 = c.S0;
                if(Pgxp.CpuTracking)PgxpCpu.Move(5, 16, c.A1);
                c.RA = 2147629208u;
                if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
                func_80023B68(c, m);
                if (c.V0 == 0u)
                {
                    // s0 survives the call, so it can become a0 for func_80023DBC.
                    c.A0 = c.S0;
                    if(Pgxp.CpuTracking)PgxpCpu.Move(4, 16, c.A0);
                }
                else
                {
                    c.A0 = c.S0;
                    if(Pgxp.CpuTracking)PgxpCpu.Move(4, 16, c.A0);
                    // func_80023DBC gets s0, the target pointer and sp+96. The words read later at
                    // sp+96..112 lie in that block.
                    c.A1 = c.S6;
                    if(Pgxp.CpuTracking)PgxpCpu.Move(5, 22, c.A1);
                    src = c.SP;
                    c.A2 = c.SP + 96;
                    if(Pgxp.CpuTracking)PgxpCpu.Addi(6, 29, (short)96, c.A2, src);
                    c.RA = 2147629228u;
                    if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
                    func_80023DBC(c, m);
                    // A nonzero result here leaves s1 at 0, so no easing or blending is applied.
                    if (c.V0 != 0u)
                    {
                        c.V0 = 4294115328u;
                        if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 4294115328u;
                        if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
                        src = c.V0;
                        c.V0 = c.V0 | 32768u;
                        if(Pgxp.CpuTracking)PgxpCpu.Ori(2, 2, (ushort)32768, c.V0, src);
                        // 0xFFF30000 | 0x8000 is −819200, so s1 = s5 − 819200, the distance past
                        // the threshold. It is clamped to 409600, which is 393216 | 16384.
                        lhs = c.S5; rhs = c.V0;
                        // s5 is above 819199 on this path, so s1 is at least 1 before the clamp.
                        c.S1 = lhs + rhs;
                        if(Pgxp.CpuTracking)PgxpCpu.Add(17, 21, 2, c.S1, lhs, rhs);
                        c.V0 = 393216u;
                        if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
                        src = c.V0;
                        c.V0 = c.V0 | 16384u;
                        if(Pgxp.CpuTracking)PgxpCpu.Ori(2, 2, (ushort)16384, c.V0, src);
                        lhs = c.V0;
                        rhs = c.S1;
                        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if(Pgxp.CpuTracking)PgxpCpu.Slt(2, 2, 17, c.V0, lhs, rhs);
                        // Values up to 409600 pass unchanged, and larger ones are replaced by
                        // 409600 in the other arm. Both arms load the high half of the divisor
                        // constant into v1.
                        if (c.V0 == 0u)
                        {
                            c.V1 = 1374355456u;
                            if(Pgxp.CpuTracking)PgxpCpu.Lui(3, c.V1);
                        }
                        else
                        {
                            c.V1 = 1374355456u;
                            if(Pgxp.CpuTracking)PgxpCpu.Lui(3, c.V1);
                            c.S1 = 393216u;
                            if(Pgxp.CpuTracking)PgxpCpu.Lui(17, c.S1);
                            src = c.S1;
                            c.S1 = c.S1 | 16384u;
                            if(Pgxp.CpuTracking)PgxpCpu.Ori(17, 17, (ushort)16384, c.S1, src);
                        }
                        src = c.V1;
                        c.V1 = c.V1 | 34079u;
                        if(Pgxp.CpuTracking)PgxpCpu.Ori(3, 3, (ushort)34079, c.V1, src);
                        src = c.S1;
                        // Example: s5 = 1000000 gives s1 = 180800, and 180800 · 256 / 409600 =
                        // 113. At the clamp, 409600 << 8 = 104857600, which still fits in a signed
                        // word.
                        c.V0 = c.S1 << 8;
                        if(Pgxp.CpuTracking)PgxpCpu.Sll(2, 17, 8, c.V0, src);
                        lhs = c.V0; rhs = c.V1;
                        // 0x51EB851F · (s1 << 8), with HI >> 17 minus the sign word, divides by
                        // 1600 toward zero. The clamp value 409600 gives 256, so s1 ends in
                        // 0..256.
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product; c.HI = (uint)(product >> 32);
                        if(Pgxp.CpuTracking)PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
                        src = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 31);
                        if(Pgxp.CpuTracking)PgxpCpu.Sra(2, 2, 31, c.V0, src);
                        c.T1 = c.HI;
                        if(Pgxp.CpuTracking)PgxpCpu.Mfhi(9, c.T1, c.HI);
                        src = c.T1;
                        c.V1 = (uint)((int)c.T1 >> 17);
                        if(Pgxp.CpuTracking)PgxpCpu.Sra(3, 9, 17, c.V1, src);
                        lhs = c.V1; rhs = c.V0;
                        // The sign word is 0 here because s1 << 8 is positive, so the subtraction
                        // changes nothing.
                        c.S1 = lhs - rhs;
                        if(Pgxp.CpuTracking)PgxpCpu.Sub(17, 3, 2, c.S1, lhs, rhs);
                    }
                }
            }
        }
        // A zero s1 means func_80025188 runs on the raw target block. With a nonzero s1, the +12
        // and +16 words are first eased toward sp+108 and sp+112 at rate s1 and then restored from
        // sp+80 and sp+84, so the easing lasts only for that call.
        if (c.S1 == 0u)
        {
            c.S0 = 2147876864u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(16, c.S0);
            src = c.SP;
            // a0 = sp+48, the x, y, z copy made at the start.
            c.A0 = c.SP + 48;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(4, 29, (short)48, c.A0, src);
            c.RA = 2147629400u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
            func_80025188(c, m);
        }
        else
        {
            c.S0 = 2147876864u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(16, c.S0);
            src = c.S0;
            // s0 = 0x80060000 + 23828. Its +12 and +16 words are saved to sp+80 and sp+84 before
            // they are changed.
            c.S0 = c.S0 + 23828u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(16, 16, (short)23828, c.S0, src);
            c.A1 = mem.ReadU32(c.SP + 108);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(5, c.SP + 108, c.A1);
            c.A0 = mem.ReadU32(c.S0 + 12);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(4, c.S0 + 12, c.A0);
            c.V0 = mem.ReadU32(c.S0 + 16);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.S0 + 16, c.V0);
            // The rate here is s1 itself, 1..256, with no shift as in the state-block steps.
            c.A2 = c.S1;
            if(Pgxp.CpuTracking)PgxpCpu.Move(6, 17, c.A2);
            mem.WriteU32(c.SP + 80, c.A0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(4, c.SP + 80, c.A0);
            mem.WriteU32(c.SP + 84, c.V0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.SP + 84, c.V0);
            c.RA = 2147629340u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
            func_80031E10(c, m);
            c.A0 = mem.ReadU32(c.S0 + 16);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(4, c.S0 + 16, c.A0);
            c.A1 = mem.ReadU32(c.SP + 112);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(5, c.SP + 112, c.A1);
            c.A2 = c.S1;
            if(Pgxp.CpuTracking)PgxpCpu.Move(6, 17, c.A2);
            // The eased +12 value is stored after the next call's arguments are loaded. That call
            // eases +16 toward sp+112 at the same rate s1.
            mem.WriteU32(c.S0 + 12, c.V0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.S0 + 12, c.V0);
            c.RA = 2147629360u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
            func_80031E10(c, m);
            src = c.SP;
            c.A0 = c.SP + 48;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(4, 29, (short)48, c.A0, src);
            mem.WriteU32(c.S0 + 16, c.V0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.S0 + 16, c.V0);
            c.RA = 2147629372u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
            // func_80025188 sees the eased +12 and +16 values, which are put back from sp+80 and
            // sp+84 right after it returns.
            func_80025188(c, m);
            c.V0 = mem.ReadU32(c.SP + 80);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.SP + 80, c.V0);
            c.V1 = mem.ReadU32(c.SP + 84);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(3, c.SP + 84, c.V1);
            mem.WriteU32(c.S0 + 12, c.V0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.S0 + 12, c.V0);
            mem.WriteU32(c.S0 + 16, c.V1);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(3, c.S0 + 16, c.V1);
        }
        c.V1 = c.S5;
        if(Pgxp.CpuTracking)PgxpCpu.Move(3, 21, c.V1);
        // 917504 | 45496 = 963000, the cap on s5. Then 0xFFFB0000 | 0xE920 is −268000, so v1 =
        // min(s5, 963000) − 268000, floored at 0. Example: s5 = 500000 gives 232000.
        c.V0 = 917504u;
        if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
        src = c.V0;
        c.V0 = c.V0 | 45496u;
        if(Pgxp.CpuTracking)PgxpCpu.Ori(2, 2, (ushort)45496, c.V0, src);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
        if(Pgxp.CpuTracking)PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
        if (c.V0 == 0u)
        {
            c.V0 = 4294639616u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 4294639616u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
            c.V1 = 917504u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(3, c.V1);
            src = c.V1;
            c.V1 = c.V1 | 45496u;
            if(Pgxp.CpuTracking)PgxpCpu.Ori(3, 3, (ushort)45496, c.V1, src);
        }
        src = c.V0;
        c.V0 = c.V0 | 59680u;
        if(Pgxp.CpuTracking)PgxpCpu.Ori(2, 2, (ushort)59680, c.V0, src);
        lhs = c.V1; rhs = c.V0;
        c.V1 = lhs + rhs;
        if(Pgxp.CpuTracking)PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        if ((int)c.V1 >= 0)
        {
            c.V0 = 2147876864u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 2147876864u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
            // Example: s5 = 200000 gives 200000 − 268000 = −68000, which is floored to 0 here.
            c.V1 = 0u;
            if(Pgxp.CpuTracking)PgxpCpu.Move(3, 0, c.V1);
        }
        src = c.V0;
        c.V0 = c.V0 - 14796u;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(2, 2, (short)(-14796), c.V0, src);
        // +104 and +100 are read from the state block, and +104 also serves as the weight of the
        // correction below.
        c.A2 = mem.ReadU32(c.V0 + 104);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(6, c.V0 + 104, c.A2);
        c.A0 = mem.ReadU32(c.V0 + 100);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(4, c.V0 + 100, c.A0);
        if (c.A2 != 0u)
        {
            // The scaled correction (a0 − v1) · a2 >> 10 is added only when the +100 word is
            // non-negative. A negative +100 leaves v1 as it is.
            if ((int)c.A0 < 0)
            {
                lhs = c.A0; rhs = c.V1;
                c.V0 = lhs - rhs;
                if(Pgxp.CpuTracking)PgxpCpu.Sub(2, 4, 3, c.V0, lhs, rhs);
            }
            else
            {
                // Example: +100 = 400000, v1 = 232000 and +104 = 512 give (168000 · 512) >> 10 =
                // 84000, so v1 becomes 316000. A +104 of 1024 moves v1 all the way to +100.
                lhs = c.A0; rhs = c.V1;
                c.V0 = lhs - rhs;
                if(Pgxp.CpuTracking)PgxpCpu.Sub(2, 4, 3, c.V0, lhs, rhs);
                lhs = c.V0; rhs = c.A2;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
                if(Pgxp.CpuTracking)PgxpCpu.Mult(2, 6, c.HI, c.LO, lhs, rhs, true);
                c.T1 = c.LO;
                if(Pgxp.CpuTracking)PgxpCpu.Mflo(9, c.T1, c.LO);
                src = c.T1;
                c.V0 = (uint)((int)c.T1 >> 10);
                if(Pgxp.CpuTracking)PgxpCpu.Sra(2, 9, 10, c.V0, src);
                lhs = c.V1; rhs = c.V0;
                c.V1 = lhs + rhs;
                if(Pgxp.CpuTracking)PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            }
        }
        src = c.SP;
        // a0 = sp+64 is the three-word output. a2 and a3 come from +12 and +16 of the 0x80060000 +
        // 23792 block.
        c.A0 = c.SP + 64;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(4, 29, (short)64, c.A0, src);
        c.S2 = 2147876864u;
        if(Pgxp.CpuTracking)PgxpCpu.Lui(18, c.S2);
        src = c.S2;
        // s0 = 0x80060000 + 23792 and s2 = 0x80060000 are both kept across the call, so the x, y,
        // z slots can be addressed after it.
        c.S0 = c.S2 + 23792u;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(16, 18, (short)23792, c.S0, src);
        c.A2 = mem.ReadU32(c.S0 + 12);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(6, c.S0 + 12, c.A2);
        c.A3 = mem.ReadU32(c.S0 + 16);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(7, c.S0 + 16, c.A3);
        lhs = 0u;
        rhs = c.V1;
        // v1 is negated before func_80030A34 fills sp+64..72. Those three words are added to the
        // x, y and z slots at base + 23792.
        c.A1 = lhs - rhs;
        if(Pgxp.CpuTracking)PgxpCpu.Sub(5, 0, 3, c.A1, lhs, rhs);
        c.RA = 2147629524u;
        if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
        func_80030A34(c, m);
        // x is read through s2 + 23792, the same word as s0 + 0.
        c.V1 = mem.ReadU32(c.S2 + 23792);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(3, c.S2 + 23792, c.V1);
        c.V0 = mem.ReadU32(c.SP + 64);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.SP + 64, c.V0);
        lhs = c.V1;
        rhs = c.V0;
        c.A2 = lhs + rhs;
        if(Pgxp.CpuTracking)PgxpCpu.Add(6, 3, 2, c.A2, lhs, rhs);
        // The new x stays in a2, and the new y and z stay in a0 and a1, so the blend below starts
        // from the moved position.
        mem.WriteU32(c.S2 + 23792, c.A2);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(6, c.S2 + 23792, c.A2);
        c.A0 = mem.ReadU32(c.S0 + 4);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(4, c.S0 + 4, c.A0);
        c.V0 = mem.ReadU32(c.SP + 68);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.SP + 68, c.V0);
        c.A1 = mem.ReadU32(c.S0 + 8);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(5, c.S0 + 8, c.A1);
        c.V1 = mem.ReadU32(c.SP + 72);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(3, c.SP + 72, c.V1);
        lhs = c.A0;
        rhs = c.V0;
        c.A0 = lhs + rhs;
        if(Pgxp.CpuTracking)PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
        lhs = c.A1;
        rhs = c.V1;
        c.A1 = lhs + rhs;
        if(Pgxp.CpuTracking)PgxpCpu.Add(5, 5, 3, c.A1, lhs, rhs);
        mem.WriteU32(c.S0 + 4, c.A0);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(4, c.S0 + 4, c.A0);
        // A nonzero s1 (0..256) blends the new position toward sp+96..104 by s1/256. Example: s1 =
        // 128 moves x halfway. Each product is shifted right by 8 and uses only LO, so a large
        // difference times 256 can wrap.
        if (c.S1 == 0u)
        {
            mem.WriteU32(c.S0 + 8, c.A1);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(5, c.S0 + 8, c.A1);
        }
        else
        {
            // z is first stored unblended, and the end of this arm overwrites it with the blended
            // value.
            mem.WriteU32(c.S0 + 8, c.A1);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(5, c.S0 + 8, c.A1);
            c.V0 = mem.ReadU32(c.SP + 96);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.SP + 96, c.V0);
            lhs = c.V0;
            rhs = c.A2;
            c.V0 = lhs - rhs;
            if(Pgxp.CpuTracking)PgxpCpu.Sub(2, 2, 6, c.V0, lhs, rhs);
            lhs = c.V0;
            rhs = c.S1;
            product = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if(Pgxp.CpuTracking)PgxpCpu.Mult(2, 17, c.HI, c.LO, lhs, rhs, true);
            c.V0 = mem.ReadU32(c.SP + 100);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.SP + 100, c.V0);
            // LO is copied to t0 before the next mult because each mult replaces LO. The y product
            // is copied to v1 in the same way, and the z product is copied to a3.
            c.T0 = c.LO;
            if(Pgxp.CpuTracking)PgxpCpu.Mflo(8, c.T0, c.LO);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs - rhs;
            if(Pgxp.CpuTracking)PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
            lhs = c.V0;
            rhs = c.S1;
            product = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if(Pgxp.CpuTracking)PgxpCpu.Mult(2, 17, c.HI, c.LO, lhs, rhs, true);
            c.V0 = mem.ReadU32(c.SP + 104);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.SP + 104, c.V0);
            c.V1 = c.LO;
            if(Pgxp.CpuTracking)PgxpCpu.Mflo(3, c.V1, c.LO);
            lhs = c.V0;
            rhs = c.A1;
            c.V0 = lhs - rhs;
            if(Pgxp.CpuTracking)PgxpCpu.Sub(2, 2, 5, c.V0, lhs, rhs);
            lhs = c.V0;
            rhs = c.S1;
            product = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if(Pgxp.CpuTracking)PgxpCpu.Mult(2, 17, c.HI, c.LO, lhs, rhs, true);
            src = c.T0;
            c.V0 = (uint)((int)src >> 8);
            if(Pgxp.CpuTracking)PgxpCpu.Sra(2, 8, 8, c.V0, src);
            lhs = c.A2;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if(Pgxp.CpuTracking)PgxpCpu.Add(2, 6, 2, c.V0, lhs, rhs);
            // x is written back through s2 + 23792 and y through s0 + 4, both of which lie in the
            // block at 0x80060000 + 23792.
            mem.WriteU32(c.S2 + 23792, c.V0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.S2 + 23792, c.V0);
            src = c.V1;
            c.V0 = (uint)((int)src >> 8);
            if(Pgxp.CpuTracking)PgxpCpu.Sra(2, 3, 8, c.V0, src);
            lhs = c.A0;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if(Pgxp.CpuTracking)PgxpCpu.Add(2, 4, 2, c.V0, lhs, rhs);
            mem.WriteU32(c.S0 + 4, c.V0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.S0 + 4, c.V0);
            c.A3 = c.LO;
            if(Pgxp.CpuTracking)PgxpCpu.Mflo(7, c.A3, c.LO);
            src = c.A3;
            c.V0 = (uint)((int)src >> 8);
            if(Pgxp.CpuTracking)PgxpCpu.Sra(2, 7, 8, c.V0, src);
            lhs = c.A1;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if(Pgxp.CpuTracking)PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
            mem.WriteU32(c.S0 + 8, c.V0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.S0 + 8, c.V0);
        }
        // The normal exit uses the same restore as the early exit.
        RestoreFrame_800233DC(c, mem);
    }

    /// <summary>
    /// Reloads the registers saved in the prologue from the same frame offsets, then releases the
    /// 176 bytes. Call it with sp unchanged since entry.
    /// </summary>
    private static void RestoreFrame_800233DC(CpuContext c, PSMemory mem)
    {
        // RA is reloaded first from sp+172. All loads use the current sp, so sp is raised only
        // after the last one.
        c.RA = mem.ReadU32(c.SP + 172);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(31, c.SP + 172, c.RA);
        // Each register comes back from the offset it was saved at, from s6 at +168 down to s0 at
        // +144.
        c.S6 = mem.ReadU32(c.SP + 168);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(22, c.SP + 168, c.S6);
        c.S5 = mem.ReadU32(c.SP + 164);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(21, c.SP + 164, c.S5);
        c.S4 = mem.ReadU32(c.SP + 160);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(20, c.SP + 160, c.S4);
        c.S3 = mem.ReadU32(c.SP + 156);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(19, c.SP + 156, c.S3);
        c.S2 = mem.ReadU32(c.SP + 152);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(18, c.SP + 152, c.S2);
        c.S1 = mem.ReadU32(c.SP + 148);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(17, c.SP + 148, c.S1);
        c.S0 = mem.ReadU32(c.SP + 144);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(16, c.SP + 144, c.S0);
        // prevSp keeps the old sp for the PGXP tracking call.
        uint prevSp = c.SP;
        // Adding 176 returns sp to its value on entry to func_800233DC.
        c.SP = c.SP + 176;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(29, 29, (short)176, c.SP, prevSp);
    }
}
