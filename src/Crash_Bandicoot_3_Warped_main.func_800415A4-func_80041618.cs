/*
 * Links a block at address S7 into a singly linked list of words, then moves S7 forward by A0 and
 * picks which function runs next. Each path reads the current head word from a slot (T4 clamped to
 * V0, FP, or V0), ORs it with T9 and stores the result at S7. It then writes S7's low 24 bits back
 * into the slot. Afterwards SP is compared with the word at V1+0x9C. A match continues in
 * func_800414BC and a mismatch in func_800410EC, and SP is lowered by 2 before either call.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800415A4(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // The word at V1+0x74 selects the slot: a nonzero value uses T4, clamped below, and
            // zero uses FP.
            c.A1 = mem.ReadU32(c.V1 + 0x00000074u);
            // When PGXP tracking is on, each step is mirrored to it with the MIPS register indices
            // involved, so its shadow values stay in step with the real registers.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V1 + 0x74u, c.A1); }
            var t0 = c.V0;
            var t1 = c.T4;
            // The difference is computed before the branch but is read only on the nonzero path,
            // as the clamp test.
            c.T8 = t0 - t1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(24, 2, 12, c.T8, t0, t1); }
            if (c.A1 != 0) {
                var t2 = c.S7;
                // Shifting left and then right by 8 keeps only the low 24 bits of S7. For example,
                // 0x80123456 becomes 0x00123456, and that value is stored as the new link.
                c.A1 = c.S7 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 23, 8, c.A1, t2); }
                // A signed test on V0-T4 makes the lower of the two the slot. For example,
                // V0=0x100 and T4=0x180 give 0xFFFFFF80, which is negative, so T4 becomes 0x100.
                if ((int)(c.T8) < 0) {
                    c.T4 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(12, 2, c.T4); }
                }
                c.T8 = mem.ReadU32(c.T4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.T4, c.T8); }
                var t3 = c.A1;
                c.A1 = c.A1 >> 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 5, 8, c.A1, t3); }
                var t4 = c.T8;
                var t5 = c.T9;
                c.T8 = t4 | t5;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 24, 25, c.T8, t4, t5); }
                // The old head word, ORed with T9, is saved into the block first because the next
                // store overwrites the slot it came from.
                mem.WriteU32(c.S7, c.T8);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.S7, c.T8); }
                mem.WriteU32(c.T4, c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.T4, c.A1); }
                c.T8 = mem.ReadU32(c.V1 + 0x0000009Cu);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.V1 + 0x9Cu, c.T8); }
                var s = c.S7;
                var a0 = c.A0;
                // S7 is advanced by A0 bytes past the block just linked.
                c.S7 = s + a0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(23, 23, 4, c.S7, s, a0); }
                // The continuation depends on whether SP equals the word loaded from V1+0x9C. Both
                // paths lower SP by 2 and then tail-call, so nothing runs here after the callee.
                if (c.SP == c.T8) {
                    var s0 = c.SP;
                    c.SP = c.SP - 2u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-2)), c.SP, s0); }
                    func_800414BC(c, m);
                    return;
                }
                var s1 = c.SP;
                c.SP = c.SP - 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-2)), c.SP, s1); }
                func_800410EC(c, m);
                return;
            }
            // Zero-flag path: the same link sequence, using FP as the slot with no clamping.
            var t7 = c.S7;
            c.A1 = c.S7 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 23, 8, c.A1, t7); }
            c.T8 = mem.ReadU32(c.FP);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.FP, c.T8); }
            var s2 = c.A1;
            c.A1 = c.A1 >> 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 5, 8, c.A1, s2); }
            var s3 = c.T8;
            var s4 = c.T9;
            c.T8 = s3 | s4;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 24, 25, c.T8, s3, s4); }
            mem.WriteU32(c.S7, c.T8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.S7, c.T8); }
            mem.WriteU32(c.FP, c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.FP, c.A1); }
            c.T8 = mem.ReadU32(c.V1 + 0x0000009Cu);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.V1 + 0x9Cu, c.T8); }
            var s5 = c.S7;
            var s6 = c.A0;
            c.S7 = s5 + s6;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(23, 23, 4, c.S7, s5, s6); }
            if (c.SP == c.T8) {
                var s7 = c.SP;
                c.SP = c.SP - 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-2)), c.SP, s7); }
                func_800414BC(c, m);
                return;
            }
            var t6 = c.SP;
            c.SP = c.SP - 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-2)), c.SP, t6); }
            func_800410EC(c, m);
        }

        /// <summary>
        /// Runs the same link-and-dispatch sequence as func_800415A4, but uses V0 directly as the
        /// slot and skips the flag read and the clamp. Here the block is written before the
        /// low-24-bit value is finished, which is harmless because the shifts never touch T8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80041618(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.T8 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.V0, c.T8); }
            var t0 = c.S7;
            c.A1 = c.S7 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 23, 8, c.A1, t0); }
            var t1 = c.T8;
            var t2 = c.T9;
            c.T8 = t1 | t2;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 24, 25, c.T8, t1, t2); }
            mem.WriteU32(c.S7, c.T8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.S7, c.T8); }
            var t3 = c.A1;
            c.A1 = c.A1 >> 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 5, 8, c.A1, t3); }
            mem.WriteU32(c.V0, c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.V0, c.A1); }
            // This reload into T8 follows the two stores, so the bound tested against SP is read
            // from memory as it stands after the link.
            c.T8 = mem.ReadU32(c.V1 + 0x0000009Cu);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.V1 + 0x9Cu, c.T8); }
            var t4 = c.S7;
            var t5 = c.A0;
            c.S7 = t4 + t5;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(23, 23, 4, c.S7, t4, t5); }
            if (c.SP == c.T8) {
                var at = c.SP;
                c.SP = c.SP - 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-2)), c.SP, at); }
                func_800414BC(c, m);
                return;
            }
            var v0 = c.SP;
            c.SP = c.SP - 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-2)), c.SP, v0); }
            func_800410EC(c, m);
        }
    }
}
