/*
 * Three entry points share one tail. Each replaces the word at V1+108 with V1. It then either
 * tail-calls func_800410EC, or pops a 68-byte frame reached through the word at V1, restoring RA,
 * FP, GP, T8, T9 and S0 to S7. func_800414AC first compares SP with the word at V1+156 and then
 * repeats func_800414BC's body inline. func_80041550 first fills a run of words downward and
 * writes two linking words, then makes the same SP test before tail-calling func_800414BC or
 * func_800410EC. All state lives in the CpuContext registers and the PSMemory image, and each
 * load, store and register update is mirrored to PgxpCpu with MIPS register indices when
 * Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Compares SP with the word at V1+156. On a mismatch it lowers SP by 2 and hands off to
        /// func_800410EC; otherwise it lowers SP by 2 and runs the same steps as func_800414BC
        /// inline. S2 is loaded from S4+660 on both paths and is not read again here, so it reaches
        /// whatever code runs next.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800414AC(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is not a PSMemory; all reads and writes
            // below go through it.
            PSMemory memory = (PSMemory)m;
            c.T8 = memory.ReadU32(c.V1 + 156); if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.V1 + 156, c.T8); }
            c.S2 = memory.ReadU32(c.S4 + 660); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.S4 + 660, c.S2); }
            // On this path T8 still holds the word from V1+156 when func_800410EC is entered.
            if (c.SP != c.T8) {
                uint __tmp0 = c.SP; c.SP = c.SP - 2; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-2)), c.SP, __tmp0); }
                func_800410EC(c, m); return;
            }
            // From here the code matches func_800414BC step for step, but with SP already lowered
            // by 2, so a change to one body needs the same change in the other.
            uint __tmp1 = c.SP; c.SP = c.SP - 2; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-2)), c.SP, __tmp1); }
            c.T9 = memory.ReadU32(c.V1 + 108); if (Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.V1 + 108, c.T9); }
            c.T8 = memory.ReadU32(c.V1 + 156); if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.V1 + 156, c.T8); }
            // Both branches store V1 into V1+108, and only the old value picks the path. Zero
            // gives back the 2 taken off SP before func_800410EC runs, so SP is unchanged on that
            // path. Nonzero goes on to the fill and the frame restore.
            if (c.T9 != 0)
            {
                memory.WriteU32(c.V1 + 108, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V1 + 108, c.V1); }
            }
            else 
            {
                memory.WriteU32(c.V1 + 108, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V1 + 108, c.V1); }
                uint __tmp2 = c.SP; c.SP = c.SP + 2; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)2), c.SP, __tmp2); }
                func_800410EC(c, m); return;
            };
            // T8 is reused here: the word from V1+156 is dropped and the word at V1+112 takes its
            // place.
            c.T8 = memory.ReadU32(c.V1 + 112); if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.V1 + 112, c.T8); }
            // 2147745792 is 0x80040000, so after adding 5456 (0x1550) T9 holds 0x80041550, the
            // same digits as the name of func_80041550.
            c.T9 = 2147745792; if (Pgxp.CpuTracking) { PgxpCpu.Lui(25, c.T9); }
            uint __tmp3 = c.T9; c.T9 = c.T9 + 5456; if (Pgxp.CpuTracking) { PgxpCpu.Addi(25, 25, unchecked((short)(5456)), c.T9, __tmp3); }
            // Only a match runs the fill; otherwise T8 keeps the loaded word and control goes
            // straight to the frame restore.
            if (c.T8 == c.T9)
            {
                // With FP equal to T4 there is nothing to fill: T8 becomes FP-4 and T4 and T1 keep
                // their values.
                if (c.FP == c.T4)
                {
                    uint __tmp4 = c.FP; c.T8 = c.FP - 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(24, 30, unchecked((short)(-4)), c.T8, __tmp4); }
                }
                else 
                {
                    uint __tmp5 = c.FP; c.T8 = c.FP - 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(24, 30, unchecked((short)(-4)), c.T8, __tmp5); }
                    // An unsigned shift left then right by 8 clears the top byte, e.g. 0x801F0100
                    // becomes 0x001F0100. T1 is taken from T4 before T4 is lowered.
                    uint __tmp6 = c.T4; c.T1 = c.T4 << 8; if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 12, 8, c.T1, __tmp6); }
                    uint __tmp7 = c.T4; c.T4 = c.T4 - 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(12, 12, unchecked((short)(-4)), c.T4, __tmp7); }
                    uint __tmp8 = c.T1; c.T1 = c.T1 >> 8; if (Pgxp.CpuTracking) { PgxpCpu.Srl(9, 9, 8, c.T1, __tmp8); }
                    // Each word from T4-4 down to FP gets the masked address of the word above it.
                    // With T4=0x100 and FP=0xF0, it stores 0x100 at 0xFC, 0xFC at 0xF8, 0xF8 at
                    // 0xF4 and 0xF4 at 0xF0, then stops with T4=0xEC. The exit test is equality
                    // with FP-4, so T4 must start above FP by a multiple of 4.
                    do
                    {
                        // Pending interrupts are polled once per stored word, so a long fill still
                        // lets them run.
                        Interrupts.Poll(c, m);
                        memory.WriteU32(c.T4, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.T4, c.T1); }
                        uint __tmp9 = c.T4; c.T4 = c.T4 - 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(12, 12, unchecked((short)(-4)), c.T4, __tmp9); }
                        if (c.T8 == c.T4) break;
                        uint __tmp10 = c.T1; c.T1 = c.T1 - 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, unchecked((short)(-4)), c.T1, __tmp10); }
                    } while (true);
                    // The break skips the in-loop decrement, so this step brings T1 to the masked
                    // FP (0xF0 in the trace above).
                    uint __tmp11 = c.T1; c.T1 = c.T1 - 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, unchecked((short)(-4)), c.T1, __tmp11); }
                };
            };
            // The 13 restores below are read relative to this new SP, so this load must come
            // first.
            c.SP = memory.ReadU32(c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(29, c.V1, c.SP); }
            // S7 is stored at an address based on the old FP before FP and S7 are reloaded; moving
            // it below those loads changes both the address and the value.
            memory.WriteU32(c.FP - 24, c.S7); if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.FP - 24, c.S7); }
            c.RA = memory.ReadU32(c.SP + 64); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 64, c.RA); }
            c.FP = memory.ReadU32(c.SP + 60); if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 60, c.FP); }
            c.GP = memory.ReadU32(c.SP + 56); if (Pgxp.CpuTracking) { PgxpCpu.Lw(28, c.SP + 56, c.GP); }
            c.T9 = memory.ReadU32(c.SP + 52); if (Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.SP + 52, c.T9); }
            c.T8 = memory.ReadU32(c.SP + 48); if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.SP + 48, c.T8); }
            c.S7 = memory.ReadU32(c.SP + 44); if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 44, c.S7); }
            c.S6 = memory.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 40, c.S6); }
            c.S5 = memory.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 36, c.S5); }
            c.S4 = memory.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32, c.S4); }
            c.S3 = memory.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
            c.S2 = memory.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
            c.S1 = memory.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            c.S0 = memory.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            // The 13 words sit at SP+16 through SP+64, so popping 68 bytes leaves SP just past the
            // last one.
            uint __tmp12 = c.SP; c.SP = c.SP + 68; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)68), c.SP, __tmp12); }
            return;
        }

        /// <summary>
        /// Replaces the word at V1+108 with V1. If the old word was zero, it raises SP by 2 and
        /// tail-calls func_800410EC, with T8 holding the word from V1+156. Otherwise it may fill
        /// words between T4 and FP, then pops the frame found through the word at V1. func_80041550
        /// calls it when SP equals the word at V1+156.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800414BC(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.T9 = memory.ReadU32(c.V1 + 108); if (Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.V1 + 108, c.T9); }
            c.T8 = memory.ReadU32(c.V1 + 156); if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.V1 + 156, c.T8); }
            if (c.T9 != 0)
            {
                memory.WriteU32(c.V1 + 108, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V1 + 108, c.V1); }
            }
            else 
            {
                memory.WriteU32(c.V1 + 108, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V1 + 108, c.V1); }
                // func_80041550 lowers SP by 2 before coming here, so across that pair SP reaches
                // func_800410EC unchanged.
                uint __tmp0 = c.SP; c.SP = c.SP + 2; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)2), c.SP, __tmp0); }
                func_800410EC(c, m); return;
            };
            c.T8 = memory.ReadU32(c.V1 + 112); if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.V1 + 112, c.T8); }
            // T9 becomes 0x80041550, as in func_800414AC, and is compared with the word at V1+112.
            c.T9 = 2147745792; if (Pgxp.CpuTracking) { PgxpCpu.Lui(25, c.T9); }
            uint __tmp1 = c.T9; c.T9 = c.T9 + 5456; if (Pgxp.CpuTracking) { PgxpCpu.Addi(25, 25, unchecked((short)(5456)), c.T9, __tmp1); }
            if (c.T8 == c.T9)
            {
                if (c.FP == c.T4)
                {
                    uint __tmp2 = c.FP; c.T8 = c.FP - 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(24, 30, unchecked((short)(-4)), c.T8, __tmp2); }
                }
                else 
                {
                    uint __tmp3 = c.FP; c.T8 = c.FP - 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(24, 30, unchecked((short)(-4)), c.T8, __tmp3); }
                    uint __tmp4 = c.T4; c.T1 = c.T4 << 8; if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 12, 8, c.T1, __tmp4); }
                    uint __tmp5 = c.T4; c.T4 = c.T4 - 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(12, 12, unchecked((short)(-4)), c.T4, __tmp5); }
                    uint __tmp6 = c.T1; c.T1 = c.T1 >> 8; if (Pgxp.CpuTracking) { PgxpCpu.Srl(9, 9, 8, c.T1, __tmp6); }
                    // Same downward fill as in func_800414AC: each word from T4-4 down to FP gets
                    // the masked address of the word above it, and it ends when T4 equals FP-4.
                    do
                    {
                        Interrupts.Poll(c, m);
                        memory.WriteU32(c.T4, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.T4, c.T1); }
                        uint __tmp7 = c.T4; c.T4 = c.T4 - 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(12, 12, unchecked((short)(-4)), c.T4, __tmp7); }
                        if (c.T8 == c.T4) break;
                        uint __tmp8 = c.T1; c.T1 = c.T1 - 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, unchecked((short)(-4)), c.T1, __tmp8); }
                    } while (true);
                    uint __tmp9 = c.T1; c.T1 = c.T1 - 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, unchecked((short)(-4)), c.T1, __tmp9); }
                };
            };
            // SP comes from the word at V1. S7 is then saved at FP-24 using the old FP. RA, FP,
            // GP, T9, T8 and S7 to S0 load from SP+64 down to SP+16, and SP rises by 68.
            c.SP = memory.ReadU32(c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(29, c.V1, c.SP); }
            memory.WriteU32(c.FP - 24, c.S7); if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.FP - 24, c.S7); }
            c.RA = memory.ReadU32(c.SP + 64); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 64, c.RA); }
            c.FP = memory.ReadU32(c.SP + 60); if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 60, c.FP); }
            c.GP = memory.ReadU32(c.SP + 56); if (Pgxp.CpuTracking) { PgxpCpu.Lw(28, c.SP + 56, c.GP); }
            c.T9 = memory.ReadU32(c.SP + 52); if (Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.SP + 52, c.T9); }
            c.T8 = memory.ReadU32(c.SP + 48); if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.SP + 48, c.T8); }
            c.S7 = memory.ReadU32(c.SP + 44); if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 44, c.S7); }
            c.S6 = memory.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 40, c.S6); }
            c.S5 = memory.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 36, c.S5); }
            c.S4 = memory.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32, c.S4); }
            c.S3 = memory.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
            c.S2 = memory.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
            c.S1 = memory.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            c.S0 = memory.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            uint __tmp10 = c.SP; c.SP = c.SP + 68; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)68), c.SP, __tmp10); }
            return;
        }

        /// <summary>
        /// It may link a run of words between V0 and T4. It then stores T1|T9 at the address in S7,
        /// and S7 with its top byte cleared at the word where T4 ends. Next it advances S7 by A0
        /// and compares SP with the word at V1+156, going to func_800410EC on a mismatch or
        /// func_800414BC on a match, with SP lowered by 2 either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80041550(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            uint __tmp0 = c.V0; uint __tmp1 = c.T4; c.T8 = __tmp0 - __tmp1; if (Pgxp.CpuTracking) { PgxpCpu.Sub(24, 2, 12, c.T8, __tmp0, __tmp1); }
            // The difference is tested as signed, so V0 not below T4 skips the fill; V0=0x100 with
            // T4=0x100 gives 0 and skips it.
            if ((int)(c.T8) >= 0)
            {
                // On this path T1 is not set here, so the word stored at S7 below uses T1 as the
                // caller left it.
                uint __tmp2 = c.S7; c.T8 = c.S7 << 8; if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 23, 8, c.T8, __tmp2); }
            }
            else 
            {
                // T8 is set the same way on both branches so that the shift at the end yields S7
                // without its top byte.
                uint __tmp3 = c.S7; c.T8 = c.S7 << 8; if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 23, 8, c.T8, __tmp3); }
                uint __tmp4 = c.T4; c.T1 = c.T4 << 8; if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 12, 8, c.T1, __tmp4); }
                uint __tmp5 = c.T4; c.T4 = c.T4 - 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(12, 12, unchecked((short)(-4)), c.T4, __tmp5); }
                // When T4 starts one word above V0, T4 drops onto V0 and no loop runs; T1 stays
                // the masked starting T4, which is V0+4.
                if (c.V0 == c.T4)
                {
                    uint __tmp6 = c.T1; c.T1 = c.T1 >> 8; if (Pgxp.CpuTracking) { PgxpCpu.Srl(9, 9, 8, c.T1, __tmp6); }
                }
                else 
                {
                    uint __tmp7 = c.T1; c.T1 = c.T1 >> 8; if (Pgxp.CpuTracking) { PgxpCpu.Srl(9, 9, 8, c.T1, __tmp7); }
                    // With T4=0x110 and V0=0x100, T1 is 0x110 and T4 is 0x10C. The loop stores
                    // 0x110 at 0x10C, 0x10C at 0x108 and 0x108 at 0x104, then ends when T4 reaches
                    // 0x100. The exit test is equality with V0, so T4-V0 must be a multiple of 4.
                    do
                    {
                        Interrupts.Poll(c, m);
                        memory.WriteU32(c.T4, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.T4, c.T1); }
                        uint __tmp8 = c.T4; c.T4 = c.T4 - 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(12, 12, unchecked((short)(-4)), c.T4, __tmp8); }
                        if (c.V0 == c.T4) break;
                        uint __tmp9 = c.T1; c.T1 = c.T1 - 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, unchecked((short)(-4)), c.T1, __tmp9); }
                    } while (true);
                    // This brings T1 to 0x104 in that trace, the masked address of the word above
                    // V0, the same result as the no-loop case.
                    uint __tmp10 = c.T1; c.T1 = c.T1 - 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, unchecked((short)(-4)), c.T1, __tmp10); }
                };
            };
            // T9 comes from the caller and is ORed into the word stored at S7.
            uint __tmp11 = c.T1; uint __tmp12 = c.T9; c.T1 = __tmp11 | __tmp12; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(9, 9, 25, c.T1, __tmp11, __tmp12); }
            memory.WriteU32(c.S7, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.S7, c.T1); }
            // The word at T4 gets S7 with its top byte cleared. After a fill T4 equals V0; on the
            // skip path it is the T4 the caller passed.
            uint __tmp13 = c.T8; c.T1 = c.T8 >> 8; if (Pgxp.CpuTracking) { PgxpCpu.Srl(9, 24, 8, c.T1, __tmp13); }
            memory.WriteU32(c.T4, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.T4, c.T1); }
            // The compare below uses SP before the 2 is taken off.
            c.T8 = memory.ReadU32(c.V1 + 156); if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.V1 + 156, c.T8); }
            // S7 advances by A0 only after both stores have used its old value.
            uint __tmp14 = c.S7; uint __tmp15 = c.A0; c.S7 = __tmp14 + __tmp15; if (Pgxp.CpuTracking) { PgxpCpu.Add(23, 23, 4, c.S7, __tmp14, __tmp15); }
            if (c.SP != c.T8)
            {
                uint __tmp16 = c.SP; c.SP = c.SP - 2; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-2)), c.SP, __tmp16); }
                func_800410EC(c, m); return;
            };
            uint __tmp17 = c.SP; c.SP = c.SP - 2; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-2)), c.SP, __tmp17); }
            // func_800414BC may give the 2 back to SP before it reaches func_800410EC.
            func_800414BC(c, m); return;
        }

    }
}
