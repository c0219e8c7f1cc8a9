/*
 * Chooses one of three sources for a three-word triple and passes it, with a zero fourth argument,
 * to func_800215E8. The word at 0x8005C640 is read first. If it is zero, the triple comes straight
 * from the globals at 0x80065D7C, 0x80065D84 and 0x80065D90. If it is nonzero, func_80028740 runs
 * first, and a difference taken from the frame is checked against two signed thresholds. That
 * check picks either the global triple or a triple read back from the frame after func_80026464
 * and func_80025CE8 run. Six words derived from the block at that address are then copied into the
 * global block at 0x80065CF0. Every register and memory step is also reported to PgxpCpu while
 * Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Inputs come only from c and memory. RA, SP and S0 to S3 are restored to their entry
        /// values before returning, so callers can rely on them across this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80024124(CpuContext c, IMemory m)
        {
            // The explicit cast needs m to be a PSMemory and throws InvalidCastException for any
            // other IMemory, while the callees still receive the untyped m.
            var psm = (PSMemory)m;
            // Reserves a 0x98-byte frame, mirrored as addi sp, sp, -0x98 (0xFF68 read as signed 16
            // bits). Slots 0x80 to 0x90 hold the saved S0 to S3 and RA, 0x10 and 0x14 carry stack
            // arguments, and 0x18 to 0x78 are scratch.
            uint spEntry = c.SP; c.SP -= 0x98U; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFF68), c.SP, spEntry);
            c.V0 = (uint)0x80060000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            psm.WriteU32((uint)c.SP + 0x84U, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)c.SP + 0x84, c.S1);
            // S1 gets the word at 0x80060000 - 0x39C0 = 0x8005C640. It is kept in the callee-saved
            // S1 so it stays the base address for the +0x60 to +0x74 reads after the calls.
            c.S1 = psm.ReadU32(c.V0 - 0x39c0U); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V0 - 0x39c0U, c.S1);
            psm.WriteU32((uint)c.SP + 0x90U, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)c.SP + 0x90, c.RA);
            psm.WriteU32((uint)c.SP + 0x8CU, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)c.SP + 0x8C, c.S3);
            psm.WriteU32((uint)c.SP + 0x88U, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)c.SP + 0x88, c.S2);
            // A zero word skips to a single func_800215E8 call with the global triple, leaving the
            // block at 0x80065CF0 untouched.
            if (c.S1 != 0U)
            {
                psm.WriteU32((uint)c.SP + 0x80U, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)c.SP + 0x80, c.S0);
                // S3 becomes 0x7D000, and S2 starts as 0x80000 and is finished as 0x83400 after
                // the first call. Both sit in callee-saved registers to serve later as the lower
                // and upper thresholds.
                c.S3 = (uint)0x00070000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
                uint t6 = (uint)c.S3; c.S3 = (uint)c.S3 | (uint)0xD000U; if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, unchecked((ushort)0xD000), c.S3, t6);
                c.S2 = (uint)0x00080000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                // After the ori below, T2 is 0x5DC000, which is added to the block's word at +0x68
                // before it is saved at sp+0x78.
                c.T2 = (uint)0x005D0000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                c.V0 = (uint)0x80060000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // V0 points at 0x80065CB0, so the +0xCC, +0xD4 and +0xE0 reads hit 0x80065D7C,
                // 0x80065D84 and 0x80065D90.
                uint v0Base = c.V0; c.V0 = (uint)c.V0 + 0x5CB0U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x5CB0), c.V0, v0Base);
                uint t2Base = c.T2; c.T2 = (uint)c.T2 | (uint)0xC000U; if (Pgxp.CpuTracking) PgxpCpu.Ori(10, 10, unchecked((ushort)0xC000), c.T2, t2Base);
                c.A0 = psm.ReadU32(c.V0 + 0xD4U); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0xD4, c.A0);
                c.A1 = psm.ReadU32(c.V0 + 0xE0U); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 0xE0, c.A1);
                // Builds a triple at sp+0x70..0x78 from the block's words +0x60, +0x64 and +0x68
                // plus 0x5DC000. A copy of the global triple goes to sp+0x40..0x48. Both stay in
                // the frame for func_80026464.
                c.V1 = psm.ReadU32(c.S1 + 0x60U); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x60, c.V1);
                uint spForA2 = (uint)c.SP; c.A2 = (uint)c.SP + 0x18U; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)0x0018), c.A2, spForA2);
                psm.WriteU32((uint)c.SP + 0x70U, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)c.SP + 0x70, c.V1);
                c.V1 = psm.ReadU32(c.S1 + 0x64U); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x64, c.V1);
                c.A3 = (uint)0U; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                psm.WriteU32((uint)c.SP + 0x74U, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)c.SP + 0x74, c.V1);
                c.V1 = psm.ReadU32(c.S1 + 0x68U); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x68, c.V1);
                c.T0 = psm.ReadU32(c.V0 + 0xCCU); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0 + 0xCC, c.T0);
                c.T1 = psm.ReadU32(c.V0 + 0xD4U); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 0xD4, c.T1);
                c.V0 = psm.ReadU32(c.V0 + 0xE0U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xE0, c.V0);
                uint v1_2 = c.V1; uint v0_1 = (uint)c.T2; c.V1 = (uint)v1_2 + (uint)v0_1; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 10, c.V1, v1_2, v0_1);
                psm.WriteU32((uint)c.SP + 0x40U, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, (uint)c.SP + 0x40, c.T0);
                psm.WriteU32((uint)c.SP + 0x44U, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (uint)c.SP + 0x44, c.T1);
                psm.WriteU32((uint)c.SP + 0x48U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.SP + 0x48, c.V0);
                psm.WriteU32((uint)c.SP + 0x78U, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)c.SP + 0x78, c.V1);
                // Fifth argument to func_80028740, placed in the first stack-argument slot after
                // A0 to A3 as the MIPS convention does. A0 and A1 are the globals at 0x80065D84
                // and 0x80065D90, A2 is sp+0x18 and A3 is zero.
                psm.WriteU32((uint)c.SP + 0x10U, (uint)0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)c.SP + 0x10, 0);
                // RA is set to the address the call would return to, so a callee that saves and
                // restores RA sees the expected value. The same pattern precedes every call here.
                c.RA = (uint)0x800241D4U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80028740(c, m);
                // Reads the word eight bytes into the sp+0x18 area handed to func_80028740, to be
                // compared with the shifted +0x68 value kept at sp+0x78.
                c.V1 = psm.ReadU32((uint)c.SP + 0x20U); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)c.SP + 0x20, c.V1);
                c.V0 = psm.ReadU32((uint)c.SP + 0x78U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.SP + 0x78, c.V0);
                uint t5 = (uint)c.S2; c.S2 = (uint)c.S2 | (uint)0x3400U; if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, unchecked((ushort)0x3400), c.S2, t5);
                uint v1_3 = c.V1; uint v0_2 = c.V0; c.V1 = (uint)v1_3 - (uint)v0_2; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, v1_3, v0_2);
                // Classifies diff = [sp+0x20] - [sp+0x78] into A0 with signed compares: 1 when
                // diff > 0x83400, -1 when diff < 0x7D000, else 0. For example, diff 0x90000 gives
                // 1, 0x70000 gives -1 and 0x80000 gives 0.
                uint t3 = (uint)c.S2; uint v1_1 = c.V1; c.V0 = ((int)t3 < (int)v1_1) ? 1U : 0U; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 3, c.V0, t3, v1_1);
                c.A0 = (uint)1U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                if (c.V0 == 0U)
                {
                    uint v1 = (uint)c.V1; uint t4 = (uint)c.S3; c.V0 = ((int)v1 < (int)t4) ? 1U : 0U; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 19, c.V0, v1, t4);
                    c.A0 = (uint)0U; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    if (c.V0 != 0U)
                    {
                        c.A0 = 0xFFFFFFFFU; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    }
                }
                // S0 = sp+0x40, the global-triple copy, is the first argument that both nonzero
                // branches pass to func_80026464 and func_80025CE8.
                uint spForS0 = (uint)c.SP; c.S0 = (uint)c.SP + 0x40U; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)0x0040), c.S0, spForS0);
                if ((int)(c.A0) > 0)
                {
                    // Upper case: func_80026464 gets the global-triple copy, the block-derived
                    // triple at sp+0x70, threshold 0x83400 and A3 = 0, plus stack arguments 0 at
                    // sp+0x10 and 1 at sp+0x14.
                    c.A0 = (uint)c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = (uint)c.SP + 0x70U; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)0x0070), c.A1, (uint)c.SP);
                    c.A2 = (uint)c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                    c.A3 = (uint)0U; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    c.V0 = (uint)0x1U; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    psm.WriteU32((uint)c.SP + 0x10U, (uint)0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)c.SP + 0x10, 0);
                    psm.WriteU32((uint)c.SP + 0x14U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.SP + 0x14, c.V0);
                    c.RA = (uint)0x80024228U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80026464(c, m);
                    c.A0 = (uint)c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    // The V0 returned by func_80026464 becomes A1 for func_80025CE8, which also
                    // gets sp+0x60 and 0x100.
                    c.A1 = (uint)c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                    c.A2 = (uint)c.SP + 0x60U; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)0x0060), c.A2, (uint)c.SP);
                    c.A3 = (uint)0x100U; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.RA = (uint)0x8002423CU; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80025CE8(c, m);
                    // The triple for func_800215E8 is whatever sits at sp+0x60..0x68 once
                    // func_80025CE8 returns.
                    c.A0 = psm.ReadU32((uint)c.SP + 0x60U); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)c.SP + 0x60, c.A0);
                    c.A1 = psm.ReadU32((uint)c.SP + 0x64U); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)c.SP + 0x64, c.A1);
                    c.A2 = psm.ReadU32((uint)c.SP + 0x68U); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)c.SP + 0x68, c.A2);
                }
                else if ((int)(c.A0) < 0)
                {
                    // Lower case: the same call sequence as the upper case, except that A2 is the
                    // threshold 0x7D000 and A3 is 1.
                    c.V0 = (uint)0x80060000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint spForS0Near = (uint)c.SP; c.S0 = (uint)c.SP + 0x40U; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)0x0040), c.S0, spForS0Near);
                    c.A0 = (uint)c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    uint spForA1 = (uint)c.SP; c.A1 = (uint)c.SP + 0x70U; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)0x0070), c.A1, spForA1);
                    c.A2 = (uint)c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                    c.A3 = (uint)0x1U; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.V0 = (uint)c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
                    psm.WriteU32((uint)c.SP + 0x10U, (uint)0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)c.SP + 0x10, 0);
                    psm.WriteU32((uint)c.SP + 0x14U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.SP + 0x14, c.V0);
                    c.RA = (uint)0x8002427CU; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80026464(c, m);
                    c.A0 = (uint)c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = (uint)c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                    c.A2 = (uint)c.SP + 0x60U; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)0x0060), c.A2, (uint)c.SP);
                    c.A3 = (uint)0x100U; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.RA = (uint)0x80024290U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80025CE8(c, m);
                    c.A0 = psm.ReadU32((uint)c.SP + 0x60U); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)c.SP + 0x60, c.A0);
                    c.A1 = psm.ReadU32((uint)c.SP + 0x64U); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)c.SP + 0x64, c.A1);
                    c.A2 = psm.ReadU32((uint)c.SP + 0x68U); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)c.SP + 0x68, c.A2);
                }
                else
                {
                    // When diff lies within both thresholds, the triple is the global one, the
                    // same as on the zero-word path.
                    c.V0 = (uint)0x80060000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint v0Table = (uint)c.V0; c.V0 = (uint)c.V0 + 0x5CB0U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x5CB0), c.V0, v0Table);
                    c.A0 = psm.ReadU32(c.V0 + 0xCCU); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0xCC, c.A0);
                    c.A1 = psm.ReadU32(c.V0 + 0xD4U); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 0xD4, c.A1);
                    c.A2 = psm.ReadU32(c.V0 + 0xE0U); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 0xE0, c.A2);
                }
                // All three paths meet here with the triple in A0 to A2, and A3 is cleared for
                // func_800215E8.
                c.A3 = (uint)0U; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.RA = (uint)0x800242BCU; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800215E8(c, m);
                c.V0 = psm.ReadU32(c.S1 + 0x60U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x60, c.V0);
                c.A0 = (uint)0x80060000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // After the call, the block's words +0x60, +0x64 and the unshifted +0x68 are
                // copied to 0x80065CF0, +4 and +8. Three 12-bit values follow at +0xC, +0x10 and
                // +0x14.
                psm.WriteU32(c.A0 + 0x5CF0U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x5CF0, c.V0);
                c.V0 = psm.ReadU32(c.S1 + 0x64U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x64, c.V0);
                uint a0Base = c.A0; c.A0 = c.A0 + 0x5CF0U; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x5CF0), c.A0, a0Base);
                psm.WriteU32(c.A0 + 0x4U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x4, c.V0);
                c.V0 = psm.ReadU32(c.S1 + 0x68U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x68, c.V0);
                psm.WriteU32(c.A0 + 0x8U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x8, c.V0);
                c.V0 = psm.ReadU32(c.S1 + 0x6CU); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x6C, c.V0);
                // Masking with 0xFFF keeps the low 12 bits, giving 0 to 4095. For example, 0x1234
                // becomes 0x234.
                uint v1_4 = c.V0; c.V0 = (uint)c.V0 & (uint)0xFFFU; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0xFFF), c.V0, v1_4);
                psm.WriteU32(c.A0 + 0xCU, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0xC, c.V0);
                c.V0 = psm.ReadU32(c.S1 + 0x70U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x70, c.V0);
                // Adding 0x800 before masking moves the value by 2048 modulo 4096. For example,
                // 0x900 becomes 0x1100, masked to 0x100, while 0x300 becomes 0xB00.
                uint v1_5 = c.V0; c.V0 = (uint)c.V0 + 0x800U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x800), c.V0, v1_5);
                uint v1_6 = c.V0; c.V0 = (uint)c.V0 & (uint)0xFFFU; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0xFFF), c.V0, v1_6);
                psm.WriteU32(c.A0 + 0x10U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x10, c.V0);
                c.V1 = psm.ReadU32(c.S1 + 0x74U); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x74, c.V1);
                // The same shifted +0x70 value also goes to 0x80065CF0 + 0xB4 = 0x80065DA4.
                psm.WriteU32(c.A0 + 0xB4U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0xB4, c.V0);
                uint v1_7 = c.V1; c.V1 = (uint)c.V1 & (uint)0xFFFU; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)0xFFF), c.V1, v1_7);
                psm.WriteU32(c.A0 + 0x14U, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 0x14, c.V1);
            }
            else
            {
                // S0 is saved inside each branch rather than with the other registers, and the
                // epilogue restores it from sp+0x80 on both paths.
                psm.WriteU32((uint)c.SP + 0x80U, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)c.SP + 0x80, c.S0);
                c.V0 = (uint)0x80060000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint v0Default = c.V0; c.V0 = (uint)c.V0 + 0x5CB0U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x5CB0), c.V0, v0Default);
                c.A0 = psm.ReadU32(c.V0 + 0xCCU); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0xCC, c.A0);
                c.A1 = psm.ReadU32(c.V0 + 0xD4U); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 0xD4, c.A1);
                c.A2 = psm.ReadU32(c.V0 + 0xE0U); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 0xE0, c.A2);
                c.A3 = (uint)0U; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.RA = (uint)0x80024164U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Zero-word path: func_800215E8 gets the global triple and A3 = 0, and nothing is
                // copied afterwards.
                func_800215E8(c, m);
            }
            // Restores RA and S0 to S3 from the slots written at entry, then adds 0x98 back so SP
            // equals its entry value.
            c.RA = psm.ReadU32((uint)c.SP + 0x90U); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)c.SP + 0x90, c.RA);
            c.S3 = psm.ReadU32((uint)c.SP + 0x8CU); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)c.SP + 0x8C, c.S3);
            c.S2 = psm.ReadU32((uint)c.SP + 0x88U); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)c.SP + 0x88, c.S2);
            c.S1 = psm.ReadU32((uint)c.SP + 0x84U); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)c.SP + 0x84, c.S1);
            c.S0 = psm.ReadU32((uint)c.SP + 0x80U); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)c.SP + 0x80, c.S0);
            uint spExit = (uint)c.SP; c.SP = (uint)c.SP + 0x98U; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x0098), c.SP, spExit);
        }
    }
}
