using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Translated routine with a 64-byte frame: saves RA and S0-S2, calls func_80032710 twice with
    /// a pointer to a result word at SP+40, and passes each nonzero result on to func_80022DA0. A0
    /// and A1 are kept in S2 and S1, and A2 picks the mode.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80022C9C(CpuContext c, IMemory m)
    {
        var M = (PSMemory)m;
        uint __old_sp;

        __old_sp = c.SP;
        c.SP = (uint)(c.SP - 64u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(0xFFC0)), c.SP, __old_sp); }
        // The S registers are saved before they are overwritten with the incoming arguments,
        // because callers rely on them being unchanged.
        M.WriteU32(c.SP + 56u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 56u, c.S2); }

        // or   $s2, $a0, $zero
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }

        // sw   $s1, 0x34($sp)
        M.WriteU32(c.SP + 52u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 52u, c.S1); }

        // or   $s1, $a1, $zero
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }

        // sw   $s0, 0x30($sp)
        M.WriteU32(c.SP + 48u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 48u, c.S0); }

        // or   $s0, $a2, $zero
        c.S0 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 6, c.S0); }

        // addiu $a1, $zero, 0x208
        c.A1 = unchecked((uint)((int)0u + (short)520));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }

        // addiu $v0, $zero, 2
        c.V0 = unchecked((uint)((int)0u + (short)2));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

        // sw   $ra, 0x3C($sp)
        M.WriteU32(c.SP + 60u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 60u, c.RA); }

        // When A2 is 2, the first query uses code 0x209 and S1 minus 0x100; otherwise it uses
        // 0x208 and S1 plus 0x100. For example, S1 = 0x300 gives 0x200 in mode 2 and 0x400 in
        // other modes.
        if (c.S0 == c.V0)
        {
            // addiu $a1, $zero, 0x209
            c.A1 = unchecked((uint)((int)0u + (short)521));
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }

            // addiu $a2, $s1, -0x100
            uint __old_s1 = c.S1;
            c.A2 = unchecked((uint)((int)c.S1 + (short)-256));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 17, unchecked((short)(0xFF00)), c.A2, __old_s1); }
        }
        else
        {
            // addiu $a2, $s1, 0x100
            uint __old_s1 = c.S1;
            c.A2 = unchecked((uint)((int)c.S1 + (short)256));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 17, unchecked((short)(0x100)), c.A2, __old_s1); }
        }

        // or   $a0, $s2, $zero
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }

        // or   $a3, $zero, $zero
        c.A3 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }

        // addiu $v0, $sp, 0x28
        __old_sp = c.SP;
        // SP+40 is the result slot that the callee fills. Its address goes into the fifth argument
        // word at SP+16, so the slot must lie in the frame above the outgoing argument area.
        c.V0 = (uint)(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, unchecked((short)(0x28)), c.V0, __old_sp); }

        // sw   $v0, 0x10($sp)
        M.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }

        // addiu $v0, $zero, 1
        c.V0 = unchecked((uint)((int)0u + (short)1));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

        // sw   $v0, 0x14($sp)
        M.WriteU32(c.SP + 20u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20u, c.V0); }

        // sw   $zero, 0x18($sp)
        M.WriteU32(c.SP + 24u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 24u, 0u); }

        // sw   $zero, 0x1C($sp)
        M.WriteU32(c.SP + 28u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 28u, 0u); }

        // jal  func_80032710
        // sw   $zero, 0x20($sp)
        M.WriteU32(c.SP + 32u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 32u, 0u); }

        c.RA = 0x80022D04u; // return after call
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80032710(c, m);
        // If the callee changed RA, control has left through a nonlocal path, so this frame is
        // abandoned without restoring registers or SP.
        if (c.RA != 0x80022D04u) { return; }

        // V0 is the lookup's return value. Zero means nothing was found, and the follow-up handler
        // is skipped.
        if (c.V0 != 0u)
        {
            // lw   $a0, 0x28($sp)
            c.A0 = M.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 40u, c.A0); }

            // or   $a1, $v0, $zero
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }

            // The follow-up handler also needs a nonzero word in the result slot. A1 carries the
            // found V0 and A2 the size, which is 20 for the first query.
            if (c.A0 != 0u)
            {
                // addiu $a2, $zero, 0x14
                c.A2 = unchecked((uint)((int)0u + (short)20));
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }

                // addiu $a3, $zero, 1
                c.A3 = unchecked((uint)((int)0u + (short)1));
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }

                // jal  func_80022DA0
                c.RA = 0x80022D28u; // return after call
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80022DA0(c, m);
            }
        }

        // addiu $v0, $zero, 2
        c.V0 = unchecked((uint)((int)0u + (short)2));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

        // addiu $a1, $zero, 0x209
        c.A1 = unchecked((uint)((int)0u + (short)521));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }

        // The second query swaps the codes (mode 2 uses 0x208, other modes 0x209) and passes S1
        // unchanged, so the two calls together cover both codes.
        if (c.S0 == c.V0)
        {
            // addiu $a1, $zero, 0x208
            c.A1 = unchecked((uint)((int)0u + (short)520));
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        }

        // or   $a0, $s2, $zero
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }

        // or   $a2, $s1, $zero
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }

        // or   $a3, $zero, $zero
        c.A3 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }

        // addiu $v0, $sp, 0x28
        __old_sp = c.SP;
        c.V0 = (uint)(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, unchecked((short)(0x28)), c.V0, __old_sp); }

        // sw   $v0, 0x10($sp)
        M.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }

        // addiu $v0, $zero, 1
        c.V0 = unchecked((uint)((int)0u + (short)1));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

        // sw   $v0, 0x14($sp)
        M.WriteU32(c.SP + 20u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20u, c.V0); }

        // sw   $zero, 0x18($sp)
        M.WriteU32(c.SP + 24u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 24u, 0u); }

        // sw   $zero, 0x1C($sp)
        M.WriteU32(c.SP + 28u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 28u, 0u); }

        // jal  func_80032710
        // sw   $zero, 0x20($sp)
        M.WriteU32(c.SP + 32u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 32u, 0u); }

        c.RA = 0x80022D64u; // return after call
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80032710(c, m);
        // Same nonlocal-exit check as after the first call; the saved registers and the 64-byte
        // frame are left as the callee set them.
        if (c.RA != 0x80022D64u) { return; }

        if (c.V0 != 0u)
        {
            // lw   $a0, 0x28($sp)
            c.A0 = M.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 40u, c.A0); }

            // or   $a1, $v0, $zero
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }

            if (c.A0 != 0u)
            {
                // addiu $a2, $zero, 0xC
                c.A2 = unchecked((uint)((int)0u + (short)12));
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }

                // addiu $a3, $zero, 1
                c.A3 = unchecked((uint)((int)0u + (short)1));
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }

                // jal  func_80022DA0
                c.RA = 0x80022D88u; // return after call
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80022DA0(c, m);
            }
        }

        // lw   $ra, 0x3C($sp)
        c.RA = M.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 60u, c.RA); }

        // lw   $s2, 0x38($sp)
        c.S2 = M.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 56u, c.S2); }

        // lw   $s1, 0x34($sp)
        c.S1 = M.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 52u, c.S1); }

        // lw   $s0, 0x30($sp)
        c.S0 = M.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 48u, c.S0); }

        // jr   $ra
        // addiu $sp, $sp, 0x40
        __old_sp = c.SP;
        // Frees the 64-byte frame to balance the prologue, so SP returns to its value on entry.
        c.SP = (uint)(c.SP + 64u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(0x40)), c.SP, __old_sp); }
    }
}
