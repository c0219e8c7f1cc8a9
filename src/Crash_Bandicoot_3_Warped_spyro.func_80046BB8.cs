/*
 * Runs one step of a small state machine kept in emulated memory, then calls func_80046A78 on
 * every path before returning. Two chained byte-table lookups first decide whether the machine is
 * bypassed; if so, the state word is zeroed and func_80016CEC runs. Otherwise the state word picks
 * one of three branches: state 0 sets things up when a flag bit is set; state 1 runs a timed phase
 * with an optional pair of callback rounds, a re-setup at counter 44 and a return to state 0 at
 * 48; any other value leads to a guarded call to func_80016CEC. Every non-bypass path ends by
 * incrementing a shared counter word, and the setup paths store -1 there, so it reads 0 after the
 * call. Register values live in CpuContext, and each step is mirrored to PgxpCpu when
 * Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Takes all input from CpuContext registers and emulated memory and returns nothing. S0, S1
    /// and RA are saved in a 64-byte stack frame at entry and reloaded at exit, so the caller sees
    /// them unchanged whichever branch runs. Registers A0 to A3 carry arguments to the callees,
    /// following the usual MIPS register roles.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80046BB8(CpuContext c, IMemory m)
    {
        // The cast to PSMemory throws InvalidCastException if m is some other IMemory
        // implementation. Callees are still handed the original m.
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        // The same base constant is loaded before almost every global access in this method.
        // Fields are reached as base plus a fixed offset, and a few negative offsets reach below
        // the base.
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // This word is the index for the first byte-table lookup below.
        c.V0 = mem.ReadU32(c.V0 + 19768u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19768u, c.V0);
        // The frame is 64 bytes. Bytes 48 to 59 hold the saved registers, and bytes 16 to 47 serve
        // as two scratch buffers, at SP+16 and SP+32, for the callback path in state 1.
        var savedSp = c.SP;
        c.SP = (c.SP - 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, savedSp);
        mem.WriteU32(c.SP + 56u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56u, c.RA);
        mem.WriteU32(c.SP + 52u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 52u, c.S1);
        mem.WriteU32(c.SP + 48u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48u, c.S0);
        // The first lookup reads a byte at tableBase + index + 25344, and that byte is the index
        // for the second lookup at +25576. For example, an index word of 3 reads offset 25347; if
        // that byte holds 7, the second read is at offset 25583. Neither index is scaled, so both
        // address single bytes.
        c.At = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        var tableBase1 = c.At;
        var tableIndex1 = c.V0;
        c.At = (c.At + c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, tableBase1, tableIndex1);
        c.V0 = mem.ReadU8(c.At + 25344u);
        // Byte loads are not tracked by value; the destination register's tracking is invalidated
        // instead.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.At = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        var tableBase2 = c.At;
        var tableIndex2 = c.V0;
        c.At = (c.At + c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, tableBase2, tableIndex2);
        c.V0 = mem.ReadU8(c.At + 25576u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // A nonzero second-table byte takes the bypass. It skips the state machine and the counter
        // increment entirely.
        if (c.V0 != 0)
        {
            // The state word at base+20056 is cleared, so once the bypass ends the machine
            // restarts at state 0. A0 becomes 20056+12, the same base+20068 argument that the
            // other branches pass to func_80016CEC.
            _ = c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            var a0Hi1 = c.A0;
            c.A0 = (c.A0 + 20056u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 20056, c.A0, a0Hi1);
            mem.WriteU32(c.A0, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0);
            var stateAddr = c.A0;
            c.A0 = (c.A0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 12, c.A0, stateAddr);
            _ = c.RA = 2147773448u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016CEC(c, m);
        }
        else
        {
            // S1 keeps the state word's address across the branches. The callback rounds derive
            // more addresses from it (S1+48, S1-408).
            _ = c.S1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            var s1Hi1 = c.S1;
            c.S1 = (c.S1 + 20056u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 20056, c.S1, s1Hi1);
            _ = c.V1 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
            // The two flags merge several branches into one shared call to func_80016CEC. loadArg
            // sets A0 to base+20068 first. The return-to-state-0 path sets only call, because it
            // has already put the same address in A0 through S0+4.
            bool loadArg = false;
            bool call = false;
            // State 0: set up only when bit 0x20 of the flags word is set and the byte at
            // base+18888 is still zero.
            if (c.V1 == 0)
            {
                _ = c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                _ = c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 13792u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 13792u, c.V0);
                _ = c.A0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                var a0Hi2 = c.A0;
                c.A0 = (c.A0 + 18890u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 18890, c.A0, a0Hi2);
                // 32 is bit 5 of the flags word at base+13792. A0 is preset to base+18890 so that
                // both branches can clear that byte through it.
                var flags1 = c.V0;
                c.V0 = (c.V0 & 32u);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 32, c.V0, flags1);
                // With the bit clear, only the byte at 18890 is cleared. The state stays 0, and
                // the counter is still incremented at the end.
                if (c.V0 == 0)
                {
                    mem.WriteU8(c.A0, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, 0);
                }
                else
                {
                    mem.WriteU8(c.A0, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, 0);
                    _ = c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU8(c.V0 + 18888u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // A nonzero byte at 18888 means setup has already happened, so nothing more is
                    // done. The setup branch below and the re-setup at counter 44 both store 1
                    // there.
                    if (c.V0 != 0)
                    {
                        _ = c.S0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    }
                    else
                    {
                        _ = c.S0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        // The state moves to 1 and is read straight back into V1. The counter is
                        // set to -1 so the increment at the end of this call leaves it at 0. The
                        // word at 19744 is cleared.
                        mem.WriteU32(c.S1, c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1, c.S0);
                        _ = c.V1 = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32(c.V1 + 20056u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20056u, c.V1);
                        _ = c.V0 = 0xFFFFFFFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        _ = c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        mem.WriteU32(c.At + 20064u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 20064u, c.V0);
                        _ = c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        mem.WriteU32(c.At + 19744u, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 19744u, 0);
                        _ = c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        var atHi3 = c.At;
                        // The re-read state (1) serves as an index, so the byte comes from base +
                        // 1 - 3984. It is scaled by 4 to pick a 4-byte table entry, whose byte at
                        // +25395 is then read. For example, a byte of 5 gives offset 20 + 25395 =
                        // 25415.
                        var stateIndex = c.V1;
                        c.At = (c.At + c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, atHi3, stateIndex);
                        c.V0 = mem.ReadU8(c.At - 3984u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        var levelIndex1 = c.V0;
                        c.V0 = (c.V0 << 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, levelIndex1);
                        _ = c.At = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        var atHi4 = c.At;
                        var scaled1 = c.V0;
                        c.At = (c.At + c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, atHi4, scaled1);
                        c.V1 = mem.ReadU8(c.At + 25395u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        _ = c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        _ = c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        // Bytes 18888 = 1, 18889 = 0 and 18890 = 1 are stored (A0 still points at
                        // 18890). Because 18888 is now 1, a later state-0 call with the flag set
                        // takes the do-nothing branch. The table byte goes to the word at 19748.
                        mem.WriteU8(c.At + 18888u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 18888u, c.V0);
                        _ = c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        mem.WriteU8(c.At + 18889u, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 18889u, 0);
                        mem.WriteU8(c.A0, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.V0);
                        _ = c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        mem.WriteU32(c.At + 19748u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 19748u, c.V1);
                        _ = c.RA = 2147773648u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // rand returns in V0. Only its low bit is kept, so the byte at 18891 is 0
                        // or 1.
                        rand(c, m);
                        _ = c.V1 = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32(c.V1 + 18896u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 18896u, c.V1);
                        var randValue1 = c.V0;
                        c.V0 = (c.V0 & 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, randValue1);
                        _ = c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        mem.WriteU8(c.At + 18891u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 18891u, c.V0);
                        // The word at 18892 becomes 1 (from S0) when the word at 18896 is nonzero,
                        // and 0 otherwise. The callback rounds in state 1 read it back to choose
                        // A1.
                        if (c.V1 != 0)
                        {
                            _ = c.At = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            mem.WriteU32(c.At + 18892u, c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At + 18892u, c.S0);
                        }
                        else
                        {
                            _ = c.At = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            mem.WriteU32(c.At + 18892u, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 18892u, 0);
                        }
                        // func_80015F10 is called with A0 = base+18768, A1 = 0 and A2 = 8. Then
                        // both merge flags are set, so func_80016CEC runs with A0 = base+20068.
                        _ = c.A0 = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        var a0Hi3 = c.A0;
                        c.A0 = (c.A0 + 18768u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 18768, c.A0, a0Hi3);
                        _ = c.A1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        _ = c.A2 = 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        _ = c.RA = 2147773720u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80015F10(c, m);
                        loadArg = true;
                        call = true;
                    }
                }
            }
            else
            {
                // State 1: the counter word at base+20064 drives everything here. It is 0 on the
                // first call after setup and rises by 1 each call.
                _ = c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    _ = c.V0 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    _ = c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // When the counter is exactly 16, the byte at 18890 is cleared and the counter
                    // re-read. Both branches leave V1 = counter and V0 = counter & 3; for example,
                    // counter 16 gives V0 = 0.
                    c.V1 = mem.ReadU32(c.V1 + 20064u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20064u, c.V1);
                    if (c.V1 != c.V0)
                    {
                        var counterA = c.V1;
                        c.V0 = (c.V1 & 3u);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 3, c.V0, counterA);
                    }
                    else
                    {
                        var counterB = c.V1;
                        c.V0 = (c.V1 & 3u);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 3, c.V0, counterB);
                        _ = c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        mem.WriteU8(c.At + 18890u, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 18890u, 0);
                        _ = c.V1 = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32(c.V1 + 20064u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20064u, c.V1);
                        var counterC = c.V1;
                        c.V0 = (c.V1 & 3u);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 3, c.V0, counterC);
                    }
                    // drawn is set only after both callback rounds run. When set, it skips the
                    // flag and timer checks for this call.
                    bool drawn = false;
                    // A counter that is not a multiple of 4 never reaches the callback rounds.
                    if (c.V0 != 0)
                    {
                        var counterD = c.V1;
                        c.V0 = (c.V1 - 12u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -12, c.V0, counterD);
                    }
                    else
                    {
                        var counterE = c.V1;
                        c.V0 = (c.V1 - 12u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -12, c.V0, counterE);
                        var offsetValue = c.V0;
                        // The unsigned test (counter - 12) < 17 holds only for counters 12 to 28,
                        // because smaller values wrap to huge unsigned numbers. Combined with the
                        // multiple-of-4 test, the callback rounds can run only at counters 12, 16,
                        // 20, 24 and 28.
                        c.V0 = (uint)((c.V0 < 17u) ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 17, c.V0, offsetValue);
                        if (c.V0 != 0)
                        {
                            _ = c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // The word at base-1924 is tested as a signed value. Only a negative
                            // value goes on to the two callback rounds; otherwise the flow falls
                            // through to the flag check.
                            c.V0 = mem.ReadU32(c.V0 - 1924u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1924u, c.V0);
                            if ((int)(c.V0) >= 0)
                            {
                                var s1Base1 = c.S1;
                                c.A0 = (c.S1 + 48u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, 48, c.A0, s1Base1);
                            }
                            else
                            {
                                var s1Base2 = c.S1;
                                c.A0 = (c.S1 + 48u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, 48, c.A0, s1Base2);
                                // Round one starts with func_80016644(A0 = base+20104 from S1+48,
                                // A1 = base-32568, A2 = SP+16), which passes the frame's first
                                // scratch buffer.
                                _ = c.S0 = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                                var s0Hi1 = c.S0;
                                c.S0 = (c.S0 - 32568u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -32568, c.S0, s0Hi1);
                                _ = c.A1 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                var spA = c.SP;
                                c.A2 = (c.SP + 16u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, spA);
                                _ = c.RA = 2147773832u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_80016644(c, m);
                                // func_80016D54 gets SP+16 as both A0 and A1. A2 is S1-408, which
                                // is base+19648.
                                var spB = c.SP;
                                c.A0 = (c.SP + 16u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, spB);
                                _ = c.A1 = c.A0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                                var s1Base3 = c.S1;
                                c.A2 = (c.S1 - 408u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 17, -408, c.A2, s1Base3);
                                _ = c.RA = 2147773848u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_80016D54(c, m);
                                // A0 = S0+24 (base-32544) has to be computed before S0 is reused
                                // for the SP+32 scratch address. Swapping these steps would pass a
                                // stack address instead.
                                var s0Base1 = c.S0;
                                c.A0 = (c.S0 + 24u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 24, c.A0, s0Base1);
                                var spC = c.SP;
                                c.S0 = (c.SP + 32u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 32, c.S0, spC);
                                _ = c.A1 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                _ = c.RA = 2147773864u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_800166BC(c, m);
                                _ = c.V0 = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                // A0 is always 1. A1 copies the 0-or-1 word at 18892, which was
                                // set during setup from the word at 18896.
                                c.V0 = mem.ReadU32(c.V0 + 18892u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 18892u, c.V0);
                                if (c.V0 == 0)
                                {
                                    _ = c.A0 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                    _ = c.A1 = 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                }
                                else
                                {
                                    _ = c.A0 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                    _ = c.A1 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                }
                                var spD = c.SP;
                                c.A2 = (c.SP + 16u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, spD);
                                // The call target is the word at base-1796, re-read before each
                                // round. Arguments are A0 = 1, A1 = flag, A2 = SP+16, A3 = SP+32,
                                // and Dispatcher.Call runs whatever address that word holds.
                                _ = c.V0 = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = mem.ReadU32(c.V0 - 1796u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1796u, c.V0);
                                _ = c.A3 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                                _ = c.RA = 2147773920u;
                                Dispatcher.Call(c, m, c.V0);
                                // Round two repeats round one with the same A0 (base+20104) and
                                // the same func_80016D54 table (S0-456 is again base+19648). Its
                                // source addresses are 12 bytes higher: base-32556 and base-32532.
                                // S1 is overwritten here; later code recomputes its addresses from
                                // the base, and S1 is reloaded from the frame at exit.
                                _ = c.S0 = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                                var s0Hi2 = c.S0;
                                c.S0 = (c.S0 + 20104u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 20104, c.S0, s0Hi2);
                                _ = c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                _ = c.S1 = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                                var s1Hi2 = c.S1;
                                c.S1 = (c.S1 - 32556u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -32556, c.S1, s1Hi2);
                                _ = c.A1 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                var spE = c.SP;
                                c.A2 = (c.SP + 16u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, spE);
                                _ = c.RA = 2147773952u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_80016644(c, m);
                                var spF = c.SP;
                                c.A0 = (c.SP + 16u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, spF);
                                _ = c.A1 = c.A0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                                var s0Base2 = c.S0;
                                c.A2 = (c.S0 - 456u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, -456, c.A2, s0Base2);
                                _ = c.RA = 2147773968u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_80016D54(c, m);
                                var s1Base4 = c.S1;
                                c.A0 = (c.S1 + 24u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, 24, c.A0, s1Base4);
                                var spG = c.SP;
                                c.S0 = (c.SP + 32u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 32, c.S0, spG);
                                _ = c.A1 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                _ = c.RA = 2147773984u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_800166BC(c, m);
                                _ = c.V0 = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = mem.ReadU32(c.V0 + 18892u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 18892u, c.V0);
                                if (c.V0 == 0)
                                {
                                    _ = c.A0 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                    _ = c.A1 = 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                }
                                else
                                {
                                    _ = c.A0 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                    _ = c.A1 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                }
                                var spH = c.SP;
                                c.A2 = (c.SP + 16u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, spH);
                                _ = c.V0 = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = mem.ReadU32(c.V0 - 1796u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1796u, c.V0);
                                _ = c.A3 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                                _ = c.RA = 2147774040u;
                                Dispatcher.Call(c, m, c.V0);
                                drawn = true;
                            }
                        }
                    }
                    // The flags word is read again, so this check follows its current value, not
                    // the one seen in state 0.
                    if (!drawn)
                    {
                        _ = c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = mem.ReadU32(c.V0 + 13792u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 13792u, c.V0);
                        var flags2 = c.V0;
                        c.V0 = (c.V0 & 32u);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 32, c.V0, flags2);
                        bool reset = false;
                        if (c.V0 != 0)
                        {
                            _ = c.V1 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            var v1Hi1 = c.V1;
                            c.V1 = (c.V1 + 20064u);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 20064, c.V1, v1Hi1);
                            // A signed compare against 44. With bit 0x20 set, a counter of 44 or
                            // more triggers the re-setup below; below 44 the flow goes on to the
                            // 48 check.
                            _ = c.V0 = mem.ReadU32(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                            var timer1 = c.V0;
                            c.V0 = (uint)(((int)(c.V0) < 44) ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 44, c.V0, timer1);
                            if (c.V0 != 0)
                            {
                                _ = c.V0 = 0xFFFFFFFFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                // Re-setup keeps the state at 1. The counter goes to -1 (0 after
                                // the final increment), word 19744 = 2, byte 19685 = 4, byte 19681
                                // = 0, and bytes 18888, 18889 and 18890 get 1, 0 and 1 as in state
                                // 0. V0 holds 1 for the 18888 and 18890 stores; 19681 gets a
                                // literal 0.
                                _ = c.V0 = 0xFFFFFFFFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                mem.WriteU32(c.V1, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                                _ = c.V0 = 2u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                _ = c.At = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                mem.WriteU32(c.At + 19744u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19744u, c.V0);
                                _ = c.V0 = 4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                _ = c.At = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                mem.WriteU8(c.At + 19685u, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19685u, c.V0);
                                _ = c.V0 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                _ = c.At = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                mem.WriteU8(c.At + 19681u, 0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19681u, 0);
                                _ = c.At = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                mem.WriteU8(c.At + 18888u, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 18888u, c.V0);
                                _ = c.At = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                mem.WriteU8(c.At + 18889u, 0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 18889u, 0);
                                _ = c.At = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                mem.WriteU8(c.At + 18890u, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 18890u, c.V0);
                                _ = c.RA = 2147774172u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // Same random bit and 18892 flag as in state-0 setup. The branches
                                // are ordered the other way, but 18892 is still 1 exactly when the
                                // word at 18896 is nonzero.
                                rand(c, m);
                                _ = c.V1 = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                c.V1 = mem.ReadU32(c.V1 + 18896u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 18896u, c.V1);
                                var randValue2 = c.V0;
                                c.V0 = (c.V0 & 1u);
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, randValue2);
                                _ = c.At = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                mem.WriteU8(c.At + 18891u, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 18891u, c.V0);
                                if (c.V1 == 0)
                                {
                                    _ = c.V0 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    _ = c.At = 2147942400u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                    mem.WriteU32(c.At + 18892u, 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 18892u, 0);
                                }
                                else
                                {
                                    _ = c.V0 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    _ = c.At = 2147942400u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                    mem.WriteU32(c.At + 18892u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 18892u, c.V0);
                                }
                                // func_80015F10(base+18768, 0, 8) runs as in state 0, but
                                // func_80016CEC is not called on this path. reset skips the 48
                                // check below.
                                _ = c.A0 = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                var a0Hi4 = c.A0;
                                c.A0 = (c.A0 + 18768u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 18768, c.A0, a0Hi4);
                                _ = c.A1 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                _ = c.A2 = 8u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                _ = c.RA = 2147774244u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_80015F10(c, m);
                                reset = true;
                            }
                        }
                        if (!reset)
                        {
                            // A signed compare against 48. Any counter of 44 or more with bit 0x20
                            // set was already reset above, so this exit is reached only while the
                            // bit is clear. For example, bit clear with counter 48 exits; bit set
                            // with counter 44 resets instead.
                            _ = c.S0 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                            var s0Hi3 = c.S0;
                            c.S0 = (c.S0 + 20064u);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 20064, c.S0, s0Hi3);
                            _ = c.V0 = mem.ReadU32(c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                            var timer2 = c.V0;
                            c.V0 = (uint)(((int)(c.V0) < 48) ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 48, c.V0, timer2);
                            if (c.V0 != 0)
                            {
                                _ = c.A1 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                            }
                            else
                            {
                                // V0 is base+18888, so A0 = V0-120 is base+18768. Byte 18888 is
                                // cleared before func_80015F10 runs, which lets a later state-0
                                // call with the flag set do setup again.
                                _ = c.A1 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                _ = c.V0 = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                var v0Hi1 = c.V0;
                                c.V0 = (c.V0 + 18888u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 18888, c.V0, v0Hi1);
                                var v0Base1 = c.V0;
                                c.A0 = (c.V0 - 120u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -120, c.A0, v0Base1);
                                _ = c.A2 = 8u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                mem.WriteU8(c.V0, 0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0);
                                _ = c.RA = 2147774304u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_80015F10(c, m);
                                // This index byte is read at base-3984 directly, one byte below
                                // the address the state-0 path reaches with state 1. The state
                                // word is set to 0 and the counter to -1; neither affects the
                                // table lookup that follows.
                                _ = c.V0 = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = mem.ReadU8(c.V0 - 3984u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                _ = c.V1 = 0xFFFFFFFFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                _ = c.At = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                mem.WriteU32(c.At + 20056u, 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 20056u, 0);
                                mem.WriteU32(c.S0, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
                                // The index is scaled by 4, and the byte at +25395 of that table
                                // entry is stored in the word at 19748, as in setup.
                                var levelIndex2 = c.V0;
                                c.V0 = (c.V0 << 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, levelIndex2);
                                _ = c.At = 2147876864u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                var atHi5 = c.At;
                                var scaled2 = c.V0;
                                c.At = (c.At + c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, atHi5, scaled2);
                                c.V0 = mem.ReadU8(c.At + 25395u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                _ = c.At = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                mem.WriteU32(c.At + 19748u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19748u, c.V0);
                                // S0 still holds base+20068 - 4, so A0 = S0+4 is the same
                                // base+20068 argument that loadArg would load. Only call is set.
                                var s0Base3 = c.S0;
                                c.A0 = (c.S0 + 4u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 4, c.A0, s0Base3);
                                call = true;
                            }
                        }
                    }
                }
                else
                {
                    // Any state other than 0 or 1 compares the word at base+12432 with 0x80000009
                    // (built by loading the high half, then OR-ing in 9). func_80016CEC is called
                    // only when they differ.
                    _ = c.V0 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    _ = c.V1 = 0x80000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    _ = c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 + 12432u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12432u, c.V0);
                    var v1Before = c.V1;
                    c.V1 = (c.V1 | 9u);
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 9, c.V1, v1Before);
                    if (c.V0 != c.V1)
                    {
                        loadArg = true;
                        call = true;
                    }
                }
            }
            // A0 is loaded here only for branches that did not already set it; then the single
            // shared call to func_80016CEC runs.
            if (loadArg)
            {
                _ = c.A0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                var a0Hi5 = c.A0;
                c.A0 = (c.A0 + 20068u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 20068, c.A0, a0Hi5);
            }
            if (call)
            {
                _ = c.RA = 2147774396u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016CEC(c, m);
            }
            // The counter grows by 1 on every non-bypass call, wrapping as a uint. Paths that
            // stored -1 earlier in this call leave it at 0.
            _ = c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var v1Hi2 = c.V1;
            c.V1 = (c.V1 + 20064u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 20064, c.V1, v1Hi2);
            _ = c.V0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            var counterValue = c.V0;
            c.V0 = (c.V0 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, counterValue);
            mem.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
        }
        // func_80046A78 runs on every path, bypass included, while the frame is still in place.
        _ = c.RA = 2147774428u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80046A78(c, m);
        // S0, S1 and RA are reloaded from the same slots they were saved to, and SP is raised by
        // 64. The caller's S0 and S1 come back even though the state-1 branches overwrite them.
        _ = c.RA = mem.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56u, c.RA);
        _ = c.S1 = mem.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52u, c.S1);
        _ = c.S0 = mem.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48u, c.S0);
        var restoredSp = c.SP;
        c.SP = (c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, restoredSp);
        return;
    }

}
