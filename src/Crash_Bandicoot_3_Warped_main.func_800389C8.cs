/*
 * Resolves two 12-bit references packed into A1 against the object in A0. It then reads a
 * three-word vector through the second reference and writes two angles derived from it through the
 * first. Each reference becomes a pointer by one of three routes: through func_80035410, as a slot
 * 64 bytes into the object, or by taking 4 bytes from the pointer kept at object offset 188. The
 * vector's first and third words feed ratan2 and, after squaring, func_8003D9DC, whose result
 * pairs with the middle word in a second ratan2 call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Arguments arrive in A0 (object base, kept in S1) and A1 (packed references, kept in S0). The
    /// output vector is written through S3, and V0 returns the second ratan2 result. When tracking
    /// is on, each step is mirrored to PgxpCpu using MIPS register numbers (29 = SP, 16–19 = S0–S3,
    /// 31 = RA).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800389C8(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)(object)m;
        uint tmp;
        uint oldSP;
        oldSP = c.SP;
        // Reserves a 40-byte frame that holds S0, S1, S2, S3 and RA at SP+16 through SP+32, so the
        // callees cannot lose them. They are reloaded from the same slots before SP is released.
        c.SP = c.SP - 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, oldSP);
        ram.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        ram.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        oldSP = c.S0;
        // The upper reference is bits 12–23 of A1. A0 may still carry bits 24–31, but every later
        // mask keeps 12 bits or fewer.
        c.A0 = c.S0 >> 12;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 16, 12, c.A0, oldSP);
        oldSP = c.A0;
        c.A2 = c.A0 & 4095;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 4, 4095, c.A2, oldSP);
        c.A1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
        oldSP = c.A0;
        c.V1 = c.A0 & 3584;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, 3584, c.V1, oldSP);
        c.V0 = 3584;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ram.WriteU32(c.SP + 32u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        ram.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        // A field whose bits 9–11 are not all set goes to func_80035410 with the object and the
        // full 12-bit field. For example, field 0xE05 gives 0xE05 & 0xE00 = 0xE00, so it is
        // handled inline instead.
        if (c.V1 != c.V0)
        {
            tmp = c.SP + 24u;
            ram.WriteU32(tmp, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, tmp, c.S2);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2147715644;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80035410(c, m);
            c.S3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
        }
        else
        {
            tmp = c.SP + 24u;
            ram.WriteU32(tmp, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, tmp, c.S2);
            c.V0 = 3615;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Inside the 0xE00 range, 0xE1F is special. Any other value selects slot (field &
            // 511), at 4 bytes per slot starting 64 bytes into the object, so 0xE05 gives S1 + 5*4
            // + 64 = S1 + 84.
            if (c.A2 != c.V0)
            {
                oldSP = c.A0;
                c.V0 = c.A0 & 511;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 511, c.V0, oldSP);
                tmp = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp);
                tmp = c.V0;
                c.V0 = c.V0 + 64;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 64, c.V0, tmp);
                uint a_4_0 = c.S1;
                uint b_4_0 = c.V0;
                c.S3 = a_4_0 + b_4_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(19, 17, 2, c.S3, a_4_0, b_4_0);
            }
            else
            {
                oldSP = c.A0;
                c.V0 = c.A0 & 511;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 511, c.V0, oldSP);
                // Field 0xE1F lowers the pointer stored at object offset 188 by 4, stores it back
                // and uses it. If both fields are 0xE1F, they therefore get addresses 4 bytes
                // apart.
                c.V0 = ram.ReadU32(c.S1 + 188u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 188u, c.V0);
                tmp = c.V0;
                c.V0 = c.V0 - 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, tmp);
                c.S3 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                tmp = c.S1 + 188u;
                ram.WriteU32(tmp, c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, tmp, c.S3);
            }
        }
        oldSP = c.S0;
        // The lower reference (bits 0–11 of A1) is resolved by the same three rules, with the
        // source pointer left in S0. S1 still holds the object, which the 188 path needs.
        c.A0 = c.S0 & 4095;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 16, 4095, c.A0, oldSP);
        oldSP = c.S0;
        c.V1 = c.S0 & 3584;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 16, 3584, c.V1, oldSP);
        c.V0 = 3584;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0)
        {
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2147715728;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80035410(c, m);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        }
        else
        {
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.V0 = 3615;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.A0 != c.V0)
            {
                oldSP = c.S0;
                c.V0 = c.S0 & 511;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 511, c.V0, oldSP);
                tmp = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp);
                tmp = c.V0;
                c.V0 = c.V0 + 64;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 64, c.V0, tmp);
                uint a_9_1 = c.S1;
                uint b_9_1 = c.V0;
                c.S0 = a_9_1 + b_9_1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 17, 2, c.S0, a_9_1, b_9_1);
            }
            else
            {
                oldSP = c.S0;
                c.V0 = c.S0 & 511;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 511, c.V0, oldSP);
                c.V0 = ram.ReadU32(c.S1 + 188u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 188u, c.V0);
                tmp = c.V0;
                c.V0 = c.V0 - 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, tmp);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                tmp = c.S1 + 188u;
                ram.WriteU32(tmp, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, tmp, c.S0);
            }
        }
        c.V0 = ram.ReadU32(c.S0 + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0u, c.V0);
        // S2 becomes |x| >> 8 for the word at offset 0. A negative value is shifted once, then
        // negated and shifted again, and the second result overwrites the first.
        if ((int)c.V0 >= 0)
        {
            oldSP = c.V0;
            c.S2 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 2, 8, c.S2, oldSP);
        }
        else
        {
            oldSP = c.V0;
            c.S2 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 2, 8, c.S2, oldSP);
            uint r_0_13 = 0u;
            tmp = c.V0;
            c.V0 = r_0_13 - tmp;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, r_0_13, tmp);
            oldSP = c.V0;
            c.S2 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 2, 8, c.S2, oldSP);
        }
        c.V0 = ram.ReadU32(c.S0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
        // Takes the same magnitude for the word at offset 8, which is shifted into S1 below.
        if ((int)c.V0 < 0)
        {
            uint r_0_14 = 0u;
            tmp = c.V0;
            c.V0 = r_0_14 - tmp;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, r_0_14, tmp);
        }
        // ratan2 receives the raw signed words at offsets 0 and 8, not their magnitudes. Its
        // result stays in V0 across the multiplies and is stored at output offset 4.
        c.A0 = ram.ReadU32(c.S0 + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0u, c.A0);
        c.A1 = ram.ReadU32(c.S0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 8u, c.A1);
        oldSP = c.V0;
        c.S1 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 2, 8, c.S1, oldSP);
        c.RA = 2147715792;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        ratan2(c, m);
        // Only LO is kept, so the components are pre-shifted by 8 to keep the squares within 32
        // bits. For example, x = 65536 gives 256*256 = 65536, whereas squaring 65536 directly
        // would leave LO at 0.
        uint mult_0_0_a = c.S2;
        uint mult_0_0_b = c.S2;
        long mult_0_0_full = (long) (int)mult_0_0_a * (long) (int)mult_0_0_b;
        c.LO = (uint) mult_0_0_full;
        c.HI = (uint) (mult_0_0_full >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(18, 18, c.HI, c.LO, mult_0_0_a, mult_0_0_b, true);
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
        uint mult_0_1_a = c.S1;
        uint mult_0_1_b = c.S1;
        long mult_0_1_full = (long) (int)mult_0_1_a * (long) (int)mult_0_1_b;
        c.LO = (uint) mult_0_1_full;
        c.HI = (uint) (mult_0_1_full >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 17, c.HI, c.LO, mult_0_1_a, mult_0_1_b, true);
        ram.WriteU32(c.S3 + 4u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 4u, c.V0);
        c.A2 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
        uint a_14_0_0 = c.V1;
        uint b_14_0_0 = c.A2;
        c.A0 = a_14_0_0 + b_14_0_0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 6, c.A0, a_14_0_0, b_14_0_0);
        c.RA = 2147715828;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_8003D9DC receives the sum of squares in A0. Its result is shifted left by 8,
        // matching the scale removed before squaring, and is then paired with the word at offset 4
        // for the second ratan2.
        func_8003D9DC(c, m);
        c.A0 = ram.ReadU32(c.S0 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4u, c.A0);
        oldSP = c.V0;
        c.A1 = c.V0 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 8, c.A1, oldSP);
        c.RA = 2147715840;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        ratan2(c, m);
        // Output offset 0 gets 1024 minus the second angle, and offset 8 is cleared.
        c.V1 = 1024;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        uint sub_0_2_a = c.V1;
        uint sub_0_2_b = c.V0;
        c.V1 = sub_0_2_a - sub_0_2_b;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, sub_0_2_a, sub_0_2_b);
        ram.WriteU32(c.S3 + 0u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 0u, c.V1);
        ram.WriteU32(c.S3 + 8u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 8u, 0);
        // Reloads the saved registers from their entry slots, then releases the 40 bytes.
        c.RA = ram.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        c.S3 = ram.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = ram.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = ram.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = ram.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        tmp = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, tmp);
    }
}
