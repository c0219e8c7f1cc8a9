/*
 * Fills a block of global words and bytes at fixed offsets from the base 2147942400, working from
 * the record whose address arrives in A0. It first resets several flags and calls func_80052C84
 * and func_80047E1C. It then repeats one pattern for up to four point pairs: a table entry
 * selected through the record, the record's own pair at +12/+16, an optional object read from
 * base-1872, and a fixed pair at base+12384. For each pair it subtracts the reference pair at
 * base+19648/+19652, passes the difference to func_800160B0, and runs func_80016D88 then
 * func_800167F8 on a stack scratch buffer. The results go into consecutive words around
 * base+20372..+20444. The word at +20440 must be written before the later steps that read it back.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using Recompiled;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Takes the record address in A0 and reads and writes all other state through the CpuContext
    /// registers and emulated memory. The caller's S0, S1, S2 and RA are saved to the stack and
    /// restored before the normal return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002B6EC(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException unless the IMemory passed in is a PSMemory.
        PSMemory ps = (PSMemory)m;
        uint SP = c.SP;
        // Reserves a 48-byte frame. Offsets 32..44 hold the saved registers, and the area from
        // SP+16 is the scratch buffer passed to func_80016D88 and func_800167F8.
        c.SP = (uint)((int)c.SP + -48);
        // Every PgxpCpu call mirrors the preceding register or memory operation into the Pgxp
        // tracker, and runs only while Pgxp.CpuTracking is enabled.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, SP);
        ps.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
        // S0 keeps the record address across the calls below, which is why the caller's S0 is
        // saved first.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        ps.WriteU32(c.SP + 44, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44, c.RA);
        ps.WriteU32(c.SP + 40, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
        ps.WriteU32(c.SP + 36, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
        // S2 takes the first word of the record, used as a pointer. Its +4 word later selects a
        // table entry.
        c.S2 = ps.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S0, c.S2);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The word at base+20348 is loaded now so that the branch below can choose what goes into
        // base+20336.
        c.V1 = ps.ReadU32(c.V1 + 20348u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20348u, c.V1);
        c.V0 = 11u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Sets three words at negative offsets (11, 1, 1) and clears the words at +20328, +20332
        // and +20340, independent of the input.
        ps.WriteU32(c.At - 2068, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2068, c.V0);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At - 2276, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2276, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At - 2128, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2128, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 20328, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 20328, 0u);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 20332, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 20332, 0u);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 20340, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 20340, 0u);
        // When the word at +20348 is 0, base+20336 becomes 2; otherwise it becomes 0. Both paths
        // leave V0=2 and A1=0 for the call that follows.
        if (c.V1 == 0u)
        {
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At + 20336, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 20336, c.V0);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        }
        else
        {
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At + 20336, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 20336, 0u);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        }
        // Prepares the arguments for func_80052C84: A0 = byte at offset 44 of the object pointed
        // to by base+9340, A1=0, A2=16, A3=0.
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 + 18896u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 18896u, c.V0);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ps.ReadU32(c.V1 + 9340u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 9340u, c.V1);
        c.A2 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Stores the record address in base+20444, and the word read from base+18896 in base-1860.
        ps.WriteU32(c.At + 20444, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At + 20444, c.S0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At - 1860, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1860, c.V0);
        c.A0 = ps.ReadU8(c.V1 + 44);
        // A byte load carries no tracked precision, so the tracker discards its data for A0.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        // RA is set to the fixed return address before every call, matching the address a callee
        // would expect to return to.
        c.RA = 2147661724u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80052C84(c, m);
        c.A0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147661732u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80047E1C(c, m);
        // If func_80047E1C left RA at a different value, the method returns at once. The remaining
        // stores and the epilogue that restores SP and the saved registers are skipped.
        if (c.RA != 2147661732u) return;
        // S1 = base+19672. S1-24 (base+19648) and S1-20 (base+19652) hold the reference pair
        // subtracted from every point below, and S1-16 is base+19656.
        c.S1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        uint tmp_s1 = c.S1;
        c.S1 = (uint)((int)c.S1 + 19672);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 19672, c.S1, tmp_s1);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ps.ReadU32(c.V1 + 19932u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19932u, c.V1);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Writes byte flags: 1 at +19672, +19673 and +19679, and 0 at +19678 and +19684.
        ps.WriteU8(c.S1, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V0);
        c.A1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A1 = ps.ReadU32(c.A1 + 19652u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 19652u, c.A1);
        c.A2 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU8(c.At + 19673, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19673, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU8(c.At + 19678, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19678, 0u);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU8(c.At + 19679, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19679, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU8(c.At + 19684, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19684, 0u);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Copies the word loaded from base+19932 into base+20436.
        ps.WriteU32(c.At + 20436u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 20436u, c.V1);
        // The +4 word of the object pointed to by the record's first word is the index into a
        // table whose base pointer is stored at base-1984.
        c.V1 = ps.ReadU32(c.S2 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 4, c.V1);
        c.A0 = ps.ReadU32(c.S1 - 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 - 24, c.A0);
        uint tmp_v1 = c.V1;
        // This shift/add/shift/sub/shift sequence computes index*88: 2v+v=3v, <<2 gives 12v, minus
        // v gives 11v, <<3 gives 88v. For example, index 2 gives byte offset 176, so entries are
        // 88 bytes apart.
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, tmp_v1);
        uint tmp_v0 = c.V0;
        uint tmp_v1_2 = c.V1;
        c.V0 = (uint)((int)tmp_v0 + (int)tmp_v1_2);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_v0, tmp_v1_2);
        uint tmp_v0_2 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp_v0_2);
        uint tmp_v0_3 = c.V0;
        uint tmp_v1_3 = c.V1;
        c.V0 = (uint)((int)tmp_v0_3 - (int)tmp_v1_3);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmp_v0_3, tmp_v1_3);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ps.ReadU32(c.V1 - 1984u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1984u, c.V1);
        uint tmp_v0_4 = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, tmp_v0_4);
        uint tmp_v0_5 = c.V0;
        uint tmp_v1_4 = c.V1;
        c.V0 = (uint)((int)tmp_v0_5 + (int)tmp_v1_4);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_v0_5, tmp_v1_4);
        // Reads the entry's pair at offsets +12 and +16.
        c.V1 = ps.ReadU32(c.V0 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 12, c.V1);
        c.V0 = ps.ReadU32(c.V0 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16, c.V0);
        uint tmp_v1_5 = c.V1;
        uint tmp_a0 = c.A0;
        // A0 = entry+12 minus base+19648 and A1 = entry+16 minus base+19652, with A2=1. The same
        // relative-offset pattern feeds every func_800160B0 call here.
        c.A0 = (uint)((int)tmp_v1_5 - (int)tmp_a0);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 4, c.A0, tmp_v1_5, tmp_a0);
        uint tmp_v0_6 = c.V0;
        uint tmp_a1 = c.A1;
        c.A1 = (uint)((int)tmp_v0_6 - (int)tmp_a1);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, tmp_v0_6, tmp_a1);
        c.RA = 2147661868u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The V0 result is stored in base+20440. It is reread three times later, after the calls
        // have overwritten V0.
        func_800160B0(c, m);
        c.A2 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 20440u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 20440u, c.V0);
        // Repeats the subtraction for the record's own pair at +12/+16.
        c.V1 = ps.ReadU32(c.S0 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 12, c.V1);
        c.A0 = ps.ReadU32(c.S1 - 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 - 24, c.A0);
        c.V0 = ps.ReadU32(c.S0 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16, c.V0);
        c.A1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A1 = ps.ReadU32(c.A1 + 19652u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 19652u, c.A1);
        uint tmp_v1_6 = c.V1;
        uint tmp_a0_2 = c.A0;
        c.A0 = (uint)((int)tmp_v1_6 - (int)tmp_a0_2);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 4, c.A0, tmp_v1_6, tmp_a0_2);
        uint tmp_v0_7 = c.V0;
        uint tmp_a1_2 = c.A1;
        c.A1 = (uint)((int)tmp_v0_7 - (int)tmp_a1_2);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, tmp_v0_7, tmp_a1_2);
        c.RA = 2147661912u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800160B0(c, m);
        uint tmp_sp = c.SP;
        // Arguments for func_80016D88: the stack buffer at SP+16, the record's pair at +12, and
        // the reference pair at base+19648 (kept in S2 so the later calls can reuse it).
        c.A0 = (uint)((int)c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tmp_sp);
        uint tmp_s0 = c.S0;
        c.A1 = (uint)((int)c.S0 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, 12, c.A1, tmp_s0);
        uint tmp_s1_2 = c.S1;
        c.S2 = (uint)((int)c.S1 + -24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 17, -24, c.S2, tmp_s1_2);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // V0 still holds the second func_800160B0 result here, so it lands in base+20372 before
        // the next call overwrites V0.
        ps.WriteU32(c.At + 20372u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 20372u, c.V0);
        c.A2 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
        c.RA = 2147661940u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016D88(c, m);
        uint tmp_sp_2 = c.SP;
        c.A0 = (uint)((int)c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tmp_sp_2);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.RA = 2147661952u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_800167F8 reads the same stack buffer that func_80016D88 just filled, with A1=0. Its
        // result goes to base+20376.
        func_800167F8(c, m);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 20376u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 20376u, c.V0);
        c.V1 = ps.ReadU32(c.S0 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 20, c.V1);
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = ps.ReadU32(c.A0 + 20440u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 20440u, c.A0);
        // Stores the constant 1152 at +20388, the record's +20 word at +20380, and the first
        // result (from +20440) at +20384.
        c.V0 = 1152u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 20388u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 20388u, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 20380u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 20380u, c.V1);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 20384u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 20384u, c.A0);
        c.V0 = ps.ReadU32(c.S1 - 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 - 16, c.V0);
        c.A1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A1 = ps.ReadU32(c.A1 - 1872u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 1872u, c.A1);
        uint tmp_v0_8 = c.V0;
        // base+20392 = word at base+19656 plus 368. For example, 100 gives 468.
        c.V0 = (uint)((int)c.V0 + 368);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 368, c.V0, tmp_v0_8);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 20392u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 20392u, c.V0);
        // The rest of the pattern for the object at base-1872 runs only when that pointer is
        // nonzero. Otherwise +20396..+20408 keep whatever they held before.
        if (c.A1 != 0u)
        {
            c.A2 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V1 = ps.ReadU32(c.A1 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 12, c.V1);
            c.A0 = ps.ReadU32(c.S1 - 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 - 24, c.A0);
            c.V0 = ps.ReadU32(c.A1 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 16, c.V0);
            c.A1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A1 = ps.ReadU32(c.A1 + 19652u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 19652u, c.A1);
            uint tmp_v1_7 = c.V1;
            uint tmp_a0_3 = c.A0;
            c.A0 = (uint)((int)tmp_v1_7 - (int)tmp_a0_3);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 4, c.A0, tmp_v1_7, tmp_a0_3);
            uint tmp_v0_9 = c.V0;
            uint tmp_a1_3 = c.A1;
            c.A1 = (uint)((int)tmp_v0_9 - (int)tmp_a1_3);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, tmp_v0_9, tmp_a1_3);
            c.RA = 2147662068u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800160B0(c, m);
            uint tmp_sp_3 = c.SP;
            c.A0 = (uint)((int)c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tmp_sp_3);
            c.A1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            // The pointer is reloaded because A1 was overwritten by the subtraction and the call.
            c.A1 = ps.ReadU32(c.A1 - 1872u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 1872u, c.A1);
            c.A2 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At + 20396u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 20396u, c.V0);
            uint tmp_a1_4 = c.A1;
            c.A1 = (uint)((int)c.A1 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 12, c.A1, tmp_a1_4);
            c.RA = 2147662100u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016D88(c, m);
            uint tmp_sp_4 = c.SP;
            c.A0 = (uint)((int)c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tmp_sp_4);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.RA = 2147662112u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800167F8(c, m);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At + 20400u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 20400u, c.V0);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32(c.V0 + 20440u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20440u, c.V0);
            c.V1 = 1536u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Stores the constant 1536 at +20408.
            ps.WriteU32(c.At + 20408u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 20408u, c.V1);
            uint tmp_v0_10 = c.V0;
            // base+20404 = (first result + 2048) & 4095, which keeps it in 0..4095. For example,
            // 3000 gives 5048 & 4095 = 952, and 1000 gives 3048.
            c.V0 = (uint)((int)c.V0 + 2048);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2048, c.V0, tmp_v0_10);
            uint tmp_v0_11 = c.V0;
            c.V0 = c.V0 & (uint)4095;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, tmp_v0_11);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At + 20404u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 20404u, c.V0);
        }
        c.A2 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // S0 is repointed at the fixed pair base+12384/+12388. The record address is no longer
        // needed; the caller's S0 comes back from the stack at exit.
        c.S0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        uint tmp_s0_2 = c.S0;
        c.S0 = (uint)((int)c.S0 + 12384);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 12384, c.S0, tmp_s0_2);
        // Same relative-offset computation for the fixed pair; its result is stored at +20412.
        c.V1 = ps.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
        c.A0 = ps.ReadU32(c.S1 - 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 - 24, c.A0);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 + 12388u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12388u, c.V0);
        c.A1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A1 = ps.ReadU32(c.A1 + 19652u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 19652u, c.A1);
        uint tmp_v1_8 = c.V1;
        uint tmp_a0_4 = c.A0;
        c.A0 = (uint)((int)tmp_v1_8 - (int)tmp_a0_4);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 4, c.A0, tmp_v1_8, tmp_a0_4);
        uint tmp_v0_12 = c.V0;
        uint tmp_a1_5 = c.A1;
        c.A1 = (uint)((int)tmp_v0_12 - (int)tmp_a1_5);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, tmp_v0_12, tmp_a1_5);
        c.RA = 2147662204u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800160B0(c, m);
        uint tmp_sp_5 = c.SP;
        c.A0 = (uint)((int)c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tmp_sp_5);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 20412u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 20412u, c.V0);
        c.A2 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
        c.RA = 2147662228u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016D88(c, m);
        uint tmp_sp_6 = c.SP;
        c.A0 = (uint)((int)c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tmp_sp_6);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.RA = 2147662240u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800167F8(c, m);
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // A0 = the result just stored at +20412. It becomes the first argument of func_80016F24
        // below.
        c.A0 = ps.ReadU32(c.A0 + 20412u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 20412u, c.A0);
        c.A1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A1 = ps.ReadU32(c.A1 + 20440u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 20440u, c.A1);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 20416u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 20416u, c.V0);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // base+20344 is set to 1 here and is cleared only by the branch after func_80016F24.
        ps.WriteU32(c.At + 20344u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 20344u, c.V0);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 + 12392u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12392u, c.V0);
        uint tmp_a1_6 = c.A1;
        // A1 = (first result + 650) & 4095. For example, 3800 gives 4450 & 4095 = 354. This is
        // stored at +20424 and passed to func_80016F24.
        c.A1 = (uint)((int)c.A1 + 650);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 650, c.A1, tmp_a1_6);
        uint tmp_a1_7 = c.A1;
        c.A1 = c.A1 & (uint)4095;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 4095, c.A1, tmp_a1_7);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 20420u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 20420u, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 20424u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At + 20424u, c.A1);
        c.RA = 2147662316u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016F24(c, m);
        uint tmp_v0_13 = c.V0;
        // The signed test keeps +20344 = 1 and the +650 value only when func_80016F24 returns at
        // most 1024. Negative returns also pass.
        c.V0 = (uint)((int)c.V0 < 1025 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 1025, c.V0, tmp_v0_13);
        // For a result of 1025 or more, +20344 is cleared and +20424 is rewritten with the
        // opposite offset.
        if (c.V0 == 0u)
        {
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32(c.V0 + 20440u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20440u, c.V0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At + 20344u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 20344u, 0u);
            uint tmp_v0_14 = c.V0;
            // (first result - 650) & 4095. For example, 100 gives -550, and the mask turns that
            // into 3546.
            c.V0 = (uint)((int)c.V0 + -650);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -650, c.V0, tmp_v0_14);
            uint tmp_v0_15 = c.V0;
            c.V0 = c.V0 & (uint)4095;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, tmp_v0_15);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At + 20424u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 20424u, c.V0);
        }
        // Ends by storing the constant 1275 at +20428 and (word at base+19656) + 1387 at +20432.
        c.V0 = ps.ReadU32(c.S1 - 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 - 16, c.V0);
        c.V1 = 1275u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 20428u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 20428u, c.V1);
        uint tmp_v0_16 = c.V0;
        c.V0 = (uint)((int)c.V0 + 1387);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1387, c.V0, tmp_v0_16);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 20432u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 20432u, c.V0);
        // The epilogue restores RA, S2, S1 and S0 from the offsets used in the prologue.
        c.RA = ps.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44, c.RA);
        c.S2 = ps.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
        c.S1 = ps.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
        c.S0 = ps.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
        uint tmp_sp_7 = c.SP;
        // Releases the 48-byte frame so SP matches its value on entry.
        c.SP = (uint)((int)c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, tmp_sp_7);
        return;
    }
}
