using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Sdk;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Function: CdReadBreak_main
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdReadBreak_main(CpuContext c, IMemory m)
        {
            // The stack frame built below holds the caller's S0 at SP+0x10 and RA at SP+0x14, and
            // both are restored before returning. Every SP change must stay paired with its undo,
            // or the caller resumes with a shifted stack.
            var ms = (PSMemory)m;

            // Prologue
            uint t1 = c.SP;
            c.SP -= 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, t1);  // addiu $sp, $sp, -0x18
            ms.WriteU32(c.SP + 0x10u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);  // sw $s0, 0x10($sp)
            c.S0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);  // lui $s0, 0x8006
            uint t_addi_1 = c.S0;
            c.S0 -= 7792u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(-7792)), c.S0, t_addi_1);  // addiu $s0, $s0, -0x1e70
            ms.WriteU32(c.SP + 0x14u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x14u, c.RA);  // sw $ra, 0x14($sp)
            // S0 points at the word at 0x8005E190 (0x80060000 - 7792), which CdReadMode_main also
            // writes. Bit 0 of that word decides whether a data sync runs first.
            c.V0 = ms.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);  // lw $v0, 0x0($s0)
            uint t_andi_2 = c.V0;
            c.V0 &= 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, t_andi_2);  // andi $v0, $v0, 0x1
            if (c.V0 != 0u)
            {
                // The argument is zero, and RA is set to the return address the routine would see
                // on the console, so code that reads RA stays consistent.
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);  // move $a0, $zero
                c.RA = 0x80047DD4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CdDataSync_main(c, m);
            }
            c.At = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);  // lui $at, 0x8006
            // This clears the word at 0x8005E174 (0x80060000 - 7820). It is done after the
            // optional sync, so that sync sees the value from before the clear.
            ms.WriteU32(c.At - 7820u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 7820u, 0u);  // sw $zero, -0x1e8c($at)
            c.A0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);  // lui $a0, 0x8006
            // The saved value at 0x8005E184 is passed to CdSyncCallback_main. Whatever that call
            // returns in V0 is overwritten below.
            c.A0 = ms.ReadU32(c.A0 - 7804u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 7804u, c.A0);  // lw $a0, -0x1e7c($a0)
            c.RA = 0x80047DECu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CdSyncCallback_main(c, m);
            c.A0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);  // lui $a0, 0x8006
            // The saved value at 0x8005E188 is passed to CdReadyCallback_main.
            c.A0 = ms.ReadU32(c.A0 - 7800u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 7800u, c.A0);  // lw $a0, -0x1e78($a0)
            c.RA = 0x80047DFCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CdReadyCallback_main(c, m);
            // The mode word is read again instead of reusing the first read, because the calls
            // above may have changed it. S0 still holds its address only because callees keep S0
            // as on the console.
            c.V0 = ms.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);  // lw $v0, 0x0($s0)
            uint t_andi_3 = c.V0;
            c.V0 &= 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, t_andi_3);  // andi $v0, $v0, 0x1
            if (c.V0 == 0u)
            {
                c.A0 = 9u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);  // li $a0, 0x9
            }
            else
            {
                // Both branches end with A0 = 9 before CdControlF_main. Here A0 is first loaded
                // with the word at 0x8005E18C for CdDataCallback_main, and then set to 9 again
                // because that call may change A0.
                c.A0 = 9u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);  // li $a0, 0x9
                c.A0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);  // lui $a0, 0x8006
                c.A0 = ms.ReadU32(c.A0 - 7796u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 7796u, c.A0);  // lw $a0, -0x1e74($a0)
                c.RA = 0x80047E20u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CdDataCallback_main(c, m);
                c.A0 = 9u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);  // li $a0, 0x9
            }
            // CdControlF_main receives A0 = 9 and A1 = 0.
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);  // move $a1, $zero
            c.RA = 0x80047E2Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CdControlF_main(c, m);
            // RA and S0 are reloaded from the frame before SP is restored. The order matters
            // because the loads address memory relative to SP.
            c.RA = ms.ReadU32(c.SP + 0x14u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14u, c.RA);  // lw $ra, 0x14($sp)
            c.S0 = ms.ReadU32(c.SP + 0x10u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);  // lw $s0, 0x10($sp)
            // ret
            uint t2 = c.SP;
            c.SP += 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t2);  // addiu $sp, $sp, 0x18
        }

        /// <summary>
        /// Function: CdRead_main
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdRead_main(CpuContext c, IMemory m)
        {
            // Handled by the runtime's LibCd routine. The registers and memory in c and m are
            // passed through unchanged.
            LibCd.CdRead(c, m);
        }

        /// <summary>
        /// Function: CdReadSync_main
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdReadSync_main(CpuContext c, IMemory m)
        {
            LibCd.CdReadSync(c, m);
        }

        /// <summary>
        /// Function: CdReadCallback_main
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdReadCallback_main(CpuContext c, IMemory m)
        {
            LibCd.CdReadCallback(c, m);
        }

        /// <summary>
        /// Function: CdReadMode_main
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdReadMode_main(CpuContext c, IMemory m)
        {
            // This uses no stack frame and makes no calls, so it needs no prologue.
            var ms = (PSMemory)m;

            // Prologue: none

            c.V1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);  // lui $v1, 0x8006
            uint t_addi_1 = c.V1;
            c.V1 -= 7792u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-7792)), c.V1, t_addi_1);  // addiu $v1, $v1, -0x1e70
            // V0 takes the old value of the mode word at 0x8005E190 before A0 is stored there. The
            // caller therefore gets the previous mode back in V0.
            c.V0 = ms.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);  // lw $v0, 0x0($v1)
            ms.WriteU32(c.V1, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1, c.A0);  // sw $a0, 0x0($v1)
        }

        /// <summary>
        /// Function: func_80048040
        /// VRAM: 0x80048040
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048040(CpuContext c, IMemory m)
        {
            // All of these stubs share one pattern. T2 picks the system routine table (0xA0 or
            // 0xB0) and T1 picks the entry within it. The dispatcher looks up the target from T2,
            // and the callee reads T1, so both registers must be set before the call.
            c.T2 = 0xB0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);  // li $t2, 0xB0
            c.T1 = 0x38u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);  // li $t1, 0x38
            // jr $t2  (indirect branch)
            Dispatcher.Call(c, m, c.T2);
            // On the console this was a jump, not a call, so the routine's own return goes
            // straight back to this stub's caller. Nothing may run after the dispatch.
            return;
            // nop (delay slot)
        }

        /// <summary>
        /// Function: func_80048058
        /// VRAM: 0x80048058
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048058(CpuContext c, IMemory m)
        {
            // This stub uses table 0xB0 and entry 0x3F. func_80048110 uses the same entry number
            // in table 0xA0, so the table value in T2 is what tells the two apart.
            c.T2 = 0xB0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);  // li $t2, 0xB0
            c.T1 = 0x3Fu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);  // li $t1, 0x3F
            // jr $t2  (indirect branch)
            Dispatcher.Call(c, m, c.T2);
            return;
            // nop (delay slot)
        }

        /// <summary>
        /// Function: func_80048070
        /// VRAM: 0x80048070
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048070(CpuContext c, IMemory m)
        {
            c.T2 = 0xA0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);  // li $t2, 0xA0
            c.T1 = 0x10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);  // li $t1, 0x10
            // jr $t2  (indirect branch)
            Dispatcher.Call(c, m, c.T2);
            return;
            // nop (delay slot)
        }

        /// <summary>
        /// Function: func_80048080
        /// VRAM: 0x80048080
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048080(CpuContext c, IMemory m)
        {
            c.T2 = 0xA0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);  // li $t2, 0xA0
            c.T1 = 0x15u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);  // li $t1, 0x15
            // jr $t2  (indirect branch)
            Dispatcher.Call(c, m, c.T2);
            return;
            // nop (delay slot)
        }

        /// <summary>
        /// Function: func_80048090
        /// VRAM: 0x80048090
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048090(CpuContext c, IMemory m)
        {
            c.T2 = 0xA0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);  // li $t2, 0xA0
            c.T1 = 0x17u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);  // li $t1, 0x17
            // jr $t2  (indirect branch)
            Dispatcher.Call(c, m, c.T2);
            return;
            // nop (delay slot)
        }

        /// <summary>
        /// Function: func_800480A0
        /// VRAM: 0x800480A0
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800480A0(CpuContext c, IMemory m)
        {
            c.T2 = 0xA0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);  // li $t2, 0xA0
            c.T1 = 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);  // li $t1, 0x18
            // jr $t2  (indirect branch)
            Dispatcher.Call(c, m, c.T2);
            return;
            // nop (delay slot)
        }

        /// <summary>
        /// Function: func_800480B0
        /// VRAM: 0x800480B0
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800480B0(CpuContext c, IMemory m)
        {
            c.T2 = 0xA0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);  // li $t2, 0xA0
            c.T1 = 0x19u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);  // li $t1, 0x19
            // jr $t2  (indirect branch)
            Dispatcher.Call(c, m, c.T2);
            return;
            // nop (delay slot)
        }

        /// <summary>
        /// Function: func_800480C0
        /// VRAM: 0x800480C0
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800480C0(CpuContext c, IMemory m)
        {
            c.T2 = 0xA0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);  // li $t2, 0xA0
            c.T1 = 0x1Bu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);  // li $t1, 0x1B
            // jr $t2  (indirect branch)
            Dispatcher.Call(c, m, c.T2);
            return;
            // nop (delay slot)
        }

        /// <summary>
        /// Function: func_800480D0
        /// VRAM: 0x800480D0
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800480D0(CpuContext c, IMemory m)
        {
            c.T2 = 0xA0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);  // li $t2, 0xA0
            c.T1 = 0x27u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);  // li $t1, 0x27
            // jr $t2  (indirect branch)
            Dispatcher.Call(c, m, c.T2);
            return;
            // nop (delay slot)
        }

        /// <summary>
        /// Function: func_800480E0
        /// VRAM: 0x800480E0
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800480E0(CpuContext c, IMemory m)
        {
            c.T2 = 0xA0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);  // li $t2, 0xA0
            // Entry 0x28 in table 0xA0.
            c.T1= 0x28u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);  // li $t1, 0x28
            // jr $t2  (indirect branch)
            Dispatcher.Call(c, m, c.T2);
            return;
            // nop (delay slot)
        }

        /// <summary>
        /// Function: func_800480F0
        /// VRAM: 0x800480F0
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800480F0(CpuContext c, IMemory m)
        {
            c.T2 = 0xA0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);  // li $t2, 0xA0
            c.T1 = 0x2Au;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);  // li $t1, 0x2A
            // jr $t2  (indirect branch)
            Dispatcher.Call(c, m, c.T2);
            return;
            // nop (delay slot)
        }

        /// <summary>
        /// Function: func_80048100
        /// VRAM: 0x80048100
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048100(CpuContext c, IMemory m)
        {
            c.T2 = 0xA0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);  // li $t2, 0xA0
            c.T1 = 0x2Bu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);  // li $t1, 0x2B
            // jr $t2  (indirect branch)
            Dispatcher.Call(c, m, c.T2);
            return;
            // nop (delay slot)
        }

        /// <summary>
        /// Function: func_80048110
        /// VRAM: 0x80048110
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048110(CpuContext c, IMemory m)
        {
            c.T2 = 0xA0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);  // li $t2, 0xA0
            c.T1 = 0x3Fu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);  // li $t1, 0x3F
            // jr $t2  (indirect branch)
            Dispatcher.Call(c, m, c.T2);
            return;
            // nop (delay slot)
        }

    }
}
