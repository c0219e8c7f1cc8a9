/*
 * Both methods scan a table whose first byte is an entry count and whose entries lie 16 bytes
 * apart, starting at offset 8. For each entry they call func_80016F8C with the same fixed address
 * in A0 and the entry's address in A1, then compare the returned values as signed integers.
 * func_80035AE4 keeps the smallest result, returns it and can also store its index. func_80035B98
 * keeps the largest result and returns its index. Each method saves the S registers and RA it uses
 * in its own stack frame and restores them before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        /// <summary>
        /// Takes the table pointer in A0 and an optional output pointer in A1. Returns in V0 the
        /// smallest signed result of func_80016F8C over all entries, starting from 0x00FFFFFF, so
        /// only results below that value are recorded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80035AE4(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory) m;
            uint base_old;
            
            // Prologue
            base_old = c.SP; c.SP = c.SP - 56; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-56), c.SP, base_old) /* addiu $29, $29, -56 */;
            mem.WriteU32(c.SP + 32, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 32), c.S2) /* sw $18, 32($29) */;
            // A0 and A1 are moved into S2 and S5 because the loop reuses A0 and A1 as call
            // arguments. Under the MIPS convention, func_80016F8C must preserve S registers, so
            // the values survive each call.
            c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2) /* ADDU r18, r4, r0 */;
            mem.WriteU32(c.SP + 44, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (uint)(c.SP + 44), c.S5) /* sw $21, 44($29) */;
            c.S5 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5) /* ADDU r21, r5, r0 */;
            mem.WriteU32(c.SP + 36, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.SP + 36), c.S3) /* sw $19, 36($29) */;
            // S3 becomes 0x00FFFFFF (16777215), the starting best value. A result must be strictly
            // less than it to be recorded.
            c.S3 = 16711680; if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3) /* lui $19, 0xff */;
            uint _old_ori_hi = c.S3; c.S3 = c.S3 | 65535; if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, (ushort)65535, c.S3, _old_ori_hi) /* ori $19, $19, 65535 */;
            mem.WriteU32(c.SP + 48, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 48), c.RA) /* sw $31, 48($29) */;
            mem.WriteU32(c.SP + 40, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.SP + 40), c.S4) /* sw $20, 40($29) */;
            mem.WriteU32(c.SP + 28, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 28), c.S1) /* sw $17, 28($29) */;
            mem.WriteU32(c.SP + 24, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 24), c.S0) /* sw $16, 24($29) */;
            // The count is read as an unsigned byte from 0 to 255, so the signed <= 0 test skips
            // the loop only when the count is 0. In that case V0 ends up as 0x00FFFFFF.
            c.V0 = mem.ReadU8(c.S2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2) /* lbu $2, ($18) */;
            if ((int)c.V0 <= 0) {
                c.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0) /* ADDU r16, r0, r0 */;
            } else {
                c.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0) /* ADDU r16, r0, r0 */;
                // S1 is the byte offset of the current entry. Indexes 0, 1 and 2 give offsets 8,
                // 24 and 40.
                c.S1 = 8; if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1) /* addiu $17, $0, 8 */;
                while (true) {
                    Interrupts.Poll(c, m); // Prevent deadlocks at block-loop back-edges

                    // A0 is rebuilt on every pass because the callee is free to change argument
                    // registers.
                    c.A0 = 2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0) /* lui $4, 0x8008 */;
                    uint _old_addi_lo = c.A0; c.A0 = c.A0 + 19648; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)19648, c.A0, _old_addi_lo) /* addiu $4, $4, 19648 */;
                    uint _old_addu_lhs = c.S2; uint _old_addu_rhs = c.S1; c.A1 = _old_addu_lhs + _old_addu_rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 18, 17, c.A1, _old_addu_lhs, _old_addu_rhs) /* ADDU r5, r18, r17 */;
                    c.RA = 2147703608; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA) /* jal 0x80016f8c */;
                    func_80016F8C(c, m);
                    c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1) /* ADDU r3, r2, r0 */;
                    // Signed compare, so a result with its top bit set counts as negative and
                    // beats any positive value. Example: results 5, 3, 3 record 5 at index 0, then
                    // 3 at index 1. The second 3 is not strictly smaller, so the index stays 1.
                    uint _lhs = c.V1; uint _rhs = c.S3; c.V0 = (int)_lhs < (int)_rhs ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 19, c.V0, _lhs, _rhs) /* slt $2, $3, $19 */;
                    if (c.V0 != 0) {
                        c.S3 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3) /* ADDU r19, r3, r0 */;
                        c.S4 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 16, c.S4) /* ADDU r20, r16, r0 */;
                    }
                    // The count byte is re-read after each call, so the loop bound follows
                    // whatever that byte holds at this point.
                    c.V0 = mem.ReadU8(c.S2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2) /* lbu $2, ($18) */;
                    uint _old_addiu_lhs = c.S0; c.S0 = c.S0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, _old_addiu_lhs) /* addiu $16, $16, 1 */;
                    uint _lhs1 = c.S0; uint _rhs1 = c.V0; c.V0 = (int)_lhs1 < (int)_rhs1 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, _lhs1, _rhs1) /* slt $2, $16, $2 */;
                    if (c.V0 == 0) break;
                    // This step comes after the exit test, so it runs only when another pass
                    // follows.
                    uint _old_addiu_lhs1 = c.S1; c.S1 = c.S1 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)16, c.S1, _old_addiu_lhs1) /* addiu $17, $17, 16 */;
                }
                // S1 is not read again after this point and is restored from the frame below, so
                // this step does not affect the result.
                uint _old_addiu_lhs2 = c.S1; c.S1 = c.S1 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)16, c.S1, _old_addiu_lhs2) /* addiu $17, $17, 16 */;
            }
            // A zero A1 means the caller wants no index. Otherwise the word at A1 receives S4, the
            // index recorded by the loop. V0 gets the minimum value on both paths.
            if (c.S5 == 0) {
                c.V0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 19, c.V0) /* ADDU r2, r19, r0 */;
            } else {
                c.V0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 19, c.V0) /* ADDU r2, r19, r0 */;
                mem.WriteU32(c.S5, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.S5), c.S4) /* sw $20, ($21) */;
            }
            // Restores the registers saved by the prologue and pops the 56-byte frame. V0 is not
            // touched here, so the returned minimum survives.
            c.RA = mem.ReadU32(c.SP + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 48), c.RA) /* lw $31, 48($29) */;
            c.S5 = mem.ReadU32(c.SP + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)(c.SP + 44), c.S5) /* lw $21, 44($29) */;
            c.S4 = mem.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 40), c.S4) /* lw $20, 40($29) */;
            c.S3 = mem.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 36), c.S3) /* lw $19, 36($29) */;
            c.S2 = mem.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 32), c.S2) /* lw $18, 32($29) */;
            c.S1 = mem.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 28), c.S1) /* lw $17, 28($29) */;
            c.S0 = mem.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 24), c.S0) /* lw $16, 24($29) */;
            uint _old_addiu_lhs3 = c.SP; c.SP = c.SP + 56; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)56, c.SP, _old_addiu_lhs3) /* addiu $29, $29, 56 */;
            return; // jr $31
        }

        /// <summary>
        /// Runs the same scan as func_80035AE4, but tracks the largest signed result of
        /// func_80016F8C, starting from 0. It returns in V0 the index of the entry that produced
        /// that result rather than the value, and takes no output pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80035B98(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory) m;
            uint base_old;
            
            // Prologue
            base_old = c.SP; c.SP = c.SP - 48; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-48), c.SP, base_old) /* addiu $29, $29, -48 */;
            mem.WriteU32(c.SP + 32, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 32), c.S2) /* sw $18, 32($29) */;
            c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2) /* ADDU r18, r4, r0 */;
            mem.WriteU32(c.SP + 36, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.SP + 36), c.S3) /* sw $19, 36($29) */;
            // S3 starts at 0, so only results greater than 0 are ever recorded.
            c.S3 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3) /* ADDU r19, r0, r0 */;
            mem.WriteU32(c.SP + 44, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 44), c.RA) /* sw $31, 44($29) */;
            mem.WriteU32(c.SP + 40, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.SP + 40), c.S4) /* sw $20, 40($29) */;
            mem.WriteU32(c.SP + 28, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 28), c.S1) /* sw $17, 28($29) */;
            mem.WriteU32(c.SP + 24, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 24), c.S0) /* sw $16, 24($29) */;
            // The count is an unsigned byte, so an empty table is the only case that skips the
            // loop.
            c.V0 = mem.ReadU8(c.S2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2) /* lbu $2, ($18) */;
            if ((int)c.V0 <= 0) {
                c.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0) /* ADDU r16, r0, r0 */;
            } else {
                c.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0) /* ADDU r16, r0, r0 */;
                // The offset starts at 8 and grows by 16 per entry, matching the layout walked by
                // func_80035AE4.
                c.S1 = 8; if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1) /* addiu $17, $0, 8 */;
                while (true) {
                    Interrupts.Poll(c, m); // Prevent deadlocks at block-loop back-edges

                    c.A0 = 2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0) /* lui $4, 0x8008 */;
                    uint _old_addi_lo = c.A0; c.A0 = c.A0 + 19648; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)19648, c.A0, _old_addi_lo) /* addiu $4, $4, 19648 */;
                    uint _old_addu_lhs = c.S2; uint _old_addu_rhs = c.S1; c.A1 = _old_addu_lhs + _old_addu_rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 18, 17, c.A1, _old_addu_lhs, _old_addu_rhs) /* ADDU r5, r18, r17 */;
                    c.RA = 2147703776; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA) /* jal 0x80016f8c */;
                    func_80016F8C(c, m);
                    c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1) /* ADDU r3, r2, r0 */;
                    // The operands are reversed from func_80035AE4: the test is best < result, so
                    // this keeps the maximum. Example: results 2, 7, 7 record index 0, then index
                    // 1. The second 7 is not strictly greater, so the method returns 1.
                    uint _lhs = c.S3; uint _rhs = c.V1; c.V0 = (int)_lhs < (int)_rhs ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 3, c.V0, _lhs, _rhs) /* slt $2, $19, $3 */;
                    if (c.V0 != 0) {
                        c.S3 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3) /* ADDU r19, r3, r0 */;
                        c.S4 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 16, c.S4) /* ADDU r20, r16, r0 */;
                    }
                    // The count is re-read after each call, as in func_80035AE4, so the loop bound
                    // comes from the current byte.
                    c.V0 = mem.ReadU8(c.S2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2) /* lbu $2, ($18) */;
                    uint _old_addiu_lhs = c.S0; c.S0 = c.S0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, _old_addiu_lhs) /* addiu $16, $16, 1 */;
                    uint _lhs1 = c.S0; uint _rhs1 = c.V0; c.V0 = (int)_lhs1 < (int)_rhs1 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, _lhs1, _rhs1) /* slt $2, $16, $2 */;
                    if (c.V0 == 0) break;
                    uint _old_addiu_lhs1 = c.S1; c.S1 = c.S1 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)16, c.S1, _old_addiu_lhs1) /* addiu $17, $17, 16 */;
                }
                // S1 is restored from the frame before returning, so this last step has no effect
                // outside the method.
                uint _old_addiu_lhs2 = c.S1; c.S1 = c.S1 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)16, c.S1, _old_addiu_lhs2) /* addiu $17, $17, 16 */;
            }
            // The winning index is returned. The maximum value itself stays in S3, which is
            // overwritten by the restore below.
            c.V0 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0) /* ADDU r2, r20, r0 */;
            // Reloads RA and the saved S registers, then releases the 48-byte frame, leaving V0 as
            // the only result.
            c.RA = mem.ReadU32(c.SP + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 44), c.RA) /* lw $31, 44($29) */;
            c.S4 = mem.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 40), c.S4) /* lw $20, 40($29) */;
            c.S3 = mem.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 36), c.S3) /* lw $19, 36($29) */;
            c.S2 = mem.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 32), c.S2) /* lw $18, 32($29) */;
            c.S1 = mem.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 28), c.S1) /* lw $17, 28($29) */;
            c.S0 = mem.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 24), c.S0) /* lw $16, 24($29) */;
            uint _old_addiu_lhs3 = c.SP; c.SP = c.SP + 48; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, _old_addiu_lhs3) /* addiu $29, $29, 48 */;
            return; // jr $31
        }
    }

}
