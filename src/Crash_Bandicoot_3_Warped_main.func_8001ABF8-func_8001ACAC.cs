/*
 * Three routines work on emulated CPU state. Arguments arrive in the CpuContext A registers and
 * results leave in V0, while emulated memory is read and written through PSMemory. When
 * CpuTracking is on, a PGXP call follows each operation and repeats it by register number.
 * func_8001ABF8 calls func_80019844 for up to two 8-byte entries of a fixed table and returns the
 * first nonzero result. func_8001AC74 and func_8001ACAC share a table of 12-byte entries at a
 * fixed address, whose entry count is the signed word at GP+540; the first stamps entries, the
 * second updates or appends them from a word array.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Calls func_80019844 with A0 at base+24 and then at base+32, passing the same constant A1 and
    /// the caller's A0 as A2 each time, and returns in V0 the first nonzero result, or 0 when both
    /// calls return 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001ABF8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint _pre;
        // Opens a 40-byte frame. S0–S3 and RA are stored at SP+16..SP+32 and reloaded before the
        // frame is released, so the caller gets them back unchanged.
        _pre = c.SP; c.SP = c.SP - 40u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -40, c.SP, _pre); }
        mem.WriteU32(c.SP + 28u, c.S3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
        c.S3 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, c.S3); }
        mem.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        // S1 counts calls. It starts at 3 and is raised before each call, and the loop stops once
        // S1 reaches 5, so there are at most two calls.
        c.S1 = 3; if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
        mem.WriteU32(c.SP + 24u, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
        c.S2 = 2147614720u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(18, c.S2); }
        c.V0 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        _pre = c.V0; c.V0 = c.V0 - 29024u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -29024, c.V0, _pre); }
        mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        // S0 walks the table in 8-byte steps. A0 takes S0 before S0 is advanced, so the first call
        // sees base+24 and the second sees base+32.
        _pre = c.V0; c.S0 = c.V0 + 24u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, 24, c.S0, _pre); }
        mem.WriteU32(c.SP + 32u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32u, c.RA); }
        c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        while (true)
        {
            Interrupts.Poll(c, m);
            _pre = c.S0; c.S0 = c.S0 + 8u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 8, c.S0, _pre); }
            _pre = c.S1; c.S1 = c.S1 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, _pre); }
            _pre = c.S2; c.A1 = c.S2 - 25940u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 18, -25940, c.A1, _pre); }
            c.A2 = c.S3; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 19, c.A2); }
            // The caller's RA is already saved at SP+32, so it can be overwritten here before the
            // call.
            c.RA = 2147593280u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80019844(c, m);
            c.V1 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
            // A nonzero result ends the search at once. The slti result set here is discarded,
            // because V0 is later replaced by V1.
            if (c.V1 != 0u)
            {
                _pre = c.S1;
                c.V0 = ((int)c.S1 < 5) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 5, c.V0, _pre); }
                break;
            }
            else
            {
                _pre = c.S1;
                c.V0 = ((int)c.S1 < 5) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 5, c.V0, _pre); }
                c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                // Trace: the first call leaves S1 = 4, and 4 < 5 continues with base+32. The
                // second call leaves S1 = 5, the loop exits, and that call's zero is returned.
                if (c.V0 == 0u) break;
            }
        }
        c.RA = mem.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32u, c.RA); }
        c.S3 = mem.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
        c.S2 = mem.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        // V1 holds the last value returned by func_80019844.
        c.V0 = c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
        uint _pre2;
        _pre2 = c.SP; c.SP = c.SP + 40u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, _pre2); }
    }

    /// <summary>
    /// Writes 315 into word 8 of each of the first N 12-byte entries, where N is the signed word at
    /// GP+540. When N &lt;= 0 nothing is written. V1 ends equal to N.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001AC74(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint _pre;
        c.A1 = mem.ReadU32(c.GP + 540u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.GP + 540u, c.A1); }
        if ((int)c.A1 <= 0)
        {
            c.V1 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
        }
        else
        {
            c.V1 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
            c.A2 = 315u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.V0 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            _pre = c.V0;
            c.A0 = c.V0 + 31288u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, 31288, c.A0, _pre); }
            while (true)
            {
                Interrupts.Poll(c, m);
                // Example: N = 2 stores at base+8 and then at base+20. V1 = 2 then fails V1 < N,
                // and the loop stops.
                mem.WriteU32(c.A0 + 8u, c.A2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.A0 + 8u, c.A2); }
                _pre = c.V1;
                c.V1 = c.V1 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, _pre); }
                c.V0 = (int)c.V1 < (int)c.A1 ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 5, c.V0, c.V1, c.A1); }
                _pre = c.A0;
                c.A0 = c.A0 + 12u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 12, c.A0, _pre); }
                if (c.V0 == 0u) break;
            }
        }
    }

    /// <summary>
    /// Walks A2 words of the array at A1 from last to first. For each word it looks for a table
    /// entry whose word 0 matches it in bits 8–23, then sets that entry's word 0 to the array word
    /// and its word 8 to A0. When no entry matches, it appends a new entry instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001ACAC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint _pre, _pre2;
        c.T3 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(11, 4, c.T3); }
        _pre = c.A2;
        c.V0 = c.A2 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 2, c.V0, _pre); }
        _pre = c.V0;
        c.V0 = c.V0 - 4u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -4, c.V0, _pre); }
        _pre = c.A2;
        c.A2 = c.A2 - 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, -1, c.A2, _pre); }
        // A2 <= 0: A1 is only moved by A2*4-4, and no memory is touched.
        if ((int)c.A2 < 0)
        {
            _pre = c.A1;
            _pre2 = c.V0;
            c.A1 = _pre + _pre2; if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, _pre, _pre2); }
            return;
        }
        _pre = c.A1;
        _pre2 = c.V0;
        // A1 now addresses the last element. For example, A2 = 3 gives A1+8, then A1+4 and A1 on
        // later passes.
        c.A1 = _pre + _pre2; if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, _pre, _pre2); }
        c.V0 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        _pre = c.V0;
        c.T4 = c.V0 + 31288u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(12, 2, 31288, c.T4, _pre); }
        c.T2 = 16711680u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(10, c.T2); }
        _pre = c.T2;
        // T2 = 0xFFFF00, so the comparison ignores the low byte and the top byte. For example,
        // 0x12345678 and 0xAB3456CD both mask to 0x345600.
        c.T2 = c.T2 | 65280u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(10, 10, 65280, c.T2, _pre); }
        while (true)
        {
            Interrupts.Poll(c, m);
            // The count is reread on every outer pass, because an append in the previous pass may
            // have raised it.
            c.V0 = mem.ReadU32(c.GP + 540u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 540u, c.V0); }
            if ((int)c.V0 <= 0)
            {
                // With count <= 0 no entry is scanned and V0 keeps the count. A count of 0
                // therefore appends at index 0, while a negative count appends nothing.
                c.T0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 0, c.T0); }
            }
            else
            {
                c.T0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 0, c.T0); }
                c.T1 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 2, c.T1); }
                c.A0 = c.T4; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 12, c.A0); }
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V1 = mem.ReadU32(c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
                    c.A3 = mem.ReadU32(c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.A1, c.A3); }
                    _pre = c.V1;
                    _pre2 = c.T2;
                    c.V1 = _pre & _pre2; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 10, c.V1, _pre, _pre2); }
                    _pre = c.A3;
                    _pre2 = c.T2;
                    c.V0 = _pre & _pre2; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 7, 10, c.V0, _pre, _pre2); }
                    // On a match T0 stays below the count, which later routes to the branch that
                    // appends nothing.
                    if (c.V1 == c.V0)
                    {
                        mem.WriteU32(c.A0, c.A3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.A0, c.A3); }
                        mem.WriteU32(c.A0 + 8u, c.T3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.A0 + 8u, c.T3); }
                        break;
                    }
                    _pre = c.T0;
                    c.T0 = c.T0 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, 1, c.T0, _pre); }
                    c.V0 = (int)c.T0 < (int)c.T1 ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 8, 9, c.V0, c.T0, c.T1); }
                    _pre = c.A0;
                    c.A0 = c.A0 + 12u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 12, c.A0, _pre); }
                    // If no entry matches, T0 ends equal to the count.
                    if (c.V0 == 0u) break;
                }
                // Reloaded so that the T0 != V0 test compares against the count.
                c.V0 = mem.ReadU32(c.GP + 540u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 540u, c.V0); }
            }
            if (c.T0 != c.V0)
            {
                _pre = c.T0;
                // A match, or a negative count, leads here: nothing further is written, and this
                // V0 is not used afterwards.
                c.V0 = c.T0 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 8, 1, c.V0, _pre); }
            }
            else
            {
                _pre = c.T0;
                c.V0 = c.T0 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 8, 1, c.V0, _pre); }
                _pre = c.V0;
                _pre2 = c.T0;
                c.V0 = _pre + _pre2; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 8, c.V0, _pre, _pre2); }
                _pre = c.V0;
                // The entry address is T4 + T0*12, computed as ((T0<<1)+T0)<<2. For example, T0 =
                // 4 gives T4+48.
                c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _pre); }
                _pre = c.V0;
                _pre2 = c.T4;
                c.V0 = _pre + _pre2; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 12, c.V0, _pre, _pre2); }
                c.A0 = mem.ReadU32(c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A1, c.A0); }
                _pre = c.T0;
                c.V1 = c.T0 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 8, 1, c.V1, _pre); }
                mem.WriteU32(c.V0 + 8u, c.T3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.V0 + 8u, c.T3); }
                mem.WriteU32(c.V0 + 4u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 4u, 0u); }
                // The count becomes T0+1, so the next outer pass scans the new entry.
                mem.WriteU32(c.GP + 540u, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.GP + 540u, c.V1); }
                mem.WriteU32(c.V0, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V0, c.A0); }
            }
            _pre = c.A2;
            c.A2 = c.A2 - 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, -1, c.A2, _pre); }
            _pre = c.A1;
            c.A1 = c.A1 - 4u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, -4, c.A1, _pre); }
            // After the first array element is handled, A2 is -1 and A1 sits one word below the
            // array start.
            if ((int)c.A2 < 0) break;
        }
    }
}
