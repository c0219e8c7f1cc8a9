/*
 * Two routines that wait until a status bit allows a transfer and then start one through a
 * function table. Registers live in CpuContext and memory goes through PSMemory; each step is
 * mirrored into PgxpCpu when Pgxp.CpuTracking is on. Each routine keeps its two arguments and
 * calls func_8004C668 with a fixed address and the first argument. It then stores VSync_main's
 * result plus 240 at 0x8005F514 and polls two status words reached through pointers. It returns 0
 * in V0 after dispatching, or 0xFFFFFFFF when func_8004EB80 reports nonzero. The two routines
 * differ only in the fixed address, the return addresses and the table slot called: 32 or 28.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        /// <summary>
        /// LoadImage2 takes two arguments in A0 and A1 and copies them into S0 and S1, so both
        /// survive the calls below and reach the dispatched slot unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadImage2(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException unless the memory passed in is a PSMemory.
            var ram = (PSMemory)m;
            uint __t;
            // Opens a 32-byte stack frame: S0 goes at +16, S1 at +20 and RA at +24. The epilogue
            // reads them back from the same offsets before releasing the frame. __t keeps the old
            // SP for the Pgxp record.
            __t = c.SP; c.SP -= 32; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)29, (int)29, (short)(-32), c.SP, __t);
            ram.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)16, c.SP + 16, c.S0);
            c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move((int)16, (int)4, c.S0);
            ram.WriteU32(c.SP + 20, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)17, c.SP + 20, c.S1);
            c.S1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move((int)17, (int)5, c.S1);
            c.A0 = 0x80010000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)4, c.A0);
            // A0 becomes 0x80010000 + 0xEE8 = 0x80010EE8, and A1 is set to the first argument for
            // func_8004C668.
            __t = c.A0; c.A0 += 0xEE8; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)4, (int)4, (short)0xEE8, c.A0, __t);
            ram.WriteU32(c.SP + 24, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)31, c.SP + 24, c.RA);
            c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move((int)5, (int)16, c.A1);
            // RA is set to the address that follows the call, as a MIPS jal would, before each
            // direct call.
            c.RA = 0x8004ED8C; if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
            Crash_Bandicoot_3_Warped_main.func_8004C668(c, m);
            // VSync_main is called with -1 in A0, and its result in V0 is used below.
            c.A0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const((int)4, c.A0);
            c.RA = 0x8004ED94; if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
            Crash_Bandicoot_3_Warped_main.VSync_main(c, m);
            c.V1 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)3, c.V1);
            // V1 gets the pointer held at 0x80060000 - 0xB14 = 0x8005F4EC. The status word it
            // points to is read just before the loop.
            c.V1 = ram.ReadU32(c.V1 - 0xB14); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)3, c.V1 - 0xB14, c.V1);
            // Stores the VSync_main result plus 0xF0 at 0x8005F514, so a result of 1000 stores
            // 1240. The word after it, at 0x8005F518, is then cleared. Both writes happen once,
            // before any polling.
            __t = c.V0; c.V0 += 0xF0; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)2, (int)2, (short)0xF0, c.V0, __t);
            c.At = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)1, c.At);
            ram.WriteU32(c.At - 0xAEC, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)2, c.At - 0xAEC, c.V0);
            c.At = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)1, c.At);
            ram.WriteU32(c.At - 0xAE8, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)0, c.At - 0xAE8, 0);
            c.V0 = ram.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)2, c.V1, c.V0);
            c.V1 = 0x01000000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)3, c.V1);
            // The loop ends only by dispatching the table slot with V0 = 0, or by func_8004EB80
            // returning nonzero with V0 = 0xFFFFFFFF.
            while (true) {
                uint __a;
                uint __b;
                // Tests bit 24 (0x01000000) of the first status word. When it is set, the pass
                // skips the second check and goes to polling.
                __a = c.V0; __b = c.V1; c.V0 = __a & __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise((int)2, (int)2, (int)3, c.V0, __a, __b);
                if (c.V0 == 0) {
                    c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)2, c.V0);
                    // Reads the pointer at 0x8005F4E0 and then the word it points to. Bit 26
                    // (0x04000000) of that word must be set before the transfer starts.
                    c.V0 = ram.ReadU32(c.V0 - 0xB20); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)2, c.V0 - 0xB20, c.V0);
                    c.V0 = ram.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)2, c.V0, c.V0);
                    c.V1 = 0x04000000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)3, c.V1);
                    uint __c;
                    uint __d;
                    __c = c.V0; __d = c.V1; c.V0 = __c & __d; if (Pgxp.CpuTracking) PgxpCpu.Bitwise((int)2, (int)2, (int)3, c.V0, __c, __d);
                    if (c.V0 != 0) {
                        // A1 = 0x80050000 - 0xE84 = 0x8004F17C and A0 = 2 are the arguments to
                        // DMACallback_main. They are passed before the table slot is called.
                        c.A1 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)5, c.A1);
                        __t = c.A1; c.A1 -= 0xE84; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)5, (int)5, (short)(-3716), c.A1, __t);
                        c.A0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const((int)4, c.A0);
                        c.RA = 0x8004EE1C; if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                        Crash_Bandicoot_3_Warped_main.DMACallback_main(c, m);
                        c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)2, c.V0);
                        // Loads the table pointer from 0x8005F400 and the function address at its
                        // offset 32. Dispatcher.Call then runs that address with the saved
                        // arguments restored to A0 and A1.
                        c.V0 = ram.ReadU32(c.V0 - 0xC00); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)2, c.V0 - 0xC00, c.V0);
                        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move((int)4, (int)16, c.A0);
                        c.V0 = ram.ReadU32(c.V0 + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)2, c.V0 + 32, c.V0);
                        c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move((int)5, (int)17, c.A1);
                        c.RA = 0x8004EE38;
                        Dispatcher.Call(c, m, c.V0);
                        // V0 is forced to 0, so the routine reports 0 whatever the dispatched code
                        // returned.
                        c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move((int)2, (int)0, c.V0);
                        break;
                    }
                }
                // Each pass services pending interrupts before asking func_8004EB80 whether to
                // stop waiting.
                Interrupts.Poll(c, m);
                c.RA = 0x8004EDC4; if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                Crash_Bandicoot_3_Warped_main.func_8004EB80(c, m);
                // A nonzero result from func_8004EB80 ends the wait with 0xFFFFFFFF in V0 and no
                // dispatch.
                if (c.V0 != 0) {
                    c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
                    break;
                }
                c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
                // Both the pointer at 0x8005F4EC and the word it points to are read again on every
                // pass, so changes to either are seen on the next test.
                c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)2, c.V0);
                c.V0 = ram.ReadU32(c.V0 - 0xB14); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)2, c.V0 - 0xB14, c.V0);
                c.V0 = ram.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)2, c.V0, c.V0);
                c.V1 = 0x01000000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)3, c.V1);
            }
            // Restores RA, S1 and S0 from the frame and releases the 32 bytes. V0 keeps the result
            // chosen inside the loop.
            c.RA = ram.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)31, c.SP + 24, c.RA);
            c.S1 = ram.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)17, c.SP + 20, c.S1);
            c.S0 = ram.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)16, c.SP + 16, c.S0);
            __t = c.SP; c.SP += 32; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)29, (int)29, (short)32, c.SP, __t);
        }
        /// <summary>
        /// StoreImage2 follows the same steps as LoadImage2. It passes 0x80010E0C to func_8004C668
        /// and dispatches table offset 28 instead of 32.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StoreImage2(CpuContext c, IMemory m) {
            var ram = (PSMemory)m;
            uint __t;
            // Same 32-byte frame layout as LoadImage2: S0 at +16, S1 at +20, RA at +24.
            __t = c.SP; c.SP -= 32; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)29, (int)29, (short)(-32), c.SP, __t);
            ram.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)16, c.SP + 16, c.S0);
            c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move((int)16, (int)4, c.S0);
            ram.WriteU32(c.SP + 20, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)17, c.SP + 20, c.S1);
            c.S1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move((int)17, (int)5, c.S1);
            c.A0 = 0x80010000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)4, c.A0);
            // A0 becomes 0x80010000 + 0xE0C = 0x80010E0C.
            __t = c.A0; c.A0 += 0xE0C; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)4, (int)4, (short)0xE0C, c.A0, __t);
            ram.WriteU32(c.SP + 24, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)31, c.SP + 24, c.RA);
            c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move((int)5, (int)16, c.A1);
            c.RA = 0x8004EE78; if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
            Crash_Bandicoot_3_Warped_main.func_8004C668(c, m);
            c.A0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const((int)4, c.A0);
            c.RA = 0x8004EE80; if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
            Crash_Bandicoot_3_Warped_main.VSync_main(c, m);
            c.V1 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)3, c.V1);
            c.V1 = ram.ReadU32(c.V1 - 0xB14); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)3, c.V1 - 0xB14, c.V1);
            // The VSync_main result plus 240 goes to 0x8005F514 and zero to 0x8005F518 before
            // polling, as in LoadImage2.
            __t = c.V0; c.V0 += 0xF0; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)2, (int)2, (short)0xF0, c.V0, __t);
            c.At = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)1, c.At);
            ram.WriteU32(c.At - 0xAEC, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)2, c.At - 0xAEC, c.V0);
            c.At = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)1, c.At);
            ram.WriteU32(c.At - 0xAE8, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)0, c.At - 0xAE8, 0);
            c.V0 = ram.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)2, c.V1, c.V0);
            c.V1 = 0x01000000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)3, c.V1);
            while (true) {
                uint __a;
                uint __b;
                // Bit 24 of the first status word must be clear and bit 26 of the second must be
                // set before the transfer starts.
                __a = c.V0; __b = c.V1; c.V0 = __a & __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise((int)2, (int)2, (int)3, c.V0, __a, __b);
                if (c.V0 == 0) {
                    c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)2, c.V0);
                    c.V0 = ram.ReadU32(c.V0 - 0xB20); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)2, c.V0 - 0xB20, c.V0);
                    c.V0 = ram.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)2, c.V0, c.V0);
                    c.V1 = 0x04000000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)3, c.V1);
                    uint __c;
                    uint __d;
                    __c = c.V0; __d = c.V1; c.V0 = __c & __d; if (Pgxp.CpuTracking) PgxpCpu.Bitwise((int)2, (int)2, (int)3, c.V0, __c, __d);
                    if (c.V0 != 0) {
                        c.A1 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)5, c.A1);
                        __t = c.A1; c.A1 -= 0xE84; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)5, (int)5, (short)(-3716), c.A1, __t);
                        c.A0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const((int)4, c.A0);
                        c.RA = 0x8004EF08; if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                        Crash_Bandicoot_3_Warped_main.DMACallback_main(c, m);
                        c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)2, c.V0);
                        // The table at 0x8005F400 is read at offset 28 here, and that address is
                        // called with the saved arguments.
                        c.V0 = ram.ReadU32(c.V0 - 0xC00); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)2, c.V0 - 0xC00, c.V0);
                        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move((int)4, (int)16, c.A0);
                        c.V0 = ram.ReadU32(c.V0 + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)2, c.V0 + 28, c.V0);
                        c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move((int)5, (int)17, c.A1);
                        c.RA = 0x8004EF24;
                        Dispatcher.Call(c, m, c.V0);
                        // Reports 0 after dispatching, regardless of what the slot left in V0.
                        c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move((int)2, (int)0, c.V0);
                        break;
                    }
                }
                // On every pass that does not dispatch, interrupts are polled and func_8004EB80
                // may end the wait with 0xFFFFFFFF.
                Interrupts.Poll(c, m);
                c.RA = 0x8004EEB0; if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                Crash_Bandicoot_3_Warped_main.func_8004EB80(c, m);
                if (c.V0 != 0) {
                    c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
                    break;
                }
                c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
                c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)2, c.V0);
                // The status pointer at 0x8005F4EC and its word are read again for the next test.
                c.V0 = ram.ReadU32(c.V0 - 0xB14); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)2, c.V0 - 0xB14, c.V0);
                c.V0 = ram.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)2, c.V0, c.V0);
                c.V1 = 0x01000000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)3, c.V1);
            }
            // The epilogue restores RA, S1 and S0 and releases the frame.
            c.RA = ram.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)31, c.SP + 24, c.RA);
            c.S1 = ram.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)17, c.SP + 20, c.S1);
            c.S0 = ram.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)16, c.SP + 16, c.S0);
            __t = c.SP; c.SP += 32; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)29, (int)29, (short)32, c.SP, __t);
        }
    }
}
