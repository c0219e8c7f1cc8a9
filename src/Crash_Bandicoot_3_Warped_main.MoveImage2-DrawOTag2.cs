using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MoveImage2(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Opens a 32-byte frame. S0, S1, S2 and RA are saved at SP+16, +20, +24 and +28 and
        // restored from the same slots at the end, so the calls below may clobber them.
        uint t = c.SP;
        c.SP = c.SP - 32u;
        // Each Pgxp block replays the operation just before it into the precision tracker, but
        // only while tracking is on. This keeps the tracker's view of each register in step with
        // the value computed.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, t);
        }
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        // The inputs move into saved registers because the calls below overwrite A0–A2. S0 keeps
        // the first input, which is a pointer read from later, S2 keeps the second and S1 keeps
        // the third.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 6, c.S1); }
        // A0 is built as 0x80010000 plus 3608 and A1 gets the first input. Both are passed to
        // func_8004C668.
        c.A0 = 2147549184u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        t = c.A0;
        c.A0 = c.A0 + 3608u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, unchecked((short)3608), c.A0, t);
        }
        mem.WriteU32(c.SP + 28u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28u, c.RA); }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
        // RA is loaded with a fixed return address before each direct call.
        c.RA = 2147807084u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8004C668(c, m);
        // VSync_main is called with A0 = 0xFFFFFFFF. Its return value in V0 is used just below.
        c.A0 = 4294967295u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.RA = 2147807092u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        VSync_main(c, m);
        // V1 becomes the pointer stored at 0x80060000 - 2836. The word it points to is the status
        // word tested at the top of the wait loop.
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        t = mem.ReadU32(c.V1 - 2836u);
        c.V1 = t;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.V1 - 2836u, c.V1);
        }
        // The value returned by VSync_main plus 240 is stored at 0x80060000 - 2796, and the word
        // at 0x80060000 - 2792 is cleared. For example, a return of 1000 stores 1240.
        t = c.V0;
        c.V0 = c.V0 + 240u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, unchecked((short)240), c.V0, t);
        }
        c.At = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU32(c.At - 2796u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 2796u, c.V0); }
        c.At = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU32(c.At - 2792u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At - 2792u, 0u); }

        var t5 = mem.ReadU32(c.V1);
        c.V0 = t5;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V1, c.V0);
        }
        // Mask 0x01000000 selects bit 24 of the status word.
        c.V1 = 16777216u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        var failed = false;
        // The loop exits normally only when bit 24 of the status word is clear and bit 26 of the
        // word reached through the pointer at 0x80060000 - 2848 is set. On any other pass it polls
        // interrupts and calls func_8004EB80. A nonzero reply from that call ends the loop with V0
        // = 0xFFFFFFFF and skips everything up to the epilogue.
        while (true) {
            var t488 = c.V0;
            var t489 = c.V1;
            c.V0 = t488 & t489;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(2, 2, 3, c.V0, t488, t489);
            }
            if (c.V0 == 0u) {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

                t5 = mem.ReadU32(c.V0 - 2848u);
                c.V0 = t5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 - 2848u, c.V0);
                }
                t5 = mem.ReadU32(c.V0);
                c.V0 = t5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0, c.V0);
                }
                // Mask 0x04000000 selects bit 26.
                c.V1 = 67108864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                var t498 = c.V0;
                var t499 = c.V1;
                c.V0 = t498 & t499;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 3, c.V0, t498, t499);
                }
                if (c.V0 != 0u) break;
            }
            // Interrupts are polled once on every pass that did not exit, before func_8004EB80 is
            // consulted.
            Interrupts.Poll(c, m);
            c.RA = 2147807140u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8004EB80(c, m);
            if (c.V0 != 0u) {
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                failed = true;
                break;
            }
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The status word is reloaded through the pointer global on every pass, so a new value
            // in that global takes effect on the next pass.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            t5 = mem.ReadU32(c.V0 - 2836u);
            c.V0 = t5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 - 2836u, c.V0);
            }
            t5 = mem.ReadU32(c.V0);
            c.V0 = t5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0, c.V0);
            }
            c.V1 = 16777216u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
        }
        if (!failed) {
            // DMACallback_main gets A0 = 2 and A1 = 0x80050000 - 3716.
            c.A1 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            t = c.A1;
            c.A1 = c.A1 - 3716u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5, unchecked((short)-3716), c.A1, t);
            }
            c.A0 = 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 2147807228u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            DMACallback_main(c, m);

            // The halfword at S0+4 is sign-extended. If it is zero, the function goes straight to
            // the epilogue with V0 = 0xFFFFFFFF and no indirect call is made. The halfword at S0+6
            // is checked the same way below.
            t = (uint)(short)mem.ReadU16(c.S0 + 4u);
            c.V0 = t;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S0 + 4u, c.V0);
            }
            if (c.V0 == 0u) {
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                t = (uint)(short)mem.ReadU16(c.S0 + 6u);
                c.V0 = t;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S0 + 6u, c.V0);
                }
                if (c.V0 != 0u) {
                    // Packs the third input into the high 16 bits and the low 16 bits of the
                    // second input below it. For example, third = 3 and second = 0x12345 gives
                    // 0x00032345.
                    var t520 = c.S1;
                    c.V0 = c.S1 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 17, 16, c.V0, t520);
                    }
                    var t527 = c.S2;
                    c.V1 = c.S2 & 65535u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(3, 18, unchecked((ushort)65535), c.V1, t527);
                    }
                    var t528 = c.V0;
                    var t529 = c.V1;
                    c.V0 = t528 | t529;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(2, 2, 3, c.V0, t528, t529);
                    }
                    // The block at A0 = 0x80060000 - 2904 is filled as follows: the word at S0
                    // goes to +0, the packed word to +4, and the word at S0+4 (both halfwords just
                    // checked) to +8.
                    c.A1 = mem.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(5, c.S0, c.A1);
                    }
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }

                    // V1 is the table pointer read from 0x80060000 - 3072. The word at offset 24
                    // of that table is the function called below.
                    t5 = mem.ReadU32(c.V1 - 3072u);
                    c.V1 = t5;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.V1 - 3072u, c.V1);
                    }
                    c.A0 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    var t545 = c.A0;
                    c.A0 = c.A0 - 2904u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 4, unchecked((short)-2904), c.A0, t545);
                    }
                    mem.WriteU32(c.A0 + 4u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 4u, c.V0); }
                    mem.WriteU32(c.A0, c.A1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.A0, c.A1); }

                    t5 = mem.ReadU32(c.S0 + 4u);
                    c.V0 = t5;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S0 + 4u, c.V0);
                    }
                    mem.WriteU32(c.A0 + 8u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 8u, c.V0); }

                    t5 = mem.ReadU32(c.V1 + 24u);
                    c.V0 = t5;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V1 + 24u, c.V0);
                    }
                    // A0 moves back 8 bytes. The callee therefore receives 0x80060000 - 2912,
                    // which is 8 bytes before the first word written, not the start of the block.
                    var t556 = c.A0;
                    c.A0 = c.A0 - 8u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 4, unchecked((short)-8), c.A0, t556);
                    }
                    c.RA = 2147807332u;
                    Dispatcher.Call(c, m, c.V0);
                    // After the indirect call V0 is set to 0. This is the only path in this method
                    // that returns 0.
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                } else {
                    var t521 = c.S1;
                    c.V0 = c.S1 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 17, 16, c.V0, t521);
                    }
                    c.V0 = 4294967295u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
            }
        }
        // The epilogue restores the four saved registers and releases the frame. Every path
        // reaches it, including the early exit from the wait loop.
        c.RA = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        }
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }
        t = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, t);
        }
    }
    /// <summary>
    /// Takes one input in A0. If the byte at 0x80060000 - 3062 is 2 or more, it first calls the
    /// function pointer stored at 0x80060000 - 3068 with a fixed address and the input. It then
    /// runs the same VSync, store and wait sequence as MoveImage2, using the same globals. Unless
    /// func_8004EB80 ends the wait with a nonzero reply, it then registers the same DMA callback,
    /// calls the function at offset 24 of the table at 0x80060000 - 3072 with the input, and sets
    /// V0 to 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawOTag2(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint t;
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // The byte is read before the frame is set up. It is zero-extended, so the unsigned
        // compare below separates 0 and 1 from 2..255.
        var t500 = mem.ReadU8(c.V0 - 3062u);
        c.V0 = t500;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        t = c.SP;
        // A 24-byte frame saves S0 at SP+16 and RA at SP+20. S0 keeps the input across every call
        // that follows.
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, t);
        }
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        t = c.V0;
        c.V0 = c.V0 < 2u ? 1u : 0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sltiu(2, 2, unchecked((ushort)2), c.V0, t);
        }
        // Both branches save RA. Only a byte of 2 or more takes the extra indirect call, with A0 =
        // 0x80010000 + 3668 and A1 = the input.
        if (c.V0 != 0u) {
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
        } else {
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
            c.A0 = 2147549184u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            t = c.A0;
            c.A0 = c.A0 + 3668u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, unchecked((short)3668), c.A0, t);
            }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            var t473 = mem.ReadU32(c.V0 - 3068u);
            c.V0 = t473;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 - 3068u, c.V0);
            }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            c.RA = 2147807420u;
            Dispatcher.Call(c, m, c.V0);
        }
        // From here the steps match MoveImage2: VSync_main(-1), store its result plus 240, clear
        // the following word, then wait.
        c.A0 = 4294967295u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.RA = 2147807428u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        VSync_main(c, m);
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }

        var t5 = mem.ReadU32(c.V1 - 2836u);
        c.V1 = t5;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.V1 - 2836u, c.V1);
        }
        t = c.V0;
        c.V0 = c.V0 + 240u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, unchecked((short)240), c.V0, t);
        }
        c.At = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU32(c.At - 2796u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 2796u, c.V0); }
        c.At = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU32(c.At - 2792u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At - 2792u, 0u); }

        t5 = mem.ReadU32(c.V1);
        c.V0 = t5;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V1, c.V0);
        }
        c.V1 = 16777216u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        var failed = false;
        // The exit rule is the same as in MoveImage2. Bit 24 clear and bit 26 set leaves normally.
        // A nonzero func_8004EB80 reply leaves with V0 = 0xFFFFFFFF and skips the callback and the
        // table call.
        while (true) {
            var t475 = c.V0;
            var t476 = c.V1;
            c.V0 = t475 & t476;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(2, 2, 3, c.V0, t475, t476);
            }
            if (c.V0 == 0u) {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

                t5 = mem.ReadU32(c.V0 - 2848u);
                c.V0 = t5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 - 2848u, c.V0);
                }
                t5 = mem.ReadU32(c.V0);
                c.V0 = t5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0, c.V0);
                }
                c.V1 = 67108864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                var t485 = c.V0;
                var t486 = c.V1;
                c.V0 = t485 & t486;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 3, c.V0, t485, t486);
                }
                if (c.V0 != 0u) break;
            }
            Interrupts.Poll(c, m);
            c.RA = 2147807476u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8004EB80(c, m);
            if (c.V0 != 0u) {
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                failed = true;
                break;
            }
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            t5 = mem.ReadU32(c.V0 - 2836u);
            c.V0 = t5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 - 2836u, c.V0);
            }
            t5 = mem.ReadU32(c.V0);
            c.V0 = t5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0, c.V0);
            }
            c.V1 = 16777216u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
        }
        if (!failed) {
            c.A1 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            t = c.A1;
            c.A1 = c.A1 - 3716u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5, unchecked((short)-3716), c.A1, t);
            }
            c.A0 = 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 2147807564u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            DMACallback_main(c, m);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            // Unlike MoveImage2, no block is built and no halfwords are checked. The input itself
            // goes straight through in A0 to the table function at offset 24.
            t5 = mem.ReadU32(c.V0 - 3072u);
            c.V0 = t5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 - 3072u, c.V0);
            }

            t5 = mem.ReadU32(c.V0 + 24u);
            c.V0 = t5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 + 24u, c.V0);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 2147807592u;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
        }
        // Restores RA and S0 and releases the 24-byte frame on both exit paths.
        c.RA = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        }
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }
        t = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, t);
        }
    }
}
