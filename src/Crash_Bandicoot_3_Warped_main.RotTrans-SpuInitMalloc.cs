/*
 * Low-level helpers that run on a shared CpuContext register file and PSMemory. Arguments arrive
 * in A0–A3, and results leave in V0 or through memory that the arguments point to. Fixed globals
 * are reached as a shared base constant plus an offset. Vector work goes through the static Gte
 * unit, and an angle comes from a signed halfword lookup table. After every register or memory
 * write, the same value is reported to Pgxp.PgxpCpu when Pgxp.Pgxp.CpuTracking is set, so each
 * write and its report must stay together and in the same order.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Transforms the two-word vector at A0 with one Gte operation. It writes the three 32-bit
    /// results to A1, A1+4 and A1+8, and returns Gte control register 31 in V0 while also storing
    /// it at A2. The caller must supply 8 readable bytes at A0, 12 writable bytes at A1 and 4 at
    /// A2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void RotTrans(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException.
        var mem = (PSMemory)m;
        // Both words must reach Gte data registers 0 and 1 before MvmvaOp runs, because the
        // operation reads its input vector from them.
        uint vxy0 = mem.ReadU32(c.A0); Gte.Write(0, vxy0); Pgxp.PgxpCpu.Lwc2(0, c.A0, vxy0);
        uint vz0 = mem.ReadU32(c.A0 + 0x4u); Gte.Write(1, vz0); Pgxp.PgxpCpu.Lwc2(1, c.A0 + 0x4u, vz0);
        Gte.MvmvaOp(12, false, 0, 0, 0);
        // Data registers 25–27 hold the operation's results and are copied out in order to
        // consecutive words.
        uint mac1 = Gte.Read(25); mem.WriteU32(c.A1, mac1); Pgxp.PgxpCpu.Swc2(25, c.A1, mac1);
        uint mac2 = Gte.Read(26); mem.WriteU32(c.A1 + 0x4u, mac2); Pgxp.PgxpCpu.Swc2(26, c.A1 + 0x4u, mac2);
        uint mac3 = Gte.Read(27); mem.WriteU32(c.A1 + 0x8u, mac3); Pgxp.PgxpCpu.Swc2(27, c.A1 + 0x8u, mac3);
        c.V0 = Gte.ReadControl(31);
        // V0 is overwritten with the status value, so any tracked history for register 2 is
        // dropped before it is stored.
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(2);
        mem.WriteU32(c.A2, c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.A2, c.V0);
        return;
    }

    /// <summary>
    /// Returns in V0 an angle for the signed pair (A0, A1). The magnitudes are reduced to a ratio
    /// scaled by 1024 and used to index a halfword table, and the result is then folded by
    /// quadrant. A2 flags a negative A1 and A3 flags a negative A0. Both operands are made
    /// non-negative before any comparison.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ratan2(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A2 = 0u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(6, 0, c.A2);
        // A negative A1 sets A2 = 1 and is negated, so later steps see only its magnitude.
        if ((int)c.A1 >= 0)
        {
            c.A3 = 0u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(7, 0, c.A3);
        }
        else
        {
            c.A3 = 0u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(7, 0, c.A3);
            c.A2 = 1u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(6, c.A2);
            { uint _lhs = 0u; uint _rhs = c.A1; c.A1 = _lhs - _rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(5, 0, 5, c.A1, _lhs, _rhs); };
        }
        // A negative A0 sets A3 = 1 and is negated in the same way.
        if ((int)c.A0 < 0)
        {
            c.A3 = 1u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(7, c.A3);
            { uint _lhs = 0u; uint _rhs = c.A0; c.A0 = _lhs - _rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(4, 0, 4, c.A0, _lhs, _rhs); };
        }
        // V0 = 1 when A0 < A1, which picks the table lookup at L0; otherwise the lookup at L1 is
        // used and its result is taken as 1024 minus the table value.
        if (c.A1 != 0)
        {
            { uint _lhs = c.A0; uint _rhs = c.A1; c.V0 = (int)_lhs < (int)_rhs ? 1u : 0u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slt(2, 4, 5, c.V0, _lhs, _rhs); };
        }
        else
        {
            { uint _lhs = c.A0; uint _rhs = c.A1; c.V0 = (int)_lhs < (int)_rhs ? 1u : 0u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slt(2, 4, 5, c.V0, _lhs, _rhs); };
            // If both inputs are zero, the method returns 0 without touching the table.
            if (c.A0 == 0)
            {
                c.V0 = 0u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(2, 0, c.V0);
                goto L3;
            }
        }
        if (c.V0 == 0)
        {
            c.V0 = 2145386496u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 2145386496u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
            { uint _lhs = c.A0; uint _rhs = c.V0; c.V0 = _lhs & _rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Bitwise(2, 4, 2, c.V0, _lhs, _rhs); };
            // When A0 shares no bits with the mask, A0 << 10 is divided by A1. Otherwise A0 is
            // divided by A1 >> 10. Both forms approximate A0 * 1024 / A1.
            if (c.V0 == 0)
            {
                { uint _lhs = c.A1; c.V0 = (uint)((int)c.A1 >> 10); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(2, 5, 10, c.V0, _lhs); };
            }
            else
            {
                { uint _lhs = c.A1; c.V0 = (uint)((int)c.A1 >> 10); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(2, 5, 10, c.V0, _lhs); };
                { uint _lhs = c.A0; uint _rhs = c.V0; if (_rhs != 0) { if (_lhs == 0x80000000u && _rhs == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)_lhs / (int)_rhs); c.HI = (uint)((int)_lhs % (int)_rhs); } } if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Div(4, 2, c.HI, c.LO, _lhs, _rhs, true); };
                // The division is skipped when the divisor is zero, leaving LO and HI unchanged,
                // and Bios.Break is raised afterwards. The same check follows every division in
                // this method.
                if (c.V0 == 0) global::RecompOne.Runtime.Bios.Break(c, m);
                c.At = 4294967295u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(1, c.At);
                // Only a divisor of -1 combined with a dividend of 0x80000000 raises the second
                // Break; the division code sets LO to 0x80000000 for that case.
                if (c.V0 != c.At)
                {
                    c.At = 2147483648u;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At);
                }
                else
                {
                    c.At = 2147483648u;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At);
                    if (c.A0 == c.At) global::RecompOne.Runtime.Bios.Break(c, m);
                }
                // The quotient is doubled to form a byte offset into the halfword table.
                c.A0 = c.LO;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Mflo(4, c.A0, c.LO);
                { uint _lhs = c.A0; c.V0 = c.A0 << 1; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, _lhs); };
                goto L0;
            }
            { uint _lhs = c.A0; c.V0 = c.A0 << 10; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 4, 10, c.V0, _lhs); };
            { uint _lhs = c.V0; uint _rhs = c.A1; if (_rhs != 0) { if (_lhs == 0x80000000u && _rhs == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)_lhs / (int)_rhs); c.HI = (uint)((int)_lhs % (int)_rhs); } } if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Div(2, 5, c.HI, c.LO, _lhs, _rhs, true); };
            if (c.A1 == 0) global::RecompOne.Runtime.Bios.Break(c, m);
            c.At = 4294967295u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(1, c.At);
            if (c.A1 != c.At)
            {
                c.At = 2147483648u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At);
            }
            else
            {
                c.At = 2147483648u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At);
                if (c.V0 == c.At) global::RecompOne.Runtime.Bios.Break(c, m);
            }
            c.A0 = c.LO;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Mflo(4, c.A0, c.LO);
            { uint _lhs = c.A0; c.V0 = c.A0 << 1; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, _lhs); };
            // The table entry sits at the base constant plus the doubled quotient minus 2376 and
            // is sign-extended into V1. Example: A0 = 1 and A1 = 4 give 1024 / 4 = 256, so the
            // offset is 512.
            L0:
            c.At = 2147876864u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At);
            { uint _lhs = c.At; uint _rhs = c.V0; c.At = _lhs + _rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(1, 1, 2, c.At, _lhs, _rhs); };
            c.V1 = (uint)(short)mem.ReadU16(c.At - 2376u); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(3, c.At - 2376u, c.V1);
            goto L2;
        }
        { uint _lhs = c.A1; uint _rhs = c.V0; c.V0 = _lhs & _rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Bitwise(2, 5, 2, c.V0, _lhs, _rhs); };
        if (c.V0 == 0)
        {
            { uint _lhs = c.A0; c.V0 = (uint)((int)c.A0 >> 10); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(2, 4, 10, c.V0, _lhs); };
        }
        else
        {
            { uint _lhs = c.A0; c.V0 = (uint)((int)c.A0 >> 10); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(2, 4, 10, c.V0, _lhs); };
            { uint _lhs = c.A1; uint _rhs = c.V0; if (_rhs != 0) { if (_lhs == 0x80000000u && _rhs == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)_lhs / (int)_rhs); c.HI = (uint)((int)_lhs % (int)_rhs); } } if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Div(5, 2, c.HI, c.LO, _lhs, _rhs, true); };
            if (c.V0 == 0) global::RecompOne.Runtime.Bios.Break(c, m);
            c.At = 4294967295u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(1, c.At);
            if (c.V0 != c.At)
            {
                c.At = 2147483648u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At);
            }
            else
            {
                c.At = 2147483648u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At);
                if (c.A1 == c.At) global::RecompOne.Runtime.Bios.Break(c, m);
            }
            c.A0 = c.LO;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Mflo(4, c.A0, c.LO);
            { uint _lhs = c.A0; c.V0 = c.A0 << 1; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, _lhs); };
            goto L1;
        }
        { uint _lhs = c.A1; c.V0 = c.A1 << 10; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 5, 10, c.V0, _lhs); };
        { uint _lhs = c.V0; uint _rhs = c.A0; if (_rhs != 0) { if (_lhs == 0x80000000u && _rhs == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)_lhs / (int)_rhs); c.HI = (uint)((int)_lhs % (int)_rhs); } } if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Div(2, 4, c.HI, c.LO, _lhs, _rhs, true); };
        if (c.A0 == 0) global::RecompOne.Runtime.Bios.Break(c, m);
        c.At = 4294967295u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(1, c.At);
        if (c.A0 != c.At)
        {
            c.At = 2147483648u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At);
        }
        else
        {
            c.At = 2147483648u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At);
            if (c.V0 == c.At) global::RecompOne.Runtime.Bios.Break(c, m);
        }
        c.A0 = c.LO;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Mflo(4, c.A0, c.LO);
        { uint _lhs = c.A0; c.V0 = c.A0 << 1; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, _lhs); };
        // Example: A0 = 1 and A1 = 1 give 1024 / 1 = 1024, an offset of 2048, and a table read at
        // base + 2048 - 2376.
        L1:
        c.At = 2147876864u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At);
        { uint _lhs = c.At; uint _rhs = c.V0; c.At = _lhs + _rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(1, 1, 2, c.At, _lhs, _rhs); };
        c.V1 = (uint)(short)mem.ReadU16(c.At - 2376u); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(3, c.At - 2376u, c.V1);
        // Because the operands were swapped, the table value is reflected as 1024 - V1.
        c.V0 = 1024u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
        { uint _lhs = c.V0; uint _rhs = c.V1; c.V1 = _lhs - _rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(3, 2, 3, c.V1, _lhs, _rhs); };
        // L2 applies the quadrant folds: a negative A1 turns V1 into 2048 - V1, and a negative A0
        // negates the result.
        L2:
        if (c.A2 == 0)
        {
            c.V0 = 2048u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 2048u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
            { uint _lhs = c.V0; uint _rhs = c.V1; c.V1 = _lhs - _rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(3, 2, 3, c.V1, _lhs, _rhs); };
        }
        if (c.A3 == 0)
        {
            c.V0 = c.V1;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(2, 3, c.V0);
            goto L3;
        }
        // The first copy into V0 is superseded by the negated value a few lines later; the result
        // only leaves through V0 at L3.
        c.V0 = c.V1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(2, 3, c.V0);
        { uint _lhs = 0u; uint _rhs = c.V1; c.V1 = _lhs - _rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(3, 0, 3, c.V1, _lhs, _rhs); };
        c.V0 = c.V1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(2, 3, c.V0);
        L3:
        return;
    }

    /// <summary>
    /// The caller's RA is saved in a global slot at base + 2880 and restored from it at the end,
    /// because the nested calls overwrite RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _patch_gte_main(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.At = 2147876864u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 2880u, c.RA); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31, c.At + 2880u, c.RA);
        c.RA = 2147809572u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        // Entering the critical section first keeps the copy and func_80048B78 inside one
        // bracketed span, which is closed by ExitCriticalSection_main.
        EnterCriticalSection_main(c, m);
        c.T2 = 176u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(10, c.T2);
        c.T1 = 86u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(9, c.T1);
        c.RA = 2147809584u;
        // Dispatcher.Call jumps to the address in T2, with T1 as its selector. The word at offset
        // 24 of the V0 it returns becomes the copy destination.
        Dispatcher.Call(c, m, c.T2);
        c.T2 = 2147811328u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(10, c.T2);
        c.T1 = 2147811328u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(9, c.T1);
        c.V0 = mem.ReadU32(c.V0 + 24u); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V0 + 24u, c.V0);
        { uint _lhs = c.T2; c.T2 = c.T2 - 1668u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(10, 10, -1668, c.T2, _lhs); };
        { uint _lhs = c.T1; c.T1 = c.T1 - 1612u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(9, 9, -1612, c.T1, _lhs); };
        // The loop copies words from base2 - 1668 up to, but not including, base2 - 1612, which is
        // 56 bytes or 14 words. The load for each word comes before the end check, so 13 stores
        // happen inside the loop and the last one after it.
        while (true)
        {
            // Interrupts are polled on every pass so pending work is not starved during the copy.
            Interrupts.Poll(c, m);
            c.V1 = mem.ReadU32(c.T2); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.T2, c.V1);
            { uint _lhs = c.T2; c.T2 = c.T2 + 4u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(10, 10, 4, c.T2, _lhs); };
            { uint _lhs = c.V0; c.V0 = c.V0 + 4u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, 4, c.V0, _lhs); };
            if (c.T2 == c.T1) break;
            mem.WriteU32(c.V0 - 4u, c.V1); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, c.V0 - 4u, c.V1);
        };
        mem.WriteU32(c.V0 - 4u, c.V1); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, c.V0 - 4u, c.V1);
        c.RA = 2147809632u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        func_80048B78(c, m);
        c.RA = 2147809640u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        ExitCriticalSection_main(c, m);
        c.RA = 2147876864u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(31, c.RA);
        c.RA = mem.ReadU32(c.RA + 2880u); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, c.RA + 2880u, c.RA);
        return;
    }

    /// <summary>
    /// A count arrives in A0 and a buffer pointer in A1. A count of zero or less returns 0 and
    /// writes nothing. Otherwise the count is returned in V0 and, together with the buffer pointer
    /// and a zero, is stored in three consecutive globals.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuInitMalloc(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = c.A0; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(2, 4, c.V0);
        if ((int)c.V0 > 0)
        {
            c.V1 = 1073741824u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1);
        }
        else
        {
            c.V1 = 1073741824u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1);
            c.V0 = 0u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(2, 0, c.V0);
            goto L0;
        }
        c.A0 = 2147876864u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(4, c.A0);
        // A0 is reloaded from a global at base - 284. Only its low 5 bits are used later, as a
        // shift amount.
        c.A0 = mem.ReadU32(c.A0 - 284u); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(4, c.A0 - 284u, c.A0);
        { uint _lhs = c.V1; c.V1 = c.V1 | 4112u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(3, 3, 4112, c.V1, _lhs); };
        // The first buffer word is 0x40000000 with 4112 OR-ed in.
        mem.WriteU32(c.A1, c.V1); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, c.A1, c.V1);
        c.V1 = 65536u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1);
        c.At = 2147876864u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 220u, c.A1); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(5, c.At - 220u, c.A1);
        c.At = 2147876864u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At);
        // The slot at base - 224 is cleared, and the slots at base - 220 and base - 228 take the
        // buffer pointer and the count.
        mem.WriteU32(c.At - 224u, 0u); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.At - 224u, 0u);
        c.At = 2147876864u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 228u, c.V0); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.At - 228u, c.V0);
        { uint _lhs = c.A0; uint _rhs = c.V1; c.V1 = _rhs << ((int)_lhs & 31); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(3, 3, (int)_lhs & 31, c.V1, _rhs); };
        { uint _lhs = c.V1; c.V1 = c.V1 - 4112u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(3, 3, -4112, c.V1, _lhs); };
        // The second buffer word is (65536 << shift) - 4112. Example: a shift of 3 gives 524288 -
        // 4112 = 520176.
        mem.WriteU32(c.A1 + 4u, c.V1); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, c.A1 + 4u, c.V1);
        L0:
        return;
    }
}
