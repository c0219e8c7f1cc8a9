/*
 * Runs a two-stage search driven by the structure that A1 points to, passes the outcome to
 * func_80029B10, and returns it in V0. If bit 0x04000000 of the word at A0+0xac is clear, it
 * returns 0 at once. Otherwise a first scan walks a flagged slot table and chains func_800142B4,
 * func_80031868 and func_8003C990. A second scan walks a global entry list and keeps the entry
 * whose boxed ranges contain two of the input words and whose top bound is highest. Both stages
 * share S5 (result), S7 (best bound), FP (best object) and the flag word at SP+0x38, and the end
 * stage reads all four.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Works only on emulated state: A0 and A1 are guest pointers, and nothing is returned to C#.
    /// The result leaves in V0 as the final S5. Callee-saved registers S0-S7 and FP are restored
    /// from the frame before exit, so the caller sees them unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80029E40(CpuContext c, IMemory m)
    {
        // The cast requires the memory object to be a PSMemory; any other IMemory implementation
        // makes it throw InvalidCastException before any guest state changes.
        PSMemory mem = (PSMemory)m;
        // prev keeps a register's old value for the tracking calls. lhs and rhs capture both
        // operands before V0 is overwritten, because several steps write their result into one of
        // their own inputs, and the signed compares read lhs and rhs directly.
        uint prev;
        uint lhs;
        uint rhs;
        
        // The 0x68-byte frame holds saved S0-S7 at 0x40..0x5c, FP at 0x60 and RA at 0x64. It also
        // holds a copy of the three input words at 0x28..0x30, the flag at 0x38, and six outgoing
        // words at 0x10..0x24. SP+0x68 is the caller's slot for the first argument.
        prev = c.SP;
        c.SP = c.SP - 0x68;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            // Tracking calls use MIPS register numbers: 2-3 V0-V1, 4-7 A0-A3, 8-15 T0-T7, 16-23
            // S0-S7, 24-25 T8-T9, 29 SP, 30 FP, 31 RA. Each call is given the new value and, where
            // relevant, the old or source values.
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)-0x68, c.SP, prev);
        }
        // S6 is saved before it is overwritten; the epilogue reloads it from SP+0x58, so these
        // slot offsets must stay paired with the restore list at the end.
        mem.WriteU32(c.SP + 0x58, c.S6);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + 0x58, c.S6);
        }
        // From here S6 holds the second argument's pointer for the whole call. Its words at 0, 4
        // and 8 are the inputs; the word at 4 is also rewritten when a result is adopted.
        c.S6 = c.A1;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(22, 5, c.S6);
        }
        mem.WriteU32(c.SP + 0x5c, c.S7);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, c.SP + 0x5c, c.S7);
        }
        // S7 becomes 0xc4653601, which is negative as a signed word. It is the running best bound
        // of the second scan, and any candidate bound that compares signed-greater replaces it.
        c.S7 = 0xc4650000;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(23, c.S7);
        }
        prev = c.S7;
        c.S7 = c.S7 | 0x3601;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Ori(23, 23, (ushort)0x3601, c.S7, prev);
        }
        // S5 is saved before being zeroed. It carries the result, stays 0 unless a stage finds
        // something, and becomes the return value.
        mem.WriteU32(c.SP + 0x54, c.S5);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + 0x54, c.S5);
        }
        c.S5 = 0x0;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 0, c.S5);
        }
        // FP is saved here and cleared further on. A nonzero FP after the second scan means a
        // candidate object was found.
        mem.WriteU32(c.SP + 0x60, c.FP);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(30, c.SP + 0x60, c.FP);
        }
        // RA is saved because each call below loads RA with a new constant; the epilogue restores
        // the caller's RA from SP+0x64.
        mem.WriteU32(c.SP + 0x64, c.RA);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 0x64, c.RA);
        }
        mem.WriteU32(c.SP + 0x50, c.S4);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 0x50, c.S4);
        }
        mem.WriteU32(c.SP + 0x4c, c.S3);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 0x4c, c.S3);
        }
        mem.WriteU32(c.SP + 0x48, c.S2);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 0x48, c.S2);
        }
        mem.WriteU32(c.SP + 0x44, c.S1);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 0x44, c.S1);
        }
        mem.WriteU32(c.SP + 0x40, c.S0);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 0x40, c.S0);
        }
        // A0 is stored in the caller's argument slot because A0 is reused as a scratch and call
        // argument. The end stage reloads it from SP+0x68 to reach the word at offset 0x44.
        mem.WriteU32(c.SP + 0x68, c.A0);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.SP + 0x68, c.A0);
        }
        // The flag at SP+0x38 starts at 0. It becomes 1 only when S5 is taken from the second
        // scan, and at the end it decides which arguments func_80029B10 gets.
        mem.WriteU32(c.SP + 0x38, 0x0);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 0x38, 0x0);
        }
        // The word at A0+0xac is tested against a mask built by loading 0x04000000 into V1; no
        // other bit of that word matters here.
        c.V0 = mem.ReadU32(c.A0 + 0xac);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 0xac, c.V0);
        }
        c.V1 = 0x4000000;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs & rhs;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
        }
        // A set gate bit leads to the search at code_r0x8002A010; FP is cleared on that path too,
        // because it is copied from the zero in S5.
        if (c.V0 != 0x0)
        {
            c.FP = c.S5;
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(30, 21, c.FP);
            }
            goto code_r0x8002A010;
        }
        // Gate clear: FP and V0 both get 0 from S5, and the jump skips every search and the
        // func_80029B10 call, so the function returns 0.
        c.FP = c.S5;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(30, 21, c.FP);
        }
        c.V0 = c.S5;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 21, c.V0);
        }
        goto LAB_8002a1b8;
// Reached from the second scan when the live S6+4 already lies in the candidate's range, from its
// +4 word up to A2, and T1 is at or above that range's midpoint. The candidate is then adopted at
// once, and the remaining entries and the S7 comparison are skipped.
code_r0x8002a000:
        Poll(c, m);
        // A3 still holds the candidate's object pointer, loaded from entry word +4, so S5 becomes
        // that object.
        c.S5 = c.A3;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 7, c.S5);
        }
        c.T6 = 0x1;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(14, c.T6);
        }
        // A2 is the candidate box's word at +0x10. It is written back as input word 1, replacing
        // the value the scan compared against.
        mem.WriteU32(c.S6 + 0x4, c.A2);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(6, c.S6 + 0x4, c.A2);
        }
        // Setting the flag marks S5 as a second-scan result, so the end stage passes A1 = -1 and
        // the object's word 0x118.
        mem.WriteU32(c.SP + 0x38, c.T6);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(14, c.SP + 0x38, c.T6);
        }
        goto code_r0x8002A608;
// First scan setup: the global pointer at 0x80065d5c is followed, and its word at 0x10 becomes S4,
// the base of the slot table walked below.
code_r0x8002A010:
        c.V0 = 0x80060000;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = mem.ReadU32(c.V0 + 0x5d5c);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 0x5d5c, c.V0);
        }
        c.S4 = mem.ReadU32(c.V0 + 0x10);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.V0 + 0x10, c.S4);
        }
        // The three input words are copied into the frame at 0x28, 0x2c and 0x30 before any callee
        // runs. The second scan takes its range and midpoint inputs from this copy, while its S6+4
        // checks reread the live word.
        c.T7 = mem.ReadU32(c.S6);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(15, c.S6, c.T7);
        }
        c.T8 = mem.ReadU32(c.S6 + 0x4);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, c.S6 + 0x4, c.T8);
        }
        c.T9 = mem.ReadU32(c.S6 + 0x8);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, c.S6 + 0x8, c.T9);
        }
        mem.WriteU32(c.SP + 0x28, c.T7);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(15, c.SP + 0x28, c.T7);
        }
        mem.WriteU32(c.SP + 0x2c, c.T8);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, c.SP + 0x2c, c.T8);
        }
        mem.WriteU32(c.SP + 0x30, c.T9);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, c.SP + 0x30, c.T9);
        }
// Outer scan head. The slot count at S4+0x190 is read fresh each time control returns here.
code_r0x8002A04C:
        Poll(c, m);
        c.V0 = mem.ReadU32(c.S4 + 0x190);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S4 + 0x190, c.V0);
        }
        // A count of 0 or less skips the slot loop with S3 = 0. A zero count then equals S3 and
        // clears S5. A negative count differs from S3, so with S5 still 0 control comes back here
        // and rereads the count.
        if ((int)c.V0 <= 0)
        {
            c.S3 = 0x0;
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 0, c.S3);
            }
            goto code_r0x8002a1a0;
        }
        c.S3 = 0x0;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 0, c.S3);
        }
        // S2 = 404 (0x194) is a byte offset, so S4+S2 addresses slot i at S4+0x194+4*i. S1 walks
        // from S4 so that S1+0x1d4 reads the matching flag word. Example: index 2 uses S4+0x19c
        // and its flag at S4+0x1dc.
        c.S2 = 404;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2);
        }
        c.S1 = c.S4;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 20, c.S1);
        }
code_r0x8002a080:
        Poll(c, m);
        // Only slots whose flag word has bit value 4 set are queried. The clear arm still computes
        // A0 but makes no call, and just advances.
        c.V0 = mem.ReadU32(c.S1 + 0x1d4);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 0x1d4, c.V0);
        }
        prev = c.V0;
        c.V0 = c.V0 & 0x4;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)0x4, c.V0, prev);
        }
        if (c.V0 == 0x0)
        {
            lhs = c.S4;
            rhs = c.S2;
            c.A0 = lhs + rhs;
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 20, 18, c.A0, lhs, rhs);
            }
        }
        else
        {
            lhs = c.S4;
            rhs = c.S2;
            // func_800142B4 receives the slot's address (S4+S2) in A0, 1 in A1 and 0 in A2. Its V0
            // is kept in S0 because S0 is callee-saved and needed after the next call.
            c.A0 = lhs + rhs;
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 20, 18, c.A0, lhs, rhs);
            }
            c.A1 = 0x1;
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            }
            c.A2 = 0x0;
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
            }
            // RA gets the address the callee would return to. In C# the call simply returns here,
            // so the value matters only to code that reads RA.
            c.RA = 0x80029f14;
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            func_800142B4(c, m);
            c.S0 = c.V0;
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
            }
            c.A0 = c.S0;
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            }
            // func_80031868 is asked about the object from func_800142B4 together with the S6
            // structure.
            c.A1 = c.S6;
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1);
            }
            c.RA = 0x80029f24;
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            func_80031868(c, m);
            // A nonzero answer ends the slot loop at this index without incrementing S3 and goes
            // to storeBoxAndQuery. A2 is set to 1 on both arms, so func_8003C990 later receives A2
            // = 1.
            if (c.V0 != 0x0)
            {
                c.A2 = 0x1;
                // RECOMP: cpu tracking
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                }
                goto storeBoxAndQuery;
            }
            c.A2 = 0x1;
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            }
        }
        // The next slot offset, counter and flag pointer are advanced. The count is reread from
        // memory instead of cached, so a count changed during a call is used by the next test.
        prev = c.S2;
        c.S2 = c.S2 + 0x4;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, (short)0x4, c.S2, prev);
        }
        c.V0 = mem.ReadU32(c.S4 + 0x190);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S4 + 0x190, c.V0);
        }
        prev = c.S3;
        c.S3 = c.S3 + 0x1;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)0x1, c.S3, prev);
        }
        lhs = c.S3;
        rhs = c.V0;
        // Signed compare: the loop continues only while S3 < count. When S3 reaches the count, the
        // S1 step below is done before falling to the reread.
        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 19, 2, c.V0, lhs, rhs);
        }
        if (c.V0 == 0x0)
        {
            goto code_r0x8002a190;
        }
        prev = c.S1;
        c.S1 = c.S1 + 0x4;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, (short)0x4, c.S1, prev);
        }
        goto code_r0x8002a080;
// After the last slot, S1 takes the same 4-byte step the loop would have taken, then control falls
// through to reread the count.
code_r0x8002a190:
        prev = c.S1;
        c.S1 = c.S1 + 0x4;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, (short)0x4, c.S1, prev);
        }
code_r0x8002A198:
        Poll(c, m);
        c.V0 = mem.ReadU32(c.S4 + 0x190);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S4 + 0x190, c.V0);
        }
// Three outcomes. If S3 equals the count, no slot matched and S5 is cleared. If S3 is short of the
// count and S5 is nonzero, func_8003C990 gave a result and the second scan runs. If S5 is zero,
// the scan restarts from index 0.
code_r0x8002a1a0:
        if (c.S3 != c.V0)
        {
            if (c.S5 == 0x0)
            {
                goto code_r0x8002A04C;
            }
            goto code_r0x8002A3F0;
        }
        c.S5 = 0x0;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 0, c.S5);
        }
        goto code_r0x8002A3F0;
// The matched object's field 0x14 points to a block of six words. Each word is shifted left by 8
// (multiplied by 256, so 5 becomes 0x500, and bits above 24 are lost) and stored at SP+0x10..0x24.
// That is the area the MIPS convention uses for arguments after the fourth.
storeBoxAndQuery:
        c.A0 = mem.ReadU32(c.S0 + 0x14);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 0x14, c.A0);
        }
        c.V0 = mem.ReadU32(c.A0);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0, c.V0);
        }
        prev = c.V0;
        c.V0 = c.V0 << 8;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, prev);
        }
        mem.WriteU32(c.SP + 0x10, c.V0);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
        }
        c.V0 = mem.ReadU32(c.A0 + 0x4);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 0x4, c.V0);
        }
        prev = c.V0;
        c.V0 = c.V0 << 8;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, prev);
        }
        mem.WriteU32(c.SP + 0x14, c.V0);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
        }
        c.V0 = mem.ReadU32(c.A0 + 0x8);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 0x8, c.V0);
        }
        prev = c.V0;
        c.V0 = c.V0 << 8;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, prev);
        }
        mem.WriteU32(c.SP + 0x18, c.V0);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 0x18, c.V0);
        }
        c.V0 = mem.ReadU32(c.A0 + 0xc);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 0xc, c.V0);
        }
        prev = c.V0;
        c.V0 = c.V0 << 8;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, prev);
        }
        mem.WriteU32(c.SP + 0x1c, c.V0);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 0x1c, c.V0);
        }
        c.V0 = mem.ReadU32(c.A0 + 0x10);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 0x10, c.V0);
        }
        // A1 is set to S6 between the shifts. With A0 still the six-word block and A2 = 1 from the
        // slot loop, these are the register arguments func_8003C990 receives.
        c.A1 = c.S6;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1);
        }
        prev = c.V0;
        c.V0 = c.V0 << 8;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, prev);
        }
        mem.WriteU32(c.SP + 0x20, c.V0);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 0x20, c.V0);
        }
        c.V0 = mem.ReadU32(c.A0 + 0x14);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 0x14, c.V0);
        }
        prev = c.V0;
        c.V0 = c.V0 << 8;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, prev);
        }
        mem.WriteU32(c.SP + 0x24, c.V0);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 0x24, c.V0);
        }
        c.RA = 0x80029fc8;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        func_8003C990(c, m);
        // The result becomes S5. Control rejoins the scan at the count reload, where S3 is still
        // the matched index, so a nonzero S5 leads to the second scan and a zero restarts the slot
        // scan.
        c.S5 = c.V0;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 2, c.S5);
        }
        goto code_r0x8002A198;
// Second scan: the table base is 0x80070000 - 0x7168. The entry count is at base+0x5c, and entry
// pointers start at base+0x390, 4 bytes apart. A count of 0 or less goes straight to the end stage
// with S5 unchanged.
code_r0x8002A3F0:
        c.V0 = 0x80070000;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        prev = c.V0;
        c.V0 = c.V0 - 0x7168;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)-0x7168, c.V0, prev);
        }
        c.V1 = mem.ReadU32(c.V0 + 0x5c);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 + 0x5c, c.V1);
        }
        if ((int)c.V1 > 0)
        {
            c.S3 = 0x0;
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 0, c.S3);
            }
            prev = 0x0;
            // T4 = 0x88b8 is the margin widening every range test. Lower bounds subtract it by
            // adding V1 = 0xffff7748, which is -0x88b8 as a signed word.
            c.T4 = 0x88b8;
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Ori(12, 0, (ushort)0x88b8, c.T4, prev);
            }
            // T5 fixes the entry count for this loop. Unlike the first scan, the count is not
            // reread per entry.
            c.T5 = c.V1;
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(13, 3, c.T5);
            }
            c.T0 = c.V0;
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(8, 2, c.T0);
            }
            // T3, T1 and T2 are input words 0, 1 and 2 taken from the frame copy. T3 and T2 are
            // range-tested, and T1 is compared against midpoints.
            c.T3 = mem.ReadU32(c.SP + 0x28);
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(11, c.SP + 0x28, c.T3);
            }
            c.T2 = mem.ReadU32(c.SP + 0x30);
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(10, c.SP + 0x30, c.T2);
            }
            c.T1 = mem.ReadU32(c.SP + 0x2c);
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, c.SP + 0x2c, c.T1);
            }
            while (true)
            {
                // Poll, from the runtime's Interrupts class, is called at each loop head and jump
                // target, including once per entry here.
                Poll(c, m);
                c.A0 = mem.ReadU32(c.T0 + 0x390);
                // RECOMP: cpu tracking
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.T0 + 0x390, c.A0);
                }
                // A0 is the entry record and A3 the object at its +4 word. A3 is what FP and S5
                // receive if this entry wins.
                c.A3 = mem.ReadU32(c.A0 + 0x4);
                // RECOMP: cpu tracking
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.A0 + 0x4, c.A3);
                }
                c.V0 = mem.ReadU32(c.A3 + 0xac);
                // RECOMP: cpu tracking
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A3 + 0xac, c.V0);
                }
                // Masking the object's word 0xac with 0x40020000 and requiring the result to equal
                // 0x20000 means bit 0x20000 must be set and bit 0x40000000 clear. Any other
                // combination skips the entry.
                c.V1 = 0x40020000;
                // RECOMP: cpu tracking
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs & rhs;
                // RECOMP: cpu tracking
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                }
                c.V1 = 0x20000;
                // RECOMP: cpu tracking
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                }
                if (c.V0 != c.V1)
                {
                    c.V1 = 0x1;
                    // RECOMP: cpu tracking
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                    }
                }
                else
                {
                    c.V1 = 0x1;
                    // RECOMP: cpu tracking
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                    }
                    // The low three bits of the entry's first word pick the box. Value 1 uses the
                    // six words at A0+0x2c; any other value uses those at A0+8. A1 points at the
                    // chosen box from here on.
                    c.V0 = mem.ReadU32(c.A0);
                    // RECOMP: cpu tracking
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0, c.V0);
                    }
                    prev = c.V0;
                    c.V0 = c.V0 & 0x7;
                    // RECOMP: cpu tracking
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)0x7, c.V0, prev);
                    }
                    if (c.V0 != c.V1)
                    {
                        prev = c.A0;
                        c.A1 = c.A0 + 0x8;
                        // RECOMP: cpu tracking
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 4, (short)0x8, c.A1, prev);
                        }
                    }
                    else
                    {
                        prev = c.A0;
                        c.A1 = c.A0 + 0x8;
                        // RECOMP: cpu tracking
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 4, (short)0x8, c.A1, prev);
                        }
                        prev = c.A0;
                        c.A1 = c.A0 + 0x2c;
                        // RECOMP: cpu tracking
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 4, (short)0x2c, c.A1, prev);
                        }
                    }
                    c.V1 = 0xffff0000;
                    // RECOMP: cpu tracking
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                    }
                    prev = c.V1;
                    c.V1 = c.V1 | 0x7748;
                    // RECOMP: cpu tracking
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 3, (ushort)0x7748, c.V1, prev);
                    }
                    c.V0 = mem.ReadU32(c.A1);
                    // RECOMP: cpu tracking
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1, c.V0);
                    }
                    // A2 takes the box's word at +0x10, the bound later compared with S7 and
                    // written to S6+4 when adopted.
                    c.A2 = mem.ReadU32(c.A1 + 0x10);
                    // RECOMP: cpu tracking
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.A1 + 0x10, c.A2);
                    }
                    lhs = c.V0;
                    rhs = c.V1;
                    // Lower bound check for T3: the entry fails if T3 < box[0] - 0x88b8. Example:
                    // box[0] = 0x10000 gives a bound of 0x7748, so T3 = 0x7000 fails and T3 =
                    // 0x7748 passes.
                    c.V0 = lhs + rhs;
                    // RECOMP: cpu tracking
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    }
                    lhs = c.T3;
                    rhs = c.V0;
                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                    // RECOMP: cpu tracking
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 11, 2, c.V0, lhs, rhs);
                    }
                    if (c.V0 == 0x0)
                    {
                        c.V0 = mem.ReadU32(c.A1 + 0xc);
                        // RECOMP: cpu tracking
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1 + 0xc, c.V0);
                        }
                        // Upper bound check for T3: the entry fails if box[0xc] + 0x88b8 < T3, so
                        // both ends of the widened range are inclusive.
                        lhs = c.V0;
                        rhs = c.T4;
                        c.V0 = lhs + rhs;
                        // RECOMP: cpu tracking
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 12, c.V0, lhs, rhs);
                        }
                        lhs = c.V0;
                        rhs = c.T3;
                        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                        // RECOMP: cpu tracking
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 11, c.V0, lhs, rhs);
                        }
                        if (c.V0 == 0x0)
                        {
                            c.V0 = mem.ReadU32(c.A1 + 0x8);
                            // RECOMP: cpu tracking
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1 + 0x8, c.V0);
                            }
                            // The same widened test applies to T2, first against box[8] - 0x88b8.
                            lhs = c.V0;
                            rhs = c.T4;
                            c.V0 = lhs - rhs;
                            // RECOMP: cpu tracking
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 12, c.V0, lhs, rhs);
                            }
                            lhs = c.T2;
                            rhs = c.V0;
                            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                            // RECOMP: cpu tracking
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 10, 2, c.V0, lhs, rhs);
                            }
                            if (c.V0 == 0x0)
                            {
                                c.V0 = mem.ReadU32(c.A1 + 0x14);
                                // RECOMP: cpu tracking
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1 + 0x14, c.V0);
                                }
                                lhs = c.V0;
                                rhs = c.T4;
                                // Then T2 is tested against box[0x14] + 0x88b8. Only an entry
                                // passing all four tests reaches the checks that can select it.
                                c.V0 = lhs + rhs;
                                // RECOMP: cpu tracking
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 12, c.V0, lhs, rhs);
                                }
                                lhs = c.V0;
                                rhs = c.T2;
                                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                // RECOMP: cpu tracking
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 10, c.V0, lhs, rhs);
                                }
                                if (c.V0 == 0x0)
                                {
                                    // A0 now rereads the live S6+4, which may already hold a value
                                    // written by code_r0x8002a000 or func_8003C990, and places it
                                    // against the range from box[+4] to A2.
                                    c.A0 = mem.ReadU32(c.S6 + 0x4);
                                    // RECOMP: cpu tracking
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S6 + 0x4, c.A0);
                                    }
                                    lhs = c.A2;
                                    rhs = c.A0;
                                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                    // RECOMP: cpu tracking
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 6, 4, c.V0, lhs, rhs);
                                    }
                                    // If S6+4 is above A2, only the test S7 < A2 is prepared for
                                    // the common check below; the midpoint is then computed there.
                                    if (c.V0 != 0x0)
                                    {
                                        lhs = c.S7;
                                        rhs = c.A2;
                                        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                        // RECOMP: cpu tracking
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        {
                                            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 23, 6, c.V0, lhs, rhs);
                                        }
                                    }
                                    else
                                    {
                                        lhs = c.S7;
                                        rhs = c.A2;
                                        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                        // RECOMP: cpu tracking
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        {
                                            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 23, 6, c.V0, lhs, rhs);
                                        }
                                        // V1 is box[+4], the low end of the range. If S6+4 is
                                        // below it, the entry again goes only to the common check.
                                        c.V1 = mem.ReadU32(c.A1 + 0x4);
                                        // RECOMP: cpu tracking
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        {
                                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A1 + 0x4, c.V1);
                                        }
                                        lhs = c.A0;
                                        rhs = c.V1;
                                        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                        // RECOMP: cpu tracking
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        {
                                            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 4, 3, c.V0, lhs, rhs);
                                        }
                                        if (c.V0 != 0x0)
                                        {
                                            lhs = c.S7;
                                            rhs = c.A2;
                                            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                            // RECOMP: cpu tracking
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                            {
                                                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 23, 6, c.V0, lhs, rhs);
                                            }
                                        }
                                        else
                                        {
                                            lhs = c.S7;
                                            rhs = c.A2;
                                            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                            // RECOMP: cpu tracking
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                            {
                                                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 23, 6, c.V0, lhs, rhs);
                                            }
                                            lhs = c.A2;
                                            rhs = c.V1;
                                            // Here box[+4] <= S6+4 <= A2. The midpoint of A2 and
                                            // box[+4] rounds toward zero because the sign bit is
                                            // added before the arithmetic shift: a sum of -5 gives
                                            // -2, and a sum of 5 gives 2.
                                            c.V0 = lhs + rhs;
                                            // RECOMP: cpu tracking
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                            {
                                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 6, 3, c.V0, lhs, rhs);
                                            }
                                            prev = c.V0;
                                            c.V1 = c.V0 >> 31;
                                            // RECOMP: cpu tracking
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                            {
                                                RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 2, 31, c.V1, prev);
                                            }
                                            lhs = c.V0;
                                            rhs = c.V1;
                                            c.V0 = lhs + rhs;
                                            // RECOMP: cpu tracking
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                            {
                                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                            }
                                            prev = c.V0;
                                            c.V0 = (uint)((int)c.V0 >> 1);
                                            // RECOMP: cpu tracking
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                            {
                                                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, prev);
                                            }
                                            lhs = c.T1;
                                            rhs = c.V0;
                                            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                            // RECOMP: cpu tracking
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                            {
                                                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 9, 2, c.V0, lhs, rhs);
                                            }
                                            // If T1 is at or above that midpoint, the entry is
                                            // adopted immediately through code_r0x8002a000,
                                            // whatever S7 holds. Otherwise it falls into the
                                            // common check below.
                                            if (c.V0 == 0x0)
                                            {
                                                lhs = c.S7;
                                                rhs = c.A2;
                                                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                                // RECOMP: cpu tracking
                                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                                {
                                                    RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 23, 6, c.V0, lhs, rhs);
                                                }
                                                goto code_r0x8002a000;
                                            }
                                            lhs = c.S7;
                                            rhs = c.A2;
                                            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                            // RECOMP: cpu tracking
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                            {
                                                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 23, 6, c.V0, lhs, rhs);
                                            }
                                        }
                                    }
                                    // Common check: the entry becomes the best only if A2 is
                                    // signed-greater than S7 and T1 is at or above the midpoint of
                                    // A2 and box[+4]. Ties keep the earlier entry, because the
                                    // comparison is strict.
                                    if (c.V0 != 0x0)
                                    {
                                        c.V0 = mem.ReadU32(c.A1 + 0x4);
                                        // RECOMP: cpu tracking
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        {
                                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1 + 0x4, c.V0);
                                        }
                                        lhs = c.A2;
                                        rhs = c.V0;
                                        c.V0 = lhs + rhs;
                                        // RECOMP: cpu tracking
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        {
                                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 6, 2, c.V0, lhs, rhs);
                                        }
                                        prev = c.V0;
                                        c.V1 = c.V0 >> 31;
                                        // RECOMP: cpu tracking
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        {
                                            RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 2, 31, c.V1, prev);
                                        }
                                        lhs = c.V0;
                                        rhs = c.V1;
                                        c.V0 = lhs + rhs;
                                        // RECOMP: cpu tracking
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        {
                                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                        }
                                        prev = c.V0;
                                        c.V0 = (uint)((int)c.V0 >> 1);
                                        // RECOMP: cpu tracking
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        {
                                            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, prev);
                                        }
                                        lhs = c.T1;
                                        rhs = c.V0;
                                        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                        // RECOMP: cpu tracking
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        {
                                            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 9, 2, c.V0, lhs, rhs);
                                        }
                                        if (c.V0 == 0x0)
                                        {
                                            // FP records the winning object and S7 its bound, so
                                            // later entries must exceed this A2 to replace it.
                                            c.FP = c.A3;
                                            // RECOMP: cpu tracking
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                            {
                                                RecompOne.Runtime.Pgxp.PgxpCpu.Move(30, 7, c.FP);
                                            }
                                            c.S7 = c.A2;
                                            // RECOMP: cpu tracking
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                            {
                                                RecompOne.Runtime.Pgxp.PgxpCpu.Move(23, 6, c.S7);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                prev = c.S3;
                // S3 counts entries against T5. T0 steps to the next pointer slot only when
                // another entry remains, and one extra step follows the loop exit.
                c.S3 = c.S3 + 0x1;
                // RECOMP: cpu tracking
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)0x1, c.S3, prev);
                }
                lhs = c.S3;
                rhs = c.T5;
                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                // RECOMP: cpu tracking
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 19, 13, c.V0, lhs, rhs);
                }
                if (c.V0 == 0x0)
                {
                    break;
                }
                prev = c.T0;
                c.T0 = c.T0 + 0x4;
                // RECOMP: cpu tracking
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(8, 8, (short)0x4, c.T0, prev);
                }
            }
            prev = c.T0;
            c.T0 = c.T0 + 0x4;
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(8, 8, (short)0x4, c.T0, prev);
            }
            // A best candidate in FP is adopted unless the first stage already set S5 and the
            // candidate's bound S7 is below the live S6+4. For example, with S5 set, S7 = 10 and
            // S6+4 = 12, S5 is kept.
            if (c.FP != 0x0)
            {
                if (c.S5 != 0x0)
                {
                    c.V0 = mem.ReadU32(c.S6 + 0x4);
                    // RECOMP: cpu tracking
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S6 + 0x4, c.V0);
                    }
                    lhs = c.S7;
                    rhs = c.V0;
                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                    // RECOMP: cpu tracking
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 23, 2, c.V0, lhs, rhs);
                    }
                    if (c.V0 != 0x0)
                    {
                        goto code_r0x8002A608;
                    }
                }
                // Adopting writes the winning bound into S6+4, makes the object the result and
                // sets the flag, matching what code_r0x8002a000 does for an immediate match.
                mem.WriteU32(c.S6 + 0x4, c.S7);
                // RECOMP: cpu tracking
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, c.S6 + 0x4, c.S7);
                }
                c.S5 = c.FP;
                // RECOMP: cpu tracking
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 30, c.S5);
                }
                c.T7 = 0x1;
                // RECOMP: cpu tracking
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(15, c.T7);
                }
                mem.WriteU32(c.SP + 0x38, c.T7);
                // RECOMP: cpu tracking
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(15, c.SP + 0x38, c.T7);
                }
            }
        }
// End stage: picks A1 and A2 for func_80029B10. A0 is the word at offset 0x44 of the first
// argument on every arm, reloaded through SP+0x68 because A0 has been reused.
code_r0x8002A608:
        if (c.S5 != 0x0)
        {
            c.T8 = mem.ReadU32(c.SP + 0x38);
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, c.SP + 0x38, c.T8);
            }
            // With the flag set (second-scan result), A1 = -1 and A2 is the object's word at
            // 0x118, and the jump skips the A2 = -1 default.
            if (c.T8 == 0x0)
            {
                c.A1 = 0xffffffff;
                // RECOMP: cpu tracking
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                }
            }
            else
            {
                c.A1 = 0xffffffff;
                // RECOMP: cpu tracking
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                }
                c.T9 = mem.ReadU32(c.SP + 0x68);
                // RECOMP: cpu tracking
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, c.SP + 0x68, c.T9);
                }
                c.A2 = mem.ReadU32(c.S5 + 0x118);
                // RECOMP: cpu tracking
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.S5 + 0x118, c.A2);
                }
                c.A0 = mem.ReadU32(c.T9 + 0x44);
                // RECOMP: cpu tracking
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.T9 + 0x44, c.A0);
                }
                goto code_r0x8002A740;
            }
            // With the flag clear (S5 from func_8003C990), A1 is bits 10-13 of S5, a value from 0
            // to 15, and A2 gets the -1 default. Example: S5 = 0x2c00 gives (0x2c00 & 0x3c00) >>
            // 10 = 11.
            prev = c.S5;
            c.A1 = c.S5 & 0x3c00;
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 21, (ushort)0x3c00, c.A1, prev);
            }
            c.T6 = mem.ReadU32(c.SP + 0x68);
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(14, c.SP + 0x68, c.T6);
            }
            c.A0 = mem.ReadU32(c.T6 + 0x44);
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.T6 + 0x44, c.A0);
            }
            prev = c.A1;
            c.A1 = c.A1 >> 10;
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Srl(5, 5, 10, c.A1, prev);
            }
        }
        else
        {
            // With no result, the chain first-argument+0x44, then +0x18, then +0x10 is followed to
            // read the word at 0x2cc.
            c.T7 = mem.ReadU32(c.SP + 0x68);
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(15, c.SP + 0x68, c.T7);
            }
            c.A0 = mem.ReadU32(c.T7 + 0x44);
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.T7 + 0x44, c.A0);
            }
            c.V0 = mem.ReadU32(c.A0 + 0x18);
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 0x18, c.V0);
            }
            c.V0 = mem.ReadU32(c.V0 + 0x10);
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 0x10, c.V0);
            }
            c.A2 = mem.ReadU32(c.V0 + 0x2cc);
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.V0 + 0x2cc, c.A2);
            }
            // A nonzero word 0x2cc is passed as A2 with A1 = -1. A zero word gives A1 = 0 with the
            // A2 = -1 default, because the -1 in A1 is then replaced.
            if (c.A2 != 0x0)
            {
                c.A1 = 0xffffffff;
                // RECOMP: cpu tracking
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                }
                goto code_r0x8002A740;
            }
            c.A1 = 0xffffffff;
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            }
            c.A1 = 0x0;
            // RECOMP: cpu tracking
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
            }
        }
        // Shared default for the two arms that fall through here: both leave A2 = -1.
        c.A2 = 0xffffffff;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
        }
code_r0x8002A740:
        c.RA = 0x8002a1f8;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        // func_80029B10 runs on every path that reaches the end stage. V0 is then overwritten with
        // S5, so its return value is discarded and the result stays S5.
        func_80029B10(c, m);
        c.V0 = c.S5;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 21, c.V0);
        }
// Epilogue shared with the gate-clear exit: S0-S7, FP and RA are reloaded from the slots written
// at entry, and the frame is released, leaving V0 as the only output register.
LAB_8002a1b8:
        c.RA = mem.ReadU32(c.SP + 0x64);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 0x64, c.RA);
        }
        c.FP = mem.ReadU32(c.SP + 0x60);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(30, c.SP + 0x60, c.FP);
        }
        c.S7 = mem.ReadU32(c.SP + 0x5c);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, c.SP + 0x5c, c.S7);
        }
        c.S6 = mem.ReadU32(c.SP + 0x58);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 0x58, c.S6);
        }
        c.S5 = mem.ReadU32(c.SP + 0x54);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 0x54, c.S5);
        }
        c.S4 = mem.ReadU32(c.SP + 0x50);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 0x50, c.S4);
        }
        c.S3 = mem.ReadU32(c.SP + 0x4c);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 0x4c, c.S3);
        }
        c.S2 = mem.ReadU32(c.SP + 0x48);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 0x48, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 0x44);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 0x44, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 0x40);
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 0x40, c.S0);
        }
        prev = c.SP;
        c.SP = c.SP + 0x68;
        // RECOMP: cpu tracking
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)0x68, c.SP, prev);
        }
    }
}
