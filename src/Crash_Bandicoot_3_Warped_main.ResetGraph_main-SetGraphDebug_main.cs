/*
 * Two routines run on an emulated MIPS register file and memory. ResetGraph_main picks one of
 * three paths from the low three bits of its argument. SetGraphDebug_main swaps one state byte at
 * 0x8004F40A and returns the old value. ResetGraph's reset path passes a 128-byte block at
 * 0x8004F408 to func_8004F1A4 and other helpers and stores per-mode values into it, while its
 * other path calls through function pointers kept at 0x8004F404 and 0x8004F400. Both functions
 * save RA and S0 (ResetGraph also S1) in a stack frame and restore them before returning, and most
 * steps are mirrored into PgxpCpu when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    // Function: ResetGraph
    [MethodImpl(MethodImplOptions.NoInlining)]
    static public void ResetGraph_main(CpuContext c, IMemory m)
    {
        // The cast to PSMemory gives the typed reads and writes; an IMemory of any other type
        // makes it throw InvalidCastException.
        var mp = (PSMemory)m;
        uint mix_0;
        uint mix_1;
        bool reset;
        bool clearVram;
        // This builds a 32-byte frame holding S0 at SP+16, S1 at SP+20 and RA at SP+24; the
        // epilogue reloads them from the same slots.
        mix_0 = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, mix_0); }
        mix_0 = c.S1;
        mp.WriteU32(c.SP + 20u, mix_0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        // The mode argument is moved into callee-saved S1 so it survives the calls below; it is
        // later passed to func_8004E8C0 or given as A1 to the hook.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
        mix_1 = c.S1;
        // Only the low three bits choose the case: mode 0x13 gives 3, the reset path that also
        // runs the clearVram call.
        c.V1 = c.S1 & 7u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 17, (ushort)7, c.V1, mix_1); }
        c.V0 = 3u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mix_0 = c.RA;
        mp.WriteU32(c.SP + 24u, mix_0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24u, c.RA); }
        // Cases: 3 and 0 set both flags, 5 sets only reset, and 1, 2, 4, 6 and 7 take the
        // non-reset branch.
        if (c.V1 == c.V0)
        {
            // S0 is saved in both arms so the shared epilogue's restore is valid on every path.
            mix_0 = c.S0;
            mp.WriteU32(c.SP + 16u, mix_0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            reset = true;
            clearVram = true;
        }
        else
        {
            mix_0 = c.S0;
            mp.WriteU32(c.SP + 16u, mix_0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            mix_1 = c.V1;
            // This is a signed compare, but V1 is in 0..7 here, so it matches an unsigned one.
            c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)4, c.V0, mix_1); }
            if (c.V0 == 0u)
            {
                c.V0 = 5u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                reset = c.V1 == c.V0;
                clearVram = false;
            }
            else
            {
                c.V0 = 5u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // For V1 of 0, 1 or 2, only 0 resets, and clearVram follows reset, so 0 behaves
                // exactly like 3.
                reset = c.V1 == 0u;
                clearVram = reset;
            }
        }
        if (reset)
        {
            if (clearVram)
            {
                // Arguments are A0 = 0x80010000 + 3340 = 0x80010D0C, A1 = 0x80050000 - 3136 =
                // 0x8004F3C0 and A2 = 0x80050000 - 3064 = 0x8004F408, the same block base later
                // held in S0.
                c.A0 = 2147549184u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                mix_0 = c.A0;
                c.A0 = c.A0 + 3340u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)3340, c.A0, mix_0); }
                c.A1 = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                mix_0 = c.A1;
                c.A1 = c.A1 - 3136u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)-3136), c.A1, mix_0); }
                c.A2 = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
                mix_0 = c.A2;
                c.A2 = c.A2 - 3064u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, unchecked((short)-3064), c.A2, mix_0); }
                // RA is loaded with the return address a jal here would leave, so callees that
                // save or read RA see a matching value.
                c.RA = 2147795692u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80048110(c, m);
            }
            // S0 = 0x8004F408 is the block base; being callee-saved, it stays valid across the
            // calls below and is the base for every later store.
            c.S0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            mix_0 = c.S0;
            c.S0 = c.S0 - 3064u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)-3064), c.S0, mix_0); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.A2 = 128u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.RA = 2147795716u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The call gets (block, 0, 128). The later calls get (block+16, 0xFFFFFFFF, 92) and
            // (block+108, 0xFFFFFFFF, 20); since 16 + 92 = 108 and 108 + 20 = 128, those two span
            // offsets 16..127 of the same range.
            func_8004F1A4(c, m);
            c.RA = 2147795724u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            ResetCallback_main(c, m);
            // The word at 0x8004F400 is masked to its low 24 bits before func_8004F1D4 gets it.
            // For example, 0x80123456 becomes 0x00123456.
            c.V0 = 16711680u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.A0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            c.A0 = mp.ReadU32(c.A0 - 3072u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 3072u, c.A0); }
            mix_0 = c.V0;
            c.V0 = c.V0 | 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, mix_0); }
            mix_0 = c.A0;
            mix_1 = c.V0;
            c.A0 = mix_0 & mix_1;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 2, c.A0, mix_0, mix_1); }
            c.RA = 2147795748u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8004F1D4(c, m);
            // The low byte of func_8004E8C0's V0 is stored at block offset 0. It indexes the
            // tables below, is ResetGraph's result, and SetGraphDebug later passes it as A2.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.RA = 2147795756u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8004E8C0(c, m);
            mix_0 = c.S0;
            // A0 stays at block+16 through the table loads below and is the first argument of the
            // next func_8004F1A4 call.
            c.A0 = c.S0 + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, (short)16, c.A0, mix_0); }
            mp.WriteU8(c.S0, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0, c.V0); }
            // Re-reading as a byte keeps the index in 0..255. Shifted by 2, it steps through
            // stride-4 tables at 0x8004F488 (0x80050000 - 2936) and 0x8004F494 (0x80050000 -
            // 2924). For byte 1, halfwords come from 0x8004F48C and 0x8004F498 and go to block
            // offsets 4 and 6.
            c.V0 = mp.ReadU8(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.V1 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            // Block offset 1 is always set to 1 on the reset path.
            mp.WriteU8(c.S0 + 1u, (byte)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 1u, c.V1); }
            mix_0 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, mix_0); }
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            mix_0 = c.V1;
            mix_1 = c.V0;
            c.V1 = mix_0 + mix_1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, mix_0, mix_1); }
            c.V1 = mp.ReadU16(c.V1 - 2936u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V1 - 2936u, c.V1); }
            c.V0 = mp.ReadU8(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.A1 = 4294967295u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            mix_0 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, mix_0); }
            mp.WriteU16(c.S0 + 4u, unchecked((ushort)c.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 4u, c.V1); }
            c.At = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            mix_0 = c.At;
            mix_1 = c.V0;
            c.At = mix_0 + mix_1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, mix_0, mix_1); }
            c.V0 = mp.ReadU16(c.At - 2924u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.At - 2924u, c.V0); }
            c.A2 = 92u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            mp.WriteU16(c.S0 + 6u, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 6u, c.V0); }
            c.RA = 2147795832u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8004F1A4(c, m);
            mix_0 = c.S0;
            c.A0 = c.S0 + 108u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, (short)108, c.A0, mix_0); }
            c.A1 = 4294967295u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = 20u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.RA = 2147795848u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8004F1A4(c, m);
            // V0 on return is the byte at block offset 0.
            c.V0 = mp.ReadU8(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        }
        else
        {
            // The non-reset path reads 0x8004F40A, which is block offset 2 and the byte
            // SetGraphDebug_main sets.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mp.ReadU8(c.V0 - 3062u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            mix_0 = c.V0;
            // This is an unsigned compare: values 0 and 1 skip the hook, and 2 or more call it.
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, mix_0); }
            if (c.V0 == 0u)
            {
                // The hook is the word at 0x8004F404, called with A0 = 0x80010000 + 3372 =
                // 0x80010D2C and A1 = the full mode. Dispatcher.Call resolves the address held in
                // V0 at run time.
                c.A0 = 2147549184u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                mix_0 = c.A0;
                c.A0 = c.A0 + 3372u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)3372, c.A0, mix_0); }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = mp.ReadU32(c.V0 - 3068u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 3068u, c.V0); }
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
                c.RA = 2147795912u;
                Dispatcher.Call(c, m, c.V0);
            }
            // This is a double indirection: the word at 0x8004F400 is a pointer, and the word 52
            // bytes past it is called with A0 = 1. Whatever V0 that call leaves becomes
            // ResetGraph's result on this path.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mp.ReadU32(c.V0 - 3072u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 3072u, c.V0); }
            c.V0 = mp.ReadU32(c.V0 + 52u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 52u, c.V0); }
            c.A0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 2147795940u;
            Dispatcher.Call(c, m, c.V0);
        }
        // The epilogue does not touch V0, so the result of either path reaches the caller.
        mix_0 = mp.ReadU32(c.SP + 24u);
        c.RA = mix_0;
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24u, c.RA); }
        mix_0 = mp.ReadU32(c.SP + 20u);
        c.S1 = mix_0;
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        mix_0 = mp.ReadU32(c.SP + 16u);
        c.S0 = mix_0;
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        mix_1 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, mix_1); }
    }

    // Function: SetGraphDebug
    [MethodImpl(MethodImplOptions.NoInlining)]
    static public void SetGraphDebug_main(CpuContext c, IMemory m)
    {
        var mp = (PSMemory)m;
        uint mix_0;
        // This builds a 24-byte frame holding S0 at SP+16 and RA at SP+20.
        mix_0 = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, mix_0); }
        // V1 = 0x80050000 - 3062 = 0x8004F40A, byte 2 of the block at 0x8004F408; V1-2 and V1+1
        // are block bytes 0 and 3.
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        mix_0 = c.V1;
        c.V1 = c.V1 - 3062u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)-3062), c.V1, mix_0); }
        mp.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
        mp.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        // The old byte is kept in callee-saved S0 so it survives the call; it is returned in V0 on
        // both paths.
        c.S0 = mp.ReadU8(c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(16); }
        // The store happens before the test, so a zero argument still clears the byte. The test
        // uses A0 & 255, so A0 = 0x100 stores 0 and takes the no-call path.
        mp.WriteU8(c.V1, unchecked((byte)c.A0));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1, c.A0); }
        mix_0 = c.A0;
        c.A0 = c.A0 & 255u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, (ushort)255, c.A0, mix_0); }
        // A level of zero returns the old value without calling the hook.
        if (c.A0 == 0u)
        {
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
        }
        else
        {
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The hook is the same word at 0x8004F404 that ResetGraph uses. Its arguments are A0 =
            // 0x80010000 + 3392 = 0x80010D40, A1 = the new level, A2 = block byte 0 and A3 = block
            // byte 3.
            c.V0 = mp.ReadU32(c.V0 - 3068u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 3068u, c.V0); }
            c.A1 = mp.ReadU8(c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
            c.A2 = mp.ReadU8(c.V1 - 2u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
            c.A3 = mp.ReadU8(c.V1 + 1u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
            c.A0 = 2147549184u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            mix_0 = c.A0;
            c.A0 = c.A0 + 3392u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)3392, c.A0, mix_0); }
            c.RA = 2147796032u;
            Dispatcher.Call(c, m, c.V0);
            // V0 is set from S0 again after the call because the callee may overwrite V0.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
        }
        // RA and S0 are reloaded and SP is raised by 24, leaving the old level in V0.
        mix_0 = mp.ReadU32(c.SP + 20u);
        c.RA = mix_0;
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
        mix_0 = mp.ReadU32(c.SP + 16u);
        c.S0 = mix_0;
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        mix_0 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, mix_0); }
    }
}
