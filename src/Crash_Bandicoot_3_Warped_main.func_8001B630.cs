/*
 * Looks up a state byte through the pointer at offset 232 of the object passed in A0 and, if that
 * pointer is non-null, branches on the byte. Values 2 and 5 take one route and 1 takes another;
 * any other value, or a null pointer, only builds and tears down the stack frame. Both routes
 * store a pointer-table entry into the word at A1, chosen by the byte at object offset 288 or by a
 * global fallback index when that entry is zero. They then call, through the dispatcher, a routine
 * taken from a second table at the same index. The 2/5 route also writes a scaled value into A1+4.
 * Every guarded PgxpCpu call mirrors the step before it for the precision tracker, using MIPS
 * register numbers (2 V0, 3 V1, 4 A0, 5 A1, 6 A2, 7 A3, 8 T0, 9 T1, 29 SP, 31 RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B630(CpuContext c, IMemory m)
    {
        // The cast assumes the memory passed in is a PSMemory and throws if it is another IMemory.
        PSMemory ps = (PSMemory)m;
        uint t1, t2, t6, t7, rd, lhsC, rhs;
        uint argLo;
        long argProd;
        rd = c.SP;
        // Reserves a 24-byte frame so RA can be saved at SP+16 across the dispatched call, which
        // may overwrite c.RA.
        c.SP = unchecked(c.SP - 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0 - 24u)), c.SP, rd);
        c.A3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
        ps.WriteU32(unchecked(c.SP + 16u), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP + 16u), c.RA);
        // A3 keeps the object pointer, because A0 is reused later as the callee's first argument.
        c.V0 = ps.ReadU32(unchecked(c.A3 + 232u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A3 + 232u), c.V0);
        if (c.V0 != 0u)
        {
            bool firstPath = false;
            bool secondPath = false;
            // The byte load gives 0..255, so the signed compares against 3 below act as plain
            // unsigned tests. The tracker is invalidated because it does not follow byte loads.
            c.V1 = ps.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                rd = c.V1; c.V0 = ((int)(c.V1) < (int)(3u)) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)3u), c.V0, rd);
                firstPath = true;
            }
            else
            {
                // Byte values 3 and up are checked against 5; values 0 and 1 are checked against
                // 1. Each other byte leaves both flags false.
                rd = c.V1; c.V0 = ((int)(c.V1) < (int)(3u)) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)3u), c.V0, rd);
                if (c.V0 == 0u)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 5u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    firstPath = c.V1 == c.V0;
                }
                else
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    secondPath = c.V1 == c.V0;
                    // The secondPath route reuses this upper half as the base of its first table.
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            if (firstPath)
            {
                // The V0 compare result from the byte-2 test is overwritten here; only the flag
                // carries the branch result forward.
                c.V0 = 644874240u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = ps.ReadU32(unchecked(c.A3 + 120u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.A3 + 120u), c.V1);
                lhsC = c.V0;
                c.V0 = unchecked(c.V0 | 24255u);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)24255, c.V0, lhsC);
                // Takes the absolute value of the word at object+120. For int.MinValue the
                // negation stays negative.
                if ((int)(c.V1) < 0)
                {
                    argLo = 0u;
                    uint negLhs = c.V1;
                    c.V1 = unchecked(argLo - negLhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, argLo, negLhs);
                }
                // The signed 64-bit product keeps only its high word, which is then shifted right
                // by 12. For example, a product whose HI word is 0x5000 gives 5.
                rd = c.V1; argProd = (long)(int)(rd) * (long)(int)(c.V0);
                c.LO = (uint)argProd; c.HI = (uint)((ulong)(argProd) >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, rd, c.V0, true);
                // The sign word of the absolute value is 0, except for int.MinValue where it is
                // -1. Subtracting it therefore adds 1 only in that case.
                lhsC = c.V1; c.V1 = unchecked((uint)((int)(c.V1) >> 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, lhsC);
                c.T1 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                lhsC = c.T1; c.V0 = unchecked((uint)((int)(c.T1) >> 12));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 12, c.V0, lhsC);
                rd = c.V0; c.V0 = unchecked(rd - c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, rd, c.V1);
                // Only this route writes A1+4; the byte-1 route leaves that word unchanged.
                ps.WriteU32(unchecked(c.A1 + 4u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.A1 + 4u), c.V0);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = ps.ReadU8(unchecked(c.A3 + 288u));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // A0 holds the first table's base, and the byte at object+288 times 4 indexes its
                // word entries.
                lhsC = c.V0; c.A0 = unchecked(c.V0 - 15888u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)(0 - 15888u)), c.A0, lhsC);
                lhsC = c.V1; c.V0 = unchecked(c.V1 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, lhsC);
                rd = c.V0; rhs = c.A0; c.V0 = unchecked(rd + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, rd, rhs);
                c.V0 = ps.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                // A non-zero entry is stored as-is. A zero entry is stored first, then replaced by
                // the entry at the fallback index read from the global word.
                if (c.V0 != 0u)
                {
                    ps.WriteU32(c.A1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                }
                else
                {
                    ps.WriteU32(c.A1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // V1 becomes the fallback index, so the second table below is indexed by
                    // whichever index produced the stored entry.
                    c.V1 = ps.ReadU32(unchecked(c.V0 + 31280u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.V0 + 31280u), c.V1);
                    lhsC = c.V1; c.V0 = unchecked(c.V1 << 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, lhsC);
                    rd = c.V0; rhs = c.A0; c.V0 = unchecked(rd + rhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, rd, rhs);
                    c.V0 = ps.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    ps.WriteU32(c.A1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                }
                // Sets up the callee's arguments: A1 = object+108, A2 = object+120, A0 = word at
                // object+8, A3 = 0.
                t6 = c.A3;
                c.A1 = unchecked(c.A3 + 108u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 7, unchecked((short)108u), c.A1, t6);
                t7 = c.A3;
                c.A2 = unchecked(c.A3 + 120u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 7, unchecked((short)120u), c.A2, t7);
                // The second table starts 64 bytes below the first, so both tables are indexed by
                // the same scaled index.
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                t7 = c.V0;
                c.V0 = unchecked(c.V0 - 15952u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0 - 15952u)), c.V0, t7);
                t2 = c.V1;
                c.V1 = unchecked(c.V1 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t2);
                rd = c.V1; t1 = c.V0;
                c.V1 = unchecked(rd + t1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, rd, t1);
                c.A0 = ps.ReadU32(unchecked(c.A3 + 8u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A3 + 8u), c.A0);
                // V0 receives the routine address that the dispatcher calls below.
                c.V0 = ps.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            }
            else if (secondPath)
            {
                // T0 plays the role V1 had above; V1 holds the first table's base from the earlier
                // constant.
                c.T0 = ps.ReadU8(unchecked(c.A3 + 288u));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                lhsC = c.V0; c.V1 = unchecked(c.V0 - 15888u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(0 - 15888u)), c.V1, lhsC);
                lhsC = c.T0; c.V0 = unchecked(c.T0 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 2, c.V0, lhsC);
                rd = c.V0; rhs = c.V1; c.V0 = unchecked(rd + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rd, rhs);
                c.V0 = ps.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                if (c.V0 != 0u)
                {
                    ps.WriteU32(c.A1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                }
                else
                {
                    ps.WriteU32(c.A1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // This route reads its fallback index from the global word 4 bytes after the
                    // one the 2/5 route uses.
                    c.T0 = ps.ReadU32(unchecked(c.V0 + 31284u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, unchecked(c.V0 + 31284u), c.T0);
                    lhsC = c.T0; c.V0 = unchecked(c.T0 << 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 2, c.V0, lhsC);
                    rd = c.V0; rhs = c.V1; c.V0 = unchecked(rd + rhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rd, rhs);
                    c.V0 = ps.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    ps.WriteU32(c.A1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                }
                t6 = c.A3;
                c.A1 = unchecked(c.A3 + 108u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 7, unchecked((short)108u), c.A1, t6);
                t7 = c.A3;
                c.A2 = unchecked(c.A3 + 120u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 7, unchecked((short)120u), c.A2, t7);
                // A0 is read before it is dereferenced at +40, and that result is dereferenced
                // again at +16 to fill A3. Both pointers must be valid for this route.
                c.A0 = ps.ReadU32(unchecked(c.A3 + 8u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A3 + 8u), c.A0);
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = ps.ReadU32(unchecked(c.A0 + 40u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A0 + 40u), c.V0);
                t7 = c.V1;
                c.V1 = unchecked(c.V1 - 15952u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(0 - 15952u)), c.V1, t7);
                c.A3 = ps.ReadU32(unchecked(c.V0 + 16u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, unchecked(c.V0 + 16u), c.A3);
                // T0 is the index that produced the stored entry, either the original byte or the
                // fallback value.
                t2 = c.T0;
                c.V0 = unchecked(c.T0 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 2, c.V0, t2);
                rd = c.V0; t1 = c.V1;
                c.V0 = unchecked(rd + t1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rd, t1);
                c.V0 = ps.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            }
            if (firstPath || secondPath)
            {
                // RA is set to the return address the callee expects; Dispatcher.Call resolves V0
                // to the routine to run.
                c.RA = 2147596176u;
                Dispatcher.Call(c, m, c.V0);
            }
        }
        // The saved RA is reloaded because the call may have changed c.RA, and SP is restored to
        // its value on entry.
        c.RA = ps.ReadU32(unchecked(c.SP + 16u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 16u), c.RA);
        t7 = c.SP; c.SP = unchecked(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24u), c.SP, t7);
        return;
    }
}
