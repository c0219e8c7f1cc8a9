/*
 * Walks a null-terminated linked list of records, starting at the first argument, and for each
 * record runs a fixed sequence of four calls whose targets and data come from that record. Working
 * state lives in a fixed memory block addressed through V1 rather than on the stack. The loop
 * reuses the SP register as the current record pointer, so the caller's stack pointer is parked in
 * that block first and restored only after the list ends. Context from the second and third
 * arguments is copied into the block up front, and one word is written back to the second argument
 * on exit. The second method returns immediately.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    /// Symbol: func_8003F3AC
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003F3AC(CpuContext c, IMemory m) {
        PSMemory ms = (PSMemory)m;
        uint _tmp0 = c.SP;
        // Reserves a 68-byte frame. Offsets 16 through 64 hold the thirteen registers saved below,
        // so resizing the frame means shifting both the save and the restore offsets.
        c.SP = c.SP - 68u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -68, c.SP, _tmp0);
        ms.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        ms.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        ms.WriteU32(c.SP + 24u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        ms.WriteU32(c.SP + 28u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        ms.WriteU32(c.SP + 32u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        ms.WriteU32(c.SP + 36u, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36u, c.S5);
        ms.WriteU32(c.SP + 40u, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40u, c.S6);
        ms.WriteU32(c.SP + 44u, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 44u, c.S7);
        ms.WriteU32(c.SP + 48u, c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.SP + 48u, c.T8);
        ms.WriteU32(c.SP + 52u, c.T9); if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.SP + 52u, c.T9);
        ms.WriteU32(c.SP + 56u, c.GP); if (Pgxp.CpuTracking) PgxpCpu.Sw(28, c.SP + 56u, c.GP);
        ms.WriteU32(c.SP + 60u, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 60u, c.FP);
        ms.WriteU32(c.SP + 64u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
        // V1 now holds the base of a fixed work block. It holds the saved SP at 0, words from the
        // third argument at 4, 8 and 16, the current record pointer at 12, and a word from the
        // second argument at 20. It also holds a per-record value at 28, an eight-word copy at
        // 32-60 and the third argument at 96.
        c.V1 = 528482304u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // Parking SP here is the only way the epilogue can find the frame again, since SP is
        // overwritten inside the loop.
        ms.WriteU32(c.V1, c.SP); if (Pgxp.CpuTracking) PgxpCpu.Sw(29, c.V1, c.SP);
        ms.WriteU32(c.V1 + 12u, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 12u, c.A0);
        // FP keeps the second argument available after the loop, so block offset 20 can be stored
        // back to its offset 8.
        c.FP = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(30, 5, c.FP);
        ms.WriteU32(c.V1 + 96u, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V1 + 96u, c.A2);
        c.T8 = ms.ReadU32(c.A1 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A1 + 8u, c.T8);
        // Offset 856 of the third argument is read twice and stored at block offsets 4 and 8,
        // while offset 860 goes to block offset 16.
        c.T9 = ms.ReadU32(c.A2 + 856u); if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A2 + 856u, c.T9);
        ms.WriteU32(c.V1 + 20u, c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 20u, c.T8);
        ms.WriteU32(c.V1 + 4u, c.T9); if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 4u, c.T9);
        c.T8 = ms.ReadU32(c.A2 + 856u); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A2 + 856u, c.T8);
        c.T9 = ms.ReadU32(c.A2 + 860u); if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A2 + 860u, c.T9);
        ms.WriteU32(c.V1 + 8u, c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 8u, c.T8);
        ms.WriteU32(c.V1 + 16u, c.T9); if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 16u, c.T9);
        c.T8 = ms.ReadU32(c.A2 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.A2 + 12u, c.T8);
        c.T9 = ms.ReadU32(c.A2 + 0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.A2 + 0u, c.T9);
        // The word at offset 12 of the third argument is a pointer, and the eight words (32 bytes)
        // it points to are copied into block offsets 32 through 60.
        c.T0 = ms.ReadU32(c.T8 + 0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T8 + 0u, c.T0);
        c.T1 = ms.ReadU32(c.T8 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T8 + 4u, c.T1);
        c.T2 = ms.ReadU32(c.T8 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T8 + 8u, c.T2);
        c.T3 = ms.ReadU32(c.T8 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.T8 + 12u, c.T3);
        c.T4 = ms.ReadU32(c.T8 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T8 + 16u, c.T4);
        c.T5 = ms.ReadU32(c.T8 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.T8 + 20u, c.T5);
        c.T6 = ms.ReadU32(c.T8 + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T8 + 24u, c.T6);
        c.T7 = ms.ReadU32(c.T8 + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.T8 + 28u, c.T7);
        ms.WriteU32(c.V1 + 32u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1 + 32u, c.T0);
        ms.WriteU32(c.V1 + 36u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V1 + 36u, c.T1);
        ms.WriteU32(c.V1 + 40u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V1 + 40u, c.T2);
        ms.WriteU32(c.V1 + 44u, c.T3); if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V1 + 44u, c.T3);
        ms.WriteU32(c.V1 + 48u, c.T4); if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.V1 + 48u, c.T4);
        ms.WriteU32(c.V1 + 52u, c.T5); if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.V1 + 52u, c.T5);
        ms.WriteU32(c.V1 + 56u, c.T6); if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.V1 + 56u, c.T6);
        ms.WriteU32(c.V1 + 60u, c.T7); if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.V1 + 60u, c.T7);
        while (true) {
            // The current record is reloaded from block offset 12 on every pass, so a call that
            // rewrites that word changes which record comes next. A zero pointer ends the walk, so
            // a zero first argument runs no calls at all.
            c.SP = ms.ReadU32(c.V1 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.V1 + 12u, c.SP);
            if (c.SP == 0u) break;
            // Polling once per record keeps pending interrupts serviced while a long list is
            // processed.
            Interrupts.Poll(c, m);
            c.T8 = ms.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 20u, c.T8);
            c.S6 = ms.ReadU32(c.SP + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 4u, c.S6);
            // The five words at the pointer held in record offset 20 are passed in T0 through T4
            // to func_80041FBC.
            c.T0 = ms.ReadU32(c.T8 + 0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T8 + 0u, c.T0);
            c.T1 = ms.ReadU32(c.T8 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T8 + 4u, c.T1);
            c.T2 = ms.ReadU32(c.T8 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T8 + 8u, c.T2);
            c.T3 = ms.ReadU32(c.T8 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.T8 + 12u, c.T3);
            c.T4 = ms.ReadU32(c.T8 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T8 + 16u, c.T4);
            // Before each direct or dispatched call, RA is set to the fixed return address for
            // that call site.
            c.RA = 2147742852u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80041FBC(c, m);
            c.T8 = ms.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 24u, c.T8);
            c.S7 = ms.ReadU32(c.SP + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 12u, c.S7);
            ms.WriteU32(c.V1 + 28u, c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 28u, c.T8);
            // The next pointer sits at record offset 0 and is stored to block offset 12 before any
            // of this record's calls run. For A->B->0, the block holds B while A's calls run, then
            // 0 while B's run, and the loop then exits.
            c.T8 = ms.ReadU32(c.SP + 0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 0u, c.T8);
            // GP is taken from record offset 16, so each record's calls run with that record's GP
            // value.
            c.GP = ms.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.SP + 16u, c.GP);
            ms.WriteU32(c.V1 + 12u, c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 12u, c.T8);
            c.RA = 2147742880u;
            // The first call goes to the address in record offset 4, dispatched indirectly.
            Dispatcher.Call(c, m, c.S6);
            c.RA = 2147742888u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80040CD4(c, m);
            c.T8 = ms.ReadU32(c.SP + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 8u, c.T8);
            // A2 is reloaded from block offset 96 so the call at record offset 8 receives the
            // original third argument even if earlier calls changed A2.
            c.A2 = ms.ReadU32(c.V1 + 96u); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 96u, c.A2);
            c.RA = 2147742904u;
            Dispatcher.Call(c, m, c.T8);
            c.RA = 2147742912u;
            // The last call goes to the address from record offset 12, which was loaded into S7
            // before the first call.
            Dispatcher.Call(c, m, c.S7);
        }
        // Block offset 20 started as the word at offset 8 of the second argument. Whatever it
        // holds now is written back there, so calls can update that word through the block.
        c.T9 = ms.ReadU32(c.V1 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 20u, c.T9);
        // SP is restored from block offset 0, ending its use as the record pointer, before the
        // saved registers are read back from the frame.
        c.SP = ms.ReadU32(c.V1 + 0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(29, c.V1 + 0u, c.SP);
        ms.WriteU32(c.FP + 8u, c.T9); if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.FP + 8u, c.T9);
        c.RA = ms.ReadU32(c.SP + 64u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
        c.FP = ms.ReadU32(c.SP + 60u); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 60u, c.FP);
        c.GP = ms.ReadU32(c.SP + 56u); if (Pgxp.CpuTracking) PgxpCpu.Lw(28, c.SP + 56u, c.GP);
        c.T9 = ms.ReadU32(c.SP + 52u); if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.SP + 52u, c.T9);
        c.T8 = ms.ReadU32(c.SP + 48u); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 48u, c.T8);
        c.S7 = ms.ReadU32(c.SP + 44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 44u, c.S7);
        c.S6 = ms.ReadU32(c.SP + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40u, c.S6);
        c.S5 = ms.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36u, c.S5);
        c.S4 = ms.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = ms.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = ms.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = ms.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = ms.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint _tmp1 = c.SP;
        // Releases the 68-byte frame, mirroring the prologue.
        c.SP = c.SP + 68u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 68, c.SP, _tmp1);
        return;
    }

    /// Symbol: func_8003F518
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003F518(CpuContext c, IMemory m) {
        // Returns at once without touching registers or memory.
        return;
    }
}
