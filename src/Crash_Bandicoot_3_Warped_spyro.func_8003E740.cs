/*
 * Steps a wrapping slot counter at 0x8007_0000 - 1672 through the values 0 to 8, looking for the
 * next slot whose entry is nonzero, and passes that slot's table word to the routine at
 * 0x8003_BBF0. For each candidate slot, the counter indexes a word table at 0x8006_5AF0. That word
 * is an offset into a byte array at 0x8006_6300. The byte is a word index into a block whose base
 * pointer is stored at 0x8007_2620, and the word 0x38 bytes past that index is tested. If the
 * counter returns to its starting value and that slot also tests zero, the halfword 10000 is
 * stored at 0x8007_0000 - 2148 and the call is skipped.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Builds a 24-byte stack frame only to save RA, because the routine makes a nested call
    /// through the dispatcher.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003E740(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        {
            uint _u0 = c.SP;
            c.SP -= 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, _u0);
        }
        c.A0 = 0x8006_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        {
            uint _u1 = c.A0;
            c.A0 += 0x5AF0u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x5AF0u), c.A0, _u1);
        }
        c.A1 = 0x8006_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        {
            uint _u2 = c.A1;
            c.A1 += 0x6300u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x6300u), c.A1, _u2);
        }
        c.A2 = 0x8007_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        // The counter's value on entry is kept in A2, so the loop can tell when every slot has
        // been tried.
        c.A2 = mem.ReadU32(c.A2 - 1672u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 1672u, c.A2);
        c.V1 = 0x8007_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The block base pointer is read once and is not re-read inside the loop.
        c.V1 = mem.ReadU32(c.V1 + 0x2620u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x2620u, c.V1);
        // 0x2710 is 10000, the halfword written on the path where no slot is found.
        c.A3 = 0x2710u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        do
        {
            // Interrupts are polled on every pass, since the loop can run up to nine times.
            Interrupts.Poll(c, m);
            c.V0 = 0x8007_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 1672u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1672u, c.V0);
            {
                uint _u3 = c.V0;
                c.V0 += 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1u), c.V0, _u3);
            }
            c.At = 0x8007_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 1672u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1672u, c.V0);
            {
                uint _u4 = c.V0;
                // A signed compare against 9 resets the counter to 0, so it cycles through 0 to 8;
                // from 8 the next value is 0.
                c.V0 = ((int)c.V0 < 9) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)9), c.V0, _u4);
            }
            if (c.V0 == 0)
            {
                c.At = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At - 1672u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1672u, 0u);
            }
            c.V0 = 0x8007_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 1672u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1672u, c.V0);
            // The counter has come full circle. For example, starting at 3, the loop tests 4, 5,
            // 6, 7, 8, 0, 1 and 2, then reaches 3 here, so this slot is the last one tried.
            if (c.V0 == c.A2)
            {
                {
                    uint _u5 = c.V0;
                    c.V0 <<= 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _u5);
                }
                {
                    uint _u6 = c.V0;
                    uint _u7 = c.A0;
                    c.V0 = _u6 + _u7;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _u6, _u7);
                }
                // This is the same lookup as the regular path: the word at A0 + counter*4, the
                // byte at that word + A1, then the word at V1 + byte*4 + 0x38.
                c.V0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                {
                    uint _u8 = c.V0;
                    uint _u9 = c.A1;
                    c.V0 = _u8 + _u9;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, _u8, _u9);
                }
                c.V0 = mem.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                {
                    uint _u10 = c.V0;
                    c.V0 <<= 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _u10);
                }
                {
                    uint _u11 = c.V0;
                    uint _u12 = c.V1;
                    c.V0 = _u11 + _u12;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _u11, _u12);
                }
                c.V0 = mem.ReadU32(c.V0 + 0x38u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x38u, c.V0);
                // A nonzero word on the last slot still leads to the call below with that slot.
                if (c.V0 != 0) break;
                c.At = 0x8007_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // When no slot is nonzero, 10000 is stored and the routine jumps straight to its
                // epilogue without the call.
                mem.WriteU16(c.At - 2148u, (ushort)c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.At - 2148u, c.A3);
                goto L_8003E848;
            }
            {
                uint _u13 = c.V0;
                c.V0 <<= 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _u13);
            }
            {
                uint _u14 = c.V0;
                uint _u15 = c.A0;
                c.V0 = _u14 + _u15;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _u14, _u15);
            }
            // Regular path: the slot's word is looked up, and a zero result keeps the loop going
            // to the next slot.
            c.V0 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            {
                uint _u16 = c.V0;
                uint _u17 = c.A1;
                c.V0 = _u16 + _u17;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, _u16, _u17);
            }
            c.V0 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            {
                uint _u18 = c.V0;
                c.V0 <<= 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _u18);
            }
            {
                uint _u19 = c.V0;
                uint _u20 = c.V1;
                c.V0 = _u19 + _u20;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _u19, _u20);
            }
            c.V0 = mem.ReadU32(c.V0 + 0x38u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x38u, c.V0);
        }
        while (c.V0 == 0);
        c.V0 = 0x8007_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The counter is reloaded because V0 now holds the tested word. The counter is then scaled
        // by 4 to fetch the slot's table word as the call argument in A0.
        c.V0 = mem.ReadU32(c.V0 - 1672u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1672u, c.V0);
        {
            uint _u21 = c.V0;
            c.V0 <<= 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _u21);
        }
        c.At = 0x8006_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        {
            uint _u22 = c.At;
            uint _u23 = c.V0;
            c.At = _u22 + _u23;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, _u22, _u23);
        }
        c.A0 = mem.ReadU32(c.At + 0x5AF0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.At + 0x5AF0u, c.A0);
        // RA is set to the address just past the call, so the callee returns into the epilogue
        // below.
        c.RA = 0x8003_E848u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Dispatcher.Call(c, m, 0x8003_BBF0u);
        // If the callee leaves RA at any other address, this routine exits at once and skips its
        // own RA restore and stack pop.
        if (c.RA != 0x8003_E848u) return;
    L_8003E848:
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        {
            uint _u24 = c.SP;
            c.SP += 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, _u24);
        }
        return;
    }
}
