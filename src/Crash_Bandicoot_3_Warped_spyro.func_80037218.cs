/*
 * Steps a stored byte toward a target, builds a local record through a chain of helper calls, and
 * can advance a wrapping byte index, returning the outcome in V0. The code saves the callee-saved
 * registers in a 120-byte frame and moves the four register arguments into S2, S3, S4 and S7. It
 * picks up four more words from the caller's stack into FP, S1, S6 and S5. Scratch bytes at SP+24
 * and a record at SP+32 collect results that are passed by address to func_80016328,
 * func_80016644, func_80016D54, func_8004A7E4 and func_80016CFC. V0 ends as 0 when the index stays
 * put, or 0x100 plus the new index when it advances. When Pgxp.CpuTracking is on, each register
 * move or memory store is followed by a matching PgxpCpu call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80037218(CpuContext c, IMemory m)
    {
        // The cast throws if m is some other IMemory type. Callees still receive the uncast m.
        PSMemory mem = (PSMemory)m;

        uint oldSP = c.SP;
        // Frame layout: SP+16 and SP+20 are outgoing fifth and sixth argument slots. SP+24 through
        // SP+63 hold local bytes and records passed to callees by address. SP+80 through SP+116
        // hold the saved S0–S7, FP and RA.
        c.SP = c.SP - 120u;
        if (Pgxp.CpuTracking)
        {
            // PgxpCpu gets MIPS register numbers (29 is SP, 4–7 are A0–A3, 16–23 are S0–S7, 30 is
            // FP, 31 is RA) together with the values involved. It receives neither c nor mem.
            PgxpCpu.Addi(29, 29, -120, c.SP, oldSP);
        }

        // Each saved register is stored before it is overwritten. The restore sequence at the end
        // reads back exactly these slots, so the offsets must stay paired.
        mem.WriteU32(c.SP + 96u, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 96u, c.S4);
        }

        // The register arguments are copied into callee-saved registers so they survive the calls
        // below: A0 to S4, A1 to S2, A2 to S7 and A3 to S3.
        c.S4 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(20, 4, c.S4);
        }

        mem.WriteU32(c.SP + 88u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 88u, c.S2);
        }

        c.S2 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 5, c.S2);
        }

        mem.WriteU32(c.SP + 108u, c.S7);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(23, c.SP + 108u, c.S7);
        }

        c.S7 = c.A2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(23, 6, c.S7);
        }

        mem.WriteU32(c.SP + 92u, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 92u, c.S3);
        }

        c.S3 = c.A3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(19, 7, c.S3);
        }

        mem.WriteU32(c.SP + 80u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 80u, c.S0);
        }

        uint oldS0 = c.SP;
        // S0 holds the address of the local record at SP+32, which serves as the first argument of
        // the next several calls.
        c.S0 = c.SP + 32u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(16, 29, 32, c.S0, oldS0);
        }

        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 16, c.A0);
        }

        uint oldS4 = c.S4;
        // S4+12 is the third argument of func_80016D88. The same address is passed again to
        // func_80016D54 and func_80016CFC later.
        c.A2 = c.S4 + 12u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(6, 20, 12, c.A2, oldS4);
        }

        mem.WriteU32(c.SP + 116u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 116u, c.RA);
        }

        mem.WriteU32(c.SP + 112u, c.FP);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(30, c.SP + 112u, c.FP);
        }

        mem.WriteU32(c.SP + 104u, c.S6);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(22, c.SP + 104u, c.S6);
        }

        mem.WriteU32(c.SP + 100u, c.S5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(21, c.SP + 100u, c.S5);
        }

        mem.WriteU32(c.SP + 84u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 84u, c.S1);
        }

        // This starts the entry address from the byte at S2+1, used as an index. A1 becomes S2 + 8
        // + index*16, so an index of 3 gives S2+56.
        c.A1 = mem.ReadU8(c.S2 + 1u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(5);
        }

        // With SP lowered by 120, the caller's SP+16..SP+28 sit at SP+136..SP+148. They hold the
        // fifth to eighth arguments: FP, S1 (the step limit), S6 (the distance threshold) and S5
        // (the address of the stepped word).
        c.FP = mem.ReadU32(c.SP + 136u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(30, c.SP + 136u, c.FP);
        }

        c.S1 = mem.ReadU32(c.SP + 140u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 140u, c.S1);
        }

        c.S6 = mem.ReadU32(c.SP + 144u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(22, c.SP + 144u, c.S6);
        }

        c.S5 = mem.ReadU32(c.SP + 148u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 148u, c.S5);
        }

        uint inA1 = c.A1;
        c.A1 = c.A1 << 4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(5, 5, 4, c.A1, inA1);
        }

        uint inA1b = c.A1;
        c.A1 = c.A1 + 8u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 5, 8, c.A1, inA1b);
        }

        uint inS2 = c.S2;
        uint inA1c = c.A1;
        c.A1 = inS2 + inA1c;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(5, 18, 5, c.A1, inS2, inA1c);
        }

        // RA is loaded with a fixed address before each call because the callee's own register
        // saves and restores read it from the context.
        c.RA = 0x80037284u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        // Called as func_80016D88(SP+32, entry address, S4+12).
        func_80016D88(c, m);

        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 16, c.A0);
        }

        c.A1 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 0, c.A1);
        }

        // The scratch byte at SP+24 is cleared before func_800167F8(SP+32, 0) runs. SP+24..SP+26
        // are later passed together to func_80016328.
        mem.WriteU8(c.SP + 24u, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 24u, 0);
        }

        c.RA = 0x80037294u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        func_800167F8(c, m);

        // The result of func_800167F8 goes straight into func_800160B0 as its first argument. The
        // second argument is the word at SP+40, inside the record at SP+32.
        c.A0 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 2, c.A0);
        }

        c.A1 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.SP + 40u, c.A1);
        }

        c.A2 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 0, c.A2);
        }

        c.RA = 0x800372A4u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        func_800160B0(c, m);

        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 16, c.A0);
        }

        c.A1 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 0, c.A1);
        }

        // The low byte of func_800160B0's result is kept at SP+25, before func_800167F8(SP+32, 0)
        // is called again.
        mem.WriteU8(c.SP + 25u, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 25u, c.V0);
        }

        c.RA = 0x800372B4u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        func_800167F8(c, m);

        uint tmpV0_0 = c.V0;
        uint tmpS7_0 = c.S7;
        // A signed compare of that second result against S7 (the third argument) chooses the path.
        // Below S7, the word at S5 is copied unchanged into byte SP+26. Otherwise the word is
        // stepped toward a new target.
        c.V0 = (int)tmpV0_0 < (int)tmpS7_0 ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(2, 2, 23, c.V0, tmpV0_0, tmpS7_0);
        }

        if (c.V0 != 0)
        {
            c.V0 = mem.ReadU32(c.S5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S5, c.V0);
            }
            mem.WriteU8(c.SP + 26u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 26u, c.V0);
            }
        }
        else
        {
            // The target comes from func_800160B0 called on the first two words of the record at
            // SP+32.
            c.A0 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.SP + 32u, c.A0);
            }

            c.A1 = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.SP + 36u, c.A1);
            }

            c.A2 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 0, c.A2);
            }

            c.RA = 0x800372DCu;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_800160B0(c, m);

            c.A1 = mem.ReadU32(c.S5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.S5, c.A1);
            }

            uint tmpV0_1 = c.V0;
            uint tmpA1_1 = c.A1;
            // The signed distance from the current value (the word at S5) to the target is
            // computed modulo 256. It is masked to 0..255, and values of 129 and above have 256
            // subtracted, giving a range of -127..128. For example, current 250 and target 10 give
            // -240, which masks to 16 and stays 16. Current 10 and target 250 give 240, which
            // becomes -16.
            c.V0 = tmpV0_1 - tmpA1_1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 5, c.V0, tmpV0_1, tmpA1_1);
            }

            uint tmpV0_2 = c.V0;
            c.V1 = c.V0 & 0xFFu;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(3, 2, 0xFF, c.V1, tmpV0_2);
            }

            uint tmpV1_0 = c.V1;
            c.V0 = (int)tmpV1_0 < 129 ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 3, 129, c.V0, tmpV1_0);
            }

            if (c.V0 == 0)
            {
                uint tmpV1_1 = c.V1;
                c.V1 = tmpV1_1 - 0x100u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, unchecked((short)0xff00), c.V1, tmpV1_1);
                }
            }

            // V0 becomes the absolute value of the wrapped distance, for the threshold test below.
            if ((int)c.V1 >= 0)
            {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 3, c.V0);
                }
            }
            else
            {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 3, c.V0);
                }

                uint tz = 0u;
                uint tv = c.V0;
                c.V0 = tz - tv;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 0, 2, c.V0, tz, tv);
                }
            }

            uint tmpS6_0 = c.S6;
            uint tmpV0_3 = c.V0;
            // When the absolute distance exceeds S6, S3 (the fourth argument) is cleared. A0 = -S1
            // is computed on both paths because the clamp below needs it.
            c.V0 = (int)tmpS6_0 < (int)tmpV0_3 ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 22, 2, c.V0, tmpS6_0, tmpV0_3);
            }

            if (c.V0 == 0)
            {
                uint tz = 0u;
                uint s1 = c.S1;
                c.A0 = tz - s1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(4, 0, 17, c.A0, tz, s1);
                }
            }
            else
            {
                uint tz = 0u;
                uint s1 = c.S1;
                c.A0 = tz - s1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(4, 0, 17, c.A0, tz, s1);
                }

                c.S3 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(19, 0, c.S3);
                }
            }

            uint tmpV1_2 = c.V1;
            uint tmpA0_2 = c.A0;
            // This clamps the distance V1 to [-S1, S1]. When V1 is below -S1 it takes that value,
            // and the compare against S1 is then repeated on the new V1.
            c.V0 = (int)tmpV1_2 < (int)tmpA0_2 ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 3, 4, c.V0, tmpV1_2, tmpA0_2);
            }

            if (c.V0 == 0)
            {
                uint tmpS1_1 = c.S1;
                uint tmpV1_3 = c.V1;
                c.V0 = (int)tmpS1_1 < (int)tmpV1_3 ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 17, 3, c.V0, tmpS1_1, tmpV1_3);
                }
            }
            else
            {
                uint tmpS1_2 = c.S1;
                uint tmpV1_4 = c.V1;
                c.V0 = (int)tmpS1_2 < (int)tmpV1_4 ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 17, 3, c.V0, tmpS1_2, tmpV1_4);
                }

                c.V1 = c.A0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(3, 4, c.V1);
                }

                uint tmpS1_3 = c.S1;
                uint tmpV1_5 = c.V1;
                c.V0 = (int)tmpS1_3 < (int)tmpV1_5 ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 17, 3, c.V0, tmpS1_3, tmpV1_5);
                }
            }

            // The new value is the current value plus the clamped step, with S1 replacing V1 when
            // the step exceeds S1. For example, current 250 with distance 16 and S1 = 4 gives 254.
            if (c.V0 == 0)
            {
                uint sumV1 = c.V1;
                uint sumA1 = c.A1;
                c.V0 = sumV1 + sumA1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 3, 5, c.V0, sumV1, sumA1);
                }
            }
            else
            {
                uint sumV1 = c.V1;
                uint sumA1 = c.A1;
                c.V0 = sumV1 + sumA1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 3, 5, c.V0, sumV1, sumA1);
                }

                c.V1 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(3, 17, c.V1);
                }

                uint sumV1b = c.V1;
                uint sumA1b = c.A1;
                c.V0 = sumV1b + sumA1b;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 3, 5, c.V0, sumV1b, sumA1b);
                }
            }

            // The low byte goes to SP+26, and the word at S5 is overwritten with the same value
            // masked to 0..255, so the next call starts from it. For example, current 254 and
            // target 10 give a distance of 12, clamped to 4, so the sum is 258 and 2 is stored.
            mem.WriteU8(c.SP + 26u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 26u, c.V0);
            }

            uint tmpV0_4 = c.V0;
            c.V0 = c.V0 & 0xFFu;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 0xFF, c.V0, tmpV0_4);
            }

            mem.WriteU32(c.S5, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S5, c.V0);
            }
        }

        uint oldSP2 = c.SP;
        // S1's step limit is no longer needed, so S1 now holds the record address SP+32.
        c.S1 = c.SP + 32u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(17, 29, 32, c.S1, oldSP2);
        }

        c.A0 = c.S1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 17, c.A0);
        }

        c.A1 = 0x1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }

        c.RA = 0x80037358u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        func_800167F8(c, m);

        c.V1 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(3, 2, c.V1);
        }

        uint tmpV1_6 = c.V1;
        uint tmpS3_0 = c.S3;
        // S3 becomes the smaller, by signed compare, of its current value and the result of
        // func_800167F8(SP+32, 1).
        c.V0 = (int)tmpV1_6 < (int)tmpS3_0 ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(2, 3, 19, c.V0, tmpV1_6, tmpS3_0);
        }

        if (c.V0 == 0)
        {
            uint oldSP3 = c.SP;
            // A0 = SP+24 is set on both paths. Only the path where the result is smaller also
            // copies that result into S3.
            c.A0 = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 24, c.A0, oldSP3);
            }
        }
        else
        {
            uint oldSP3 = c.SP;
            c.A0 = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 24, c.A0, oldSP3);
            }

            c.S3 = c.V1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(19, 3, c.S3);
            }
        }

        uint oldSP4 = c.SP;
        c.S0 = c.SP + 48u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(16, 29, 48, c.S0, oldSP4);
        }

        c.A1 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 16, c.A1);
        }

        c.A2 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 0, c.A2);
        }

        c.RA = 0x8003737Cu;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        // Called as func_80016328(SP+24, SP+48, 0). SP+24 holds the three bytes written above.
        func_80016328(c, m);

        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 16, c.A0);
        }

        c.A1 = c.S1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 17, c.A1);
        }

        c.A2 = c.S1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 17, c.A2);
        }

        // The first three words of the record at SP+32 are reset to S3, 0 and 0 before
        // func_80016644(SP+48, SP+32, SP+32). That call receives the same record as its second and
        // third argument.
        mem.WriteU32(c.SP + 32u, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 32u, c.S3);
        }

        mem.WriteU32(c.SP + 36u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.SP + 36u, 0u);
        }

        mem.WriteU32(c.SP + 40u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.SP + 40u, 0u);
        }

        c.RA = 0x80037398u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        func_80016644(c, m);

        c.A0 = c.S1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 17, c.A0);
        }

        uint inS4b = c.S4;
        // Called as func_80016D54(SP+32, S4+12, SP+32).
        c.A1 = c.S4 + 12u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 20, 12, c.A1, inS4b);
        }

        c.A2 = c.S1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 17, c.A2);
        }

        c.RA = 0x800373A8u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        func_80016D54(c, m);

        // A nonzero FP (the fifth argument) adds a call to func_8004B5D4(SP+32, FP, 0, 0). S4 and
        // 0 are passed in the outgoing stack slots at SP+16 and SP+20.
        if (c.FP == 0)
        {
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, c.A0);
            }
        }
        else
        {
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, c.A0);
            }

            c.A1 = c.FP;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 30, c.A1);
            }
            c.A2 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 0, c.A2);
            }
            c.A3 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(7, 0, c.A3);
            }
            mem.WriteU32(c.SP + 16u, c.S4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(20, c.SP + 16u, c.S4);
            }
            mem.WriteU32(c.SP + 20u, 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.SP + 20u, 0u);
            }
            c.RA = 0x800373C8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_8004B5D4(c, m);
        }

        c.A0 = c.S1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 17, c.A0);
        }

        // The word at SP+40 is raised by 0x400 before func_8004A7E4(SP+32, 0x400) runs.
        c.V0 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.SP + 40u, c.V0);
        }

        c.A1 = 0x400u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }

        uint inV0a = c.V0;
        c.V0 = inV0a + 0x400u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, unchecked((short)0x0400), c.V0, inV0a);
        }

        mem.WriteU32(c.SP + 40u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.SP + 40u, c.V0);
        }

        c.RA = 0x800373E0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        func_8004A7E4(c, m);

        c.V1 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(3, 2, c.V1);
        }

        // A nonzero result replaces the word at SP+40. A zero result takes the 0x400 back off, so
        // 0x1000 tried as 0x1400 returns to 0x1000.
        if (c.V1 != 0u)
        {
            mem.WriteU32(c.SP + 40u, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.SP + 40u, c.V1);
            }
        }
        else
        {
            c.V0 = mem.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.SP + 40u, c.V0);
            }

            uint inV0b = c.V0;
            c.V0 = inV0b - 0x400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)0xfc00), c.V0, inV0b);
            }

            mem.WriteU32(c.SP + 40u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 40u, c.V0);
            }
        }

        uint inS4c = c.S4;
        // S1 now holds S4+12 for the rest of the method. The next call is func_80016CFC(S4+12,
        // SP+32).
        c.S1 = c.S4 + 12u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(17, 20, 12, c.S1, inS4c);
        }

        c.A0 = c.S1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 17, c.A0);
        }

        uint oldSP5 = c.SP;
        c.S0 = c.SP + 32u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(16, 29, 32, c.S0, oldSP5);
        }

        c.A1 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 16, c.A1);
        }

        c.RA = 0x80037418u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        func_80016CFC(c, m);

        c.A0 = c.S4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 20, c.A0);
        }

        c.RA = 0x80037420u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        // Called as func_800505DC(S4), then func_8004FBF0(S4, 2).
        func_800505DC(c, m);

        c.A0 = c.S4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 20, c.A0);
        }

        c.A1 = 0x2u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }

        c.RA = 0x8003742Cu;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        func_8004FBF0(c, m);

        // S3 is cleared so the method returns 0 unless the index below advances.
        c.S3 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(19, 0, c.S3);
        }

        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 16, c.A0);
        }

        // The entry address is rebuilt from the byte at S2+1 with the same S2 + 8 + index*16
        // formula, then passed as func_80016D88(SP+32, entry, S4+12).
        c.A1 = mem.ReadU8(c.S2 + 1u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(5);
        }

        c.A2 = c.S1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 17, c.A2);
        }

        uint inA1s = c.A1;
        c.A1 = c.A1 << 4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(5, 5, 4, c.A1, inA1s);
        }

        uint inA1a2 = c.A1;
        c.A1 = c.A1 + 0x8u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 5, 8, c.A1, inA1a2);
        }

        uint inS2b = c.S2;
        uint inA1b2 = c.A1;
        c.A1 = inS2b + inA1b2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(5, 18, 5, c.A1, inS2b, inA1b2);
        }

        c.RA = 0x8003744Cu;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        func_80016D88(c, m);

        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 16, c.A0);
        }

        c.A1 = 0x1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }

        c.RA = 0x80037458u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        func_800167F8(c, m);

        uint tmpS1v_0 = c.V0;
        uint tmpS7v_0 = c.S7;
        c.V0 = (int)tmpS1v_0 < (int)tmpS7v_0 ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(2, 2, 23, c.V0, tmpS1v_0, tmpS7v_0);
        }

        // If func_800167F8(SP+32, 1) is below S7, the byte at S4+73 is cleared and the index is
        // advanced. Otherwise V0 is just S3, which is 0.
        if (c.V0 == 0)
        {
            c.V0 = c.S3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 19, c.V0);
            }
        }
        else
        {
            c.V0 = c.S3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 19, c.V0);
            }

            mem.WriteU8(c.S4 + 73u, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S4 + 73u, 0);
            }

            c.V0 = mem.ReadU8(c.S2 + 1u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }

            c.V1 = mem.ReadU8(c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }

            uint inV0i = c.V0;
            // The index at S2+1 is incremented, and it wraps to 0 when it reaches the byte at S2.
            // With a count of 4, index 1 becomes 2, while index 3 becomes 4 and is reset to 0.
            c.V0 = inV0i + 0x1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 1, c.V0, inV0i);
            }

            mem.WriteU8(c.S2 + 1u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S2 + 1u, c.V0);
            }

            uint tmpV0_last_0 = c.V0;
            c.V0 = c.V0 & 0xFFu;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 0xFF, c.V0, tmpV0_last_0);
            }

            if (c.V0 == c.V1)
            {
                mem.WriteU8(c.S2 + 1u, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S2 + 1u, 0);
                }
            }

            c.V0 = mem.ReadU8(c.S2 + 1u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }

            uint inV0 = c.V0;
            // The return value is 0x100 plus the new index, so it is nonzero even when the index
            // wraps to 0. Index 2 gives 0x102, and a wrap gives 0x100.
            c.S3 = c.V0 + 0x100u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(19, 2, unchecked((short)0x0100), c.S3, inV0);
            }

            c.V0 = c.S3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 19, c.V0);
            }
        }

        // The saved registers are reloaded from the same slots they were stored in. V0 is not
        // touched afterward, so it carries the return value.
        c.RA = mem.ReadU32(c.SP + 116u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 116u, c.RA);
        }
        c.FP = mem.ReadU32(c.SP + 112u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(30, c.SP + 112u, c.FP);
        }
        c.S7 = mem.ReadU32(c.SP + 108u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(23, c.SP + 108u, c.S7);
        }
        c.S6 = mem.ReadU32(c.SP + 104u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(22, c.SP + 104u, c.S6);
        }
        c.S5 = mem.ReadU32(c.SP + 100u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 100u, c.S5);
        }
        c.S4 = mem.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 96u, c.S4);
        }
        c.S3 = mem.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 92u, c.S3);
        }
        c.S2 = mem.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 88u, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 84u, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 80u, c.S0);
        }

        uint inSP = c.SP;
        // SP is raised by the same 120 bytes it was lowered by at entry, which gives the caller
        // back its stack pointer.
        c.SP = c.SP + 120u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)0x0078), c.SP, inSP);
        }
    }
}
