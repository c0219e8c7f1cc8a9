/*
 * Reads a word of input bits from A0 on an emulated CPU context and turns them into calls through
 * the dispatcher, counter updates and flag writes in emulated memory, returning a status in V0.
 * Every step keeps the emulated registers in CpuContext and the memory behind PSMemory in sync,
 * and, when Pgxp.CpuTracking is on, repeats each register change to PgxpCpu with its register
 * number. The flags finished, playSound and reloadMode only steer the order of the blocks. A frame
 * of 32 bytes holds S0, S1 and RA across the body, and the epilogue restores them. Any dispatched
 * call that leaves RA at an unexpected value ends the method at once.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using Recompiled;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        /// <summary>
        /// A0 holds the input bit word and is changed as it is masked. The result in V0 is 0 when
        /// the two words compared at the start differ, 1 when A0 carries a bit under mask 1521
        /// while the word at base+20004 is not negative, and otherwise S0, which is 0 or 1. It
        /// writes the words at base+20000, base+20004 and base+20240, and calls func_80052C84,
        /// func_8003B10C, func_8001692C, func_80016CFC and dispatcher target 2147728368u.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003E150(CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The cast needs m to be a PSMemory instance; any other IMemory makes it throw
            // InvalidCastException before anything is read or written.
            var ps = (PSMemory)m;
            // 2147942400u is the base that every later absolute address in this method is formed
            // from, by adding or subtracting a fixed offset, so base-1844 means 2147942400u -
            // 1844u.
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
            c.V1 = ps.ReadU32(c.V1 - 1844u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.V1 - 1844u, c.V1);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32(c.V0 - 1676u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V0 - 1676u, c.V0);
            // Opens a frame of 32 bytes. S0, S1 and RA are saved at SP+16, SP+20 and SP+24 and
            // read back from the same slots in the epilogue, so these offsets must match the loads
            // at the end.
            var old = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, -32, c.SP, old);
            ps.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // S0 is the default result. It stays 0 unless a later branch sets it to 1, and it is
            // copied to V0 at the end of the main body.
            c.S0 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(16, 0, c.S0);
            ps.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            bool finished;
            // S1 is saved on both arms because the body below overwrites it. When the words at
            // base-1844 and base-1676 differ, V0 is set to 0 and finished skips every later block,
            // so the method returns 0 and touches nothing else.
            if (c.V1 == c.V0) {
                ps.WriteU32(c.SP + 20u, c.S1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(17, c.SP + 20u, c.S1);
                finished = false;
            } else {
                ps.WriteU32(c.SP + 20u, c.S1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(17, c.SP + 20u, c.S1);
                c.V0 = 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(2, 0, c.V0);
                finished = true;
            }
            if (!finished) {
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                c.V0 = ps.ReadU32(c.V0 + 20000u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.V0 + 20000u, c.V0);
                // When the word at base+20000 is zero, A0 is left unmasked. The constant loaded
                // here is only kept in V0.
                if (c.V0 == 0u) {
                    c.V0 = 4294966798u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 4294966798u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(3, c.V1);
                    c.V1 = ps.ReadU32(c.V1 + 19924u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, c.V1 + 19924u, c.V1);
                    // 4294966798u clears the bits of 497 (0x1F1) in A0. When the word at
                    // base+19924 is positive, 4294966271u also clears bit 1024. For example, A0 =
                    // 0x430 becomes 0x400 when that word is 0 or negative, and becomes 0 when it
                    // is positive.
                    if ((int)c.V1 <= 0) {
                        var t_80063E38 = c.A0;
                        var t_80063E3C = c.V0;
                        c.A0 = t_80063E38 & t_80063E3C;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Bitwise(4, 4, 2, c.A0, t_80063E38, t_80063E3C);
                    } else {
                        var t_80063E58 = c.A0;
                        var t_80063E5C = c.V0;
                        c.A0 = t_80063E58 & t_80063E5C;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Bitwise(4, 4, 2, c.A0, t_80063E58, t_80063E5C);
                        c.V0 = 4294966271u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        var t_80063E8C = c.A0;
                        var t_80063E90 = c.V0;
                        c.A0 = t_80063E8C & t_80063E90;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Bitwise(4, 4, 2, c.A0, t_80063E8C, t_80063E90);
                    }
                }
                // A3 keeps base+19692 after this load. The bit 32 branch below reuses it to build
                // the arguments for func_80052C84.
                c.A3 = 2147942400u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(7, c.A3);
                var old2 = c.A3;
                c.A3 = c.A3 + 19692u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(7, 7, 19692, c.A3, old2);
                c.V0 = ps.ReadU32(c.A3);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.A3, c.V0);
                var t_80063ED8 = c.A0;
                var t_80063ED8_2 = c.V0;
                // The word at base+19692 acts as an enable mask. Only A0 bits that are also set
                // there survive to the tests below.
                c.A0 = t_80063ED8 & t_80063ED8_2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Bitwise(4, 4, 2, c.A0, t_80063ED8, t_80063ED8_2);
                var t_80063EFC = c.A0;
                // Mask 1521 covers bits 1, 16, 32, 64, 128, 256 and 1024. A zero result sends
                // control to the else branch near the end of this block, where V0 = A0 & 1024 is
                // always 0 too, because 1024 is part of 1521.
                c.V0 = c.A0 & 1521u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(2, 4, 1521, c.V0, t_80063EFC);
                if (c.V0 != 0u) {
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(3, c.V1);
                    c.V1 = ps.ReadU32(c.V1 + 20004u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, c.V1 + 20004u, c.V1);
                    // A negative counter at base+20004 skips the whole action chain. V0 = A0 &
                    // 1024 then carries on into the bit 1024 block below, with finished still
                    // false.
                    if ((int)c.V1 < 0) {
                        var t_80063F30 = c.A0;
                        c.V0 = c.A0 & 1024u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Andi(2, 4, 1024, c.V0, t_80063F30);
                    } else {
                        var t_80063F5C = c.A0;
                        c.V0 = c.A0 & 1024u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Andi(2, 4, 1024, c.V0, t_80063F5C);
                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        c.V0 = ps.ReadU32(c.V0 - 2384u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, c.V0 - 2384u, c.V0);
                        // The counter at base+20004 is lowered by one only when the word at
                        // base-2384 is zero. Both arms then test bit 16 so that the chain below
                        // starts from the same V0.
                        if (c.V0 != 0u) {
                            var t_80063F8C = c.A0;
                            c.V0 = c.A0 & 16u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Andi(2, 4, 16, c.V0, t_80063F8C);
                        } else {
                            var t_80063FB0 = c.A0;
                            c.V0 = c.A0 & 16u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Andi(2, 4, 16, c.V0, t_80063FB0);
                            var src = c.V1;
                            c.V0 = c.V1 - 1u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 3, -1, c.V0, src);
                            c.At = 2147942400u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(1, c.At);
                            ps.WriteU32(c.At + 20004u, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.At + 20004u, c.V0);
                            var t_80063FF4 = c.A0;
                            c.V0 = c.A0 & 16u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Andi(2, 4, 16, c.V0, t_80063FF4);
                        }
                        // The bits are checked in a fixed priority: 16, 32, 64, 128, 256, 1024.
                        // Only the first set bit acts. Each test also computes the next bit's mask
                        // into V0 ahead of time, which is why both arms of each test do the same
                        // AND.
                        bool playSound = false;
                        if (c.V0 == 0u) {
                            var t_80064010 = c.A0;
                            c.V0 = c.A0 & 32u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Andi(2, 4, 32, c.V0, t_80064010);
                        } else {
                            var t_80063FD0 = c.A0;
                            c.V0 = c.A0 & 32u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Andi(2, 4, 32, c.V0, t_80063FD0);
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                            c.V0 = ps.ReadU32(c.V0 + 20004u);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(2, c.V0 + 20004u, c.V0);
                            // The counter is read again after the possible decrement above. A
                            // counter that is not negative selects argument 25 for the dispatch,
                            // and a negative one selects 31.
                            if ((int)c.V0 >= 0) {
                                c.A0 = 25u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(4, c.A0);
                            } else {
                                c.A0 = 25u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(4, c.A0);
                                c.A0 = 31u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(4, c.A0);
                            }
                            playSound = true;
                        }
                        if (!playSound) {
                            if (c.V0 == 0u) {
                                var src2 = c.A3;
                                // A1 = base+19692-44 and A3 = base+19692+628. A0 is the byte at
                                // offset 31 of the structure whose address is stored at base+9340,
                                // and A2 is 4. After func_80052C84 returns, A0 is set to 7 for the
                                // shared dispatch.
                                c.A1 = c.A3 - 44u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Addi(5, 7, -44, c.A1, src2);
                            } else {
                                var src3 = c.A3;
                                c.A1 = c.A3 - 44u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Addi(5, 7, -44, c.A1, src3);
                                c.V0 = 2147942400u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lui(2, c.V0);
                                c.V0 = ps.ReadU32(c.V0 + 9340u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.V0 + 9340u, c.V0);
                                c.A2 = 4u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(6, c.A2);
                                c.A0 = ps.ReadU8((c.V0 + 31u));
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Invalidate(4);
                                var src4 = c.A3;
                                c.A3 = c.A3 + 628u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Addi(7, 7, 628, c.A3, src4);
                                c.RA = 2147738188u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(31, c.RA);
                                func_80052C84(c, m);
                                c.A0 = 7u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(4, c.A0);
                                playSound = true;
                            }
                        }
                        if (!playSound) {
                            var t_800640A4 = c.A0;
                            c.V0 = c.A0 & 64u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Andi(2, 4, 64, c.V0, t_800640A4);
                            if (c.V0 == 0u) {
                                var t_800640F0 = c.A0;
                                c.V0 = c.A0 & 128u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Andi(2, 4, 128, c.V0, t_800640F0);
                            } else {
                                var t_800640C8 = c.A0;
                                c.V0 = c.A0 & 128u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Andi(2, 4, 128, c.V0, t_800640C8);
                                // With bit 64 set, V0 already holds A0 & 128 for the skipped next
                                // test, and the shared dispatch is made with argument 27.
                                c.A0 = 27u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(4, c.A0);
                                playSound = true;
                            }
                        }
                        if (!playSound) {
                            if (c.V0 == 0u) {
                                var t_80064120 = c.A0;
                                c.V0 = c.A0 & 256u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Andi(2, 4, 256, c.V0, t_80064120);
                            } else {
                                var t_800640F8 = c.A0;
                                c.V0 = c.A0 & 256u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Andi(2, 4, 256, c.V0, t_800640F8);
                                // With bit 256 set, the shared dispatch is made with argument 22.
                                // Bit 128 selects 28 on the same pattern.
                                c.A0 = 28u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(4, c.A0);
                                playSound = true;
                            }
                        }
                        if (!playSound) {
                            if (c.V0 == 0u) {
                                var t_80064150 = c.A0;
                                c.V0 = c.A0 & 1024u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Andi(2, 4, 1024, c.V0, t_80064150);
                            } else {
                                var t_80064128 = c.A0;
                                c.V0 = c.A0 & 1024u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Andi(2, 4, 1024, c.V0, t_80064128);
                                c.A0 = 22u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(4, c.A0);
                                playSound = true;
                            }
                        }
                        if (!playSound) {
                            if (c.V0 == 0u) {
                                // When no bit from 16 to 1024 is set, argument 14 is dispatched.
                                // That case also covers input where bit 1 is the only bit under
                                // mask 1521.
                                c.A0 = 14u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(4, c.A0);
                                playSound = true;
                            } else {
                                c.A0 = 14u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(4, c.A0);
                                // Bit 1024 is the only case that dispatches inline with argument
                                // 29. playSound stays false, so the shared dispatch below is not
                                // repeated for this case.
                                c.A0 = 29u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(4, c.A0);
                                c.RA = 2147738264u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(31, c.RA);
                                Dispatcher.Call(c, m, 2147728368u);
                                // The dispatcher may leave RA different from the return point
                                // stored just before the call. In that case the method returns at
                                // once, and the saved S0, S1, RA and SP are not restored.
                                if (c.RA != 2147738264u)
                                    return;
                                c.V0 = 2147942400u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lui(2, c.V0);
                                c.V0 = ps.ReadU32(c.V0 + 20316u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.V0 + 20316u, c.V0);
                                // Reads a pointer from base+20316, then the word it points to.
                                // When that word is nonzero and the word at base-2384 is zero, the
                                // counter at base+20004 is set to -1. That sends later calls down
                                // the negative-counter path.
                                c.V0 = ps.ReadU32((c.V0 + 0u));
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.V0 + 0u, c.V0);
                                if (c.V0 != 0u) {
                                    c.V0 = 2147942400u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(2, c.V0);
                                    c.V0 = ps.ReadU32(c.V0 - 2384u);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lw(2, c.V0 - 2384u, c.V0);
                                    if (c.V0 != 0u) {
                                        c.V0 = 4294967295u;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Const(2, c.V0);
                                    } else {
                                        c.V0 = 4294967295u;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Const(2, c.V0);
                                        c.At = 2147942400u;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Lui(1, c.At);
                                        ps.WriteU32(c.At + 20004u, c.V0);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Sw(2, c.At + 20004u, c.V0);
                                    }
                                }
                            }
                        }

                        // The single shared dispatch for the bits 16 to 256 and for the fallback,
                        // with A0 holding the argument chosen above.
                        if (playSound) {
                            c.RA = 2147738336u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(31, c.RA);
                            Dispatcher.Call(c, m, 2147728368u);
                            if (c.RA != 2147738336u)
                                return;
                        }

                        c.V1 = 2147942400u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(3, c.V1);
                        var src5 = c.V1;
                        c.V1 = c.V1 + 20000u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(3, 3, 20000, c.V1, src5);
                        c.V0 = ps.ReadU32(c.V1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, c.V1, c.V0);
                        var src6 = c.V0;
                        // The word at base+20000 is raised to at least 90, compared as a signed
                        // value: 40 becomes 90, while 90 or 120 stays unchanged.
                        c.V0 = (int)c.V0 < 90 ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Slti(2, 2, 90, c.V0, src6);
                        if (c.V0 == 0u) {
                            c.V0 = 90u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, c.V0);
                        } else {
                            c.V0 = 90u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, c.V0);
                            ps.WriteU32(c.V1, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.V1, c.V0);
                        }
                        // Returns 1 without running the bit 1024, bit 15 or flag blocks below.
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        finished = true;
                    }
                } else {
                    var t_80064030 = c.A0;
                    c.V0 = c.A0 & 1024u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 4, 1024, c.V0, t_80064030);
                }
            }
            if (!finished) {
                if (c.V0 == 0u) {
                    var t_80064044 = c.A0;
                    // S1 keeps bits 10 to 15 of A0 (mask 64512, 0xFC00), so the later tests of
                    // bits 32768, 2048 and 8192 read this copy rather than A0.
                    c.S1 = c.A0 & 64512u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(17, 4, 64512, c.S1, t_80064044);
                } else {
                    var t_80064038 = c.A0;
                    c.S1 = c.A0 & 64512u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(17, 4, 64512, c.S1, t_80064038);
                    c.S0 = 2147942400u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(16, c.S0);
                    var src7 = c.S0;
                    c.S0 = c.S0 + 20004u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(16, 16, 20004, c.S0, src7);
                    c.V0 = ps.ReadU32(c.S0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, c.S0, c.V0);
                    // S0 holds the address base+20004 here. While that counter is not negative,
                    // func_8003B10C is called, the counter may be lowered by one, base+20000 is
                    // raised to 90 if it is lower, and argument 29 is dispatched.
                    if ((int)c.V0 >= 0) {
                        c.RA = 2147738420u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        func_8003B10C(c, m);
                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        c.V0 = ps.ReadU32(c.V0 - 2384u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, c.V0 - 2384u, c.V0);
                        if (c.V0 == 0u) {
                            // The counter is read again after func_8003B10C, in case that call
                            // changed it. It is lowered only when the word at base-2384 is zero.
                            c.V0 = ps.ReadU32(c.S0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(2, c.S0, c.V0);
                            var src8 = c.V0;
                            c.V0 = c.V0 - 1u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 2, -1, c.V0, src8);
                            ps.WriteU32(c.S0, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S0, c.V0);
                        }
                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        c.V0 = ps.ReadU32(c.V0 + 20000u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, c.V0 + 20000u, c.V0);
                        var src9 = c.V0;
                        c.V0 = (int)c.V0 < 90 ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Slti(2, 2, 90, c.V0, src9);
                        if (c.V0 == 0u) {
                            c.V0 = 90u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, c.V0);
                        } else {
                            c.V0 = 90u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, c.V0);
                            c.At = 2147942400u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(1, c.At);
                            ps.WriteU32(c.At + 20000u, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.At + 20000u, c.V0);
                        }
                        c.A0 = 29u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(4, c.A0);
                        c.RA = 2147738496u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        Dispatcher.Call(c, m, 2147728368u);
                        if (c.RA != 2147738496u)
                            return;
                    }
                    // S0 becomes 1 whenever bit 1024 reached this block, whether or not the
                    // counter allowed the calls above.
                    c.S0 = 1u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(16, c.S0);
                }
                var t_800640D8 = c.S1;
                // Bit 15 of S1 starts a sequence: dispatch with argument 12, then func_8001692C
                // with A0 = base+20040 and A1 = 2048, then func_80016CFC with A0 = base+20040-148
                // and A1 = base+20040. Both arms leave V0 = S1 & 2048 for the next test.
                c.V0 = c.S1 & 32768u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(2, 17, 32768, c.V0, t_800640D8);
                if (c.V0 == 0u) {
                    var t_800640F8_2 = c.S1;
                    c.V0 = c.S1 & 2048u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 17, 2048, c.V0, t_800640F8_2);
                } else {
                    var t_800640E0 = c.S1;
                    c.V0 = c.S1 & 2048u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 17, 2048, c.V0, t_800640E0);
                    c.A0 = 12u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(4, c.A0);
                    c.RA = 2147738520u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    Dispatcher.Call(c, m, 2147728368u);
                    if (c.RA != 2147738520u)
                        return;
                    c.S0 = 2147942400u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(16, c.S0);
                    var src10 = c.S0;
                    c.S0 = c.S0 + 20040u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(16, 16, 20040, c.S0, src10);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = 2048u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(5, c.A1);
                    c.RA = 2147738540u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    func_8001692C(c, m);
                    var src11 = c.S0;
                    // A0 = base+19892 and A1 = base+20040 for func_80016CFC. S0 must still hold
                    // base+20040 after func_8001692C, and it is overwritten with the result flag
                    // only after this call.
                    c.A0 = c.S0 - 148u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 16, -148, c.A0, src11);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 2147738552u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    func_80016CFC(c, m);
                    c.S0 = 1u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(16, c.S0);
                    var t_8000641C = c.S1;
                    c.V0 = c.S1 & 2048u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 17, 2048, c.V0, t_8000641C);
                }
                // Compares the word at base+19768 with 17. With bit 2048 clear and the word equal
                // to 17, argument 15 is dispatched. With bit 2048 set and the word not 17,
                // argument 17 is dispatched and the result is set to 1. All other cases skip both
                // calls.
                bool reloadMode = false;
                if (c.V0 == 0u) {
                    c.V0 = 17u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(3, c.V1);
                    c.V1 = ps.ReadU32(c.V1 + 19768u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, c.V1 + 19768u, c.V1);
                    if (c.V1 != c.V0) {
                        c.V0 = 44u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 44u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        c.A0 = 15u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(4, c.A0);
                        c.RA = 2147738632u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        Dispatcher.Call(c, m, 2147728368u);
                        if (c.RA != 2147738632u)
                            return;
                        reloadMode = true;
                    }
                } else {
                    c.V0 = 17u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(3, c.V1);
                    c.V1 = ps.ReadU32(c.V1 + 19768u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, c.V1 + 19768u, c.V1);
                    if (c.V1 == c.V0) {
                        c.V0 = 44u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 44u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        c.A0 = 17u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(4, c.A0);
                        c.RA = 2147738596u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        Dispatcher.Call(c, m, 2147728368u);
                        if (c.RA != 2147738596u)
                            return;
                        c.S0 = 1u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(16, c.S0);
                        reloadMode = true;
                    }
                }
                // After either dispatch the word at base+19768 is read again, because the call may
                // have changed it. The compare below then uses the fresh value against 44.
                if (reloadMode) {
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(3, c.V1);
                    c.V1 = ps.ReadU32(c.V1 + 19768u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, c.V1 + 19768u, c.V1);
                    c.V0 = 44u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                }

                // When the word at base+19768 equals 44, base+20240 is left alone. The AND on this
                // arm only sets V0, which is then replaced.
                if (c.V1 == c.V0) {
                    var t_80064460 = c.S1;
                    c.V0 = c.S1 & 8192u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 17, 8192, c.V0, t_80064460);
                } else {
                    var t_80064478 = c.S1;
                    c.V0 = c.S1 & 8192u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 17, 8192, c.V0, t_80064478);
                    // Otherwise base+20240 records bit 13 of the input: 1 when bit 8192 is set in
                    // S1, 0 when it is clear.
                    if (c.V0 == 0u) {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(1, c.At);
                        ps.WriteU32(c.At + 20240u, 0u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(0, c.At + 20240u, 0u);
                    } else {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(1, c.At);
                        ps.WriteU32(c.At + 20240u, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.At + 20240u, c.V0);
                    }
                }
                // The result in V0 is S0: 1 if bit 1024, bit 15 or the bit 2048 dispatch set it,
                // and 0 otherwise.
                c.V0 = c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(2, 16, c.V0);
            }

            // Restores RA, S1 and S0 from their frame slots and releases the 32 bytes. Every path
            // reaches this point except the early returns after a dispatched call that changed RA.
            c.RA = ps.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = ps.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            var old3 = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 32, c.SP, old3);
        }
    }
}
