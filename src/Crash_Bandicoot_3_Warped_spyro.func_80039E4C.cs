/*
 * Advances a small table-driven state machine kept entirely in fixed global memory; no argument
 * registers are read, and all results go to memory. The current state word at 0x80074D1C and the
 * input word at 0x80074D38 pick one byte from a table with 45 bytes per row at 0x80065B14. That
 * byte minus one indexes an 11-entry table of handler addresses at 0x80010EB8. The switch runs
 * known targets inline and sends any other target to the Dispatcher. The inline handlers copy the
 * bytes at 0x80074CD9/0x80074CDF into 0x80074CD8/0x80074CDE, reload them from byte tables at
 * 0x80066300 and 0x80066330, write codes to 0x80074D14 and 0x80074CE4, and in several paths make
 * the input the new state.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{

    /// <summary>
    /// Runs one step of the state machine against the globals in m, with c as the register file.
    /// Each handler writes its results to memory. Registers V0, V1, A0, A1, A2 and At are left
    /// holding scratch values. Each PgxpCpu call mirrors the operation beside it when tracking is
    /// on. Its numeric arguments are MIPS register numbers: 1 = At, 2 = V0, 3 = V1, 4 = A0, 5 = A1,
    /// 6 = A2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80039E4C(CpuContext c, IMemory m)
    {
        // The byte and word accessors used below come from PSMemory, so the C# cast throws
        // InvalidCastException if m is any other IMemory implementation.
        var mem = (PSMemory)m;

        // The state word at 0x80074D1C selects the table row.
        c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0x4D1Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4D1Cu, c.V0);
        // A0 holds the base address of the transition table, 0x80065B14.
        c.A0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint t4 = c.A0; c.A0 = c.A0 + 0x5B14u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x5B14, c.A0, t4);
        // This and the next three lines multiply the state by 45 using shifts: s*2 + s = 3s, then
        // 3s*16 - 3s = 45s. For example, state 2 gives a row offset of 90.
        uint to0 = c.V0; c.V1 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, to0);
        uint ti1 = c.V1; uint ti0 = c.V0; c.V1 = ti1 + ti0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, ti1, ti0);
        uint tis = c.V1; c.V0 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, tis);
        uint to1 = c.V0; uint tior = c.V1; c.V0 = to1 - tior; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, to1, tior);
        c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The input word at 0x80074D38 selects the column within the row, and several handlers
        // later reuse it as the next state.
        c.V1 = mem.ReadU32(c.V1 + 0x4D38u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4D38u, c.V1);
        // Cell address = table base + 45*state + input. For example, state 2 and input 5 give
        // 0x80065B14 + 95 = 0x80065B73.
        uint tadd = c.V0; uint tand = c.A0; c.V0 = tadd + tand; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, tadd, tand);
        uint tsum = c.V0; uint tofs = c.V1; c.V0 = tsum + tofs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tsum, tofs);
        // Only one byte is read, so the action code is in the range 0..255.
        c.V0 = mem.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // Subtracting one makes action codes 1..11 into table indexes 0..10. Code 0 wraps to
        // 0xFFFFFFFF.
        uint tsel = c.V0; c.V1 = c.V0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -1, c.V1, tsel);
        // The unsigned compare rejects code 0 (because it wrapped) and every code from 12 up in a
        // single test.
        uint tidx = c.V1; c.V0 = c.V1 < 11 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 11, c.V0, tidx);
        // For an out-of-range code, the step ends without touching memory. The shift only leaves
        // V0 as it would be on the in-range path.
        if (c.V0 == 0) {
            uint tout = c.V1; c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, tout);
            return;
        }
        // Each jump-table entry is a 4-byte address, so the index is scaled by 4. For example,
        // code 3 gives index 2 and reads the entry at 0x80010EC0.
        uint tjt = c.V1; c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, tjt);
        c.At = 0x80010000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        uint tjtBase = c.At; uint tjtOfs = c.V0; c.At = tjtBase + tjtOfs; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, tjtBase, tjtOfs);
        // V0 now holds a code address taken from the table at 0x80010EB8. The switch below
        // compares against that address, not against the action index.
        c.V0 = mem.ReadU32(c.At + 0xEB8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 0xEB8u, c.V0);
        // Each case label is a handler address that may appear in the jump table. The handler
        // bodies all use the same globals: 0x80074CD9/0x80074CDF are a current pair of bytes,
        // 0x80074CD8/0x80074CDE receive their previous values, and 0x80074D14 and 0x80074CE4
        // receive codes.
        switch (c.V0) {
            // Transition with code 1 at 0x80074D14 and 2 at 0x80074CE4. The current pair is saved,
            // and the input becomes the state. 0x80074CD9 is reloaded from the input's entry at
            // 0x80066300, and 0x80074CDF restarts at 0.
            case 0x80039EACu: {
                c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // Both bytes of the current pair are read before any store, so the copies written
                // to 0x80074CD8 and 0x80074CDE hold the values from before this step.
                c.V1 = mem.ReadU8(c.V1 + 0x4CD9u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.A0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU8(c.A0 + 0x4CDFu); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.A1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = mem.ReadU32(c.A1 + 0x4D38u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 0x4D38u, c.A1);
                // 1 is the code this handler stores at 0x80074D14.
                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x4D14u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4D14u, c.V0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CD8u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CD8u, c.V1);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CDEu, (byte)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CDEu, c.A0);
                // Byte table at 0x80066300, indexed directly by the input. For example, input 5
                // reads 0x80066305.
                c.At = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint baseAt = c.At; uint ofs = c.A1; c.At = baseAt + ofs; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 5, c.At, baseAt, ofs);
                // The byte read here becomes the new 0x80074CD9 at the end of this case.
                c.V1 = mem.ReadU8(c.At + 0x6300u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // 2 is the code stored at 0x80074CE4 just below.
                c.V0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CDFu, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CDFu, 0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CE4u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CE4u, c.V0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // The input value is stored as the new state, so the next call reads its row.
                mem.WriteU32(c.At + 0x4D1Cu, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At + 0x4D1Cu, c.A1);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CD9u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CD9u, c.V1);
                return;
            }
            // Same sequence as the code-1 handler above, differing only in the codes written: 8 to
            // 0x80074D14 and 4 to 0x80074CE4.
            case 0x80039EF4u: {
                c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU8(c.V1 + 0x4CD9u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.A0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU8(c.A0 + 0x4CDFu); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.A1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = mem.ReadU32(c.A1 + 0x4D38u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 0x4D38u, c.A1);
                // 8 is this handler's code for 0x80074D14.
                c.V0 = 8; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x4D14u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4D14u, c.V0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CD8u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CD8u, c.V1);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CDEu, (byte)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CDEu, c.A0);
                c.At = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint baseAt = c.At; uint ofs = c.A1; c.At = baseAt + ofs; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 5, c.At, baseAt, ofs);
                c.V1 = mem.ReadU8(c.At + 0x6300u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // 4 is this handler's code for 0x80074CE4.
                c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CDFu, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CDFu, 0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CE4u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CE4u, c.V0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x4D1Cu, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At + 0x4D1Cu, c.A1);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CD9u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CD9u, c.V1);
                return;
            }
            // Counter check that leaves the state and input unused. If 0x80074CDF is still below
            // the limit stored for the current 0x80074CD9, only 0x80074D14 is cleared. Otherwise
            // the pair is saved, 0x80074CDF is reset to the record's start value, and code 2 is
            // written to both code globals.
            case 0x80039F60u: {
                // A2 keeps the address of 0x80074CDF so the reset value can be stored through it
                // at the end.
                c.A2 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                uint tA2 = c.A2; c.A2 = c.A2 + 0x4CDFu; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 0x4CDF, c.A2, tA2);
                c.A0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU8(c.A0 + 0x4CD9u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.V1 = mem.ReadU8(c.A2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // Records at 0x80066330 are 4 bytes long, indexed by 0x80074CD9. The byte at +0 is
                // a start value and the byte at +1 is a limit. For example, 0x80074CD9 = 3 uses
                // 0x8006633C and 0x8006633D.
                uint tA0 = c.A0; c.A1 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 4, 2, c.A1, tA0);
                c.At = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint baseAt1 = c.At; uint ofs1 = c.A1; c.At = baseAt1 + ofs1; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 5, c.At, baseAt1, ofs1);
                // The limit byte at record offset +1.
                c.V0 = mem.ReadU8(c.At + 0x6331u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // The unsigned compare of two bytes is true while the counter is below the limit.
                uint lhs = c.V1; uint rhs = c.V0; c.V0 = lhs < rhs ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 2, c.V0, lhs, rhs);
                // Below the limit, the V0 constant has no effect on memory. Control falls to the
                // store after this block.
                if (c.V0 != 0) {
                    c.V0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else {
                    // The limit is reached or exceeded, so the counter wraps to the record's start
                    // value.
                    c.V0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU32(c.At + 0x4D14u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4D14u, c.V0);
                    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU8(c.At + 0x4CD8u, (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CD8u, c.A0);
                    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU8(c.At + 0x4CDEu, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CDEu, c.V1);
                    // A1 still holds the record offset 4*0x80074CD9 computed above, so the start
                    // byte comes from the same record as the limit.
                    c.At = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    uint baseAt2 = c.At; uint ofs2 = c.A1; c.At = baseAt2 + ofs2; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 5, c.At, baseAt2, ofs2);
                    c.V1 = mem.ReadU8(c.At + 0x6330u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU8(c.At + 0x4CE4u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CE4u, c.V0);
                    mem.WriteU8(c.A2, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.V1);
                    return;
                }
                // This is reached only when the counter was below its limit. Clearing 0x80074D14
                // is the only write on that path.
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x4D14u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 0x4D14u, 0);
                return;
            }
            // Step with wrap. The pair is saved, and 0x80074CD9 is reloaded from the input's entry
            // at 0x80066300. 0x80074CDF is incremented and wrapped to the new record's start value
            // once it reaches that record's limit. Then code 4 goes to 0x80074CE4 and 5 to
            // 0x80074D14, and the input becomes the state.
            case 0x80039FDCu: {
                c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU8(c.V1 + 0x4CD9u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU8(c.V0 + 0x4CDFu); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = mem.ReadU32(c.A1 + 0x4D38u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 0x4D38u, c.A1);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CD8u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CD8u, c.V1);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CDEu, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CDEu, c.V0);
                c.At = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint baseAt1 = c.At; uint ofs1 = c.A1; c.At = baseAt1 + ofs1; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 5, c.At, baseAt1, ofs1);
                c.V1 = mem.ReadU8(c.At + 0x6300u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // The increment uses the old 0x80074CDF and is stored before the limit check, so
                // the wrap below overwrites it only when needed.
                uint tinc = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tinc);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CDFu, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CDFu, c.V0);
                // The new 0x80074CD9 is scaled by 4 to address its 4-byte record at 0x80066330.
                // The limit is taken from that new record, not the previous one.
                uint tsh = c.V1; c.A0 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 2, c.A0, tsh);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CD9u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CD9u, c.V1);
                c.At = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint baseAt2 = c.At; uint ofs2 = c.A0; c.At = baseAt2 + ofs2; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, baseAt2, ofs2);
                // Limit byte at record offset +1 of the new record.
                c.V1 = mem.ReadU8(c.At + 0x6331u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // Masking compares the value actually stored as a byte. For example, a counter of
                // 255 becomes 256, is stored as 0, and compares as 0.
                uint tmask = c.V0; c.V0 = c.V0 & 0xFFu; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFF, c.V0, tmask);
                // The unsigned test is true while the incremented counter is still below the
                // limit. For example, counter 3 becomes 4, and with limit 4 the test fails, so the
                // counter wraps.
                uint lhs = c.V0; uint rhs = c.V1; c.V0 = lhs < rhs ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs);
                if (c.V0 != 0) {
                    c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else {
                    // Wrap case: the counter becomes the start byte at record offset +0. With
                    // start 1 in the example above, 0x80074CDF ends as 1.
                    c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.At = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    uint baseAt3 = c.At; uint ofs3 = c.A0; c.At = baseAt3 + ofs3; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, baseAt3, ofs3);
                    c.V0 = mem.ReadU8(c.At + 0x6330u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU8(c.At + 0x4CDFu, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CDFu, c.V0);
                    c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                // Both branches arrive here with V0 = 4, so 0x80074CE4 always receives 4 in this
                // handler.
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CE4u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CE4u, c.V0);
                // 5 is this handler's code for 0x80074D14. The state update follows.
                c.V0 = 5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x4D14u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4D14u, c.V0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x4D1Cu, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At + 0x4D1Cu, c.A1);
                return;
            }
            // Only writes code 3 to 0x80074D14, leaving every other global as it was.
            case 0x8003A080u: {
                c.V0 = 3; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x4D14u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4D14u, c.V0);
                return;
            }
            // Saves the pair, then branches on the current state. If the state is 6 and the word
            // at 0x80074D44 is below 24 (signed), it does the same as the code-1 handler.
            // Otherwise it resets 0x80074CDF to the current record's start value with code 4 in
            // both code globals. When the state is 6, it also stores 160 at 0x8006F864 and raises
            // the word at 0x8006F7E4 to at least 15.
            case 0x8003A094u: {
                c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU8(c.V1 + 0x4CDFu); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU8(c.V0 + 0x4CD9u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // The save happens before the state test, so every path through this handler
                // updates 0x80074CD8 and 0x80074CDE.
                mem.WriteU8(c.At + 0x4CDEu, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CDEu, c.V1);
                c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 + 0x4D1Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4D1Cu, c.V1);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CD8u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CD8u, c.V0);
                // 6 is the state value that enables the special handling in both checks of this
                // handler.
                c.V0 = 6; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Equal to 6 leads to the 0x80074D44 check. Any other state goes straight to the
                // counter reset.
                if (c.V1 == c.V0) {
                    c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 + 0x4D44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4D44u, c.V0);
                    // Signed compare, so negative values also count as below 24.
                    uint tlt = c.V0; c.V0 = (int)c.V0 < 24 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 24, c.V0, tlt);
                    // At 24 or above, V0 = 1 has no lasting effect, and control continues to the
                    // counter reset after the block.
                    if (c.V0 == 0) {
                        c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else {
                        // Below 24 while in state 6: the same transition as the code-1 handler.
                        // Code 1 goes to 0x80074D14, 2 to 0x80074CE4, the input becomes the state,
                        // 0x80074CDF restarts at 0, and 0x80074CD9 is reloaded from 0x80066300.
                        c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32(c.V1 + 0x4D38u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4D38u, c.V1);
                        c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        mem.WriteU32(c.At + 0x4D14u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4D14u, c.V0);
                        c.At = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        uint baseAt1 = c.At; uint ofs1 = c.V1; c.At = baseAt1 + ofs1; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, baseAt1, ofs1);
                        c.A0 = mem.ReadU8(c.At + 0x6300u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        c.V0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        mem.WriteU8(c.At + 0x4CDFu, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CDFu, 0);
                        c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        mem.WriteU8(c.At + 0x4CE4u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CE4u, c.V0);
                        c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        mem.WriteU32(c.At + 0x4D1Cu, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 0x4D1Cu, c.V1);
                        c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        mem.WriteU8(c.At + 0x4CD9u, (byte)c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CD9u, c.A0);
                        return;
                    }
                }
                // 0x80074CD9 has not been changed in this handler, so the record used is the one
                // for the current value.
                c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU8(c.V0 + 0x4CD9u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // Scales by 4 to reach this value's 4-byte record at 0x80066330.
                uint tsh = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tsh);
                c.At = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint baseAt2 = c.At; uint ofs2 = c.V0; c.At = baseAt2 + ofs2; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, baseAt2, ofs2);
                // Start byte at record offset +0. It becomes the new 0x80074CDF below.
                c.V1 = mem.ReadU8(c.At + 0x6330u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CE4u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CE4u, c.V0);
                c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x4D14u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4D14u, c.V0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CDFu, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CDFu, c.V1);
                // The state is reread from memory, and this handler has not changed it on this
                // path. This second test separates state 6 (which got here through the 0x80074D44
                // check) from all other states.
                c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 + 0x4D1Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4D1Cu, c.V1);
                c.V0 = 6; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // In states other than 6, nothing more is written. V1 = 160 is left only in the
                // register.
                if (c.V1 != c.V0) {
                    c.V1 = 160; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    return;
                }
                // State 6 only: the extra word updates below use addresses 0x8006F7E4 (0x80070000
                // - 0x81C) and 0x8006F864 (0x80070000 - 0x79C).
                c.V1 = 160; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The word at 0x8006F7E4 is read before 160 is stored to the other address. The
                // two addresses differ, so the order does not change the value read.
                c.V0 = mem.ReadU32(c.V0 - 0x81C); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x81C, c.V0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // 160 is stored unconditionally in state 6.
                mem.WriteU32(c.At - 0x79C, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 0x79C, c.V1);
                // Signed compare against 15: anything smaller, including negatives, is raised to
                // 15. For example, 9 becomes 15 and 20 is kept.
                uint tcap = c.V0; c.V0 = (int)c.V0 < 15 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 15, c.V0, tcap);
                if (c.V0 == 0) {
                    c.V0 = 15; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
                // The value is below 15, so it is overwritten with the floor of 15.
                c.V0 = 15; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At - 0x81C, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x81C, c.V0);
                return;
            }
            // Transition with code 6 at 0x80074D14 and 2 at 0x80074CE4. The pair is saved and the
            // input becomes the state. 0x80074CD9 is reloaded from the input's entry at
            // 0x80066300, and 0x80074CDF becomes the start byte of the new value's record, where
            // the code-1 handler uses 0.
            case 0x8003A1A4u: {
                c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU8(c.V1 + 0x4CD9u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.A0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU8(c.A0 + 0x4CDFu); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.A1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = mem.ReadU32(c.A1 + 0x4D38u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 0x4D38u, c.A1);
                // 6 is this handler's code for 0x80074D14.
                c.V0 = 6; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x4D14u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4D14u, c.V0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CD8u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CD8u, c.V1);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CDEu, (byte)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CDEu, c.A0);
                c.At = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint baseAt1 = c.At; uint ofs1 = c.A1; c.At = baseAt1 + ofs1; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 5, c.At, baseAt1, ofs1);
                // The new 0x80074CD9 is stored first and then reused as the record index, so the
                // start byte comes from the new value's record.
                c.V0 = mem.ReadU8(c.At + 0x6300u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CD9u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CD9u, c.V0);
                // Scales by 4 to reach the 4-byte record at 0x80066330.
                uint tsh = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tsh);
                c.At = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint baseAt2 = c.At; uint ofs2 = c.V0; c.At = baseAt2 + ofs2; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, baseAt2, ofs2);
                c.V1 = mem.ReadU8(c.At + 0x6330u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CE4u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CE4u, c.V0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x4D1Cu, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At + 0x4D1Cu, c.A1);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CDFu, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CDFu, c.V1);
                return;
            }
            // Reset transition that does not save the old pair. 0x80074CD8 and 0x80074CD9 both
            // take the input's entry at 0x80066300, 0x80074CDE becomes 0, 0x80074CDF becomes 1,
            // both code globals become 0, and the input becomes the state.
            case 0x8003A220u: {
                c.A0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU32(c.A0 + 0x4D38u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0x4D38u, c.A0);
                c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // V0 becomes the address 0x80066300 + input, and it is read twice below.
                uint tV0 = c.V0; c.V0 = c.V0 + 0x6300u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x6300, c.V0, tV0);
                uint lhs = c.A0; uint rhs = c.V0; c.V0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, lhs, rhs);
                // The first read feeds 0x80074CD8 and the second feeds 0x80074CD9. No store in
                // between goes to the 0x80066300 table, so both reads return the same value.
                c.V1 = mem.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // 0x80074CDE is cleared here instead of receiving the old 0x80074CDF as in the
                // other handlers.
                mem.WriteU8(c.At + 0x4CDEu, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CDEu, 0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CD8u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CD8u, c.V1);
                // Second read of the same entry, used for 0x80074CD9 at the end.
                c.V1 = mem.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // The counter starts at 1 after this reset.
                mem.WriteU8(c.At + 0x4CDFu, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CDFu, c.V0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CE4u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CE4u, 0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x4D14u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 0x4D14u, 0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x4D1Cu, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 0x4D1Cu, c.A0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CD9u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CD9u, c.V1);
                return;
            }
            // Reset transition based on a record. 0x80074CD8 and 0x80074CD9 take the input's entry
            // at 0x80066300. 0x80074CDE becomes that entry's record start value, and 0x80074CDF
            // becomes start + 1 (truncated to a byte). Both code globals become 0, and the input
            // becomes the state.
            case 0x8003A280u: {
                c.A1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = mem.ReadU32(c.A1 + 0x4D38u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 0x4D38u, c.A1);
                c.A0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint tA0 = c.A0; c.A0 = c.A0 + 0x6300u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x6300, c.A0, tA0);
                uint lhs = c.A1; uint rhs = c.A0; c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 5, 4, c.A0, lhs, rhs);
                // The entry byte goes to 0x80074CD8 and is then scaled to index its record.
                c.V1 = mem.ReadU8(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CD8u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CD8u, c.V1);
                // After this shift, V1 holds 4*entry, used twice as the record offset into
                // 0x80066330.
                uint tsh = c.V1; c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, tsh);
                c.At = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint baseAt1 = c.At; uint ofs1 = c.V1; c.At = baseAt1 + ofs1; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, baseAt1, ofs1);
                c.V0 = mem.ReadU8(c.At + 0x6330u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CDEu, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CDEu, c.V0);
                // Rereads the same entry for 0x80074CD9. No store in between goes to the
                // 0x80066300 table.
                c.V0 = mem.ReadU8(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CD9u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CD9u, c.V0);
                c.At = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint baseAt2 = c.At; uint ofs2 = c.V1; c.At = baseAt2 + ofs2; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, baseAt2, ofs2);
                // Rereads the start byte at record offset +0, which is the base of the increment
                // below.
                c.V0 = mem.ReadU8(c.At + 0x6330u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CE4u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CE4u, 0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x4D14u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 0x4D14u, 0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x4D1Cu, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At + 0x4D1Cu, c.A1);
                // Start + 1 goes to 0x80074CDF. For example, start 2 gives 3. Start 255 is stored
                // as the byte 0.
                uint tinc = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tinc);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(c.At + 0x4CDFu, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4CDFu, c.V0);
                return;
            }
            // This handler address needs no work, so the step ends with no memory changes.
            case 0x8003A2F4u:
                return;
            // Any table target without an inline case is run through the Dispatcher with the same
            // context and memory. Its effects depend on the code at that address.
            default:
                Dispatcher.Call(c, m, c.V0);
                return;
        }
    }
}
