/*
 * Takes a point from the structure at A0 (words at +0xC and +0x10) and a target point at A1, and
 * turns their difference into a value through func_800160B0. That value is compared with A3
 * through func_800351A4, and the absolute result is returned at once when it is below the first
 * stack argument. Otherwise two optional stack values (skipped when 255) may each end the routine
 * with 256. After that, the result of the Dispatcher call indexes two halfword tables that offset
 * the target by A2 in 4.12 fixed point. That offset point, a factor scaled by the global word at
 * 0x8006F6D4 and bit 3 of a flag word pick which of func_80035EC8, func_80036380 and func_80036694
 * run, and a nonzero last result is returned negated. Registers follow the MIPS calling convention
 * held in CpuContext.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using Dispatcher = RecompOne.Runtime.Dispatch.Dispatcher;
using IMemory = RecompOne.Runtime.Memory.IMemory;
using PSMemory = RecompOne.Runtime.Memory.PSMemory;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80035620(CpuContext c, IMemory m) {
        // The cast requires the memory passed in to be a PSMemory; any other IMemory makes the
        // cast throw InvalidCastException.
        PSMemory mem = (PSMemory)m;
        // Kept only so the PGXP mirror of the stack adjustment can see the previous SP.
        uint oldSp = c.SP;

        // Reserves 0x50 bytes. Offsets 0x10 and 0x14 hold outgoing call arguments, 0x18 and 0x1C
        // hold the offset point, and 0x28–0x4C hold the saved S0–S7, FP and RA.
        c.SP -= 0x50u;
        // When Pgxp.CpuTracking is on, each step is repeated to PgxpCpu with MIPS register numbers
        // (29 = SP, 4–7 = A0–A3, 16–23 = S0–S7, 30 = FP, 31 = RA) and the same operands and
        // results.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, c.SP, oldSp);
        // Each callee-saved register is stored before it is reused to keep an argument alive
        // across the calls below: S3 keeps A0, S6 keeps A1, FP keeps A2 and S1 keeps A3.
        mem.WriteU32(c.SP + 0x34u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 52, c.S3);
        c.S3 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        mem.WriteU32(c.SP + 0x40u, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 64, c.S6);
        c.S6 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(22, 5, c.S6);
        mem.WriteU32(c.SP + 0x48u, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 72, c.FP);
        c.FP = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(30, 6, c.FP);
        mem.WriteU32(c.SP + 0x2Cu, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44, c.S1);
        c.S1 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
        mem.WriteU32(c.SP + 0x38u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 56, c.S4);
        // SP+0x64 is the caller's second stack argument. S4 keeps it as the factor that is later
        // scaled by the global word at 0x8006F6D4.
        c.S4 = mem.ReadU32(c.SP + 0x64u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 100, c.S4);
        c.A2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        mem.WriteU32(c.SP + 0x4Cu, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 76, c.RA);
        mem.WriteU32(c.SP + 0x44u, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 68, c.S7);
        mem.WriteU32(c.SP + 0x3Cu, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 60, c.S5);
        mem.WriteU32(c.SP + 0x30u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48, c.S2);
        mem.WriteU32(c.SP + 0x28u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40, c.S0);
        // Both differences below are target minus origin, A1[0] − A0[0xC] and A1[4] − A0[0x10],
        // and they become the two arguments of func_800160B0.
        c.V1 = mem.ReadU32(c.S3 + 0xCu); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 12, c.V1);
        c.A0 = mem.ReadU32(c.S6); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S6, c.A0);
        c.V0 = mem.ReadU32(c.S3 + 0x10u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 16, c.V0);
        c.A1 = mem.ReadU32(c.S6 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S6 + 4, c.A1);
        // S0 gets the first stack argument, which serves as the threshold in the comparison after
        // func_800351A4.
        c.S0 = mem.ReadU32(c.SP + 0x60u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 96, c.S0);
        // S5 and S7 get the fifth and sixth stack arguments. A value of 255 in either one skips
        // its check.
        c.S5 = mem.ReadU32(c.SP + 0x70u); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 112, c.S5);
        c.S7 = mem.ReadU32(c.SP + 0x74u); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 116, c.S7);
        {
            uint tmpA = c.V1, tmpB = c.A0;
            c.A0 = tmpA - tmpB; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 4, c.A0, tmpA, tmpB);
        }
        {
            uint tmpA = c.V0, tmpB = c.A1;
            c.A1 = tmpA - tmpB; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, tmpA, tmpB);
        }
        // RA is loaded with the address after the call site, as a MIPS jal would set it, so the
        // callee sees the same return address.
        c.RA = 0x8003568C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800160B0(c, m);
        // S2 keeps func_800160B0's result. It is an argument to every later comparison and the
        // input to the Dispatcher call, which replaces it.
        c.S2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        c.RA = 0x8003569C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_800351A4 is called with (A3, S2). Its signed result in S1 decides the path, and its
        // absolute value is the usual return.
        func_800351A4(c, m);
        c.S1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        // V0 = |S1|. The negation is done as 0 − V0 in unsigned arithmetic, so 0x80000000 stays
        // 0x80000000 and still compares as negative below.
        if ((int)(c.S1) >= 0) {
            c.V0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
        } else {
            c.V0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
            {
                uint tmpA = 0;
                uint tmpB = c.V0;
                c.V0 = tmpA - tmpB;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, tmpA, tmpB);
            }
        }
        {
            // This is the signed test |S1| < threshold. For example, S1 = −20 with threshold 32
            // gives 20 < 32, so S0 = 1 and the routine returns 20, because V0 is not changed on
            // that path.
            uint tmpA = c.V0, tmpB = c.S0; c.S0 = ((int)tmpA < (int)tmpB ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slt(16, 2, 16, c.S0, tmpA, tmpB);
        }
        // The longer path runs only when |S1| reaches the threshold. The flag finished marks that
        // V0 already holds the return value and that later stages must be skipped.
        if (c.S0 == 0) {
            bool finished = false;
            c.V0 = 255; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // A value of 255 in S5 means no check. V0 is still 255 in that case, which the S7 test
            // below relies on.
            if (c.S5 == c.V0) {
                c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            } else {
                c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.A1 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                c.RA = 0x800356CC;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_80016F04 is called with (S2, S5). Only a signed result below 5 leads to the
                // sign test with func_800351A4(S5, S2).
                func_80016F04(c, m);
                {
                    uint tmpA = c.V0;
                    c.V0 = ((int)tmpA < 5 ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)5, c.V0, tmpA);
                }
                if (c.V0 == 0) {
                    c.A0 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                } else {
                    c.A0 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                    c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    c.RA = 0x800356E0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800351A4(c, m);
                    // If that result has the same sign as S1 (both negative or both positive), the
                    // routine returns 256. A zero in either value never matches.
                    if (((int)(c.S1) < 0) && ((int)(c.V0) < 0)) {
                        c.V0 = 256; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        finished = true;
                    } else if ((int)(c.S1) > 0) {
                        if ((int)(c.V0) > 0) {
                            c.V0 = 256; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            finished = true;
                        } else {
                            c.V0 = 256; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                    }
                }
                // Every path that continues sets V0 to 255 here, so the S7 test compares against
                // 255 whether or not S5 was checked.
                if (!finished) {
                    c.V0 = 255; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
            if (!finished) {
                // This is the same check as for S5, using the sixth stack argument in S7. A
                // same-sign result again returns 256.
                if (c.S7 == c.V0) {
                    c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                } else {
                    c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    c.A1 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
                    c.RA = 0x80035714;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016F04(c, m);
                    {
                        uint tmpA = c.V0;
                        c.V0 = ((int)tmpA < 5 ? 1u : 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)5, c.V0, tmpA);
                    }
                    if (c.V0 == 0) {
                        c.A0 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                    } else {
                        c.A0 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                        c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        c.RA = 0x80035728;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800351A4(c, m);
                        if ((((int)(c.S1) < 0) && ((int)(c.V0) < 0)) || (((int)(c.S1) > 0) && ((int)(c.V0) > 0))) {
                            c.V0 = 256; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            finished = true;
                        }
                    }
                }
            }
            // No early exit was taken, so S2 and −3 (when S1 ≥ 0) or +3 (when S1 < 0) are passed
            // to the routine at 0x8003505C, reached through Dispatcher.Call. Its result replaces
            // S2.
            if (!finished) {
                if ((int)(c.S1) >= 0) {
                    c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    c.A1 = 0xFFFFFFFDu; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                } else {
                    c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    c.A1 = 3; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                }
                c.RA = 0x8003576C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Dispatcher.Call(c, m, 0x8003505Cu);
                c.S2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                {
                    uint tmpA = c.S2;
                    // The new S2 is doubled into a byte offset, because both tables below hold
                    // 16-bit entries.
                    c.A0 = (tmpA << 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 18, 1, c.A0, tmpA);
                }
                // The Lui value plus the offset addresses the entry at 0x80066B08 + 2·S2, which is
                // read sign-extended.
                c.At = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                {
                    uint tmpA = c.At, tmpB = c.A0;
                    c.At = tmpA + tmpB; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, tmpA, tmpB);
                }
                c.V0 = (uint)(short)mem.ReadU16(c.At + 0x6B08u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At + 0x6B08u, c.V0);
                {
                    uint tmpA = c.V0;
                    uint tmpB = c.FP;
                    // The entry × A2 (kept in FP) is a signed 64-bit product, and only LO is used.
                    // The arithmetic shift by 12 then divides by 4096; for example, entry 2048 and
                    // FP 100 give 204800 >> 12 = 50, which is added to A1[0].
                    long hilo = (long)(int)tmpA * (long)(int)tmpB; c.LO = (uint)hilo; c.HI = (uint)(hilo >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 30, c.HI, c.LO, tmpA, tmpB, true);
                }
                c.V1 = mem.ReadU32(c.S6); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6, c.V1);
                c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                {
                    uint tmpA = c.T0;
                    c.V0 = (uint)((int)tmpA >> 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 12, c.V0, tmpA);
                }
                {
                    uint tmpA = c.V1, tmpB = c.V0;
                    c.V1 = tmpA + tmpB; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmpA, tmpB);
                }
                // The offset X is stored at SP+0x18 and also stays in V1 for the difference below.
                mem.WriteU32(c.SP + 0x18u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 24, c.V1);
                c.At = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                {
                    uint tmpA = c.At;
                    uint tmpB = c.A0;
                    c.At = tmpA + tmpB;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, tmpA, tmpB);
                }
                // The second table, at 0x80066A88 + 2·S2, is scaled the same way and added to
                // A1[4]; the sum is stored at SP+0x1C.
                c.V0 = (uint)(short)mem.ReadU16(c.At + 0x6A88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At + 0x6A88u, c.V0);
                {
                    uint tmpA = c.V0;
                    uint tmpB = c.FP;
                    long hilo = (long)(int)tmpA * (long)(int)tmpB; c.LO = (uint)hilo; c.HI = (uint)(hilo >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 30, c.HI, c.LO, tmpA, tmpB, true);
                }
                c.A2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.A1 = mem.ReadU32(c.S6 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S6 + 4, c.A1);
                c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                {
                    uint tmpA = c.T0;
                    c.V0 = (uint)((int)tmpA >> 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 12, c.V0, tmpA);
                }
                {
                    uint tmpA = c.A1, tmpB = c.V0;
                    c.A1 = tmpA + tmpB; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, tmpA, tmpB);
                }
                mem.WriteU32(c.SP + 0x1Cu, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 28, c.A1);
                // The offset point minus the A0 structure's point gives a new pair for
                // func_800160B0. Its result goes to S0, replacing the threshold, which is no
                // longer needed.
                c.A0 = mem.ReadU32(c.S3 + 0xC); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 12, c.A0);
                c.V0 = mem.ReadU32(c.S3 + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 16, c.V0);
                {
                    uint tmpA = c.V1, tmpB = c.A0;
                    c.A0 = tmpA - tmpB; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 4, c.A0, tmpA, tmpB);
                }
                {
                    uint tmpA = c.A1, tmpB = c.V0;
                    c.A1 = tmpA - tmpB; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, tmpA, tmpB);
                }
                c.RA = 0x800357DC;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800160B0(c, m);
                c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                // The global word at 0x80070000 − 0x92C = 0x8006F6D4 scales S4. A value of 3
                // multiplies it by 1.5 (S4 + S4>>1), a value of 4 doubles it, and any other value
                // leaves it unchanged. For S4 = 10 these give 15 and 20.
                c.V1 = 0x80070000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 - 0x92Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2348u, c.V1);
                c.V0 = 3; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0) {
                    c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        uint tmpA = c.S4; c.S4 = tmpA << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(20, 20, 1, c.S4, tmpA);
                    }
                } else {
                    c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    {
                        uint tmpA = c.S4;
                        c.V0 = (uint)((int)tmpA >> 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 20, 1, c.V0, tmpA);
                    }
                    {
                        uint tmpA = c.S4, tmpB = c.V0;
                        c.S4 = tmpA + tmpB; if (Pgxp.CpuTracking) PgxpCpu.Add(20, 20, 2, c.S4, tmpA, tmpB);
                    }
                }
                // The ninth stack argument (old SP+0x30) is a flag word, and its bit 3 chooses
                // between the two call sequences.
                c.T0 = mem.ReadU32(c.SP + 0x80u); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 128, c.T0);
                c.V0 = c.T0 & 0x8u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 8, (ushort)8, c.V0, c.T0);
                bool negateResult;
                // With bit 3 clear, func_80035EC8 gets (A0 structure, S0, third and fourth stack
                // arguments), with 1 as its fifth argument at SP+0x10.
                if (c.V0 == 0) {
                    c.A2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    c.A2 = mem.ReadU32(c.SP + 0x68u); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 104, c.A2);
                    c.A3 = mem.ReadU32(c.SP + 0x6Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 108, c.A3);
                    c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    mem.WriteU32(c.SP + 0x10u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    c.RA = 0x8003589C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80035EC8(c, m);
                    // A zero result from func_80035EC8 skips func_80036380. negateResult stays
                    // false, and the routine falls through to return |S1|.
                    if (c.V0 == 0) {
                        c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                        negateResult = false;
                    } else {
                        c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                        c.T0 = mem.ReadU32(c.SP + 0x80u); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 128, c.T0);
                        c.A2 = mem.ReadU32(c.SP + 0x78u); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 120, c.A2);
                        c.A3 = mem.ReadU32(c.SP + 0x7Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 124, c.A3);
                        c.A1 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                        // The flag word itself becomes func_80036380's fifth argument, after (A0
                        // structure, scaled S4, seventh and eighth stack arguments).
                        mem.WriteU32(c.SP + 0x10u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16, c.T0);
                        c.RA = 0x800358BC;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80036380(c, m);
                        negateResult = true;
                    }
                } else {
                    // With bit 3 set, the value for func_80035EC8 is recomputed from the original
                    // target A1, not the offset point. That call gets 0 in A3 and in its fifth
                    // argument slot, and its result is not examined.
                    c.A2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.V1 = mem.ReadU32(c.S6); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6, c.V1);
                    c.A0 = mem.ReadU32(c.S3 + 0xC); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 12, c.A0);
                    c.V0 = mem.ReadU32(c.S6 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 4, c.V0);
                    c.A1 = mem.ReadU32(c.S3 + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 16, c.A1);
                    {
                        uint tmpA = c.V1, tmpB = c.A0;
                        c.A0 = tmpA - tmpB; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 4, c.A0, tmpA, tmpB);
                    }
                    {
                        uint tmpA = c.V0, tmpB = c.A1;
                        c.A1 = tmpA - tmpB; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, tmpA, tmpB);
                    }
                    c.RA = 0x8003583C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800160B0(c, m);
                    c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                    c.A2 = mem.ReadU32(c.SP + 0x68u); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 104, c.A2);
                    c.A3 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    mem.WriteU32(c.SP + 0x10u, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
                    c.RA = 0x80035854;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80035EC8(c, m);
                    c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    c.A3 = mem.ReadU32(c.SP + 0x78u); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 120, c.A3);
                    c.T0 = mem.ReadU32(c.SP + 0x7Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 124, c.T0);
                    c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    // func_80036694 takes (A0 structure, S0, scaled S4, seventh stack argument).
                    // The eighth stack argument and the flag word are its fifth and sixth
                    // arguments, at SP+0x10 and SP+0x14.
                    mem.WriteU32(c.SP + 16u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16, c.T0);
                    c.T0 = mem.ReadU32(c.SP + 0x80u); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 128, c.T0);
                    c.A2 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
                    mem.WriteU32(c.SP + 0x14u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 20, c.T0);
                    c.RA = 0x80035878;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80036694(c, m);
                    negateResult = true;
                }
                // A nonzero result from func_80036380 or func_80036694 is negated and returned, so
                // 7 returns −7. A zero result falls through to return |S1|.
                if (negateResult) {
                    if (c.V0 != 0) {
                        {
                            uint tmpA = 0;
                            uint tmpB = c.V0;
                            c.V0 = tmpA - tmpB;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, tmpA, tmpB);
                        }
                        finished = true;
                    } else {
                        {
                            uint tmpA = 0;
                            uint tmpB = c.V0;
                            c.V0 = tmpA - tmpB;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, tmpA, tmpB);
                        }
                    }
                }
            }
            // Reached with finished false, this returns |S1| computed again from S1, which has not
            // changed since the first func_800351A4 call.
            if (!finished) {
                if ((int)(c.S1) >= 0) {
                    c.V0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                } else {
                    c.V0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                    {
                        uint tmpA = 0;
                        uint tmpB = c.V0;
                        c.V0 = tmpA - tmpB;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, tmpA, tmpB);
                    }
                }
            }
        }
        // Restores the callee-saved registers and RA from their frame slots, then releases the
        // 0x50 bytes so the caller gets back its own registers and stack. V0 is not touched, so
        // the chosen result survives.
        c.RA = mem.ReadU32(c.SP + 0x4Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76, c.RA);
        c.FP = mem.ReadU32(c.SP + 0x48u); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 72, c.FP);
        c.S7 = mem.ReadU32(c.SP + 0x44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 68, c.S7);
        c.S6 = mem.ReadU32(c.SP + 0x40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 64, c.S6);
        c.S5 = mem.ReadU32(c.SP + 0x3Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 60, c.S5);
        c.S4 = mem.ReadU32(c.SP + 0x38u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 56, c.S4);
        c.S3 = mem.ReadU32(c.SP + 0x34u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52, c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x30u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x2Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40, c.S0);
        {
            uint _tmpA = c.SP; c.SP = c.SP + 0x50u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)80, c.SP, _tmpA);
        }
    }
}
