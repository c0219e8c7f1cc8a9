/*
 * Reads an index from bits 8 and up of the word at offset 236 of the object passed in A0 and uses
 * it to pick 32-bit entries from a table whose base func_800142B4 returns; the entry words start
 * 16 bytes past that base. It writes the picked entry through the pointer in A1, and also through
 * A2 when A2 is non-zero, then returns the index in V0. Bit 0 of the word at offset 4 of the
 * object's sub-record (pointer at offset 232) decides whether the index counts single entries or
 * pairs. Each PgxpCpu call repeats the register or memory step just before it, and runs only while
 * Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    // func_8001B524

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B524(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is any other IMemory implementation.
        PSMemory ps = (PSMemory)m;

        // Opens a 40-byte stack frame that holds S0 to S3 and RA at offsets 16 to 32. The restore
        // block at the end reads the same offsets, so both places must change together.
        uint t0 = c.SP; // arith type Addiu
        c.SP = c.SP - 40U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, t0);
        ps.WriteU32(c.SP + 16U, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
        // The incoming arguments move into callee-saved registers so they survive func_800142B4:
        // the object goes to S0, the first output pointer to S3, and the optional second pointer
        // to S2.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        ps.WriteU32(c.SP + 28U, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28U, c.S3);
        c.S3 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
        ps.WriteU32(c.SP + 24U, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24U, c.S2);
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
        // Together with A2 = 0 and A0 = S1 + 16 below, this sets up the three arguments for
        // func_800142B4, interleaved with the register saves.
        c.A1 = 1U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        ps.WriteU32(c.SP + 32U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32U, c.RA);
        ps.WriteU32(c.SP + 20U, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20U, c.S1);
        // S1 points to the sub-record that supplies the call argument (its address + 16), the mode
        // flag (word at + 4) and the pair bound (halfword at + 2).
        c.S1 = ps.ReadU32(c.S0 + 232U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S0 + 232U, c.S1);
        c.A2 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);

        uint t1 = c.S1; // arith type Addiu
        c.A0 = c.S1 + 16U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, 16, c.A0, t1);

        c.RA = 0x8001B55CU;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        func_800142B4(c, m);

        // The value returned by the call becomes the table base, and entry k is read from base +
        // 16 + 4 * k.
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);

        c.V0 = ps.ReadU32(c.S1 + 4U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4U, c.V0);

        c.V1 = ps.ReadU32(c.S0 + 236U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 236U, c.V1);

        uint t2 = c.V0; // logical type And
        c.V0 = c.V0 & 1U; // arith imm
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, t2);

        // A non-zero second pointer takes the two-output path, while a zero one writes only
        // through S3.
        if (c.S2 != 0U) {
            uint t3 = c.V1; // logical type Srl
            // The index is the word at offset 236 shifted right by 8, so 0x0500 gives 5.
            c.A0 = c.V1 >> 8; // shift imm
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 3, 8, c.A0, t3);

            bool storedSeparately = false;
            if (c.V0 != 0U) {
                uint t4 = c.A0; // logical type Andi
                c.V0 = c.A0 & 1U; // arith imm
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 1, c.V0, t4);

                // With the flag set and an even index, control drops to the shared rounding step,
                // which computes (A0 + 1) >> 1.
                if (c.V0 == 0U) {
                    uint t5 = c.A0; // arith type Addiu
                    c.V0 = c.A0 + 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 1, c.V0, t5);
                } else {
                    uint t6 = c.A0; // arith type Addiu
                    c.V0 = c.A0 + 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 1, c.V0, t6);
                    // The halfword at S1 + 2 acts as the bound that the next index A0 + 1 is
                    // compared against, using a signed comparison.
                    c.V1 = ps.ReadU16(c.S1 + 2U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 2U, c.V1);

                    uint t7 = c.V0;
                    uint t8 = c.V1;
                    // For example, with A0 = 5, V0 = 6, and a bound of 8, the comparison gives 1
                    // and the split branch runs. A bound of 6 gives 0, and the shared rounding
                    // step runs instead.
                    c.V0 = (uint)((int)t7 < (int)t8 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, t7, t8);

                    if (c.V0 == 0U) {
                        uint t9 = c.A0; // logical type Srl
                        c.V1 = c.A0 >> 1; // shift imm
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 4, 1, c.V1, t9);
                    } else {
                        // The split case uses i = A0 >> 1 and writes entry i to S3 and entry i + 1
                        // to S2, so for A0 = 5 it writes entries 2 and 3 (offsets 24 and 28 from
                        // the base).
                        uint ta = c.A0; // logical type Srl
                        c.V1 = c.A0 >> 1; // shift imm
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 4, 1, c.V1, ta);
                        uint tb = c.V1; // logical type Sll
                        c.V0 = c.V1 << 2; // shift imm
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, tb);
                        uint tc = c.A1; // arith type Addu
                        uint td = c.V0;
                        c.V0 = tc + td;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, tc, td);
                        c.V0 = ps.ReadU32(c.V0 + 16U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16U, c.V0);
                        uint te = c.V1; // arith type Addiu
                        c.V1 = c.V1 + 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, te);
                        ps.WriteU32(c.S3, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3, c.V0);
                        uint tf = c.V1; // logical type Sll
                        c.V0 = c.V1 << 2; // shift imm
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, tf);
                        uint t10 = c.A1; // arith type Addu
                        uint t11 = c.V0;
                        c.V0 = t10 + t11;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, t10, t11);
                        c.V0 = ps.ReadU32(c.V0 + 16U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16U, c.V0);
                        ps.WriteU32(c.S2, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
                        // This flag keeps the shared tail below from overwriting the two separate
                        // stores.
                        storedSeparately = true;
                    }
                }

                if (!storedSeparately) {
                    uint t12 = c.A0; // arith type Addiu
                    c.V0 = c.A0 + 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 1, c.V0, t12);
                    uint t13 = c.V0; // arith type Sra
                    // This rounds up through an arithmetic shift: A0 = 4 gives entry 2 and A0 = 5
                    // gives entry 3.
                    c.V1 = (uint)((int)c.V0 >> 1); // shift imm
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 1, c.V1, t13);
                    uint t14 = c.V1; // logical type Sll
                    c.V0 = c.V1 << 2; // shift imm
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, t14);
                }
            } else {
                uint t15 = c.A0; // logical type Andi
                c.V0 = c.A0 & 1U; // arith imm
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 1, c.V0, t15);

                uint t16 = c.A0; // logical type Sll
                // With the flag clear, the index selects entry A0 directly, so A0 = 5 reads offset
                // 36 from the base.
                c.V0 = c.A0 << 2; // shift imm
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, t16);
            }

            // Both output pointers receive the same entry here.
            if (!storedSeparately) {
                uint t17 = c.A1; // arith type Addu
                uint t18 = c.V0;
                c.V0 = t17 + t18;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, t17, t18);
                c.V0 = ps.ReadU32(c.V0 + 16U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16U, c.V0);
                ps.WriteU32(c.S3, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3, c.V0);
                ps.WriteU32(c.S2, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
            }

            // Every path returns the unshifted index A0 in V0.
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        }
        else {
            // When S2 is zero, only S3 is written.
            uint t19 = c.V1; // logical type Srl
            c.A0 = c.V1 >> 8; // shift imm
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 3, 8, c.A0, t19);

            // With the flag clear the entry is A0. With it set the entry is A0 >> 1, rounded down,
            // so A0 = 5 picks entry 2 here while the two-output path picks 3 or the pair 2 and 3.
            if (c.V0 == 0U) {
                uint t1a = c.A0; // logical type Srl
                c.V0 = c.A0 >> 1; // shift imm
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, 1, c.V0, t1a);

                uint t1b = c.A0; // logical type Sll
                c.V0 = c.A0 << 2; // shift imm
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, t1b);
            } else {
                uint t1c = c.A0; // logical type Srl
                c.V0 = c.A0 >> 1; // shift imm
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, 1, c.V0, t1c);

                uint t1d = c.V0; // logical type Sll
                c.V0 = c.V0 << 2; // shift imm
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t1d);
            }
            uint t1e = c.A1; // arith type Addu
            uint t1f = c.V0;
            c.V0 = t1e + t1f;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, t1e, t1f);
            // The entry is loaded into V1 so that V0 stays free to carry the return value.
            c.V1 = ps.ReadU32(c.V0 + 16U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 16U, c.V1);
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            ps.WriteU32(c.S3, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3, c.V1);
        }

        // Restores RA and S0 to S3 from the same slots used on entry, before the frame is
        // released.
        c.RA = ps.ReadU32(c.SP + 32U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32U, c.RA);
        c.S3 = ps.ReadU32(c.SP + 28U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28U, c.S3);
        c.S2 = ps.ReadU32(c.SP + 24U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24U, c.S2);
        c.S1 = ps.ReadU32(c.SP + 20U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20U, c.S1);
        c.S0 = ps.ReadU32(c.SP + 16U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
        uint tg = c.SP; // arith type Addiu
        // Adding 40 releases the frame, returning SP to its value on entry.
        c.SP = c.SP + 40U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, tg);
    }
}
