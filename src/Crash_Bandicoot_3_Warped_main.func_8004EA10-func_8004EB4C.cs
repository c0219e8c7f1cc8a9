/*
 * Implements waiting and polling on a pair of shared words and two status words, using a guest CPU
 * context and guest memory. func_8004EA10 blocks when A0 is 0 and returns a status at once
 * otherwise. The blocking path first stores a VSync-based value through func_8004EB4C. It then
 * spins until the words at 0x80060000 - 2816 and - 2812 match, and then until bit 0x1000000 of the
 * first status word is clear and bit 0x4000000 of the second is set. Results come back in V0, and
 * each PgxpCpu call repeats the operation before it for precision tracking, using MIPS register
 * numbers (2 V0, 3 V1, 16 S0, 29 SP, 31 RA).
 */
namespace Recompiled {
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;
    public static partial class Crash_Bandicoot_3_Warped_main {
        /// <summary>
        /// Reads the mode from A0 and returns in V0. In blocking mode it returns 0 on completion,
        /// or uint.MaxValue when func_8004EB80 returns nonzero. In nonblocking mode it returns the
        /// masked difference of the two shared words, or 1 when that difference is zero and the
        /// status test does not pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004EA10(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory) m;
            uint t0;
            uint t1;
            uint temp_v1;
            uint temp_v0;
            // Reserves a 24-byte frame with RA at SP+20 and S0 at SP+16; L_Return restores both on
            // every exit path.
            temp_v0 = c.SP;
            c.SP -= 24U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, temp_v0);
            mem.WriteU32(c.SP + 20U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20U, c.RA);
            if (c.A0 == 0) {
                // S0 is saved on both branches because L_Return always reloads it.
                mem.WriteU32(c.SP + 16U, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
                // RA gets the guest return address before each call, as a MIPS jal would, so a
                // callee that saves and restores RA stays consistent.
                c.RA = 0x8004EA28;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8004EB4C(c, m);
                goto L_CheckQueue;
            // First wait loop, which runs while the two shared words differ; each pass polls
            // interrupts, calls func_8004E660 and then calls func_8004EB80.
            L_ProcessQueue:;
                Interrupts.Poll(c, m);
                c.RA = 0x8004EA38;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8004E660(c, m);
                c.RA = 0x8004EA40;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8004EB80(c, m);
                // A nonzero result from func_8004EB80 ends the wait early with uint.MaxValue,
                // which is -1 as a signed value.
                if (c.V0 != 0U) {
                    c.V0 = uint.MaxValue;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    goto L_Return;
                }
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            L_CheckQueue:;
                c.V1 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 - 2816);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2816, c.V1);
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 2812);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2812, c.V0);
                // When the words are equal, the first loop ends and the status-bit wait begins.
                if (c.V1 != c.V0) {
                    goto L_ProcessQueue;
                }
                goto L_CheckBusy;
            // Second wait loop, which works like the first but does not call func_8004E660; it
            // repeats until the status test below passes.
            L_PollBusy:;
                Interrupts.Poll(c, m);
                c.RA = 0x8004EA74;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8004EB80(c, m);
                if (c.V0 != 0U) {
                    c.V0 = uint.MaxValue;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    goto L_Return;
                }
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            L_CheckBusy:;
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 2836);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2836, c.V0);
                // The word at 0x80060000 - 2836 holds a pointer, and the status word is read
                // through it on every pass, so each test sees the current value at that address.
                c.V0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                c.V1 = 0x1000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                t0 = c.V0;
                t1 = c.V1;
                c.V0 = t0 & t1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t0, t1);
                // While bit 0x1000000 is set, the wait goes on.
                if (c.V0 != 0U) {
                    goto L_PollBusy;
                }
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The second status word is reached through the pointer stored at 0x80060000 -
                // 2848.
                c.V0 = mem.ReadU32(c.V0 - 2848);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2848, c.V0);
                c.V0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                c.V1 = 0x4000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                t0 = c.V0;
                t1 = c.V1;
                c.V0 = t0 & t1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t0, t1);
                // Waiting ends only when bit 0x1000000 of the first word is clear and bit
                // 0x4000000 of the second is set; in any other case the loop runs again.
                if (c.V0 == 0) {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    goto L_PollBusy;
                }
                // A completed blocking wait returns 0.
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                goto L_Return;
            }
            // Nonblocking path, which never loops and never polls interrupts.
            mem.WriteU32(c.SP + 16U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 2816);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2816, c.V0);
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 - 2812);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2812, c.V1);
            t0 = c.V0;
            t1 = c.V1;
            // Unsigned subtraction wraps, and the mask that follows keeps only the low two bits,
            // so the result is the difference modulo 4; for words 1 and 3 the raw difference
            // 0xFFFFFFFE masks to 2.
            c.V0 = t0 - t1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t0, t1);
            temp_v1 = c.V0;
            c.S0 = c.V0 & 3;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 2, 3, c.S0, temp_v1);
            // func_8004E660 is called once, and only when the masked difference is nonzero.
            if (c.S0 != 0U) {
                c.RA = 0x8004EAF0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8004E660(c, m);
            }
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 2836);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2836, c.V0);
            c.V0 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            c.V1 = 0x1000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            t0 = c.V0;
            t1 = c.V1;
            c.V0 = t0 & t1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t0, t1);
            // When bit 0x1000000 is clear and bit 0x4000000 is set, the masked difference in S0 is
            // returned as it is, even when it is zero.
            if (c.V0 == 0) {
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 2848);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2848, c.V0);
                c.V0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                c.V1 = 0x4000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                t0 = c.V0;
                t1 = c.V1;
                c.V0 = t0 & t1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t0, t1);
                if (c.V0 != 0U) {
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                    goto L_Return;
                }
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            }
            // Otherwise a nonzero difference is returned, and a zero difference becomes 1; for
            // example, equal words with bit 0x1000000 set return 1.
            if (c.S0 != 0U) {
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                goto L_Return;
            }
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Shared exit that restores RA and S0 from the frame and gives back the 24 bytes.
        L_Return:;
            c.RA = mem.ReadU32(c.SP + 20U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20U, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
            temp_v0 = c.SP;
            c.SP += 24U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, temp_v0);
        }

        /// <summary>
        /// Calls VSync_main with A0 set to uint.MaxValue, adds 240 to the V0 it returns, stores the
        /// sum at 0x80060000 - 2796 and writes 0 to the next word at - 2792; a result of 1000
        /// stores 1240. Only RA is saved, at SP+16 of a 24-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004EB4C(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory) m;
            uint temp_v0;
            temp_v0 = c.SP;
            c.SP -= 24U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, temp_v0);
            mem.WriteU32(c.SP + 16U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16U, c.RA);
            c.A0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x8004EB5C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            VSync_main(c, m);
            temp_v0 = c.V0;
            c.V0 += 0xF0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 240, c.V0, temp_v0);
            c.At = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // At only holds the high half of the address, which the signed offset then adjusts, as
            // in MIPS lui plus offset addressing.
            mem.WriteU32(c.At - 2796, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2796, c.V0);
            c.At = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // The zero store is traced as coming from register 0, the MIPS register that always
            // reads zero.
            mem.WriteU32(c.At - 2792, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 2792, 0U);
            c.RA = mem.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16U, c.RA);
            temp_v0 = c.SP;
            c.SP += 24U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, temp_v0);
        }
    }
}
