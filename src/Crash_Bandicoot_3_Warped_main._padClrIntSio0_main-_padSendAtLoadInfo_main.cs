/*
 * Routines that share one CPU context and memory, passing arguments and results in registers
 * A0–A3, V0 and V1 and keeping stack frames through SP. Two of them read a pointer stored at
 * 0x80060000 − 7656 and spin on a bit of the halfword at offset 4 of the block it points to,
 * calling Interrupts.Poll on each pass so other work can change that bit. Two small methods store
 * caller values into fields of a block addressed by A0. Three call Dispatcher.Call with T2 = 192
 * and differing T1 values, and one picks one of three calls from a byte at A0+70. While
 * Pgxp.CpuTracking is on, each register or memory step is mirrored into PgxpCpu.
 */
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        /// <summary>
        /// Writes 0xFFFFFF7F through one pointer, then waits while bit 7 of the halfword at offset
        /// 4 of a second block stays set. Each pass calls func_8004B1E4, and a nonzero result from
        /// it stops the wait early. Returns V0 = 1 after setting bit 4 of the halfword at offset
        /// 10, or V0 = 0 if the wait was cut short, in which case offset 10 is left untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _padClrIntSio0_main(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint prev_sp = c.SP;
            // Reserves a 24-byte frame, and the saved RA lives at SP+16. The same 24 is added back
            // at exit, so every path must reach that final step.
            c.SP -= 24u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)-24, c.SP, prev_sp);
            // 2147876864 is 0x80060000. The loads at −7660 and −7656 fetch two adjacent words
            // below it, each used as a pointer.
            c.V1 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 - 7660u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 7660u, c.V1);
            c.A0 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 - 7656u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 - 7656u, c.A0);
            // 4294967167 is 0xFFFFFF7F, every bit set except bit 7 (value 128). It is stored
            // through the first pointer, before the wait starts.
            c.V0 = 4294967167u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // RA must be saved here because c.RA is overwritten before each call to func_8004B1E4
            // inside the loop.
            mem.WriteU32((c.SP + 16u), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            mem.WriteU32(c.V1, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1, c.V0);
            c.V0 = mem.ReadU16(c.A0 + 4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A0 + 4u, c.V0);
            uint prev_v0 = c.V0;
            c.V0 &= 128u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)128, c.V0, prev_v0);
            // Records whether the loop ended through func_8004B1E4 returning nonzero. That outcome
            // skips the offset-10 update and leaves V0 = 0 as the result.
            bool aborted = false;
            if (c.V0 != 0u) {
                do {
                    // Polling interrupts on every pass lets interrupt handlers change the status
                    // bit. Without it the loop could spin forever.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.RA = 2147785624u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    func_8004B1E4(c, m);
                    // Any nonzero V0 from the callee ends the wait. For example, V0 = 1 gives a
                    // result of 0 and leaves the halfword at offset 10 unchanged.
                    if (c.V0 != 0u) {
                        c.V0 = 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
                        aborted = true;
                        break;
                    }

                    c.V0 = 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
                    // The pointer is fetched again on every pass, so a new value stored there by
                    // the callee or an interrupt is used at once.
                    c.V0 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 - 7656u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 7656u, c.V0);
                    c.V0 = mem.ReadU16(c.V0 + 4u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V0 + 4u, c.V0);
                    uint prev_v0_2 = c.V0;
                    c.V0 &= 128u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)128, c.V0, prev_v0_2);
                } while (c.V0 != 0u);
            }
            // Reached either because bit 7 was already clear on entry or because it cleared during
            // the loop. The pointer is loaded again before the update.
            if (!aborted) {
                c.A0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU32(c.A0 - 7656u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 - 7656u, c.A0);
                c.V1 = mem.ReadU16(c.A0 + 10u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A0 + 10u, c.V1);
                // V0 = 1 is the result of a normal exit. Only bit 4 (value 16) is added at offset
                // 10, and all other bits are written back as read.
                c.V0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                uint prev_v1 = c.V1;
                c.V1 |= 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 3, (ushort)16, c.V1, prev_v1);
                mem.WriteU16(c.A0 + 10u, (ushort)c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.A0 + 10u, c.V1);
            }
            // Restores the caller's RA and frees the frame on both the aborted and normal paths.
            c.RA = mem.ReadU32(c.SP + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            uint prev_sp_3 = c.SP;
            c.SP += 24u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, prev_sp_3);
        }

        /// <summary>
        /// Spins until bit 1 (value 2) of the halfword at offset 4 is set, calling Interrupts.Poll
        /// each pass. There is no timeout. On return V0 holds 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _padWaitRXready_main(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V1 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            // The pointer is read only once, before the loop. A later change to the stored pointer
            // is not seen while waiting.
            c.V1 = mem.ReadU32(c.V1 - 7656u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 7656u, c.V1);
            do {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU16(c.V1 + 4u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V1 + 4u, c.V0);
                uint prev_v0 = c.V0;
                c.V0 &= 2u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)2, c.V0, prev_v0);
            } while (c.V0 == 0u);
        }

        /// <summary>
        /// Sets T2 = 192 and T1 = 2, then hands control to Dispatcher.Call with target 192. A0–A3
        /// pass through unchanged, and any result comes back in the context.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80049C18(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            c.T2 = 192u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2);
            c.T1 = 2u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>
        /// Same as func_80049C18, except that T1 = 3 is left for the dispatched code to read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80049C28(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            c.T2 = 192u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2);
            c.T1 = 3u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>
        /// Same dispatch through 192, but with T1 = 10.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80049C38(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            c.T2 = 192u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2);
            c.T1 = 10u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>
        /// Stores the full word A1 at A0+40 and only the low byte of A2 at A0+52. For example, A2 =
        /// 0x1FF stores 0xFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80049C48(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
            mem.WriteU32((c.A0 + 40u), c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, c.A0 + 40u, c.A1);
            mem.WriteU8(c.A0 + 52u, (byte)c.A2);
            // Byte stores are reported to the tracker as invalidations rather than as tracked
            // stores.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 52u, c.A2);
        }

        /// <summary>
        /// Fills three fields of the block at A0: the low byte of A1 at +54, the word A2 at +44,
        /// and the low byte of A3 at +53. Higher bits of A1 and A3 are dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _padSetCmd_main(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
            mem.WriteU8((c.A0 + 54u), (byte)c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 54u, c.A1);
            mem.WriteU32((c.A0 + 44u), c.A2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(6, c.A0 + 44u, c.A2);
            mem.WriteU8((c.A0 + 53u), (byte)c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 53u, c.A3);
        }

        /// <summary>
        /// Chooses a call from the byte at A0+70. Value 3 calls func_8004A534 with A1 = byte at
        /// A0+228, value 4 calls func_8004A574 with A1 = byte at A0+71, and value 2 calls
        /// func_8004A520 with the caller's A1. Any other value makes no call. A0 is passed to each
        /// callee unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _padSendAtLoadInfo_main(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint prev_sp = c.SP;
            c.SP -= 24u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)-24, c.SP, prev_sp);
            mem.WriteU32((c.SP + 16u), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            // The byte is zero-extended, so V1 ranges over 0–255 and the signed compares below act
            // like unsigned ones.
            c.V1 = mem.ReadU8(c.A0 + 70u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            c.V0 = 3u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
                uint prev_v1 = c.V1;
                // Here V1 is 3, so V0 becomes 1 before the call. Callees see that value on entry.
                c.V0 = ((int)c.V1 < 4) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, (short)4, c.V0, prev_v1);
                c.A1 = mem.ReadU8(c.A0 + 228u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);
                // c.RA is set before each call because the callee may use it. The caller's own RA,
                // saved at SP+16, is restored at the end.
                c.RA = 2147785924u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_8004A534(c, m);
            } else {
                uint prev_v1_2 = c.V1;
                c.V0 = ((int)c.V1 < 4) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, (short)4, c.V0, prev_v1_2);
                // Values of 4 and above land here. For example, V1 = 5 matches nothing, and V0
                // ends as 4 from the constant loads below.
                if (c.V0 == 0u) {
                    c.V0 = 2u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    // The 2 loaded just before is replaced at once. Only the comparison against 4
                    // matters.
                    c.V0 = 4u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        c.A1 = mem.ReadU8(c.A0 + 71u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);
                        c.RA = 2147785944u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        func_8004A574(c, m);
                    }
                } else {
                    // Values 0–3 other than 3 land here. For 0 or 1, no call is made and V0 is
                    // left as 2.
                    c.V0 = 2u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        c.RA = 2147785904u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        func_8004A520(c, m);
                    }
                }
            }
            // Every branch joins here to restore RA and release the 24-byte frame.
            c.RA = mem.ReadU32(c.SP + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            uint prev_sp_2 = c.SP;
            c.SP += 24u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, prev_sp_2);
        }
    }
}
