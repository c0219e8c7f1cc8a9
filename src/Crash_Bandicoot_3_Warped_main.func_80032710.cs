/*
 * Looks up a keyed track in a chain of blocks and either returns a pointer to one frame's elements
 * or writes interpolated or copied elements into a caller buffer. It returns 0 when a lookup or
 * range check fails. Control walks the chain from A0 through the word at node offset 8,
 * binary-searching each node's 8-byte entries for the signed halfword key in A1, and the first
 * node holding that key decides the outcome and ends the walk. The matched entry locates optional
 * per-frame size and key-time tables plus 4-byte-aligned element data. A mode word from the stack
 * then picks a direct frame index, a bracketing or exact key-time lookup, or interpolation between
 * the two frames around the 8.8 fixed-point position in A2. Arguments arrive in A0 to A3 and in
 * stack slots read once in the prologue, the result leaves in V0, S0 is saved and restored around
 * the work, and register steps are mirrored to the Pgxp tracker when CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Register inputs: A0 is the first chain node, A1 the entry key, A2 a position (its value
    /// shifted right by 8 is compared with key times, and the full value is used to split between
    /// two keys; in mode 2 it is a plain frame index), A3 the first element wanted within a frame.
    /// Five more inputs come from the caller's stack slots, and V0 carries the result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032710(CpuContext c, IMemory m)
    {
        // The cast needs m to be a PSMemory, or C# throws InvalidCastException here; mem serves
        // all reads and writes, while the untyped m is what gets passed on to Interrupts.Poll,
        // Bios.Break and Dispatcher.Call.
        var mem = (PSMemory)m;
        // entryPc holds the stack pointer from before the decrement, so the tracker call below can
        // record the old value as the source operand of the subtraction.
        uint entryPc = c.SP;
        // Reserves an 8-byte frame; only its lowest word is used, to hold S0 while the
        // interpolation loops overwrite S0 with products.
        c.SP -= 8;
        // Each guarded PgxpCpu call repeats the step above it for the precision tracker, naming
        // registers by their MIPS numbers: 29 is SP, 24 T8, 15 T7, 25 T9, 12 T4, 16 S0, 2 V0, 3
        // V1, 4 to 7 A0 to A3, 8 to 11 T0 to T3, 13 T5, 14 T6, 1 At.
        if (CpuTracking) PgxpCpu.Addi(29, 29, -8, c.SP, entryPc);
        // After the 8-byte decrement, SP+24 is the caller's SP+16, the first stack argument slot.
        // T8 is an optional address that receives the element count of the chosen frame; zero
        // means no store.
        c.T8 = mem.ReadU32(c.SP + 24U);
        if (CpuTracking) PgxpCpu.Lw(24, c.SP + 24U, c.T8);
        // T7 is the mode: 2 takes A2 as a frame index, 0 takes the frame whose key time brackets
        // A2, 1 needs an exact key-time match, and any other value interpolates or copies into the
        // buffer in T9.
        c.T7 = mem.ReadU32(c.SP + 28U);
        if (CpuTracking) PgxpCpu.Lw(15, c.SP + 28U, c.T7);
        // T9 is the output buffer address for the interpolate and copy paths, and it is also what
        // those paths return in V0.
        c.T9 = mem.ReadU32(c.SP + 32U);
        if (CpuTracking) PgxpCpu.Lw(25, c.SP + 32U, c.T9);
        // T4 is an optional address that receives the matched entry's address; zero skips the
        // store. The register is reused for table pointers and the interpolation fraction once the
        // match is found.
        c.T4 = mem.ReadU32(c.SP + 40U);
        if (CpuTracking) PgxpCpu.Lw(12, c.SP + 40U, c.T4);
        // S0 belongs to the caller, and later steps write multiply results into it, so it is
        // parked in the new frame and reloaded just before SP is restored.
        mem.WriteU32(c.SP, c.S0);
        if (CpuTracking) PgxpCpu.Sw(16, c.SP, c.S0);
        // done marks paths that already put their own result in V0; any exit from the chain loop
        // without it leaves V0 = 0 as the failure result.
        bool done = false;
        do
        {
            // Every loop head in this method polls for interrupts, so a long chain or a large
            // element copy still lets pending interrupts be serviced.
            Interrupts.Poll(c, m);
            // Each node holds a signed halfword entry count at offset 12 and the entries
            // themselves from offset 16, 8 bytes each, sorted by their first halfword for the
            // search below to work.
            c.T0 = (uint)(short)mem.ReadU16(c.A0 + 12U);
            if (CpuTracking) PgxpCpu.Lh(8, c.A0 + 12U, c.T0);
            // A zero or negative count means the node has nothing to search; T3 is set on both
            // sides only to match the other path, and the loop goes on to the next node.
            if ((int)c.T0 <= 0)
            {
                // T3 = node + 12 is the base that the entry's data offset is added to if a match
                // is found in this node.
                uint _t0 = c.A0; c.T3 = c.A0 + 12U;
                if (CpuTracking) PgxpCpu.Addi(11, 4, 12, c.T3, _t0);
            }
            else
            {
                uint _t0 = c.A0; c.T3 = c.A0 + 12U;
                if (CpuTracking) PgxpCpu.Addi(11, 4, 12, c.T3, _t0);
                // The search keeps inclusive bounds lo (T1) and hi (T0). With count 5, hi starts
                // at 4, lo at 0, and the first midpoint is (0 + 4) >> 1 = 2.
                uint _t1 = c.T0; c.T0 = c.T0 - 1U;
                if (CpuTracking) PgxpCpu.Addi(8, 8, -1, c.T0, _t1);
                c.T1 = 0U;
                if (CpuTracking) PgxpCpu.Move(9, 0, c.T1);
                uint _t2 = c.A0; c.T2 = c.A0 + 16U;
                if (CpuTracking) PgxpCpu.Addi(10, 4, 16, c.T2, _t2);
                // The sum is shifted right arithmetically to form the midpoint; with both bounds
                // non-negative this is plain halving.
                uint _on = c.T1, _or = c.T0; c.V0 = _on + _or;
                if (CpuTracking) PgxpCpu.Add(2, 9, 8, c.V0, _on, _or);
                uint _add = c.V0; c.V1 = (uint)((int)c.V0 >> 1);
                if (CpuTracking) PgxpCpu.Sra(3, 2, 1, c.V1, _add);
                bool found = false;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // An entry is 8 bytes, so mid is shifted left by 3. For mid 2, T5 = node + 16
                    // + 16 = node + 32, and T5 keeps the address of the matched entry after the
                    // loop ends.
                    uint _and = c.V1; c.V0 = c.V1 << 3;
                    if (CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, _and);
                    uint _bvg = c.T2, _bvh = c.V0; c.T5 = _bvg + _bvh;
                    if (CpuTracking) PgxpCpu.Add(13, 10, 2, c.T5, _bvg, _bvh);
                    // The entry key is a sign-extended halfword at entry offset 0 and is compared
                    // with A1 as a signed 32-bit value.
                    c.V0 = (uint)(short)mem.ReadU16(c.T5);
                    if (CpuTracking) PgxpCpu.Lh(2, c.T5, c.V0);
                    // On a match the comparison result in V0 is never used; found stays true, and
                    // T5 points at the matching entry.
                    if (c.A1 == c.V0)
                    {
                        uint _bvi = c.V0, _bvj = c.A1; c.V0 = (uint)((int)_bvi < (int)_bvj ? 1 : 0);
                        if (CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, _bvi, _bvj);
                        found = true;
                        break;
                    }
                    // A signed less-than picks the half to keep: an entry key below A1 means the
                    // match can only be above mid.
                    uint _bvk = c.V0, _bvl = c.A1; c.V0 = (uint)((int)_bvk < (int)_bvl ? 1 : 0);
                    if (CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, _bvk, _bvl);
                    if (c.V0 != 0U)
                    {
                        // The key is larger than this entry, so lo moves to mid + 1.
                        uint _bvm = c.V1; c.T1 = c.V1 + 1U;
                        if (CpuTracking) PgxpCpu.Addi(9, 3, 1, c.T1, _bvm);
                    }
                    else
                    {
                        // The key is smaller than this entry, so hi moves to mid - 1.
                        uint _bvn = c.V1; c.T0 = c.V1 - 1U;
                        if (CpuTracking) PgxpCpu.Addi(8, 3, -1, c.T0, _bvn);
                    }
                    // Once hi < lo the range is empty and the key is absent from this node. For
                    // keys [3, 7, 9] searching 8: mid 1 (7 < 8) sets lo 2; mid 2 (9 > 8) sets hi
                    // 1; 1 < 2 ends the search, and the chain walk moves on.
                    uint _bvo = c.T0, _bvp = c.T1; c.V0 = (uint)((int)_bvo < (int)_bvp ? 1 : 0);
                    if (CpuTracking) PgxpCpu.Slt(2, 8, 9, c.V0, _bvo, _bvp);
                    if (c.V0 != 0U)
                    {
                        uint _bvq = c.T1, _bvr = c.T0; c.V0 = _bvq + _bvr;
                        if (CpuTracking) PgxpCpu.Add(2, 9, 8, c.V0, _bvq, _bvr);
                        break;
                    }
                    else
                    {
                        // The range is still open, so a new midpoint is taken from the updated
                        // bounds before the next probe.
                        uint _bvs = c.T1, _bvt = c.T0; c.V0 = _bvs + _bvt;
                        if (CpuTracking) PgxpCpu.Add(2, 9, 8, c.V0, _bvs, _bvt);
                        uint _bvu = c.V0; c.V1 = (uint)((int)c.V0 >> 1);
                        if (CpuTracking) PgxpCpu.Sra(3, 2, 1, c.V1, _bvu);
                    }
                }
                // Every branch under a match leaves the chain loop by break or return, which is
                // why A0 can be overwritten here without harming the next-node load at the bottom
                // of the loop.
                if (found)
                {
                    // When the caller supplied an address in the last stack argument, the address
                    // of the matched entry is written there before any other check can fail.
                    if (c.T4 != 0U)
                    {
                        mem.WriteU32(c.T4, c.T5);
                        if (CpuTracking) PgxpCpu.Sw(13, c.T4, c.T5);
                    }
                    // Entry layout used below: +2 is a byte offset from node + 12 to the track's
                    // tables, +4 is a flags byte, +5 is the element size in bytes, and +6 is the
                    // frame count. The count, zero-extended, lands in A0.
                    c.V1 = mem.ReadU16(c.T5 + 2U);
                    if (CpuTracking) PgxpCpu.Lh(3, c.T5 + 2U, c.V1);
                    c.V0 = mem.ReadU8(c.T5 + 4U);
                    if (CpuTracking) PgxpCpu.Invalidate(2);
                    c.A0 = mem.ReadU16(c.T5 + 6U);
                    if (CpuTracking) PgxpCpu.Lh(4, c.T5 + 6U, c.A0);
                    // Flag 0x40 says whether each frame has its own element count in a table, or
                    // one count serves every frame.
                    uint _bvv = c.V0; c.V0 = c.V0 & 64U;
                    if (CpuTracking) PgxpCpu.Andi(2, 2, 64, c.V0, _bvv);
                    if (c.V0 == 0U)
                    {
                        // Without the size table, a single halfword at the track start is the
                        // element count for every frame (T6). T4 points just past it, and T3 = 0
                        // tells later steps that no size table exists.
                        uint _bvw = c.T3, _bvx = c.V1; c.T3 = _bvw + _bvx;
                        if (CpuTracking) PgxpCpu.Add(11, 11, 3, c.T3, _bvw, _bvx);
                        uint _bwd = c.T3; c.T4 = c.T3 + 2U;
                        if (CpuTracking) PgxpCpu.Addi(12, 11, 2, c.T4, _bwd);
                        c.T6 = mem.ReadU16(c.T3);
                        if (CpuTracking) PgxpCpu.Lh(14, c.T3, c.T6);
                        c.T3 = 0U;
                        if (CpuTracking) PgxpCpu.Move(11, 0, c.T3);
                    }
                    else
                    {
                        // With the size table, T3 points at count halfwords of per-frame element
                        // counts, and T4 is set past that table, count * 2 bytes on.
                        uint _bvy = c.T3, _bvz = c.V1; c.T3 = _bvy + _bvz;
                        if (CpuTracking) PgxpCpu.Add(11, 11, 3, c.T3, _bvy, _bvz);
                        uint _bwa = c.A0; c.V0 = c.A0 << 1;
                        if (CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, _bwa);
                        uint _bwb = c.T3, _bwc = c.V0; c.T4 = _bwb + _bwc;
                        if (CpuTracking) PgxpCpu.Add(12, 11, 2, c.T4, _bwb, _bwc);
                    }
                    // The flags byte is read again for bit 0x20, which says whether a table of key
                    // times follows.
                    c.V0 = mem.ReadU8(c.T5 + 4U);
                    if (CpuTracking) PgxpCpu.Invalidate(2);
                    uint _bwe = c.V0; c.V0 = c.V0 & 32U;
                    if (CpuTracking) PgxpCpu.Andi(2, 2, 32, c.V0, _bwe);
                    if (c.V0 == 0U)
                    {
                        // Without key times, data begins where T4 points, and T4 is then cleared
                        // so the key-time modes can detect the missing table; the shifted value in
                        // V0 is not used on this path.
                        uint _bwf = c.A0; c.V0 = c.A0 << 1;
                        if (CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, _bwf);
                        c.T2 = c.T4;
                        if (CpuTracking) PgxpCpu.Move(10, 12, c.T2);
                        c.T4 = 0U;
                        if (CpuTracking) PgxpCpu.Move(12, 0, c.T4);
                    }
                    else
                    {
                        // With key times, T4 stays on a table of count signed halfwords, and data
                        // starts count * 2 bytes after it.
                        uint _bwg = c.A0; c.V0 = c.A0 << 1;
                        if (CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, _bwg);
                        uint _bwh = c.T4, _bwi = c.V0; c.T2 = _bwh + _bwi;
                        if (CpuTracking) PgxpCpu.Add(10, 12, 2, c.T2, _bwh, _bwi);
                    }
                    // Element data starts at the next 4-byte boundary: 0x1006 + 3 = 0x1009, and
                    // 0x1009 & ~3 gives 0x1008. An already aligned 0x1008 becomes 0x100B, which
                    // masks back to 0x1008.
                    uint _bwj = c.T2; c.V0 = c.T2 + 3U;
                    if (CpuTracking) PgxpCpu.Addi(2, 10, 3, c.V0, _bwj);
                    c.V1 = 4294967292U;
                    if (CpuTracking) PgxpCpu.Const(3, c.V1);
                    uint _bwk = c.V0, _bwl = c.V1; c.T2 = _bwk & _bwl;
                    if (CpuTracking) PgxpCpu.Bitwise(10, 2, 3, c.T2, _bwk, _bwl);
                    c.V0 = 2U;
                    if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    bool useIndex = false;
                    // Every mode except 2 works from key times. The signed comparison of A2 with
                    // the count is computed here but overwritten before any use on this side.
                    if (c.T7 != c.V0)
                    {
                        uint _bwm = c.A2, _bwn = c.A0; c.V0 = (uint)((int)_bwm < (int)_bwn ? 1 : 0);
                        if (CpuTracking) PgxpCpu.Slt(2, 6, 4, c.V0, _bwm, _bwn);
                        // No key-time table means these modes cannot place A2, so the result is 0.
                        if (c.T4 == 0U)
                        {
                            c.V0 = 0U;
                            if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                            done = true;
                            break;
                        }
                        c.V0 = 0U;
                        if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                        // The integer part of the position is A2 >> 8, so 0x0C80 gives 12. A
                        // position before the first key time fails with 0.
                        c.V0 = (uint)(short)mem.ReadU16(c.T4);
                        if (CpuTracking) PgxpCpu.Lh(2, c.T4, c.V0);
                        uint _bwq = c.A2; c.A1 = (uint)((int)c.A2 >> 8);
                        if (CpuTracking) PgxpCpu.Sra(5, 6, 8, c.A1, _bwq);
                        uint _bwr = c.A1, _bws = c.V0; c.V0 = (uint)((int)_bwr < (int)_bws ? 1 : 0);
                        if (CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, _bwr, _bws);
                        if (c.V0 != 0U)
                        {
                            c.V0 = 0U;
                            if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                            done = true;
                            break;
                        }
                        c.V0 = 0U;
                        if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                        // The last key time is read at T4 + (count - 1) * 2. T0 keeps count - 1 as
                        // the upper bound of the interval search.
                        c.V0 = mem.ReadU16(c.T5 + 6U);
                        if (CpuTracking) PgxpCpu.Lh(2, c.T5 + 6U, c.V0);
                        uint _bwt = c.V0; c.T0 = c.V0 - 1U;
                        if (CpuTracking) PgxpCpu.Addi(8, 2, -1, c.T0, _bwt);
                        uint _bwu = c.T0; c.V0 = c.T0 << 1;
                        if (CpuTracking) PgxpCpu.Sll(2, 8, 1, c.V0, _bwu);
                        uint _bwv = c.V0, _bww = c.T4; c.V0 = _bwv + _bww;
                        if (CpuTracking) PgxpCpu.Add(2, 2, 12, c.V0, _bwv, _bww);
                        c.V0 = (uint)(short)mem.ReadU16(c.V0);
                        if (CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
                        uint _bwx = c.A1, _bwy = c.V0; c.V0 = (uint)((int)_bwx < (int)_bwy ? 1 : 0);
                        if (CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, _bwx, _bwy);
                        // If A1 lies before the last key time, a search finds the interval index
                        // T1 with key[T1] <= A1 < key[T1 + 1]. Otherwise the last frame is taken.
                        if (c.V0 != 0U)
                        {
                            c.T1 = 0U;
                            if (CpuTracking) PgxpCpu.Move(9, 0, c.T1);
                            // The loop holds key[T1] <= A1 < key[T0]. A probe below A1 at mid and
                            // mid + 1 raises T1; one above A1 lowers T0 to mid. For keys [0, 4, 8,
                            // 12] and A1 = 9: mid 1 sets T1 to 2, then mid 2 finds 8 <= 9 < 12 and
                            // stops with T1 = 2.
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                uint _bwz = c.T1, _bxa = c.T0; c.V0 = _bwz + _bxa;
                                if (CpuTracking) PgxpCpu.Add(2, 9, 8, c.V0, _bwz, _bxa);
                                uint _bxb = c.V0; c.V1 = (uint)((int)c.V0 >> 1);
                                if (CpuTracking) PgxpCpu.Sra(3, 2, 1, c.V1, _bxb);
                                uint _bxc = c.V1; c.V0 = c.V1 << 1;
                                if (CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _bxc);
                                // Each key time is a halfword, so the probe address is T4 + mid *
                                // 2. A0 keeps it so the next key can be read at A0 + 2.
                                uint _bxd = c.V0, _bxe = c.T4; c.A0 = _bxd + _bxe;
                                if (CpuTracking) PgxpCpu.Add(4, 2, 12, c.A0, _bxd, _bxe);
                                c.V0 = (uint)(short)mem.ReadU16(c.A0);
                                if (CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
                                uint _bxf = c.A1, _bxg = c.V0; c.V0 = (uint)((int)_bxf < (int)_bxg ? 1 : 0);
                                if (CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, _bxf, _bxg);
                                if (c.V0 == 0U)
                                {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 2U);
                                    if (CpuTracking) PgxpCpu.Lh(2, c.A0 + 2U, c.V0);
                                    uint _bxh = c.A1, _bxi = c.V0; c.V0 = (uint)((int)_bxh < (int)_bxi ? 1 : 0);
                                    if (CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, _bxh, _bxi);
                                    if (c.V0 != 0U)
                                    {
                                        // A1 falls between key[mid] and key[mid + 1], so mid is
                                        // the answer.
                                        c.T1 = c.V1;
                                        if (CpuTracking) PgxpCpu.Move(9, 3, c.T1);
                                        break;
                                    }
                                    else
                                    {
                                        // key[mid + 1] is still not above A1, so the lower bound
                                        // moves past mid.
                                        c.T1 = c.V1;
                                        if (CpuTracking) PgxpCpu.Move(9, 3, c.T1);
                                        uint _bxj = c.T1; c.T1 = c.T1 + 1U;
                                        if (CpuTracking) PgxpCpu.Addi(9, 9, 1, c.T1, _bxj);
                                    }
                                }
                                else
                                {
                                    // A1 is below key[mid], so the upper bound drops to mid while
                                    // keeping A1 < key[T0].
                                    c.T0 = c.V1;
                                    if (CpuTracking) PgxpCpu.Move(8, 3, c.T0);
                                }
                            }
                        }
                        else
                        {
                            // At or after the last key time, the frame index is clamped to count -
                            // 1.
                            c.T1 = 0U;
                            if (CpuTracking) PgxpCpu.Move(9, 0, c.T1);
                            c.T1 = c.T0;
                            if (CpuTracking) PgxpCpu.Move(9, 8, c.T1);
                        }
                        // Mode 0 returns a pointer into the bracketing frame without further
                        // checks on the key time.
                        if (c.T7 == 0U)
                        {
                            c.V0 = 1U;
                            if (CpuTracking) PgxpCpu.Const(2, c.V0);
                            useIndex = true;
                        }
                        else
                        {
                            c.V0 = 1U;
                            if (CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Mode 1 goes to the exact-match test further down. Every other mode
                            // value takes this branch and builds output in the buffer at T9.
                            if (c.T7 != c.V0)
                            {
                                // This shifted value is recomputed or unused afterward. The step
                                // that matters is picking T6, the element count of frame T1: from
                                // the size table when one exists, or else the shared count already
                                // in T6.
                                uint _bxk = c.V0, _bxl = c.T1; c.V0 = _bxl << ((int)_bxk & 31);
                                if (CpuTracking) PgxpCpu.Sll(2, 9, (int)_bxk & 31, c.V0, _bxl);
                                if (c.T3 == 0U)
                                {
                                    uint _bxq = c.T1; c.V0 = c.T1 << 1;
                                    if (CpuTracking) PgxpCpu.Sll(2, 9, 1, c.V0, _bxq);
                                }
                                else
                                {
                                    uint _bxr = c.T1; c.V0 = c.T1 << 1;
                                    if (CpuTracking) PgxpCpu.Sll(2, 9, 1, c.V0, _bxr);
                                    uint _bxs = c.V0, _bxt = c.T3; c.V0 = _bxs + _bxt;
                                    if (CpuTracking) PgxpCpu.Add(2, 2, 11, c.V0, _bxs, _bxt);
                                    c.T6 = mem.ReadU16(c.V0);
                                    if (CpuTracking) PgxpCpu.Lh(14, c.V0, c.T6);
                                }
                                // A1 is the element count from the caller's fourth stack slot.
                                // Zero means everything from element A3 to the end of the frame,
                                // so it becomes T6 - A3.
                                c.A1 = mem.ReadU32(c.SP + 36U);
                                if (CpuTracking) PgxpCpu.Lw(5, c.SP + 36U, c.A1);
                                if (c.A1 != 0U)
                                {
                                    uint _bxu = c.A3, _bxv = c.A1; c.V0 = _bxu + _bxv;
                                    if (CpuTracking) PgxpCpu.Add(2, 7, 5, c.V0, _bxu, _bxv);
                                }
                                else
                                {
                                    uint _bxw = c.A3, _bxx = c.A1; c.V0 = _bxw + _bxx;
                                    if (CpuTracking) PgxpCpu.Add(2, 7, 5, c.V0, _bxw, _bxx);
                                    uint _bxfs = c.T6, _bxfo = c.A3; c.A1 = _bxfs - _bxfo;
                                    if (CpuTracking) PgxpCpu.Sub(5, 14, 7, c.A1, _bxfs, _bxfo);
                                    uint _bxy = c.A3, _bxz = c.A1; c.V0 = _bxy + _bxz;
                                    if (CpuTracking) PgxpCpu.Add(2, 7, 5, c.V0, _bxy, _bxz);
                                }
                                // The requested span must fit in the frame, meaning A3 + A1 <= T6
                                // as signed values. With T6 = 10 and A3 = 4, A1 = 6 passes (sum
                                // 10) and A1 = 7 fails (sum 11) with a result of 0.
                                uint _bya = c.T6, _byb = c.V0; c.V0 = (uint)((int)_bya < (int)_byb ? 1 : 0);
                                if (CpuTracking) PgxpCpu.Slt(2, 14, 2, c.V0, _bya, _byb);
                                if (c.V0 != 0U)
                                {
                                    break;
                                }
                                // The frame's element count is reported through the first stack
                                // argument, if it is nonzero, once the range check has passed.
                                if (c.T8 != 0U)
                                {
                                    mem.WriteU32(c.T8, c.T6);
                                    if (CpuTracking) PgxpCpu.Sw(14, c.T8, c.T6);
                                }
                                // V1 becomes the element index of element A3 of frame T1, counted
                                // from the start of the data. For frame 0 this is just A3.
                                if ((int)c.T1 <= 0)
                                {
                                    c.V1 = c.A3;
                                    if (CpuTracking) PgxpCpu.Move(3, 7, c.V1);
                                }
                                else
                                {
                                    c.V1 = c.A3;
                                    if (CpuTracking) PgxpCpu.Move(3, 7, c.V1);
                                    if (c.T3 == 0U)
                                    {
                                        c.A0 = 0U;
                                        if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                                        // With one shared count, earlier frames hold T6 * T1
                                        // elements. T6 = 10, T1 = 3, A3 = 4 gives 34.
                                        uint _pa1 = c.T6, _pa2 = c.T1; long _pa3 = (long)(int)_pa1 * (long)(int)_pa2;
                                        c.LO = (uint)_pa3; c.HI = (uint)(_pa3 >> 32);
                                        if (CpuTracking) PgxpCpu.Mult(14, 9, c.HI, c.LO, _pa1, _pa2, true);
                                        c.V1 = c.LO;
                                        if (CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                                        uint _pa4 = c.V1, _pa5 = c.A3; c.V1 = _pa4 + _pa5;
                                        if (CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, _pa4, _pa5);
                                    }
                                    else
                                    {
                                        c.A0 = 0U;
                                        if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                                        c.V1 = c.A0;
                                        if (CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                                        // With a size table, the counts of frames 0 to T1 - 1 are
                                        // summed. For sizes [6, 8, 5], T1 = 2 and A3 = 1 this
                                        // gives 6 + 8 + 1 = 15.
                                        while (true)
                                        {
                                            Interrupts.Poll(c, m);
                                            c.V0 = mem.ReadU16(c.T3);
                                            if (CpuTracking) PgxpCpu.Lh(2, c.T3, c.V0);
                                            uint _byc = c.A0; c.A0 = c.A0 + 1U;
                                            if (CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, _byc);
                                            uint _byd = c.V1, _bye = c.V0; c.V1 = _byd + _bye;
                                            if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _byd, _bye);
                                            uint _byf = c.A0, _byg = c.T1; c.V0 = (uint)((int)_byf < (int)_byg ? 1 : 0);
                                            if (CpuTracking) PgxpCpu.Slt(2, 4, 9, c.V0, _byf, _byg);
                                            if (c.V0 == 0U)
                                            {
                                                break;
                                            }
                                            uint _byh = c.T3; c.T3 = c.T3 + 2U;
                                            if (CpuTracking) PgxpCpu.Addi(11, 11, 2, c.T3, _byh);
                                        }
                                        // The extra step leaves T3 on table entry T1, so the
                                        // next-frame size check further down can read entry T1 + 1
                                        // at T3 + 2.
                                        uint _byi = c.T3; c.T3 = c.T3 + 2U;
                                        if (CpuTracking) PgxpCpu.Addi(11, 11, 2, c.T3, _byi);
                                        uint _byj = c.V1, _byk = c.A3; c.V1 = _byj + _byk;
                                        if (CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, _byj, _byk);
                                    }
                                }
                                // The element index times the element size (entry +5) moves T2
                                // from the data start to element A3 of frame T1. Index 34 with
                                // 2-byte elements adds 68 bytes.
                                if (c.V1 != 0U)
                                {
                                    c.V0 = mem.ReadU8(c.T5 + 5U);
                                    if (CpuTracking) PgxpCpu.Invalidate(2);
                                    uint _byl = c.V1, _bym = c.V0; long _byn = (long)(int)_byl * (long)(int)_bym;
                                    c.LO = (uint)_byn; c.HI = (uint)(_byn >> 32);
                                    if (CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, _byl, _bym, true);
                                    c.S0 = c.LO;
                                    if (CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                                    uint _byo = c.T2, _byp = c.S0; c.T2 = _byo + _byp;
                                    if (CpuTracking) PgxpCpu.Add(10, 10, 16, c.T2, _byo, _byp);
                                }
                                // If T1 is the last frame there is no following frame to blend
                                // toward, so the elements are copied unchanged.
                                c.V0 = mem.ReadU16(c.T5 + 6U);
                                if (CpuTracking) PgxpCpu.Lh(2, c.T5 + 6U, c.V0);
                                uint _byq = c.V0; c.V0 = c.V0 - 1U;
                                if (CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _byq);
                                bool copyRaw = false;
                                if (c.T1 == c.V0)
                                {
                                    c.A3 = c.T9;
                                    if (CpuTracking) PgxpCpu.Move(7, 25, c.A3);
                                    copyRaw = true;
                                }
                                else
                                {
                                    c.A3 = c.T9;
                                    if (CpuTracking) PgxpCpu.Move(7, 25, c.A3);
                                    // When the next frame holds a different number of elements,
                                    // elements cannot be paired one to one, so the copy path is
                                    // taken instead.
                                    if (c.T3 != 0U)
                                    {
                                        c.V0 = mem.ReadU16(c.T3 + 2U);
                                        if (CpuTracking) PgxpCpu.Lh(2, c.T3 + 2U, c.V0);
                                        if (c.T6 != c.V0)
                                        {
                                            copyRaw = true;
                                        }
                                    }
                                    if (!copyRaw)
                                    {
                                        c.V0 = mem.ReadU8(c.T5 + 5U);
                                        if (CpuTracking) PgxpCpu.Invalidate(2);
                                        // T6 * element size is one frame's length in bytes. Adding
                                        // it to T2 below gives A2, the matching element in frame
                                        // T1 + 1; this relies on both frames having T6 elements.
                                        uint _byr = c.T6, _bys = c.V0; long _byt = (long)(int)_byr * (long)(int)_bys;
                                        c.LO = (uint)_byt; c.HI = (uint)(_byt >> 32);
                                        if (CpuTracking) PgxpCpu.Mult(14, 2, c.HI, c.LO, _byr, _bys, true);
                                        uint _byu = c.T1; c.V0 = c.T1 << 1;
                                        if (CpuTracking) PgxpCpu.Sll(2, 9, 1, c.V0, _byu);
                                        uint _byv = c.V0, _byw = c.T4; c.V0 = _byv + _byw;
                                        if (CpuTracking) PgxpCpu.Add(2, 2, 12, c.V0, _byv, _byw);
                                        c.V1 = (uint)(short)mem.ReadU16(c.V0);
                                        if (CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
                                        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 2U);
                                        if (CpuTracking) PgxpCpu.Lh(2, c.V0 + 2U, c.V0);
                                        // Both bracketing key times are scaled to 8.8 form. For
                                        // keys 10 and 14, T4 = 3584 - 2560 = 1024 is the span, and
                                        // A0 = A2 - 2560 is how far the position lies past key T1.
                                        uint _byx = c.V1; c.A0 = c.V1 << 8;
                                        if (CpuTracking) PgxpCpu.Sll(4, 3, 8, c.A0, _byx);
                                        uint _byy = c.V0; c.V0 = c.V0 << 8;
                                        if (CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, _byy);
                                        uint _byz = c.V0, _bza = c.A0; c.T4 = _byz - _bza;
                                        if (CpuTracking) PgxpCpu.Sub(12, 2, 4, c.T4, _byz, _bza);
                                        // The elapsed amount is taken from A2 before A2 is
                                        // replaced by the next-frame pointer, so these two steps
                                        // must stay in this order.
                                        uint _bzb = c.A2, _bzc = c.A0; c.A0 = _bzb - _bzc;
                                        if (CpuTracking) PgxpCpu.Sub(4, 6, 4, c.A0, _bzb, _bzc);
                                        c.S0 = c.LO;
                                        if (CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                                        // A position exactly on key T1 needs no blending, so frame
                                        // T1's elements are copied as they are.
                                        if (c.A0 == 0U)
                                        {
                                            uint _bzd = c.T2, _bze = c.S0; c.A2 = _bzd + _bze;
                                            if (CpuTracking) PgxpCpu.Add(6, 10, 16, c.A2, _bzd, _bze);
                                            copyRaw = true;
                                        }
                                        else
                                        {
                                            uint _bzf = c.T2, _bzg = c.S0; c.A2 = _bzf + _bzg;
                                            if (CpuTracking) PgxpCpu.Add(6, 10, 16, c.A2, _bzf, _bzg);
                                            // The blend weight is (elapsed << 8) / span, a
                                            // fraction of 256. For elapsed 640 and span 1024:
                                            // 163840 / 1024 = 160, so 160/256 = 0.625 of the way
                                            // to the next frame.
                                            uint _bzh = c.A0; c.V0 = c.A0 << 8;
                                            if (CpuTracking) PgxpCpu.Sll(2, 4, 8, c.V0, _bzh);
                                            c.V1 = mem.ReadU8(c.T5 + 4U);
                                            if (CpuTracking) PgxpCpu.Invalidate(3);
                                            uint _bzi = c.V0, _bzj = c.T4;
                                            // The division leaves LO and HI unchanged when the
                                            // divisor is zero. The pair 0x80000000 / -1 has its
                                            // quotient set directly, because the C# division would
                                            // overflow.
                                            if (_bzj != 0)
                                            {
                                                if (_bzi == 2147483648U && _bzj == uint.MaxValue) { c.LO = 2147483648U; c.HI = 0U; }
                                                else { c.LO = (uint)((int)_bzi / (int)_bzj); c.HI = (uint)((int)_bzi % (int)_bzj); }
                                            }
                                            if (CpuTracking) PgxpCpu.Div(2, 12, c.HI, c.LO, _bzi, _bzj, true);
                                            // A zero divisor, or the 0x80000000 / -1 pair checked
                                            // just below, calls Bios.Break after the division has
                                            // been attempted.
                                            if (c.T4 == 0U) { Bios.Break(c, m); }
                                            c.At = uint.MaxValue;
                                            if (CpuTracking) PgxpCpu.Const(1, c.At);
                                            if (c.T4 != c.At)
                                            {
                                                c.At = 2147483648U;
                                                if (CpuTracking) PgxpCpu.Lui(1, c.At);
                                            }
                                            else
                                            {
                                                c.At = 2147483648U;
                                                if (CpuTracking) PgxpCpu.Lui(1, c.At);
                                                if (c.V0 == c.At) { Bios.Break(c, m); }
                                            }
                                            // T4 now holds the weight. The key-time table pointer
                                            // it used to hold is not needed again on this path.
                                            c.T4 = c.LO;
                                            if (CpuTracking) PgxpCpu.Mflo(12, c.T4, c.LO);
                                            // The low 5 bits of the flags byte are the element
                                            // type code. Subtracting 1 and testing unsigned < 19
                                            // accepts only codes 1 to 19; code 0 wraps to
                                            // 0xFFFFFFFF and fails.
                                            uint _bzk = c.V1;
                                            c.T0 = c.V1 & 31U;
                                            if (CpuTracking) PgxpCpu.Andi(8, 3, 31, c.T0, _bzk);
                                            uint _bzl = c.T0; c.V1 = c.T0 - 1U;
                                            if (CpuTracking) PgxpCpu.Addi(3, 8, -1, c.V1, _bzl);
                                            uint _bzm = c.V1; c.V0 = (uint)(c.V1 < 19U ? 1 : 0);
                                            if (CpuTracking) PgxpCpu.Sltiu(2, 3, 19, c.V0, _bzm);
                                            if (c.V0 == 0U)
                                            {
                                                c.V0 = 2147549184U;
                                                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            }
                                            else
                                            {
                                                // The table word at constant + 1248 + (code - 1) * 4
                                                // is read and compared with five known values, each
                                                // selecting one blend loop. When the code is out of
                                                // range, V0 keeps the bare constant from the else
                                                // branch.
                                                c.V0 = 2147549184U;
                                                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                                                uint _bzn = c.V0; c.V0 = c.V0 + 1248U;
                                                if (CpuTracking) PgxpCpu.Addi(2, 2, 1248, c.V0, _bzn);
                                                uint _bzo = c.V1; c.V1 = c.V1 << 2;
                                                if (CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _bzo);
                                                uint _bzp = c.V1, _bzq = c.V0; c.V1 = _bzp + _bzq;
                                                if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _bzp, _bzq);
                                                c.V0 = mem.ReadU32(c.V1);
                                                if (CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                                                if (c.V0 == 2147691064U)
                                                {
                                                    c.V0 = c.A1;
                                                    if (CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                                                    // A zero count writes nothing. Otherwise V1 takes
                                                    // each count before its decrement and the loop stops
                                                    // after writing with V1 = 0, so A1 = 3 writes
                                                    // exactly 3 elements.
                                                    if (c.V0 == 0U)
                                                    {
                                                        uint _bzr = c.A1; c.A1 = c.A1 - 1U;
                                                        if (CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, _bzr);
                                                    }
                                                    else
                                                    {
                                                        uint _bzs = c.A1; c.A1 = c.A1 - 1U;
                                                        if (CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, _bzs);
                                                        c.T1 = 1U;
                                                        if (CpuTracking) PgxpCpu.Const(9, c.T1);
                                                        while (true)
                                                        {
                                                            Interrupts.Poll(c, m);
                                                            // Byte elements are read unsigned when the type code
                                                            // is 1 and sign-extended otherwise, so the
                                                            // difference below has the right sign for the type.
                                                            if (c.T0 != c.T1)
                                                            {
                                                                c.A0 = (uint)(sbyte)mem.ReadU8(c.T2);
                                                                if (CpuTracking) PgxpCpu.Invalidate(4);
                                                                c.V0 = (uint)(sbyte)mem.ReadU8(c.A2);
                                                                if (CpuTracking) PgxpCpu.Invalidate(2);
                                                                uint _bzt = c.V0, _bzu = c.A0; c.V0 = _bzt - _bzu;
                                                                if (CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _bzt, _bzu);
                                                            }
                                                            else
                                                            {
                                                                c.A0 = mem.ReadU8(c.T2);
                                                                if (CpuTracking) PgxpCpu.Invalidate(4);
                                                                c.V0 = mem.ReadU8(c.A2);
                                                                if (CpuTracking) PgxpCpu.Invalidate(2);
                                                                uint _bzv = c.V0, _bzw = c.A0; c.V0 = _bzv - _bzw;
                                                                if (CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _bzv, _bzw);
                                                            }
                                                            // Each output is a + round((b - a) * w / 256), where
                                                            // a comes from frame T1 (T2), b from frame T1 + 1
                                                            // (A2), and w is the weight in T4.
                                                            uint _bzx = c.V0, _bzy = c.T4; long _bzz = (long)(int)_bzx * (long)(int)_bzy;
                                                            c.LO = (uint)_bzz; c.HI = (uint)(_bzz >> 32);
                                                            if (CpuTracking) PgxpCpu.Mult(2, 12, c.HI, c.LO, _bzx, _bzy, true);
                                                            uint _caa = c.T2; c.T2 = c.T2 + 1U;
                                                            if (CpuTracking) PgxpCpu.Addi(10, 10, 1, c.T2, _caa);
                                                            uint _cab = c.A2; c.A2 = c.A2 + 1U;
                                                            if (CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, _cab);
                                                            c.V1 = c.A1;
                                                            if (CpuTracking) PgxpCpu.Move(3, 5, c.V1);
                                                            uint _cac = c.A1; c.A1 = c.A1 - 1U;
                                                            if (CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, _cac);
                                                            c.S0 = c.LO;
                                                            if (CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                                                            // ((x >> 7) + 1) >> 1 divides by 256 and rounds
                                                            // halves upward. For a = 100, b = 120, w = 160: 3200
                                                            // >> 7 = 25, then 26 >> 1 = 13, so the output is
                                                            // 113. For x = -3200 the result is -12.
                                                            uint _cad = c.S0; c.V0 = (uint)((int)c.S0 >> 7);
                                                            if (CpuTracking) PgxpCpu.Sra(2, 16, 7, c.V0, _cad);
                                                            uint _cae = c.V0; c.V0 = c.V0 + 1U;
                                                            if (CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _cae);
                                                            uint _caf = c.V0; c.V0 = (uint)((int)c.V0 >> 1);
                                                            if (CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, _caf);
                                                            uint _cag = c.V0, _cah = c.A0; c.V0 = _cag + _cah;
                                                            if (CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _cag, _cah);
                                                            // Only the low byte of the sum is stored; the
                                                            // tracker just marks that memory byte as untracked.
                                                            mem.WriteU8(c.A3, (byte)c.V0);
                                                            if (CpuTracking) PgxpCpu.InvalidateMem(c.A3, c.V0);
                                                            if (c.V1 == 0U)
                                                            {
                                                                break;
                                                            }
                                                            uint _cai = c.A3; c.A3 = c.A3 + 1U;
                                                            if (CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, _cai);
                                                        }
                                                        // A3 ends one element past the last write; the
                                                        // method returns T9, not A3.
                                                        uint _caj = c.A3; c.A3 = c.A3 + 1U;
                                                        if (CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, _caj);
                                                    }
                                                }
                                                else if (c.V0 == 2147691180U)
                                                {
                                                    // Halfword elements, 2 bytes apart. When the type
                                                    // code equals 2 they are zero-extended; otherwise
                                                    // they are sign-extended.
                                                    c.V0 = c.A1;
                                                    if (CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                                                    if (c.V0 == 0U)
                                                    {
                                                        uint _cak = c.A1; c.A1 = c.A1 - 1U;
                                                        if (CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, _cak);
                                                    }
                                                    else
                                                    {
                                                        uint _cal = c.A1; c.A1 = c.A1 - 1U;
                                                        if (CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, _cal);
                                                        c.T1 = 2U;
                                                        if (CpuTracking) PgxpCpu.Const(9, c.T1);
                                                        while (true)
                                                        {
                                                            Interrupts.Poll(c, m);
                                                            if (c.T0 == c.T1)
                                                            {
                                                                c.A0 = mem.ReadU16(c.T2);
                                                                if (CpuTracking) PgxpCpu.Lh(4, c.T2, c.A0);
                                                                c.V0 = mem.ReadU16(c.A2);
                                                                if (CpuTracking) PgxpCpu.Lh(2, c.A2, c.V0);
                                                                uint _cam = c.V0, _can = c.A0; c.V0 = _cam - _can;
                                                                if (CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _cam, _can);
                                                            }
                                                            else
                                                            {
                                                                c.A0 = (uint)(short)mem.ReadU16(c.T2);
                                                                if (CpuTracking) PgxpCpu.Lh(4, c.T2, c.A0);
                                                                c.V0 = (uint)(short)mem.ReadU16(c.A2);
                                                                if (CpuTracking) PgxpCpu.Lh(2, c.A2, c.V0);
                                                                uint _cao = c.V0, _cap = c.A0; c.V0 = _cao - _cap;
                                                                if (CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _cao, _cap);
                                                            }
                                                            uint _caq = c.V0, _car = c.T4; long _cas = (long)(int)_caq * (long)(int)_car;
                                                            c.LO = (uint)_cas; c.HI = (uint)(_cas >> 32);
                                                            if (CpuTracking) PgxpCpu.Mult(2, 12, c.HI, c.LO, _caq, _car, true);
                                                            uint _cat = c.T2; c.T2 = c.T2 + 2U;
                                                            if (CpuTracking) PgxpCpu.Addi(10, 10, 2, c.T2, _cat);
                                                            uint _cau = c.A2; c.A2 = c.A2 + 2U;
                                                            if (CpuTracking) PgxpCpu.Addi(6, 6, 2, c.A2, _cau);
                                                            c.V1 = c.A1;
                                                            if (CpuTracking) PgxpCpu.Move(3, 5, c.V1);
                                                            uint _cav = c.A1; c.A1 = c.A1 - 1U;
                                                            if (CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, _cav);
                                                            c.S0 = c.LO;
                                                            if (CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                                                            uint _caw = c.S0; c.V0 = (uint)((int)c.S0 >> 7);
                                                            if (CpuTracking) PgxpCpu.Sra(2, 16, 7, c.V0, _caw);
                                                            uint _cax = c.V0; c.V0 = c.V0 + 1U;
                                                            if (CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _cax);
                                                            uint _cay = c.V0; c.V0 = (uint)((int)c.V0 >> 1);
                                                            if (CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, _cay);
                                                            uint _caz = c.V0, _cba = c.A0; c.V0 = _caz + _cba;
                                                            if (CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _caz, _cba);
                                                            // The blended value is truncated to 16 bits on
                                                            // store.
                                                            mem.WriteU16(c.A3, (ushort)c.V0);
                                                            if (CpuTracking) PgxpCpu.Sh(2, c.A3, c.V0);
                                                            if (c.V1 == 0U)
                                                            {
                                                                break;
                                                            }
                                                            uint _cbb = c.A3; c.A3 = c.A3 + 2U;
                                                            if (CpuTracking) PgxpCpu.Addi(7, 7, 2, c.A3, _cbb);
                                                        }
                                                        uint _cbc = c.A3; c.A3 = c.A3 + 2U;
                                                        if (CpuTracking) PgxpCpu.Addi(7, 7, 2, c.A3, _cbc);
                                                    }
                                                }
                                                else if (c.V0 == 2147691296U)
                                                {
                                                    // Full 32-bit elements. Only the low 32 bits of each
                                                    // product are kept, so a difference times the weight
                                                    // that exceeds the int range wraps before the shift.
                                                    c.V0 = c.A1;
                                                    if (CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                                                    if (c.V0 == 0U)
                                                    {
                                                        uint _cbd = c.A1; c.A1 = c.A1 - 1U;
                                                        if (CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, _cbd);
                                                    }
                                                    else
                                                    {
                                                        uint _cbe = c.A1; c.A1 = c.A1 - 1U;
                                                        if (CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, _cbe);
                                                        while (true)
                                                        {
                                                            Interrupts.Poll(c, m);
                                                            c.A0 = mem.ReadU32(c.T2);
                                                            if (CpuTracking) PgxpCpu.Lw(4, c.T2, c.A0);
                                                            c.V0 = mem.ReadU32(c.A2);
                                                            if (CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                                                            uint _cbf = c.V0, _cbg = c.A0; c.V0 = _cbf - _cbg;
                                                            if (CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _cbf, _cbg);
                                                            uint _cbh = c.V0, _cbi = c.T4; long _cbj = (long)(int)_cbh * (long)(int)_cbi;
                                                            c.LO = (uint)_cbj; c.HI = (uint)(_cbj >> 32);
                                                            if (CpuTracking) PgxpCpu.Mult(2, 12, c.HI, c.LO, _cbh, _cbi, true);
                                                            uint _cbk = c.T2; c.T2 = c.T2 + 4U;
                                                            if (CpuTracking) PgxpCpu.Addi(10, 10, 4, c.T2, _cbk);
                                                            uint _cbl = c.A2; c.A2 = c.A2 + 4U;
                                                            if (CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, _cbl);
                                                            c.V1 = c.A1;
                                                            if (CpuTracking) PgxpCpu.Move(3, 5, c.V1);
                                                            uint _cbm = c.A1; c.A1 = c.A1 - 1U;
                                                            if (CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, _cbm);
                                                            c.S0 = c.LO;
                                                            if (CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                                                            uint _cbn = c.S0; c.V0 = (uint)((int)c.S0 >> 7);
                                                            if (CpuTracking) PgxpCpu.Sra(2, 16, 7, c.V0, _cbn);
                                                            uint _cbo = c.V0; c.V0 = c.V0 + 1U;
                                                            if (CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _cbo);
                                                            uint _cbp = c.V0; c.V0 = (uint)((int)c.V0 >> 1);
                                                            if (CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, _cbp);
                                                            uint _cbq = c.V0, _cbr = c.A0; c.V0 = _cbq + _cbr;
                                                            if (CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _cbq, _cbr);
                                                            mem.WriteU32(c.A3, c.V0);
                                                            if (CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
                                                            if (c.V1 == 0U)
                                                            {
                                                                break;
                                                            }
                                                            uint _cbs = c.A3; c.A3 = c.A3 + 4U;
                                                            if (CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _cbs);
                                                        }
                                                        uint _cbt = c.A3; c.A3 = c.A3 + 4U;
                                                        if (CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _cbt);
                                                    }
                                                }
                                                else if (c.V0 == 2147691384U)
                                                {
                                                    // Each element here is three signed halfwords, 6
                                                    // bytes apart. T3, T1 and T0 run 4 bytes ahead of
                                                    // A2, T2 and A3, so the second and third parts can
                                                    // be reached at -2 and 0 from them.
                                                    c.V0 = c.A1;
                                                    if (CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                                                    if (c.V0 == 0U)
                                                    {
                                                        uint _cbu = c.A1; c.A1 = c.A1 - 1U;
                                                        if (CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, _cbu);
                                                    }
                                                    else
                                                    {
                                                        uint _cbv = c.A1; c.A1 = c.A1 - 1U;
                                                        if (CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, _cbv);
                                                        uint _cbw = c.A2; c.T3 = c.A2 + 4U;
                                                        if (CpuTracking) PgxpCpu.Addi(11, 6, 4, c.T3, _cbw);
                                                        uint _cbx = c.T2; c.T1 = c.T2 + 4U;
                                                        if (CpuTracking) PgxpCpu.Addi(9, 10, 4, c.T1, _cbx);
                                                        uint _cby = c.A3; c.T0 = c.A3 + 4U;
                                                        if (CpuTracking) PgxpCpu.Addi(8, 7, 4, c.T0, _cby);
                                                        while (true)
                                                        {
                                                            Interrupts.Poll(c, m);
                                                            c.A0 = (uint)(short)mem.ReadU16(c.T2);
                                                            if (CpuTracking) PgxpCpu.Lh(4, c.T2, c.A0);
                                                            c.V0 = (uint)(short)mem.ReadU16(c.A2);
                                                            if (CpuTracking) PgxpCpu.Lh(2, c.A2, c.V0);
                                                            uint _cbz = c.V0, _cca = c.A0; c.V0 = _cbz - _cca;
                                                            if (CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _cbz, _cca);
                                                            uint _ccb = c.V0, _ccc = c.T4; long _ccd = (long)(int)_ccb * (long)(int)_ccc;
                                                            c.LO = (uint)_ccd; c.HI = (uint)(_ccd >> 32);
                                                            if (CpuTracking) PgxpCpu.Mult(2, 12, c.HI, c.LO, _ccb, _ccc, true);
                                                            c.S0 = c.LO;
                                                            if (CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                                                            uint _cce = c.S0; c.V0 = (uint)((int)c.S0 >> 7);
                                                            if (CpuTracking) PgxpCpu.Sra(2, 16, 7, c.V0, _cce);
                                                            uint _ccf = c.V0; c.V0 = c.V0 + 1U;
                                                            if (CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _ccf);
                                                            uint _ccg = c.V0; c.V0 = (uint)((int)c.V0 >> 1);
                                                            if (CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, _ccg);
                                                            uint _cch = c.V0, _cci = c.A0; c.V0 = _cch + _cci;
                                                            if (CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _cch, _cci);
                                                            mem.WriteU16(c.A3, (ushort)c.V0);
                                                            if (CpuTracking) PgxpCpu.Sh(2, c.A3, c.V0);
                                                            // The second halfword sits at offset 2 of the
                                                            // current element. T1 and T3 have not advanced yet,
                                                            // so T1 - 2 and T3 - 2 still point at it.
                                                            c.A0 = (uint)(short)mem.ReadU16(c.T1 - 2U);
                                                            if (CpuTracking) PgxpCpu.Lh(4, c.T1 - 2U, c.A0);
                                                            c.V0 = (uint)(short)mem.ReadU16(c.T3 - 2U);
                                                            if (CpuTracking) PgxpCpu.Lh(2, c.T3 - 2U, c.V0);
                                                            uint _ccj = c.V0, _cck = c.A0; c.V0 = _ccj - _cck;
                                                            if (CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _ccj, _cck);
                                                            uint _ccl = c.V0, _ccm = c.T4; long _ccn = (long)(int)_ccl * (long)(int)_ccm;
                                                            c.LO = (uint)_ccn; c.HI = (uint)(_ccn >> 32);
                                                            if (CpuTracking) PgxpCpu.Mult(2, 12, c.HI, c.LO, _ccl, _ccm, true);
                                                            c.S0 = c.LO;
                                                            if (CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                                                            uint _cco = c.S0; c.V0 = (uint)((int)c.S0 >> 7);
                                                            if (CpuTracking) PgxpCpu.Sra(2, 16, 7, c.V0, _cco);
                                                            uint _ccp = c.V0; c.V0 = c.V0 + 1U;
                                                            if (CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _ccp);
                                                            uint _ccq = c.V0; c.V0 = (uint)((int)c.V0 >> 1);
                                                            if (CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, _ccq);
                                                            uint _ccr = c.V0, _ccs = c.A0; c.V0 = _ccr + _ccs;
                                                            if (CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _ccr, _ccs);
                                                            // T0 is still the current element + 4, so T0 - 2
                                                            // writes the second part and T0 writes the third. T0
                                                            // only advances after the loop test.
                                                            mem.WriteU16(c.T0 - 2U, (ushort)c.V0);
                                                            if (CpuTracking) PgxpCpu.Sh(2, c.T0 - 2U, c.V0);
                                                            c.A0 = (uint)(short)mem.ReadU16(c.T1);
                                                            if (CpuTracking) PgxpCpu.Lh(4, c.T1, c.A0);
                                                            c.V0 = (uint)(short)mem.ReadU16(c.T3);
                                                            if (CpuTracking) PgxpCpu.Lh(2, c.T3, c.V0);
                                                            uint _cct = c.V0, _ccu = c.A0; c.V0 = _cct - _ccu;
                                                            if (CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _cct, _ccu);
                                                            uint _ccv = c.V0, _ccw = c.T4; long _ccx = (long)(int)_ccv * (long)(int)_ccw;
                                                            c.LO = (uint)_ccx; c.HI = (uint)(_ccx >> 32);
                                                            if (CpuTracking) PgxpCpu.Mult(2, 12, c.HI, c.LO, _ccv, _ccw, true);
                                                            // The source pointers move to the next element
                                                            // between the third read and its rounding; the
                                                            // product was already taken into LO, so the order is
                                                            // harmless.
                                                            uint _ccy = c.T2; c.T2 = c.T2 + 6U;
                                                            if (CpuTracking) PgxpCpu.Addi(10, 10, 6, c.T2, _ccy);
                                                            uint _ccz = c.A2; c.A2 = c.A2 + 6U;
                                                            if (CpuTracking) PgxpCpu.Addi(6, 6, 6, c.A2, _ccz);
                                                            c.V1 = c.A1;
                                                            if (CpuTracking) PgxpCpu.Move(3, 5, c.V1);
                                                            uint _cda = c.A1; c.A1 = c.A1 - 1U;
                                                            if (CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, _cda);
                                                            uint _cdb = c.A3; c.A3 = c.A3 + 6U;
                                                            if (CpuTracking) PgxpCpu.Addi(7, 7, 6, c.A3, _cdb);
                                                            uint _cdc = c.T1; c.T1 = c.T1 + 6U;
                                                            if (CpuTracking) PgxpCpu.Addi(9, 9, 6, c.T1, _cdc);
                                                            uint _cdd = c.T3; c.T3 = c.T3 + 6U;
                                                            if (CpuTracking) PgxpCpu.Addi(11, 11, 6, c.T3, _cdd);
                                                            c.S0 = c.LO;
                                                            if (CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                                                            uint _cde = c.S0; c.V0 = (uint)((int)c.S0 >> 7);
                                                            if (CpuTracking) PgxpCpu.Sra(2, 16, 7, c.V0, _cde);
                                                            uint _cdf = c.V0; c.V0 = c.V0 + 1U;
                                                            if (CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _cdf);
                                                            uint _cdg = c.V0; c.V0 = (uint)((int)c.V0 >> 1);
                                                            if (CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, _cdg);
                                                            uint _cdh = c.V0, _cdi = c.A0; c.V0 = _cdh + _cdi;
                                                            if (CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _cdh, _cdi);
                                                            mem.WriteU16(c.T0, (ushort)c.V0);
                                                            if (CpuTracking) PgxpCpu.Sh(2, c.T0, c.V0);
                                                            if (c.V1 == 0U)
                                                            {
                                                                break;
                                                            }
                                                            uint _cdj = c.T0; c.T0 = c.T0 + 6U;
                                                            if (CpuTracking) PgxpCpu.Addi(8, 8, 6, c.T0, _cdj);
                                                        }
                                                        uint _cdk = c.T0; c.T0 = c.T0 + 6U;
                                                        if (CpuTracking) PgxpCpu.Addi(8, 8, 6, c.T0, _cdk);
                                                    }
                                                }
                                                else if (c.V0 == 2147691584U)
                                                {
                                                    // Each element here is three 32-bit words, 12 bytes
                                                    // apart, using the same 8-byte-ahead helper pointers
                                                    // as the 6-byte form.
                                                    c.V0 = c.A1;
                                                    if (CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                                                    if (c.V0 == 0U)
                                                    {
                                                        uint _cdl = c.A1; c.A1 = c.A1 - 1U;
                                                        if (CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, _cdl);
                                                    }
                                                    else
                                                    {
                                                        uint _cdm = c.A1; c.A1 = c.A1 - 1U;
                                                        if (CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, _cdm);
                                                        uint _cdn = c.A2; c.T3 = c.A2 + 8U;
                                                        if (CpuTracking) PgxpCpu.Addi(11, 6, 8, c.T3, _cdn);
                                                        uint _cdo = c.T2; c.T1 = c.T2 + 8U;
                                                        if (CpuTracking) PgxpCpu.Addi(9, 10, 8, c.T1, _cdo);
                                                        uint _cdp = c.A3; c.T0 = c.A3 + 8U;
                                                        if (CpuTracking) PgxpCpu.Addi(8, 7, 8, c.T0, _cdp);
                                                        while (true)
                                                        {
                                                            Interrupts.Poll(c, m);
                                                            c.A0 = mem.ReadU32(c.T2);
                                                            if (CpuTracking) PgxpCpu.Lw(4, c.T2, c.A0);
                                                            c.V0 = mem.ReadU32(c.A2);
                                                            if (CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                                                            uint _cdq = c.V0, _cdr = c.A0; c.V0 = _cdq - _cdr;
                                                            if (CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _cdq, _cdr);
                                                            uint _cds = c.V0, _cdt = c.T4; long _cdu = (long)(int)_cds * (long)(int)_cdt;
                                                            c.LO = (uint)_cdu; c.HI = (uint)(_cdu >> 32);
                                                            if (CpuTracking) PgxpCpu.Mult(2, 12, c.HI, c.LO, _cds, _cdt, true);
                                                            c.S0 = c.LO;
                                                            if (CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                                                            uint _cdv = c.S0; c.V0 = (uint)((int)c.S0 >> 7);
                                                            if (CpuTracking) PgxpCpu.Sra(2, 16, 7, c.V0, _cdv);
                                                            uint _cdw = c.V0; c.V0 = c.V0 + 1U;
                                                            if (CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _cdw);
                                                            uint _cdx = c.V0; c.V0 = (uint)((int)c.V0 >> 1);
                                                            if (CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, _cdx);
                                                            uint _cdy = c.V0, _cdz = c.A0; c.V0 = _cdy + _cdz;
                                                            if (CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _cdy, _cdz);
                                                            mem.WriteU32(c.A3, c.V0);
                                                            if (CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
                                                            c.A0 = mem.ReadU32(c.T1 - 4U);
                                                            if (CpuTracking) PgxpCpu.Lw(4, c.T1 - 4U, c.A0);
                                                            c.V0 = mem.ReadU32(c.T3 - 4U);
                                                            if (CpuTracking) PgxpCpu.Lw(2, c.T3 - 4U, c.V0);
                                                            uint _cea = c.V0, _ceb = c.A0; c.V0 = _cea - _ceb;
                                                            if (CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _cea, _ceb);
                                                            uint _cec = c.V0, _ced = c.T4; long _cee = (long)(int)_cec * (long)(int)_ced;
                                                            c.LO = (uint)_cee; c.HI = (uint)(_cee >> 32);
                                                            if (CpuTracking) PgxpCpu.Mult(2, 12, c.HI, c.LO, _cec, _ced, true);
                                                            c.S0 = c.LO;
                                                            if (CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                                                            uint _cef = c.S0; c.V0 = (uint)((int)c.S0 >> 7);
                                                            if (CpuTracking) PgxpCpu.Sra(2, 16, 7, c.V0, _cef);
                                                            uint _ceg = c.V0; c.V0 = c.V0 + 1U;
                                                            if (CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _ceg);
                                                            uint _ceh = c.V0; c.V0 = (uint)((int)c.V0 >> 1);
                                                            if (CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, _ceh);
                                                            uint _cei = c.V0, _cej = c.A0; c.V0 = _cei + _cej;
                                                            if (CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _cei, _cej);
                                                            // Writes the second word at the current element + 4,
                                                            // reached as T0 - 4 because T0 runs 8 bytes ahead of
                                                            // A3.
                                                            mem.WriteU32(c.T0 - 4U, c.V0);
                                                            if (CpuTracking) PgxpCpu.Sw(2, c.T0 - 4U, c.V0);
                                                            c.A0 = mem.ReadU32(c.T1);
                                                            if (CpuTracking) PgxpCpu.Lw(4, c.T1, c.A0);
                                                            c.V0 = mem.ReadU32(c.T3);
                                                            if (CpuTracking) PgxpCpu.Lw(2, c.T3, c.V0);
                                                            uint _cek = c.V0, _cel = c.A0; c.V0 = _cek - _cel;
                                                            if (CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _cek, _cel);
                                                            uint _cem = c.V0, _cen = c.T4; long _ceo = (long)(int)_cem * (long)(int)_cen;
                                                            c.LO = (uint)_ceo; c.HI = (uint)(_ceo >> 32);
                                                            if (CpuTracking) PgxpCpu.Mult(2, 12, c.HI, c.LO, _cem, _cen, true);
                                                            uint _cep = c.T2; c.T2 = c.T2 + 12U;
                                                            if (CpuTracking) PgxpCpu.Addi(10, 10, 12, c.T2, _cep);
                                                            uint _ceq = c.A2; c.A2 = c.A2 + 12U;
                                                            if (CpuTracking) PgxpCpu.Addi(6, 6, 12, c.A2, _ceq);
                                                            c.V1 = c.A1;
                                                            if (CpuTracking) PgxpCpu.Move(3, 5, c.V1);
                                                            uint _cer = c.A1; c.A1 = c.A1 - 1U;
                                                            if (CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, _cer);
                                                            uint _ces = c.A3; c.A3 = c.A3 + 12U;
                                                            if (CpuTracking) PgxpCpu.Addi(7, 7, 12, c.A3, _ces);
                                                            uint _cet = c.T1; c.T1 = c.T1 + 12U;
                                                            if (CpuTracking) PgxpCpu.Addi(9, 9, 12, c.T1, _cet);
                                                            uint _ceu = c.T3; c.T3 = c.T3 + 12U;
                                                            if (CpuTracking) PgxpCpu.Addi(11, 11, 12, c.T3, _ceu);
                                                            c.S0 = c.LO;
                                                            if (CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                                                            uint _cev = c.S0; c.V0 = (uint)((int)c.S0 >> 7);
                                                            if (CpuTracking) PgxpCpu.Sra(2, 16, 7, c.V0, _cev);
                                                            uint _cew = c.V0; c.V0 = c.V0 + 1U;
                                                            if (CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _cew);
                                                            uint _cex = c.V0; c.V0 = (uint)((int)c.V0 >> 1);
                                                            if (CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, _cex);
                                                            uint _cey = c.V0, _cez = c.A0; c.V0 = _cey + _cez;
                                                            if (CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _cey, _cez);
                                                            mem.WriteU32(c.T0, c.V0);
                                                            if (CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
                                                            if (c.V1 == 0U)
                                                            {
                                                                break;
                                                            }
                                                            uint _cfa = c.T0; c.T0 = c.T0 + 12U;
                                                            if (CpuTracking) PgxpCpu.Addi(8, 8, 12, c.T0, _cfa);
                                                        }
                                                        uint _cfb = c.T0; c.T0 = c.T0 + 12U;
                                                        if (CpuTracking) PgxpCpu.Addi(8, 8, 12, c.T0, _cfb);
                                                    }
                                                }
                                                else if (c.V0 != 2147691840U)
                                                {
                                                    Dispatcher.Call(c, m, c.V0);
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                }
                                // The copy path moves A1 * element size raw bytes from frame T1
                                // (T2) to the buffer (A3 = T9). For example, 6 elements of 4 bytes
                                // copy 24 bytes, one byte per pass.
                                if (copyRaw)
                                {
                                    c.V0 = mem.ReadU8(c.T5 + 5U);
                                    if (CpuTracking) PgxpCpu.Invalidate(2);
                                    uint _cfc = c.A1, _cfd = c.V0; long _cfe = (long)(int)_cfc * (long)(int)_cfd;
                                    c.LO = (uint)_cfe; c.HI = (uint)(_cfe >> 32);
                                    if (CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, _cfc, _cfd, true);
                                    c.A0 = c.LO;
                                    if (CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                                    c.V0 = c.A0;
                                    if (CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                                    // A zero byte count copies nothing. Otherwise the loop uses
                                    // the same count-before-decrement test as the blend loops.
                                    if (c.V0 == 0U)
                                    {
                                        uint _cff = c.A0; c.A0 = c.A0 - 1U;
                                        if (CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, _cff);
                                    }
                                    else
                                    {
                                        uint _cfg = c.A0; c.A0 = c.A0 - 1U;
                                        if (CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, _cfg);
                                        while (true)
                                        {
                                            Interrupts.Poll(c, m);
                                            c.V0 = mem.ReadU8(c.T2);
                                            if (CpuTracking) PgxpCpu.Invalidate(2);
                                            uint _cfh = c.T2; c.T2 = c.T2 + 1U;
                                            if (CpuTracking) PgxpCpu.Addi(10, 10, 1, c.T2, _cfh);
                                            c.V1 = c.A0;
                                            if (CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                                            uint _cfi = c.A0; c.A0 = c.A0 - 1U;
                                            if (CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, _cfi);
                                            mem.WriteU8(c.A3, (byte)c.V0);
                                            if (CpuTracking) PgxpCpu.InvalidateMem(c.A3, c.V0);
                                            if (c.V1 == 0U)
                                            {
                                                break;
                                            }
                                            uint _cfj = c.A3; c.A3 = c.A3 + 1U;
                                            if (CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, _cfj);
                                        }
                                        uint _cfk = c.A3; c.A3 = c.A3 + 1U;
                                        if (CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, _cfk);
                                    }
                                }
                                // Both the blend paths and the copy path return the buffer address
                                // from the fourth stack argument.
                                c.V0 = c.T9;
                                if (CpuTracking) PgxpCpu.Move(2, 25, c.V0);
                                done = true;
                                break;
                            }
                            else
                            {
                                // V0 is 1 here, so this shift gives T1 * 2 and reads key[T1]. Mode
                                // 1 succeeds only when the integer part of the position equals
                                // that key time exactly.
                                uint _bxm = c.V0, _bxn = c.T1; c.V0 = _bxn << ((int)_bxm & 31);
                                if (CpuTracking) PgxpCpu.Sll(2, 9, (int)_bxm & 31, c.V0, _bxn);
                                uint _bxo = c.V0, _bxp = c.T4; c.V0 = _bxo + _bxp;
                                if (CpuTracking) PgxpCpu.Add(2, 2, 12, c.V0, _bxo, _bxp);
                                c.V0 = (uint)(short)mem.ReadU16(c.V0);
                                if (CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
                                if (c.V0 == c.A1)
                                {
                                    c.V0 = 0U;
                                    if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                    useIndex = true;
                                }
                                else
                                {
                                    // The position falls between key times, so mode 1 reports 0.
                                    c.V0 = 0U;
                                    if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                    done = true;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Mode 2 takes A2 itself as the frame index. The signed test needs A2 <
                        // count, so A2 = 5 with count 5 fails with 0.
                        uint _bwo = c.A2, _bwp = c.A0; c.V0 = (uint)((int)_bwo < (int)_bwp ? 1 : 0);
                        if (CpuTracking) PgxpCpu.Slt(2, 6, 4, c.V0, _bwo, _bwp);
                        if (c.V0 == 0U)
                        {
                            c.T1 = c.A2;
                            if (CpuTracking) PgxpCpu.Move(9, 6, c.T1);
                            break;
                        }
                        else
                        {
                            c.T1 = c.A2;
                            if (CpuTracking) PgxpCpu.Move(9, 6, c.T1);
                            useIndex = true;
                        }
                    }
                    // The index modes return a pointer to element A3 of frame T1 instead of
                    // writing any output.
                    if (useIndex)
                    {
                        // The frame's element count comes from the size table entry T1 when that
                        // table exists; otherwise the shared count already in T6 is kept.
                        if (c.T3 == 0U)
                        {
                            uint _cfl = c.T1; c.V0 = c.T1 << 1;
                            if (CpuTracking) PgxpCpu.Sll(2, 9, 1, c.V0, _cfl);
                        }
                        else
                        {
                            uint _cfm = c.T1; c.V0 = c.T1 << 1;
                            if (CpuTracking) PgxpCpu.Sll(2, 9, 1, c.V0, _cfm);
                            uint _cfn = c.V0, _cfo = c.T3; c.V0 = _cfn + _cfo;
                            if (CpuTracking) PgxpCpu.Add(2, 2, 11, c.V0, _cfn, _cfo);
                            c.T6 = mem.ReadU16(c.V0);
                            if (CpuTracking) PgxpCpu.Lh(14, c.V0, c.T6);
                        }
                        // A3 must be a valid element of the frame (A3 < T6 as signed values), or
                        // the result is 0.
                        uint _cfp = c.A3, _cfq = c.T6; c.V0 = (uint)((int)_cfp < (int)_cfq ? 1 : 0);
                        if (CpuTracking) PgxpCpu.Slt(2, 7, 14, c.V0, _cfp, _cfq);
                        if (c.V0 == 0U)
                        {
                            break;
                        }
                        // As on the buffer path, the frame's element count goes to the first stack
                        // argument's address when that address is nonzero.
                        if (c.T8 != 0U)
                        {
                            mem.WriteU32(c.T8, c.T6);
                            if (CpuTracking) PgxpCpu.Sw(14, c.T8, c.T6);
                        }
                        // The element index is worked out exactly as on the buffer path: A3 for
                        // frame 0, T6 * T1 + A3 with a shared count, or the summed sizes of
                        // earlier frames plus A3.
                        if ((int)c.T1 <= 0)
                        {
                            c.V1 = c.A3;
                            if (CpuTracking) PgxpCpu.Move(3, 7, c.V1);
                        }
                        else
                        {
                            c.V1 = c.A3;
                            if (CpuTracking) PgxpCpu.Move(3, 7, c.V1);
                            if (c.T3 == 0U)
                            {
                                c.A0 = 0U;
                                if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                                uint _pb1 = c.T6, _pb2 = c.T1; long _pb3 = (long)(int)_pb1 * (long)(int)_pb2;
                                c.LO = (uint)_pb3; c.HI = (uint)(_pb3 >> 32);
                                if (CpuTracking) PgxpCpu.Mult(14, 9, c.HI, c.LO, _pb1, _pb2, true);
                                c.V1 = c.LO;
                                if (CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                                uint _pb4 = c.V1, _pb5 = c.A3; c.V1 = _pb4 + _pb5;
                                if (CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, _pb4, _pb5);
                            }
                            else
                            {
                                c.A0 = 0U;
                                if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                                c.V1 = c.A0;
                                if (CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                                // Sums table entries 0 to T1 - 1; the loop runs only when T1 > 0,
                                // so at least one entry is always read.
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    c.V0 = mem.ReadU16(c.T3);
                                    if (CpuTracking) PgxpCpu.Lh(2, c.T3, c.V0);
                                    uint _cfr = c.A0; c.A0 = c.A0 + 1U;
                                    if (CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, _cfr);
                                    uint _cfs = c.V1, _cft = c.V0; c.V1 = _cfs + _cft;
                                    if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _cfs, _cft);
                                    uint _cfu = c.A0, _cfv = c.T1; c.V0 = (uint)((int)_cfu < (int)_cfv ? 1 : 0);
                                    if (CpuTracking) PgxpCpu.Slt(2, 4, 9, c.V0, _cfu, _cfv);
                                    if (c.V0 == 0U)
                                    {
                                        break;
                                    }
                                    uint _cfw = c.T3; c.T3 = c.T3 + 2U;
                                    if (CpuTracking) PgxpCpu.Addi(11, 11, 2, c.T3, _cfw);
                                }
                                uint _cfx = c.T3; c.T3 = c.T3 + 2U;
                                if (CpuTracking) PgxpCpu.Addi(11, 11, 2, c.T3, _cfx);
                                uint _cfy = c.V1, _cfz = c.A3; c.V1 = _cfy + _cfz;
                                if (CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, _cfy, _cfz);
                            }
                        }
                        // An index of 0 leaves T2 at the aligned data start; otherwise it is
                        // scaled by the element size at entry +5.
                        if (c.V1 != 0U)
                        {
                            c.V0 = mem.ReadU8(c.T5 + 5U);
                            if (CpuTracking) PgxpCpu.Invalidate(2);
                            uint _cga = c.V1, _cgb = c.V0; long _cgc = (long)(int)_cga * (long)(int)_cgb;
                            c.LO = (uint)_cgc; c.HI = (uint)(_cgc >> 32);
                            if (CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, _cga, _cgb, true);
                            c.S0 = c.LO;
                            if (CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                            uint _cgd = c.T2, _cge = c.S0; c.T2 = _cgd + _cge;
                            if (CpuTracking) PgxpCpu.Add(10, 10, 16, c.T2, _cgd, _cge);
                        }
                        // T2 now addresses element A3 of frame T1 and is the result.
                        c.V0 = c.T2;
                        if (CpuTracking) PgxpCpu.Move(2, 10, c.V0);
                        done = true;
                        break;
                    }
                }
            }
            // Only reached when this node lacked the key, so A0 is still the node. The word at
            // offset 8 links to the next node, and zero ends the walk.
            c.A0 = mem.ReadU32(c.A0 + 8U);
            if (CpuTracking) PgxpCpu.Lw(4, c.A0 + 8U, c.A0);
        }
        while (c.A0 != 0U);
        // No node had the key, or a check exited with plain break, so the result is 0.
        if (!done)
        {
            c.V0 = 0U;
            if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        // Reloads the caller's S0 and releases the 8-byte frame so that SP matches its value on
        // entry.
        c.S0 = mem.ReadU32(c.SP);
        if (CpuTracking) PgxpCpu.Lw(16, c.SP, c.S0);
        uint exitPc = c.SP;
        c.SP += 8;
        if (CpuTracking) PgxpCpu.Addi(29, 29, 8, c.SP, exitPc);
    }
}
