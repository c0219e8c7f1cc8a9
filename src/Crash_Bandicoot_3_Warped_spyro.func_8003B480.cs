/*
 * Runs two stages driven by fixed RAM words and leaves the results in memory, not in a return
 * value. First it increments the counter at 0x80074D5C. Unless bit 0x4000 of the word at
 * 0x80074EB4 is set, it then builds two three-word vectors on the stack and passes them through a
 * chain of helper calls ending in func_80048030. A nonzero result from that call leads to a
 * sign-extended byte stored at 0x80074D70, and values below 33 drive a second pass and the flags
 * at 0x80074E10 and 0x80074D84. The second stage, based at 0x80074D38, repeats a shorter form of
 * the same chain, but only when the counter is still nonzero and other words allow it. The stages
 * share state only through these RAM words, and S0–S6 and RA are saved in an 80-byte frame on
 * entry and restored at the end.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    /// <summary>
    /// Reads none of A0–A3 before setting them: every input comes from fixed RAM words in m. On
    /// return S0–S6, RA and SP hold their entry values again, because each one is saved to the
    /// frame and reloaded before exit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003B480(CpuContext c, IMemory m) {
        // The cast to PSMemory means an IMemory of any other type throws InvalidCastException
        // here. p0 and p1 hold a register's value from before a step, so the PgxpCpu calls can be
        // given both the old and the new value.
        var pm = (PSMemory)m; uint p0, p1;
        p1 = c.SP;
        // Adding 0xFFFFFFB0 wraps around to subtracting 80. The frame holds two scratch vectors at
        // SP+0x10 and SP+0x20, and saved registers from SP+0x30 up to SP+0x4C.
        c.SP += 0xFFFFFFB0u;
        // Each PgxpCpu call repeats the step just done, using MIPS register numbers (29 is SP, 18
        // is S2, 31 is RA). It runs only while Pgxp.CpuTracking is true.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-80), c.SP, p1);
        pm.WriteU32(c.SP + 0x38, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x38, c.S2);
        // S2 becomes 0x80074D5C, the base for most first-stage addresses. S0 is derived as S2 + 8
        // = 0x80074D64.
        c.S2 = 0x8007_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        p0 = c.S2;
        c.S2 += 0x4D5Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)(19804), c.S2, p0);
        pm.WriteU32(c.SP + 0x30, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x30, c.S0);
        p1 = c.S2;
        c.S0 = c.S2 + 0x8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 18, (short)(8), c.S0, p1);
        pm.WriteU32(c.SP + 0x4C, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x4C, c.RA);
        pm.WriteU32(c.SP + 0x48, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x48, c.S6);
        pm.WriteU32(c.SP + 0x44, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x44, c.S5);
        pm.WriteU32(c.SP + 0x40, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x40, c.S4);
        pm.WriteU32(c.SP + 0x3C, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x3C, c.S3);
        pm.WriteU32(c.SP + 0x34, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x34, c.S1);
        // The counter at 0x80074D5C is incremented before anything else. The second stage goes on
        // only if this word is nonzero, and a value below 33 in either stage clears it.
        c.V0 = pm.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        p0 = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(1), c.V0, p0);
        pm.WriteU32(c.S2, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
        // Before each call, RA is loaded with the address just past the call site. The callee
        // therefore sees the return address it would get from a real jump-and-link.
        c.RA = 0x8003_B4C4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80016CEC is called with only A0 set, to 0x80074D64.
        func_80016CEC(c, m);
        c.V1 = 0x8007_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // Reads the word at 0x80074EB4. Only its 0x4000 bit is tested below.
        c.V1 = pm.ReadU32(c.V1 + 0x4EB4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4EB4u, c.V1);
        // 0x80074D6C is set to 0x1000 and 0x80074D70 to 0 before the bit test, so both hold known
        // values even when the first stage is skipped. The second stage later passes the word at
        // 0x80074D6C to func_800160B0.
        c.V0 = 0x1000u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 0x8007_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        pm.WriteU32(c.At + 0x4D6Cu, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4D6Cu, c.V0);
        c.At = 0x8007_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        pm.WriteU32(c.At + 0x4D70u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 0x4D70u, 0u);
        p0 = c.V1;
        c.V1 = c.V1 & 0x4000u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)(16384), c.V1, p0);
        // Both arms clear 0x80074D84 (S2 + 0x28). If bit 0x4000 is set, the rest of the first
        // stage is skipped and control goes straight to the second stage.
        if (c.V1 != 0u) {
            pm.WriteU32(c.S2 + 0x28, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 0x28, 0u);
        } else {
            pm.WriteU32(c.S2 + 0x28, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 0x28, 0u);
            p0 = c.S2;
            // S4 = 0x80074D5C - 104 = 0x80074CF4. It is kept because func_80016644 gets it as A0
            // here and again on the retry path.
            c.S4 = c.S2 + 0xFFFFFF98u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 18, (short)(-104), c.S4, p0);
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            p1 = c.SP;
            c.A1 = c.SP + 0x10u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)(16), c.A1, p1);
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            // -260 (0xFFFFFEFC) and -452 (0xFFFFFE3C) are kept in S5 and S6 because the retry path
            // stores them again.
            c.S5 = 0xFFFFFEFCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
            c.S6 = 0xFFFFFE3Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
            // Writes (0, 0, -260) as three words at SP+0x10 and (0, 0, -452) at SP+0x20. SP+0x1C
            // and SP+0x2C are not written.
            pm.WriteU32(c.SP + 0x10, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0u);
            pm.WriteU32(c.SP + 0x20, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x20, 0u);
            pm.WriteU32(c.SP + 0x14, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14, 0u);
            pm.WriteU32(c.SP + 0x24, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x24, 0u);
            pm.WriteU32(c.SP + 0x18, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x18, c.S5);
            pm.WriteU32(c.SP + 0x28, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x28, c.S6);
            c.RA = 0x8003_B520u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80016644 gets A0 = 0x80074CF4 and A1 = A2 = SP+0x10, so its input vector and
            // output vector are the same stack slot.
            func_80016644(c, m);
            p1 = c.SP;
            c.A0 = c.SP + 0x10u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(16), c.A0, p1);
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            p0 = c.S2;
            // S3 = 0x80074D5C - 156 = 0x80074CC0. It is passed as A2 to every func_80016D54 call
            // in the first stage, once per vector.
            c.S3 = c.S2 + 0xFFFFFF64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 18, (short)(-156), c.S3, p0);
            c.A2 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
            c.RA = 0x8003_B534u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016D54(c, m);
            p1 = c.SP;
            // S1 = SP+0x20, the second vector. func_800166BC and func_80016D54 each get it as both
            // A0 and A1, so they work on it in place.
            c.S1 = c.SP + 0x20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, (short)(32), c.S1, p1);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 0x8003_B544u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800166BC(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
            c.RA = 0x8003_B554u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016D54(c, m);
            p1 = c.SP;
            c.A0 = c.SP + 0x10u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(16), c.A0, p1);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 0x8003_B560u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80048030 receives both vectors (A0 = SP+0x10, A1 = SP+0x20). A zero V0 writes
            // -1 to 0x80074F34 and ends the first stage. A nonzero V0 goes on to compute the value
            // stored at 0x80074D70.
            func_80048030(c, m);
            if (c.V0 == 0u) {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.V0 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // S2 + 0x1D8 = 0x80074F34, which gets 0xFFFFFFFF (-1) on this path.
                pm.WriteU32(c.S2 + 0x1D8u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x1D8u, c.V0);
            } else {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // S0 is reused for the base 0x800735D0, which is used by the next two calls. The
                // earlier pointer 0x80074D64 was copied into A0 first, so func_80016CFC still
                // receives it.
                c.S0 = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                p0 = c.S0;
                c.S0 += 0x35D0u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(13776), c.S0, p0);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x8003_B578u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_80016CFC gets A0 = 0x80074D64 and A1 = 0x800735D0.
                func_80016CFC(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.RA = 0x8003_B584u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_800167F8 gets A0 = 0x800735D0 and A1 = 0. Its V0 is then passed on as A1 to
                // func_800160B0.
                func_800167F8(c, m);
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                c.A0 = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // The A0 for func_800160B0 is the word at 0x800735D8, 8 bytes past the 0x800735D0
                // base, with A2 = 0.
                c.A0 = pm.ReadU32(c.A0 + 0x35D8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0x35D8u, c.A0);
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.RA = 0x8003_B598u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800160B0(c, m);
                p0 = c.V0;
                // Shifting left by 24 and then arithmetic-right by 24 keeps only the low byte and
                // sign-extends it. For example, 0x123400F0 becomes 0xFFFFFFF0 (-16), while
                // 0x0000007F stays 127.
                c.V0 = c.V0 << 24;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, p0);
                p1 = c.V0;
                c.V0 = (uint)(((int)c.V0) >> 24);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, p1);
                c.At = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                pm.WriteU32(c.At + 0x4D70u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4D70u, c.V0);
                // If the byte is negative, 0x80074D70 is overwritten with 0x400 (1024). Unless
                // func_800172B4 changes it, that value fails the below-33 test that follows.
                if ((int)c.V0 >= 0) {
                    c.V0 = 0x400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 0x400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.At = 0x8007_0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    pm.WriteU32(c.At + 0x4D70u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4D70u, c.V0);
                }
                c.A0 = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // 0x80070000 + 0xFFFFF820 wraps to 0x8006F820. The word there is stored at
                // 0x80074F34 and passed as A0 to func_800172B4, with A1 = 0x80074F38.
                c.A0 = pm.ReadU32(c.A0 + 0xFFFFF820u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0xFFFFF820u, c.A0);
                p0 = c.S2;
                c.A1 = c.S2 + 0x1DCu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, (short)(476), c.A1, p0);
                pm.WriteU32(c.S2 + 0x1D8, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S2 + 0x1D8, c.A0);
                c.RA = 0x8003_B5CCu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800172B4(c, m);
                c.V1 = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // Reloads 0x80074D70 from memory rather than reusing V0, so the test sees any
                // change func_800172B4 made to it.
                c.V1 = pm.ReadU32(c.V1 + 0x4D70u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4D70u, c.V1);
                p0 = c.V1;
                // A value of 33 or more ends the first stage. Anything below 33 takes the retry
                // path.
                c.V0 = ((int)c.V1 < 33) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(33), c.V0, p0);
                if (c.V0 == 0u) {
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                } else {
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                    p1 = c.SP;
                    c.A1 = c.SP + 0x10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)(16), c.A1, p1);
                    c.A2 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                    p0 = c.V1;
                    // Computes (value < 23) ^ 1, so 0x80074E10 (S2 + 0xB4) gets 1 for values 23
                    // through 32. Values below 23 give 0, for example 22 gives 0 and 30 gives 1.
                    c.V0 = ((int)c.V1 < 23) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(23), c.V0, p0);
                    p1 = c.V0;
                    c.V0 = c.V0 ^ 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(1), c.V0, p1);
                    pm.WriteU32(c.S2 + 0xB4, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0xB4, c.V0);
                    c.V0 = 0x104u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Clears the counter at 0x80074D5C. Unless a later callee sets it again, this
                    // makes the second stage stop at its counter test.
                    pm.WriteU32(c.S2, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2, 0u);
                    // Rebuilds the vectors as (260, 0, -260) and (452, 0, -452), reusing S5 and S6
                    // for the third words. It then runs the same five-call chain as the first
                    // pass.
                    pm.WriteU32(c.SP + 0x10, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
                    c.V0 = 0x1C4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    pm.WriteU32(c.SP + 0x14, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14, 0u);
                    pm.WriteU32(c.SP + 0x18, c.S5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x18, c.S5);
                    pm.WriteU32(c.SP + 0x20, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x20, c.V0);
                    pm.WriteU32(c.SP + 0x24, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x24, 0u);
                    pm.WriteU32(c.SP + 0x28, c.S6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x28, c.S6);
                    c.RA = 0x8003_B620u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016644(c, m);
                    p1 = c.SP;
                    c.A0 = c.SP + 0x10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(16), c.A0, p1);
                    c.A1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                    c.A2 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                    c.RA = 0x8003_B630u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016D54(c, m);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    c.RA = 0x8003_B63Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800166BC(c, m);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    c.A2 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                    c.RA = 0x8003_B64Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016D54(c, m);
                    p1 = c.SP;
                    c.A0 = c.SP + 0x10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(16), c.A0, p1);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    c.RA = 0x8003_B658u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80048030(c, m);
                    // If this second func_80048030 returns zero, 0x80074D84 (S2 + 0x28) is set to
                    // 1. A nonzero result leaves the 0 written at the start.
                    if (c.V0 != 0u) {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        pm.WriteU32(c.S2 + 0x28, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x28, c.V0);
                    }
                }
            }
            // The second stage is based at S2 = 0x80074D38. If the word there equals 11 or 2, the
            // routine goes straight to the epilogue.
            c.S2 = 0x8007_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
            p1 = c.S2;
            c.S2 = c.S2 + 0x4D38u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)(19768), c.S2, p1);
            c.V1 = pm.ReadU32(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2, c.V1);
            c.V0 = 0xBu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
                c.V0 = 0x2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 0x2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0) {
                    c.V0 = 0x8007_0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The stage continues only when the counter at 0x80074D5C is nonzero and the
                    // word at 0x80074D58 is zero. Otherwise it ends with nothing written.
                    c.V0 = pm.ReadU32(c.V0 + 0x4D5Cu);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4D5Cu, c.V0);
                    if (c.V0 != 0u) {
                        c.V0 = 0x8007_0000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = pm.ReadU32(c.V0 + 0x4D58u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4D58u, c.V0);
                        if (c.V0 != 0u) {
                            p1 = c.SP;
                            c.A0 = c.SP + 0x10u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(16), c.A0, p1);
                        } else {
                            p1 = c.SP;
                            c.A0 = c.SP + 0x10u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(16), c.A0, p1);
                            c.A1 = c.A0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                            p0 = c.S2;
                            // S1 = 0x80074D38 - 120 = 0x80074CC0, the same address the first stage
                            // passed as S3.
                            c.S1 = c.S2 + 0xFFFFFF88u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, (short)(-120), c.S1, p0);
                            c.A2 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                            // Builds (0, 0, -260) and (0, 0, -452) again. This time only
                            // func_80016D54 runs on them, with no func_80016644 or func_800166BC
                            // step.
                            c.V0 = 0xFFFFFEFCu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            pm.WriteU32(c.SP + 0x18, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x18, c.V0);
                            c.V0 = 0xFFFFFE3Cu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            pm.WriteU32(c.SP + 0x10, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0u);
                            pm.WriteU32(c.SP + 0x14, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14, 0u);
                            pm.WriteU32(c.SP + 0x20, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x20, 0u);
                            pm.WriteU32(c.SP + 0x24, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x24, 0u);
                            pm.WriteU32(c.SP + 0x28, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x28, c.V0);
                            c.RA = 0x8003_B6E8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80016D54(c, m);
                            p1 = c.SP;
                            c.S0 = c.SP + 0x20u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)(32), c.S0, p1);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.A2 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                            c.RA = 0x8003_B6FCu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80016D54(c, m);
                            p1 = c.SP;
                            c.A0 = c.SP + 0x10u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(16), c.A0, p1);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 0x8003_B708u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // A zero result ends the routine. The S0 value set in that branch is
                            // not used before it is restored.
                            func_80048030(c, m);
                            if (c.V0 == 0u) {
                                p0 = c.S2;
                                c.S0 = c.S2 + 0x2Cu;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 18, (short)(44), c.S0, p0);
                            } else {
                                p0 = c.S2;
                                // S0 = 0x80074D38 + 0x2C = 0x80074D64, the same pointer the first
                                // stage passed to func_80016CFC.
                                c.S0 = c.S2 + 0x2Cu;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 18, (short)(44), c.S0, p0);
                                c.A1 = 0x8007_0000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                p1 = c.A1;
                                c.A1 = c.A1 + 0x35D0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(13776), c.A1, p1);
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                c.RA = 0x8003_B720u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_80016CFC(c, m);
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                c.A1 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                c.RA = 0x8003_B72Cu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_800167F8(c, m);
                                c.A1 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                                c.A0 = 0x8007_0000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                // Unlike the first stage, which read 0x800735D8, this A0 is the
                                // word at 0x80074D6C. That word was set to 0x1000 at entry unless
                                // a callee changed it since.
                                c.A0 = pm.ReadU32(c.A0 + 0x4D6Cu);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0x4D6Cu, c.A0);
                                c.A2 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                                c.RA = 0x8003_B740u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_800160B0(c, m);
                                // The same low-byte sign extension is applied. A negative result
                                // is replaced by 0x400 in 0x80074D70.
                                p0 = c.V0;
                                c.V0 = c.V0 << 24;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, p0);
                                p1 = c.V0;
                                c.V0 = (uint)(((int)c.V0) >> 24);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, p1);
                                c.At = 0x8007_0000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                pm.WriteU32(c.At + 0x4D70u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4D70u, c.V0);
                                if ((int)c.V0 >= 0) {
                                    c.V0 = 0x400u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                } else {
                                    c.V0 = 0x400u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    c.At = 0x8007_0000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                    pm.WriteU32(c.At + 0x4D70u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4D70u, c.V0);
                                }
                                // S2 + 0x38 = 0x80074D70, so this reads back the value just
                                // stored.
                                c.V1 = pm.ReadU32(c.S2 + 0x38u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x38u, c.V1);
                                p0 = c.V1;
                                c.V0 = ((int)c.V1 < 33) ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(33), c.V0, p0);
                                // A value of 33 or more stores nothing further. Below 33, the
                                // counter at 0x80074D5C is cleared and (value ≥ 23) is written to
                                // 0x80074E10 (0x80074D38 + 0xD8), the same word the first stage
                                // wrote through S2 + 0xB4. For example, 25 writes 1 and 10 writes
                                // 0.
                                if (c.V0 == 0u) {
                                    p1 = c.V1;
                                    c.V0 = ((int)c.V1 < 23) ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(23), c.V0, p1);
                                } else {
                                    p1 = c.V1;
                                    c.V0 = ((int)c.V1 < 23) ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(23), c.V0, p1);
                                    p0 = c.V0;
                                    c.V0 = c.V0 ^ 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(1), c.V0, p0);
                                    c.At = 0x8007_0000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                    pm.WriteU32(c.At + 0x4D5Cu, 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 0x4D5Cu, 0u);
                                    pm.WriteU32(c.S2 + 0xD8u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0xD8u, c.V0);
                                }
                            }
                        }
                    }
                }
            }
        }
        // Every branch above falls through to this point with no early exit. RA and S0–S6 are
        // reloaded from the slots used at entry, and the 80-byte frame is released.
        c.RA = pm.ReadU32(c.SP + 0x4C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x4C, c.RA);
        c.S6 = pm.ReadU32(c.SP + 0x48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x48, c.S6);
        c.S5 = pm.ReadU32(c.SP + 0x44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x44, c.S5);
        c.S4 = pm.ReadU32(c.SP + 0x40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x40, c.S4);
        c.S3 = pm.ReadU32(c.SP + 0x3C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x3C, c.S3);
        c.S2 = pm.ReadU32(c.SP + 0x38);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x38, c.S2);
        c.S1 = pm.ReadU32(c.SP + 0x34);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x34, c.S1);
        c.S0 = pm.ReadU32(c.SP + 0x30);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x30, c.S0);
        p1 = c.SP;
        c.SP = c.SP + 0x50u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(80), c.SP, p1);
    }
}
