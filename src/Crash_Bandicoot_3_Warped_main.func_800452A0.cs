/*
 * Walks a two-level table of packed spans over a window of columns and rows and calls
 * func_800454D4 once per column of each non-zero span inside it. All state reaches that callee
 * only through the CPU register context and a fixed block at 0x1F800000. A position read through
 * A2's pointer at offset 12 is offset by 0xC000 and divided by 1024 to give a start column and
 * row, and the window runs 96 cells beyond each. A window lying fully outside columns 0–256 or
 * rows 0–255 skips the walk; a partly overlapping one is clamped. The callee-saved registers, T8,
 * T9, GP and FP are spilled to the stack frame, but RA and the caller's SP go to the fixed block,
 * because SP is reused as the row limit.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800452A0(CpuContext cpuCtx, IMemory memCtx)
    {
        var m = (PSMemory)memCtx;
        // Reserves a 64-byte frame. Offsets 16 to 60 hold the twelve registers saved below, and
        // they are reloaded from the same offsets at the end.
        uint cpuStackSave = cpuCtx.SP; cpuCtx.SP -= 64; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFC0), cpuCtx.SP, cpuStackSave);
        m.WriteU32(cpuCtx.SP + 16, cpuCtx.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (cpuCtx.SP + 16), cpuCtx.S0);
        m.WriteU32(cpuCtx.SP + 20, cpuCtx.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (cpuCtx.SP + 20), cpuCtx.S1);
        m.WriteU32(cpuCtx.SP + 24, cpuCtx.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (cpuCtx.SP + 24), cpuCtx.S2);
        m.WriteU32(cpuCtx.SP + 28, cpuCtx.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (cpuCtx.SP + 28), cpuCtx.S3);
        m.WriteU32(cpuCtx.SP + 32, cpuCtx.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (cpuCtx.SP + 32), cpuCtx.S4);
        m.WriteU32(cpuCtx.SP + 36, cpuCtx.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (cpuCtx.SP + 36), cpuCtx.S5);
        m.WriteU32(cpuCtx.SP + 40, cpuCtx.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (cpuCtx.SP + 40), cpuCtx.S6);
        m.WriteU32(cpuCtx.SP + 44, cpuCtx.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, (cpuCtx.SP + 44), cpuCtx.S7);
        m.WriteU32(cpuCtx.SP + 48, cpuCtx.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, (cpuCtx.SP + 48), cpuCtx.T8);
        m.WriteU32(cpuCtx.SP + 52, cpuCtx.T9); if (Pgxp.CpuTracking) PgxpCpu.Sw(25, (cpuCtx.SP + 52), cpuCtx.T9);
        m.WriteU32(cpuCtx.SP + 56, cpuCtx.GP); if (Pgxp.CpuTracking) PgxpCpu.Sw(28, (cpuCtx.SP + 56), cpuCtx.GP);
        m.WriteU32(cpuCtx.SP + 60, cpuCtx.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, (cpuCtx.SP + 60), cpuCtx.FP);
        // V1 points at a fixed block at 0x1F800000 and is not reassigned anywhere in this method,
        // so the slots at 0 and 96 to 116 stay reachable through every loop.
        cpuCtx.V1 = 0x1F800000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, cpuCtx.V1);
        // RA and the caller's SP are kept in the fixed block rather than in the frame, because SP
        // is overwritten with the row limit further down and can only be recovered from here.
        m.WriteU32(cpuCtx.V1 + 116, cpuCtx.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (cpuCtx.V1 + 116), cpuCtx.RA);
        m.WriteU32(cpuCtx.V1, cpuCtx.SP); if (Pgxp.CpuTracking) PgxpCpu.Sw(29, (cpuCtx.V1), cpuCtx.SP);
        // A0 is halved with a logical shift (7 becomes 3) and parked at V1+104; the register
        // itself is reloaded just below.
        uint cpuTemp0 = cpuCtx.A0; cpuCtx.A0 = cpuCtx.A0 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 1, cpuCtx.A0, cpuTemp0);
        m.WriteU32(cpuCtx.V1 + 104, cpuCtx.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (cpuCtx.V1 + 104), cpuCtx.A0);
        // T2, T3 and T7 are filled from A2's fields and stay in the register context that every
        // func_800454D4 call receives.
        cpuCtx.T2 = m.ReadU32(cpuCtx.A2 + 164); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (cpuCtx.A2 + 164), cpuCtx.T2);
        cpuCtx.T3 = m.ReadU32(cpuCtx.A2 + 168); if (Pgxp.CpuTracking) PgxpCpu.Lw(11, (cpuCtx.A2 + 168), cpuCtx.T3);
        cpuCtx.T7 = m.ReadU32(cpuCtx.A2 + 172); if (Pgxp.CpuTracking) PgxpCpu.Lw(15, (cpuCtx.A2 + 172), cpuCtx.T7);
        // The word at A2+304 is the base that both the row-table offsets and the span offsets are
        // relative to. It is parked at V1+96 and reloaded at the top of every row, because T8 is
        // reused as scratch inside the rows.
        cpuCtx.T8 = m.ReadU32(cpuCtx.A2 + 304); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (cpuCtx.A2 + 304), cpuCtx.T8);
        cpuCtx.T9 = m.ReadU32(cpuCtx.A2 + 308); if (Pgxp.CpuTracking) PgxpCpu.Lw(25, (cpuCtx.A2 + 308), cpuCtx.T9);
        cpuCtx.A0 = m.ReadU32(cpuCtx.A2 + 160); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (cpuCtx.A2 + 160), cpuCtx.A0);
        m.WriteU32(cpuCtx.V1 + 96, cpuCtx.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, (cpuCtx.V1 + 96), cpuCtx.T8);
        m.WriteU32(cpuCtx.V1 + 100, cpuCtx.T9); if (Pgxp.CpuTracking) PgxpCpu.Sw(25, (cpuCtx.V1 + 100), cpuCtx.T9);
        m.WriteU32(cpuCtx.V1 + 108, cpuCtx.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (cpuCtx.V1 + 108), cpuCtx.A0);
        // T8 now points to a record whose words at 20, 24 and 28 supply the column coordinate, a
        // value later negated into At, and the row coordinate.
        cpuCtx.T8 = m.ReadU32(cpuCtx.A2 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (cpuCtx.A2 + 12), cpuCtx.T8);
        // FP keeps the incoming A1 so that the word at A1+8, copied into S7, can be written back
        // there before FP itself is restored.
        cpuCtx.FP = cpuCtx.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(30, 5, cpuCtx.FP);
        cpuCtx.S7 = m.ReadU32(cpuCtx.FP + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, (cpuCtx.FP + 8), cpuCtx.S7);
        cpuCtx.T9 = m.ReadU32(cpuCtx.T8 + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(25, (cpuCtx.T8 + 20), cpuCtx.T9);
        cpuCtx.A0 = m.ReadU32(cpuCtx.T8 + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (cpuCtx.T8 + 24), cpuCtx.A0);
        cpuCtx.A1 = m.ReadU32(cpuCtx.T8 + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (cpuCtx.T8 + 28), cpuCtx.A1);
        cpuTemp0 = 0u; cpuCtx.T8 = unchecked(0xC000); if (Pgxp.CpuTracking) PgxpCpu.Ori(24, 0, unchecked((ushort)0xC000), cpuCtx.T8, cpuTemp0);
        // Subtracting 0xC000 before an arithmetic shift by 10 turns a coordinate into a signed
        // cell index. For example, 0x10000 gives 16384 >> 10 = 16, and 0x8000 gives -16384 >> 10 =
        // -16.
        cpuTemp0 = cpuCtx.T9; cpuCtx.T9 = unchecked(cpuCtx.T9 - cpuCtx.T8); if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 25, 24, cpuCtx.T9, cpuTemp0, cpuCtx.T8);
        cpuTemp0 = 0u; cpuCtx.T8 = unchecked(0xC000); if (Pgxp.CpuTracking) PgxpCpu.Ori(24, 0, unchecked((ushort)0xC000), cpuCtx.T8, cpuTemp0);
        cpuTemp0 = cpuCtx.A1; cpuCtx.A1 = unchecked(cpuCtx.A1 - cpuCtx.T8); if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 24, cpuCtx.A1, cpuTemp0, cpuCtx.T8);
        // T0/T4 start as the same column index and T1/S0 as the same row index. Only T4 and S0 are
        // clamped and advanced afterwards; T0 keeps the raw column, and T1 keeps the raw row,
        // later doubled.
        cpuTemp0 = cpuCtx.T9; cpuCtx.T0 = (uint)((int)cpuCtx.T9 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 25, 10, cpuCtx.T0, cpuTemp0);
        cpuTemp0 = cpuCtx.A1; cpuCtx.T1 = (uint)((int)cpuCtx.A1 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra(9, 5, 10, cpuCtx.T1, cpuTemp0);
        cpuTemp0 = cpuCtx.T9; cpuCtx.T4 = (uint)((int)cpuCtx.T9 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra(12, 25, 10, cpuCtx.T4, cpuTemp0);
        cpuTemp0 = cpuCtx.A1; cpuCtx.S0 = (uint)((int)cpuCtx.A1 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 5, 10, cpuCtx.S0, cpuTemp0);
        // The window end is 96 cells past its start. SP is borrowed here as the row end, which is
        // why the caller's SP had to be stored at V1+0 first.
        cpuTemp0 = cpuCtx.T4; cpuCtx.GP = unchecked(cpuCtx.T4 + 96); if (Pgxp.CpuTracking) PgxpCpu.Addi(28, 12, 96, cpuCtx.GP, cpuTemp0);
        cpuTemp0 = cpuCtx.S0; cpuCtx.SP = unchecked(cpuCtx.S0 + 96); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 16, 96, cpuCtx.SP, cpuTemp0);
        // Each failed test jumps straight to the restore code. A2 and A3 are computed on both
        // sides of a test because the following test reads them. A window is rejected when its end
        // is negative (start below -96), its start column is above 256, or its start row is above
        // 255.
        if ((int)cpuCtx.GP < 0)
        {
            // On rejection A2 is not read again before the restore, so computing it here has no
            // effect on the result.
            cpuTemp0 = cpuCtx.T4; cpuCtx.A2 = unchecked(cpuCtx.T4 - 256); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 12, unchecked((short)0xFF00), cpuCtx.A2, cpuTemp0);
        }
        else
        {
            cpuTemp0 = cpuCtx.T4; cpuCtx.A2 = unchecked(cpuCtx.T4 - 256); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 12, unchecked((short)0xFF00), cpuCtx.A2, cpuTemp0);
            if ((int)cpuCtx.SP < 0)
            {
                cpuTemp0 = cpuCtx.S0; cpuCtx.A3 = unchecked(cpuCtx.S0 - 255); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 16, unchecked((short)0xFF01), cpuCtx.A3, cpuTemp0);
            }
            else
            {
                cpuTemp0 = cpuCtx.S0; cpuCtx.A3 = unchecked(cpuCtx.S0 - 255); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 16, unchecked((short)0xFF01), cpuCtx.A3, cpuTemp0);
                // A2 is T4-256 here, so this rejects a start column above 256. Example: T4 = 257
                // gives A2 = 1 and the walk is skipped.
                if ((int)cpuCtx.A2 > 0)
                {
                    cpuTemp0 = cpuCtx.GP; cpuCtx.A2 = unchecked(cpuCtx.GP - 256); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 28, unchecked((short)0xFF00), cpuCtx.A2, cpuTemp0);
                }
                else
                {
                    cpuTemp0 = cpuCtx.GP; cpuCtx.A2 = unchecked(cpuCtx.GP - 256); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 28, unchecked((short)0xFF00), cpuCtx.A2, cpuTemp0);
                    // A3 is S0-255 at this point, so a start row of 256 or more skips the walk.
                    if ((int)cpuCtx.A3 > 0)
                    {
                        cpuTemp0 = cpuCtx.SP; cpuCtx.A3 = unchecked(cpuCtx.SP - 254); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)0xFF02), cpuCtx.A3, cpuTemp0);
                    }
                    else
                    {
                        cpuTemp0 = cpuCtx.SP; cpuCtx.A3 = unchecked(cpuCtx.SP - 254); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)0xFF02), cpuCtx.A3, cpuTemp0);
                        // A partial overlap is clamped: start column and row to 0, end column to
                        // 256, end row to 254. For example, a start row of -10 gives end 86, so
                        // rows 0 to 86 are used.
                        if ((int)cpuCtx.T4 < 0)
                        {
                            cpuCtx.T4 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(12, cpuCtx.T4);
                        }
                        if ((int)cpuCtx.S0 < 0)
                        {
                            cpuCtx.S0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(16, cpuCtx.S0);
                        }
                        if ((int)cpuCtx.A2 > 0)
                        {
                            cpuCtx.GP = 256;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(28, cpuCtx.GP);
                        }
                        if ((int)cpuCtx.A3 > 0)
                        {
                            cpuCtx.SP = 254;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(29, cpuCtx.SP);
                        }
                        // Row start, row end and T1 are doubled so that they step through the
                        // 16-bit row table in bytes.
                        cpuTemp0 = cpuCtx.T1; cpuCtx.T1 = cpuCtx.T1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 1, cpuCtx.T1, cpuTemp0);
                        cpuTemp0 = cpuCtx.S0; cpuCtx.S0 = cpuCtx.S0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 1, cpuCtx.S0, cpuTemp0);
                        cpuTemp0 = cpuCtx.SP; cpuCtx.SP = cpuCtx.SP << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(29, 29, 1, cpuCtx.SP, cpuTemp0);
                        // T5 and T6 start at 0xFFFF4000, which is -49152 as a signed word.
                        // Subtracting the low 10 bits of each shifted coordinate and shifting
                        // right by 2 gives, for a fraction of 256, (-49152-256) >> 2 = -12352.
                        // With At (the negated third word shifted right by 3), these are left in
                        // the context for the calls.
                        cpuCtx.T5 = 0xFFFF0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(13, cpuCtx.T5);
                        cpuTemp0 = cpuCtx.T5; cpuCtx.T5 = cpuCtx.T5 | unchecked((ushort)0x4000); if (Pgxp.CpuTracking) PgxpCpu.Ori(13, 13, unchecked((ushort)0x4000), cpuCtx.T5, cpuTemp0);
                        cpuCtx.T6 = 0xFFFF0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(14, cpuCtx.T6);
                        cpuTemp0 = cpuCtx.T6; cpuCtx.T6 = cpuCtx.T6 | unchecked((ushort)0x4000); if (Pgxp.CpuTracking) PgxpCpu.Ori(14, 14, unchecked((ushort)0x4000), cpuCtx.T6, cpuTemp0);
                        cpuTemp0 = cpuCtx.T9; cpuCtx.T9 = cpuCtx.T9 & unchecked((ushort)0x3FF); if (Pgxp.CpuTracking) PgxpCpu.Andi(25, 25, unchecked((ushort)0x3FF), cpuCtx.T9, cpuTemp0);
                        cpuTemp0 = cpuCtx.A1; cpuCtx.A1 = cpuCtx.A1 & unchecked((ushort)0x3FF); if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, unchecked((ushort)0x3FF), cpuCtx.A1, cpuTemp0);
                        cpuTemp0 = cpuCtx.T5; cpuCtx.T5 = unchecked(cpuCtx.T5 - cpuCtx.T9); if (Pgxp.CpuTracking) PgxpCpu.Sub(13, 13, 25, cpuCtx.T5, cpuTemp0, cpuCtx.T9);
                        cpuTemp0 = 0u; cpuCtx.At = unchecked(0u - cpuCtx.A0); if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 0, 4, cpuCtx.At, cpuTemp0, cpuCtx.A0);
                        cpuTemp0 = cpuCtx.T6; cpuCtx.T6 = unchecked(cpuCtx.T6 - cpuCtx.A1); if (Pgxp.CpuTracking) PgxpCpu.Sub(14, 14, 5, cpuCtx.T6, cpuTemp0, cpuCtx.A1);
                        cpuTemp0 = cpuCtx.T5; cpuCtx.T5 = (uint)((int)cpuCtx.T5 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(13, 13, 2, cpuCtx.T5, cpuTemp0);
                        cpuTemp0 = cpuCtx.At; cpuCtx.At = (uint)((int)cpuCtx.At >> 3); if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 1, 3, cpuCtx.At, cpuTemp0);
                        cpuTemp0 = cpuCtx.T6; cpuCtx.T6 = (uint)((int)cpuCtx.T6 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(14, 14, 2, cpuCtx.T6, cpuTemp0);
                        // GTE control registers 5 to 7 and 21 to 23 are zeroed once, before the
                        // first func_800454D4 call.
                        Gte.WriteControl(5, 0);
                        Gte.WriteControl(7, 0);
                        Gte.WriteControl(6, 0);
                        Gte.WriteControl(21, 0);
                        Gte.WriteControl(22, 0);
                        Gte.WriteControl(23, 0);
                        // The constant 0x00D90200 is placed at V1+112 before the loops start.
                        cpuCtx.T8 = 0x00D90000; if (Pgxp.CpuTracking) PgxpCpu.Lui(24, cpuCtx.T8);
                        cpuTemp0 = cpuCtx.T8; cpuCtx.T8 = cpuCtx.T8 | unchecked((ushort)0x200); if (Pgxp.CpuTracking) PgxpCpu.Ori(24, 24, unchecked((ushort)0x200), cpuCtx.T8, cpuTemp0);
                        m.WriteU32(cpuCtx.V1 + 112, cpuCtx.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, (cpuCtx.V1 + 112), cpuCtx.T8);
                        while (true)
                        {
                            // The row loop tests the un-advanced S0 against the end but then uses
                            // the advanced S0. With start 0 and end 508 it runs 254 times, reading
                            // the offset pair at base+2/base+4 first and base+508/base+510 last.
                            // When start equals end, no row runs.
                            cpuCtx.T8 = m.ReadU32(cpuCtx.V1 + 96); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (cpuCtx.V1 + 96), cpuCtx.T8);
                            bool moreRows = cpuCtx.S0 != cpuCtx.SP;
                            cpuTemp0 = cpuCtx.S0; cpuCtx.S0 = unchecked(cpuCtx.S0 + 2); if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 2, cpuCtx.S0, cpuTemp0);
                            if (!moreRows)
                            {
                                break;
                            }
                            // Polls interrupts once per row so that a long walk still lets the
                            // runtime service them.
                            Interrupts.Poll(cpuCtx, memCtx);
                            cpuTemp0 = cpuCtx.S0; cpuCtx.T9 = unchecked(cpuCtx.S0 + cpuCtx.T8); if (Pgxp.CpuTracking) PgxpCpu.Add(25, 16, 24, cpuCtx.T9, cpuTemp0, cpuCtx.T8);
                            // Two consecutive 16-bit offsets, each added to the base, bound this
                            // row's span list. S5 points at the first entry and S6 at the last one
                            // the loop compares against.
                            cpuCtx.S5 = m.ReadU16(cpuCtx.T9); if (Pgxp.CpuTracking) PgxpCpu.Lh(21, cpuCtx.T9, cpuCtx.S5);
                            cpuCtx.S6 = m.ReadU16(cpuCtx.T9 + 2); if (Pgxp.CpuTracking) PgxpCpu.Lh(22, (cpuCtx.T9 + 2), cpuCtx.S6);
                            cpuTemp0 = cpuCtx.S5; cpuCtx.S5 = unchecked(cpuCtx.S5 + cpuCtx.T8); if (Pgxp.CpuTracking) PgxpCpu.Add(21, 21, 24, cpuCtx.S5, cpuTemp0, cpuCtx.T8);
                            cpuTemp0 = cpuCtx.S6; cpuCtx.S6 = unchecked(cpuCtx.S6 + cpuCtx.T8); if (Pgxp.CpuTracking) PgxpCpu.Add(22, 22, 24, cpuCtx.S6, cpuTemp0, cpuCtx.T8);
                            // Each span entry packs a start column in its low byte and a value in
                            // its high byte. The first entry seeds the pair carried into the span
                            // loop.
                            cpuCtx.T8 = m.ReadU16(cpuCtx.S5); if (Pgxp.CpuTracking) PgxpCpu.Lh(24, cpuCtx.S5, cpuCtx.T8);
                            cpuTemp0 = cpuCtx.T8; cpuCtx.S4 = cpuCtx.T8 >> 8; if (Pgxp.CpuTracking) PgxpCpu.Srl(20, 24, 8, cpuCtx.S4, cpuTemp0);
                            cpuTemp0 = cpuCtx.T8; cpuCtx.S2 = cpuCtx.T8 & unchecked((ushort)0xFF); if (Pgxp.CpuTracking) PgxpCpu.Andi(18, 24, unchecked((ushort)0xFF), cpuCtx.S2, cpuTemp0);
                            while (true)
                            {
                                // S1 and S3 take the current span's start and value, and the next
                                // entry read below supplies S2, the column where that span ends.
                                // The loop stops once S5 reaches S6, so the entry at S6 only ever
                                // serves as an end marker.
                                cpuCtx.S1 = cpuCtx.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, cpuCtx.S1);
                                cpuCtx.S3 = cpuCtx.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 20, cpuCtx.S3);
                                bool moreSpans = cpuCtx.S5 != cpuCtx.S6;
                                cpuTemp0 = cpuCtx.S5; cpuCtx.S5 = unchecked(cpuCtx.S5 + 2); if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 2, cpuCtx.S5, cpuTemp0);
                                if (!moreSpans)
                                {
                                    break;
                                }
                                Interrupts.Poll(cpuCtx, memCtx);
                                cpuCtx.T8 = m.ReadU16(cpuCtx.S5); if (Pgxp.CpuTracking) PgxpCpu.Lh(24, cpuCtx.S5, cpuCtx.T8);
                                // A span that starts after the window's end column finishes the
                                // row, and later entries in that row are not examined.
                                cpuTemp0 = cpuCtx.S1; cpuCtx.T9 = unchecked(cpuCtx.S1 - cpuCtx.GP); if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 17, 28, cpuCtx.T9, cpuTemp0, cpuCtx.GP);
                                bool pastRowEnd = (int)cpuCtx.T9 > 0;
                                cpuTemp0 = cpuCtx.T8; cpuCtx.S4 = cpuCtx.T8 >> 8; if (Pgxp.CpuTracking) PgxpCpu.Srl(20, 24, 8, cpuCtx.S4, cpuTemp0);
                                if (pastRowEnd)
                                {
                                    break;
                                }
                                cpuTemp0 = cpuCtx.T8; cpuCtx.S2 = cpuCtx.T8 & unchecked((ushort)0xFF); if (Pgxp.CpuTracking) PgxpCpu.Andi(18, 24, unchecked((ushort)0xFF), cpuCtx.S2, cpuTemp0);
                                // A value of 0 marks an empty span, which is skipped without any
                                // call.
                                if (cpuCtx.S3 == 0)
                                {
                                    continue;
                                }
                                // A span is skipped only when both its start and its end lie left
                                // of the window start. A span that straddles the start is walked
                                // from its own start, not from T4.
                                cpuTemp0 = cpuCtx.S1; cpuCtx.T8 = unchecked(cpuCtx.S1 - cpuCtx.T4); if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 17, 12, cpuCtx.T8, cpuTemp0, cpuCtx.T4);
                                cpuTemp0 = cpuCtx.S2; cpuCtx.T9 = unchecked(cpuCtx.S2 - cpuCtx.T4); if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 18, 12, cpuCtx.T9, cpuTemp0, cpuCtx.T4);
                                if ((int)cpuCtx.T8 < 0 && (int)cpuCtx.T9 < 0)
                                {
                                    continue;
                                }
                                bool leaveRow;
                                // Calls func_800454D4 for each column from S1 up to S2-1, with the
                                // column in S1 and the span value in S3. It makes at least one
                                // call even when S2 ≤ S1, and stops after column GP. Example:
                                // S1=10, S2=13, GP=112 gives calls at 10, 11 and 12.
                                do
                                {
                                    Interrupts.Poll(cpuCtx, memCtx);
                                    // RA is loaded with 0x8004545C before every call, so the
                                    // callee sees the same RA each time.
                                    cpuCtx.RA = 0x8004545Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, cpuCtx.RA);
                                    func_800454D4(cpuCtx, memCtx);
                                    cpuTemp0 = cpuCtx.S1; cpuCtx.S1 = unchecked(cpuCtx.S1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, cpuCtx.S1, cpuTemp0);
                                    cpuTemp0 = cpuCtx.S1; cpuCtx.T9 = unchecked(cpuCtx.S1 - cpuCtx.GP); if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 17, 28, cpuCtx.T9, cpuTemp0, cpuCtx.GP);
                                    leaveRow = (int)cpuCtx.T9 > 0;
                                    cpuTemp0 = cpuCtx.S2; cpuCtx.T9 = unchecked(cpuCtx.S2 - cpuCtx.S1); if (Pgxp.CpuTracking) PgxpCpu.Sub(25, 18, 17, cpuCtx.T9, cpuTemp0, cpuCtx.S1);
                                } while (!leaveRow && (int)cpuCtx.T9 > 0);
                                // Passing the end column ends only the current row; the outer loop
                                // moves on to the next row.
                                if (leaveRow)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        // Rejected windows also land here. RA and SP must come from the fixed block first, because
        // SP still holds the row end and every later reload is relative to the restored SP.
        cpuCtx.RA = m.ReadU32(cpuCtx.V1 + 116); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (cpuCtx.V1 + 116), cpuCtx.RA);
        cpuCtx.SP = m.ReadU32(cpuCtx.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(29, (cpuCtx.V1), cpuCtx.SP);
        // S7 is written back to A1+8 while FP still holds A1, so whatever S7 holds after the calls
        // persists. On a rejected window, the word is written back unchanged.
        m.WriteU32(cpuCtx.FP + 8, cpuCtx.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, (cpuCtx.FP + 8), cpuCtx.S7);
        cpuCtx.FP = m.ReadU32(cpuCtx.SP + 60); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, (cpuCtx.SP + 60), cpuCtx.FP);
        cpuCtx.GP = m.ReadU32(cpuCtx.SP + 56); if (Pgxp.CpuTracking) PgxpCpu.Lw(28, (cpuCtx.SP + 56), cpuCtx.GP);
        cpuCtx.T9 = m.ReadU32(cpuCtx.SP + 52); if (Pgxp.CpuTracking) PgxpCpu.Lw(25, (cpuCtx.SP + 52), cpuCtx.T9);
        cpuCtx.T8 = m.ReadU32(cpuCtx.SP + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (cpuCtx.SP + 48), cpuCtx.T8);
        cpuCtx.S7 = m.ReadU32(cpuCtx.SP + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, (cpuCtx.SP + 44), cpuCtx.S7);
        cpuCtx.S6 = m.ReadU32(cpuCtx.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (cpuCtx.SP + 40), cpuCtx.S6);
        cpuCtx.S5 = m.ReadU32(cpuCtx.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (cpuCtx.SP + 36), cpuCtx.S5);
        cpuCtx.S4 = m.ReadU32(cpuCtx.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (cpuCtx.SP + 32), cpuCtx.S4);
        cpuCtx.S3 = m.ReadU32(cpuCtx.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (cpuCtx.SP + 28), cpuCtx.S3);
        cpuCtx.S2 = m.ReadU32(cpuCtx.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (cpuCtx.SP + 24), cpuCtx.S2);
        cpuCtx.S1 = m.ReadU32(cpuCtx.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (cpuCtx.SP + 20), cpuCtx.S1);
        cpuCtx.S0 = m.ReadU32(cpuCtx.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (cpuCtx.SP + 16), cpuCtx.S0);
        // Popping the 64-byte frame returns SP to the caller's value.
        cpuTemp0 = cpuCtx.SP; cpuCtx.SP = unchecked(cpuCtx.SP + 64); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, cpuCtx.SP, cpuTemp0);
    }
}
