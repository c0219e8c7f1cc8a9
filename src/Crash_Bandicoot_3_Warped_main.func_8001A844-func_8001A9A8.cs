/*
 * Processes a tree of records behind a set of guard checks. func_8001A9A8 takes a record and a
 * key. It returns early unless the record's word at 0xB8 is zero, its first word is nonzero, its
 * word at 0x18 equals the key and two flag bits are clear; otherwise it calls func_8001DB38 and
 * may pass the record to func_8001A844 with a zero second argument. func_8001A844 recurses depth
 * first over the child chain, then calls func_800334D0, clears bit 0 of a table entry, zeroes the
 * record's first word and hands the record to func_8001962C. The word at GP+0x218 is shared state:
 * a record equal to it is skipped on entry, and a later match triggers extra bookkeeping around
 * the structure at 0x80068EE0 and ends by resetting that word to zero.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /* func_8001A844 @ 0x8001A844 */
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001A844(CpuContext c, IMemory m)
    {
        // Every memory access in this method goes through the PSMemory cast, as 32-bit word reads
        // and writes.
        PSMemory __m = (PSMemory)m;
        // A 40-byte frame is taken from SP, and __BD keeps the old SP for the tracker. Offsets
        // 0x18 to 0x24 hold S0, S1, S2 and RA, and 0x10 is the fifth-argument slot used by the
        // func_8001DB38 call.
        uint __BD = c.SP;
        c.SP = c.SP - 40;
        // Each guarded PgxpCpu call repeats the operation just done, using MIPS register numbers
        // (4 = A0, 16 to 18 = S0 to S2, 29 = SP, 31 = RA), so the tracker follows the same values
        // only while CpuTracking is on.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, __BD);
        __m.WriteU32(c.SP + 0x1C, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x1C, c.S1);
        
        // S1 keeps the record and S2 keeps the second argument across the calls below, which is
        // why the caller's values are saved first.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        __m.WriteU32(c.SP + 0x20, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x20, c.S2);
        
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        __m.WriteU32(c.SP + 0x24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x24, c.RA);
        
        // A null record returns at once. S0 is saved on both paths because the epilogue restores
        // it unconditionally.
        if (c.S1 == 0)
        {
            __m.WriteU32(c.SP + 0x18, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x18, c.S0);
        }
        else
        {
            __m.WriteU32(c.SP + 0x18, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x18, c.S0);
            // GP+0x218 holds one distinguished record; passing that same record returns without
            // changing anything.
            c.V0 = __m.ReadU32(c.GP + 0x218);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x218, c.V0);
            if (c.S1 != c.V0)
            {
                // Only a nonzero second argument triggers func_8001DB38. The recursive calls pass
                // the same value, so the whole subtree follows the parent's choice.
                if (c.S2 == 0)
                {
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                }
                else
                {
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    // Arguments are A0 = 0, A1 = record, A2 = 6656 and A3 = 0, plus a zero fifth
                    // argument stored at SP+0x10.
                    __m.WriteU32(c.SP + 0x10, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    c.A2 = 6656;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A3 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
                    c.RA = 0x8001A890;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8001DB38(c, m);
                }
                // Children start at offset 0x4C and are chained through offset 0x48; a zero link
                // ends the walk.
                c.A0 = __m.ReadU32(c.S1 + 0x4C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0x4C, c.A0);
                if (c.A0 != 0)
                {
                    do
                    {
                        // Interrupts are polled once per child, so a long chain still lets pending
                        // interrupts run.
                        Interrupts.Poll(c, m);
                        // The next link is read before the recursive call, so the walk continues
                        // from the value the child held beforehand, whatever the call does to that
                        // child.
                        c.S0 = __m.ReadU32(c.A0 + 0x48);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A0 + 0x48, c.S0);
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        c.RA = 0x8001A8AC;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // The callee saves and restores S0 in its own frame, so the next pointer
                        // kept in S0 survives the recursion.
                        func_8001A844(c, m);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    } while (c.A0 != 0);
                }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x8001A8C0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_800334D0 receives the record only after all of its children have been
                // processed.
                func_800334D0(c, m);
                // The entry address is 0x8006B688 + ((int)[record+0xB8] >> 8) * 4. For example,
                // 0x305 shifts to 3 and scales to 12, so the word at 0x8006B694 is updated. The
                // shift is arithmetic, so a negative field indexes before the base.
                c.V1 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint v1Base = c.V1;
                c.V1 = c.V1 - 18808;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -18808, c.V1, v1Base);
                c.V0 = __m.ReadU32(c.S1 + 0xB8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0xB8, c.V0);
                // 0xFFFFFFFE is a mask: the AND below clears bit 0 of the entry and keeps every
                // other bit.
                c.A0 = 4294967294;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                uint v0BeforeShift = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, v0BeforeShift);
                uint v0BeforeScale = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v0BeforeScale);
                uint addLeft = c.V0;
                uint addRight = c.V1;
                c.V0 = addLeft + addRight;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, addLeft, addRight);
                c.V1 = __m.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
                // GP+0x218 is re-read after the calls above, so this test uses its current value
                // rather than the one compared on entry.
                c.A1 = __m.ReadU32(c.GP + 0x218);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 0x218, c.A1);
                uint andLeft = c.V1;
                uint andRight = c.A0;
                c.V1 = andLeft & andRight;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, andLeft, andRight);
                __m.WriteU32(c.V0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                if (c.S1 != c.A1)
                {
                    // Once the first word is zeroed, func_8001A9A8 returns early for this record
                    // because it requires that word to be nonzero. func_8001962C then receives the
                    // record and the structure at 0x80068EE0.
                    __m.WriteU32(c.S1, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1, 0);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    uint a1Base = c.A1;
                    c.A1 = c.A1 - 28960;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -28960, c.A1, a1Base);
                    c.RA = 0x8001A98C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8001962C(c, m);
                }
                else
                {
                    __m.WriteU32(c.S1, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1, 0);
                    c.V0 = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint v0Base = c.V0;
                    c.A0 = c.V0 - 28960;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -28960, c.A0, v0Base);
                    // The word at 0x80068EE0 chooses which slot to save: 2 picks the word at +4,
                    // any other value picks the word at +0x4C. S2 holds the saved word across
                    // func_8001962C.
                    c.V1 = __m.ReadU32(c.V0 - 28960);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 28960, c.V1);
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.S2 = __m.ReadU32(c.A0 + 0x4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.A0 + 0x4, c.S2);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    }
                    else
                    {
                        c.S2 = __m.ReadU32(c.A0 + 0x4C);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.A0 + 0x4C, c.S2);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    }
                    c.S0 = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    uint s0Base = c.S0;
                    // S1 now points at the structure rather than the record. The caller's S1 is
                    // restored from the frame at the end, so the change stays inside this call.
                    c.S1 = c.S0 - 28960;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, -28960, c.S1, s0Base);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    c.RA = 0x8001A930;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8001962C(c, m);
                    // The selector is read again after the call, and the saved word is written
                    // back to +4 if it is now 2, otherwise to +0x4C. The restore slot can
                    // therefore differ from the saved one: 2 before and 0 after copies the old +4
                    // word into +0x4C.
                    c.V1 = __m.ReadU32(c.S0 - 28960);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 - 28960, c.V1);
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0)
                    {
                        uint s1Base = c.S1;
                        c.A1 = c.S1 + 76;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, 76, c.A1, s1Base);
                    }
                    else
                    {
                        uint s1Base = c.S1;
                        c.A1 = c.S1 + 76;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, 76, c.A1, s1Base);
                        uint s1BaseSecond = c.S1;
                        c.A1 = c.S1 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, 4, c.A1, s1BaseSecond);
                    }
                    c.V1 = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    __m.WriteU32(c.A1, c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.A1, c.S2);
                    // The pointer at 0x80068E98 is reloaded before each of the three stores, which
                    // clear its fields at 0x44, 0x4C and 0x48 in that order.
                    c.V0 = __m.ReadU32(c.V1 - 29032);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 29032, c.V0);
                    __m.WriteU32(c.V0 + 0x44, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x44, 0);
                    c.V0 = __m.ReadU32(c.V1 - 29032);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 29032, c.V0);
                    __m.WriteU32(c.V0 + 0x4C, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x4C, 0);
                    c.V0 = __m.ReadU32(c.V1 - 29032);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 29032, c.V0);
                    __m.WriteU32(c.V0 + 0x48, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x48, 0);
                    // GP+0x218 is reset to zero, so a later call no longer matches this record at
                    // the entry check.
                    __m.WriteU32(c.GP + 0x218, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 0x218, 0);
                }
            }
        }
        // The epilogue restores RA and S0 to S2 from the frame, undoing the use of S1 and S2 as
        // working registers.
        c.RA = __m.ReadU32(c.SP + 0x24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x24, c.RA);
        c.S2 = __m.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x20, c.S2);
        c.S1 = __m.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x1C, c.S1);
        c.S0 = __m.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x18, c.S0);
        // V0 is set to 0xFFFFFF01 (-255 as a signed word) on every exit path, the early returns
        // included.
        c.V0 = 4294967041;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        uint __BD_end = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, __BD_end);
    }
    
    /* func_8001A9A8 @ 0x8001A9A8 */
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001A9A8(CpuContext c, IMemory m)
    {
        PSMemory __m = (PSMemory)m;
        uint __BD = c.SP;
        // Same 40-byte frame layout: S0 at 0x18, S1 at 0x1C, RA at 0x20 and the fifth-argument
        // slot at 0x10.
        c.SP = c.SP - 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, __BD);
        __m.WriteU32(c.SP + 0x18, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x18, c.S0);
        
        // S0 holds the record and S1 holds the key for the whole body.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        __m.WriteU32(c.SP + 0x20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x20, c.RA);
        __m.WriteU32(c.SP + 0x1C, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x1C, c.S1);
        
        // Five checks must all pass before anything is changed: word at 0xB8 zero, first word
        // nonzero, word at 0x18 equal to the key, bit 0x1000000 of the word at 0xAC clear, and bit
        // 0x10000 of the word at 0x100 clear. If any check fails, the method returns with no
        // writes outside its own frame.
        c.V0 = __m.ReadU32(c.S0 + 0xB8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0xB8, c.V0);
        if (c.V0 != 0)
        {
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            // V0 gets 0xFFFFFF01 on every branch, so the result is the same whether a check fails
            // or the record is processed.
            c.V0 = 4294967041;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            c.V0 = __m.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            if (c.V0 == 0)
            {
                c.V0 = 4294967041;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 4294967041;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = __m.ReadU32(c.S0 + 0x18);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x18, c.V0);
                if (c.V0 != c.S1)
                {
                    c.V0 = 4294967041;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 4294967041;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = __m.ReadU32(c.S0 + 0xAC);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0xAC, c.V0);
                    // 0x1000000 is bit 24 of the word at 0xAC; if it is set, the method stops
                    // here.
                    c.V1 = 0x1000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    uint flagsLeft = c.V0;
                    uint flagsRight = c.V1;
                    c.V0 = flagsLeft & flagsRight;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, flagsLeft, flagsRight);
                    if (c.V0 != 0)
                    {
                        c.V0 = 4294967041;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 4294967041;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = __m.ReadU32(c.S0 + 0x100);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x100, c.V0);
                        // 0x10000 is bit 16 of the word at 0x100; if it is set, the method stops
                        // here.
                        c.V1 = 0x10000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        uint stateLeft = c.V0;
                        uint stateRight = c.V1;
                        c.V0 = stateLeft & stateRight;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, stateLeft, stateRight);
                        if (c.V0 != 0)
                        {
                            c.V0 = 4294967041;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 4294967041;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // These are the same arguments func_8001A844 uses: A0 = 0, A1 =
                            // record, A2 = 6656, A3 = 0, and zero at SP+0x10.
                            c.A0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.A2 = 6656;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.A3 = c.A0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
                            __m.WriteU32(c.SP + 0x10, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0);
                            c.RA = 0x8001AA2C;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8001DB38(c, m);
                            // The key field is re-read after func_8001DB38, so a change made
                            // during that call is seen here.
                            c.V0 = __m.ReadU32(c.S0 + 0x18);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x18, c.V0);
                            // release starts true. It is cleared only when the key no longer
                            // matches and the word at 0x80065D60 is not all ones (0xFFFFFFFF).
                            bool release = true;
                            if (c.V0 == c.S1)
                            {
                                c.V0 = 0x80060000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 0x80060000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V1 = __m.ReadU32(c.V0 + 0x5D60);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x5D60, c.V1);
                                c.V0 = uint.MaxValue;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                if (c.V1 != c.V0) release = false;
                                c.V0 = 4294967041;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            if (release)
                            {
                                // The zero second argument makes func_8001A844 skip func_8001DB38
                                // for this record and all of its children; this record already
                                // received that call above.
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                c.A1 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                c.RA = 0x8001AA58;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_8001A844(c, m);
                            }
                        }
                    }
                }
            }
        }
        // The epilogue restores RA, S1 and S0. V0 already holds 0xFFFFFF01 on every path,
        // including the one through func_8001A844, which sets the same value.
        c.RA = __m.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x20, c.RA);
        c.S1 = __m.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x1C, c.S1);
        c.S0 = __m.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x18, c.S0);
        uint __BD_end = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, __BD_end);
    }

}
