/*
 * Four routines over a CpuContext register set and an IMemory, each mirroring its register
 * arithmetic into PgxpCpu when Pgxp.CpuTracking is on. func_8004AD10 and func_8004AD48 share the
 * base address 0x8006D270 and a second slot 240 bytes above it. The first turns an address in A0
 * into a code in V0, and the second turns the 0xF0 bits of A0 into one of the two slot addresses.
 * func_8004AD68 stores two code addresses into memory words, the first being func_8004AD8C's own
 * entry. func_8004AD8C reads bytes from a structure at A0, then calls _padCmdParaMode_main, an
 * indirect target, _padSendAtLoadInfo_main, or nothing.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Searches the slots base and base+240 for the address in A0, returning 16 in V0 for the
        /// first slot, 32 for the second, and 0xFF when neither matches. A1 counts the slots
        /// checked and A2 holds the next code, so the search ends when A1 reaches 2. Example: A0 =
        /// 0x8006D360 misses on the first pass and gives V0 = 32 on the second.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004AD10(CpuContext c, IMemory m)
        {
            uint prev;
            c.A1 = 0x00000000;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = 0x00000010;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // V1 = 0x80070000 - 11664 = 0x8006D270, the first slot address.
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            prev = c.V1;
            c.V1 -= 11664;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -11664, c.V1, prev);
            while (true)
            {
                Interrupts.Poll(c, m);
                if (c.A0 == c.V1)
                {
                    c.V0 = c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
                    return;
                }
                c.V0 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
                prev = c.A2;
                c.A2 += 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 16, c.A2, prev);
                prev = c.A1;
                c.A1 += 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, prev);
                c.V0 = c.A1; c.V0 = c.V0 < 2? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 2, c.V0, c.A1);
                if (c.V0 == 0) break;
                prev = c.V1;
                c.V1 += 240;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 240, c.V1, prev);
            }
            // Reached only after both slots miss. V1 ends at base+480, A1 at 2 and A2 at 48, and
            // V0 is overwritten with the no-match code 0xFF.
            prev = c.V1;
            c.V1 += 240;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 240, c.V1, prev);
            c.V0 = 0x000000FF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }

        /// <summary>
        /// Returns in V0 the slot address for A0: base 0x8006D270 when A0 &amp; 0xF0 is zero,
        /// otherwise base+240. A0 itself is left holding the masked value. Example: A0 = 0x21 masks
        /// to 0x20, which is nonzero, so V0 = 0x8006D360. A0 = 0x0F masks to 0 and gives the base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004AD48(CpuContext c, IMemory m)
        {
            uint prev;
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 -= 11664;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -11664, c.V0, prev);
            prev = c.A0;
            c.A0 &= 240;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 240, c.A0, prev);
            if (c.A0 != 0)
            {
                prev = c.V0;
                c.V0 += 240;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 240, c.V0, prev);
            }
        }

        /// <summary>
        /// Writes 0x80050000 - 21108 = 0x8004AD8C, the entry of func_8004AD8C below, to the word at
        /// 0x80070000 - 11868 = 0x8006D1A4. It also writes 0x80050000 - 20080 = 0x8004B190 to
        /// 0x8006D1BC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004AD68(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            uint prev;
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 -= 21108;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -21108, c.V0, prev);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At - 11868, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 11868, c.V0);
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 -= 20080;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -20080, c.V0, prev);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At - 11844, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 11844, c.V0);
        }

        /// <summary>
        /// Picks an action from bytes in the structure at A0 and returns with SP and RA restored.
        /// The 24-byte frame keeps RA at SP+16 because every callee path overwrites RA. When not
        /// overridden, the byte at A0+70 decides: 1 calls _padCmdParaMode_main with A1 = 1, 0xFE
        /// calls it with A1 = 0, 0 and 0xFF do nothing, and any other value takes the sendInfo
        /// path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004AD8C(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            uint prev;
            bool modeOff = false;
            bool sendInfo = false;
            prev = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, prev);
            ps.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // The word at A0+60 is followed as a pointer. A first byte of 0xF3 together with a
            // zero byte at A0+232 forces the A1 = 0 call without reading A0+70.
            c.V0 = ps.ReadU32(c.A0 + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 60, c.V0);
            c.V1 = ps.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 0x000000F3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if(c.V1 == c.V0) {
                c.V0 = ps.ReadU8(c.A0 + 232);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                modeOff = c.V0 == 0;
            }
            if (!modeOff) {
                c.V1 = ps.ReadU8(c.A0 + 70);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 0x00000001;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if(c.V1 == c.V0) {
                    // V0 is 1 here because V1 was just found equal to 1; the callee gets it along
                    // with A1 = 1.
                    c.V0 = c.V1; c.V0 = c.V0 < 2? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, c.V1);
                    c.A1 = 0x00000001;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 0x8004AE04;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    _padCmdParaMode_main(c, m);
                }
                else {
                    // The byte read gives V1 in 0..255, so V0 = 1 here means V1 is 0, the only
                    // value below 2 left after the test for 1.
                    c.V0 = c.V1; c.V0 = c.V0 < 2? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, c.V1);
                    if(c.V0 == 0) {
                        c.V0 = 0x000000FE;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if(c.V1 == c.V0) {
                            c.V0 = 0x000000FF;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            modeOff = true;
                        }
                        else {
                            c.V0 = 0x000000FF;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            sendInfo = c.V1 != c.V0;
                        }
                    }
                    else {
                        c.V0 = 0x000000FE;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // With V1 = 0 this leaves sendInfo false, so no call follows.
                        sendInfo = c.V1 != 0;
                    }
                }
            }
            if (modeOff) {
                c.A1 = 0x00000000;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.RA = 0x8004AE14;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                _padCmdParaMode_main(c, m);
            }
            else if (sendInfo) {
                // A nonzero word at A0+20 is a code address, called through Dispatcher with RA set
                // to the return point. Zero falls back to _padSendAtLoadInfo_main. A0 still holds
                // its entry value for either callee.
                c.V0 = ps.ReadU32(c.A0 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 20, c.V0);
                if(c.V0 != 0) {
                    c.RA = 0x8004AE34;
                    Dispatcher.Call(c, m, c.V0);
                }
                else {
                    c.RA = 0x8004AE44;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    _padSendAtLoadInfo_main(c, m);
                }
            }
            c.RA = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            prev = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, prev);
        }
    }
}
