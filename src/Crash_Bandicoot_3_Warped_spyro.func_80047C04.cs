/*
 * Runs a fixed sequence of steps over global state at fixed addresses. It calls func_80050914 with
 * two addresses at the start and again with the same two swapped at the end. In between it adjusts
 * several globals and runs three loops, each bounded by the signed word at 0x8006F6DC, which is
 * reread on every pass: the first passes its index to func_800411CC, the second calls
 * func_80045A84, and the third calls func_8003A2FC and four more routines. Last, it packs three
 * words into bytes at 0x80074CCC to 0x80074CCE and passes nearby blocks to func_80016328 and
 * MulMatrix0, carrying addresses across the calls in S0 and S1.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80047C04(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException unless m is a PSMemory, so every caller must pass
        // that implementation.
        PSMemory _memory = (PSMemory)m;
        uint var_sp = c.SP;
        // Reserves an 88-byte frame; this method itself uses only offsets 72, 76 and 80, for the
        // saved registers.
        c.SP = c.SP - 88u;
        // Each Pgxp.CpuTracking block mirrors the step just before it into PgxpCpu, passing
        // register numbers (29 is SP, 4 is A0, 31 is RA) and the new and old values.
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, -88, c.SP, var_sp);
        c.A0 = 0x80070000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(4, c.A0);
        uint var_a0 = c.A0;
        // A0 becomes 0x800735E0 and A1 below becomes 0x80073940; these are the two arguments to
        // the first func_80050914 call.
        c.A0 = c.A0 + 13792u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 4, 13792, c.A0, var_a0);
        c.A1 = 0x80070000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(5, c.A1);
        uint var_a1 = c.A1;
        c.A1 = c.A1 + 14656u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(5, 5, 14656, c.A1, var_a1);
        // RA, S1 and S0 are saved because this method overwrites all three; they are reloaded from
        // the same offsets just before the frame is released.
        _memory.WriteU32(c.SP + 80u, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 80u, c.RA);
        _memory.WriteU32(c.SP + 76u, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 76u, c.S1);
        _memory.WriteU32(c.SP + 72u, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 72u, c.S0);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(1, c.At);
        // Clears the byte at 0x8006F950 (0x80070000 minus 1712).
        _memory.WriteU8(c.At - 1712u, 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.At - 1712u, 0u);
        c.RA = 0x80047C34u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        func_80050914(c, m);
        c.A0 = 0x80070000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(4, c.A0);
        uint var_a0_2 = c.A0;
        c.A0 = c.A0 + 19768u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 4, 19768, c.A0, var_a0_2);
        // Reads the word at 0x80074D38; A0 keeps this address, and the +136 step further down is
        // based on it.
        c.V1 = _memory.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.A0, c.V1);
        c.V0 = 15u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // V0 is set to 8 on both paths; only when the word equals 15 is 8 stored at 0x80074D3C, so
        // any other value leaves that word untouched.
        if (c.V1 != c.V0)
        {
            c.V0 = 8u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 8u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(1, c.At);
            _memory.WriteU32(c.At + 19772u, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.At + 19772u, c.V0);
        }
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        c.V0 = _memory.ReadU32(c.V0 + 20144u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.V0 + 20144u, c.V0);
        // Signed test on the word at 0x80074EB0: zero or negative is replaced by 1 (for example -3
        // becomes 1), while 5 stays 5.
        if ((int)c.V0 > 0)
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(1, c.At);
            _memory.WriteU32(c.At + 20144u, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.At + 20144u, c.V0);
        }
        // A0 still holds 0x80074D38, so this makes 0x80074DC0, the same block that S0 points at
        // when it is set further down.
        uint var_a0_3 = c.A0;
        c.A0 = c.A0 + 136u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 4, 136, c.A0, var_a0_3);
        c.RA = 0x80047C78u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        func_80016CEC(c, m);
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        c.V0 = _memory.ReadU32(c.V0 - 2340u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.V0 - 2340u, c.V0);
        // The loop count is the signed word at 0x8006F6DC (0x80070000 minus 2340); zero or
        // negative skips the loop and only sets S0 to 0.
        if ((int)c.V0 <= 0)
        {
            c.S0 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(16, 0, c.S0);
        }
        else
        {
            c.S0 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(16, 0, c.S0);
            do
            {
                // Interrupts are polled once per pass, before the call.
                Interrupts.Poll(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x80047C94u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                func_800411CC(c, m);
                // If the callee leaves RA at anything but the expected return address, this method
                // returns at once, skipping the rest of its work and the frame restore.
                if (c.RA != 0x80047C94u)
                {
                    return;
                }
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                // The count is reread each pass, so a callee that changes it changes how many
                // passes run; with a steady count of 3, S0 takes 0, 1 and 2, and the loop ends
                // when S0 reaches 3.
                c.V0 = _memory.ReadU32(c.V0 - 2340u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.V0 - 2340u, c.V0);
                uint var_s0 = c.S0;
                c.S0 = c.S0 + 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(16, 16, 1, c.S0, var_s0);
                uint var_s0_2 = c.S0;
                uint var_v0_2 = c.V0;
                c.V0 = (int)var_s0_2 < (int)var_v0_2 ? 1u : 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slt(2, 16, 2, c.V0, var_s0_2, var_v0_2);
            } while (c.V0 != 0);
        }
        c.S0 = 0x80070000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(16, c.S0);
        uint var_s0_3 = c.S0;
        // S0 = 0x80074DC0 and is reused across the next calls, which relies on callees keeping S0
        // and S1 intact.
        c.S0 = c.S0 + 19904u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(16, 16, 19904, c.S0, var_s0_3);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4, 16, c.A0);
        c.A1 = 6u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(5, c.A1);
        c.RA = 0x80047CC0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        func_80016CC4(c, m);
        uint var_s0_4 = c.S0;
        // A0 becomes 0x80074D4C (S0 minus 116), and S1 becomes 0x80074CC0 (S0 minus 256).
        c.A0 = c.S0 - 116u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 16, -116, c.A0, var_s0_4);
        uint var_s0_5 = c.S0;
        c.S1 = c.S0 - 256u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(17, 16, -256, c.S1, var_s0_5);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 17, c.A1);
        c.RA = 0x80047CD0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        func_80016CFC(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4, 17, c.A0);
        // func_80016D54 receives 0x80074CC0 as both A0 and A1, and 0x80074DC0 as A2.
        c.A1 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 4, c.A1);
        c.A2 = c.S0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(6, 16, c.A2);
        c.RA = 0x80047CE0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        func_80016D54(c, m);
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        c.V0 = _memory.ReadU32(c.V0 - 2340u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.V0 - 2340u, c.V0);
        if ((int)c.V0 <= 0)
        {
            c.S0 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(16, 0, c.S0);
        }
        else
        {
            c.S0 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(16, 0, c.S0);
            do
            {
                Interrupts.Poll(c, m);
                // S0 is incremented before the call and A0 is not set, so func_80045A84 is not
                // handed the index; the test uses the incremented value, so a count of N gives N
                // calls.
                uint var_s0_7 = c.S0;
                c.S0 = c.S0 + 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(16, 16, 1, c.S0, var_s0_7);
                c.RA = 0x80047CFCu;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                func_80045A84(c, m);
                if (c.RA != 0x80047CFCu)
                {
                    return;
                }
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                c.V0 = _memory.ReadU32(c.V0 - 2340u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.V0 - 2340u, c.V0);
                uint var_s0_8 = c.S0;
                uint var_v0_3 = c.V0;
                c.V0 = (int)var_s0_8 < (int)var_v0_3 ? 1u : 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slt(2, 16, 2, c.V0, var_s0_8, var_v0_3);
            } while (c.V0 != 0);
            // The count is reloaded because V0 holds the loop's final comparison result (0). On
            // the skipped path V0 still holds the count, which is zero or negative, so the third
            // loop is skipped as well.
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            c.V0 = _memory.ReadU32(c.V0 - 2340u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V0 - 2340u, c.V0);
        }
        if ((int)c.V0 <= 0)
        {
            c.S0 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(16, 0, c.S0);
        }
        else
        {
            c.S0 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(16, 0, c.S0);
            do
            {
                Interrupts.Poll(c, m);
                uint var_s0_9 = c.S0;
                c.S0 = c.S0 + 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(16, 16, 1, c.S0, var_s0_9);
                c.RA = 0x80047D30u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                func_8003A2FC(c, m);
                if (c.RA != 0x80047D30u)
                {
                    return;
                }
                // Only the func_8003A2FC call is followed by an RA check; the four calls after it
                // are not checked.
                c.RA = 0x80047D38u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                func_80046BB8(c, m);
                c.RA = 0x80047D40u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                func_80046858(c, m);
                c.RA = 0x80047D48u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                func_80047134(c, m);
                c.RA = 0x80047D50u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                func_80047084(c, m);
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                c.V0 = _memory.ReadU32(c.V0 - 2340u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.V0 - 2340u, c.V0);
                uint var_s0_10 = c.S0;
                uint var_v0_6 = c.V0;
                c.V0 = (int)var_s0_10 < (int)var_v0_6 ? 1u : 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slt(2, 16, 2, c.V0, var_s0_10, var_v0_6);
            } while (c.V0 != 0);
        }
        c.S0 = 0x80070000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(16, c.S0);
        uint var_s0_15 = c.S0;
        // S0 = 0x80074CCC, and S1 below = 0x80074CF4 (S0 plus 40); S1 is kept for MulMatrix0.
        c.S0 = c.S0 + 19660u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(16, 16, 19660, c.S0, var_s0_15);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4, 16, c.A0);
        uint var_s0_16 = c.S0;
        c.S1 = c.S0 + 40u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(17, 16, 40, c.S1, var_s0_16);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 17, c.A1);
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        c.V0 = _memory.ReadU32(c.V0 + 19940u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.V0 + 19940u, c.V0);
        uint var_v0_15 = c.V0;
        // The arithmetic shift keeps the sign, and only the low byte is stored. For example, 2048
        // gives 128 (0x80), -32 gives -2 (0xFE), and 4096 gives 256, which is stored as 0.
        c.V0 = (uint)((int)c.V0 >> 4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(2, 2, 4, c.V0, var_v0_15);
        _memory.WriteU8(c.S0, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.S0, c.V0);
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        c.V0 = _memory.ReadU32(c.V0 + 19936u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.V0 + 19936u, c.V0);
        c.V1 = 0x80070000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        c.V1 = _memory.ReadU32(c.V1 + 19932u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.V1 + 19932u, c.V1);
        uint var_v0_16 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(2, 2, 4, c.V0, var_v0_16);
        uint var_v1_6 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(3, 3, 4, c.V1, var_v1_6);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(1, c.At);
        // Together with the previous store, this fills three bytes in order: 0x80074CCC from the
        // word at 0x80074DE4, 0x80074CCD from 0x80074DE0, and 0x80074CCE from 0x80074DDC.
        _memory.WriteU8(c.At + 19661u, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.At + 19661u, c.V0);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(1, c.At);
        _memory.WriteU8(c.At + 19662u, (byte)c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.At + 19662u, c.V1);
        c.A2 = 0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(6, 0, c.A2);
        c.RA = 0x80047DC0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        // Called with A0 = 0x80074CCC, A1 = 0x80074CF4, A2 = 0.
        func_80016328(c, m);
        uint var_s0_23 = c.S0;
        c.A0 = c.S0 + 4u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 16, 4, c.A0, var_s0_23);
        uint var_s0_24 = c.S0;
        // The second func_80016328 call gets A0 = 0x80074CD0 and A1 = 0x80074E88 (0x80074CCC plus
        // 444), with A2 again 0.
        c.S0 = c.S0 + 444u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(16, 16, 444, c.S0, var_s0_24);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 16, c.A1);
        c.A2 = 0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(6, 0, c.A2);
        c.RA = 0x80047DD4u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        func_80016328(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 16, c.A1);
        c.A2 = c.A1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(6, 5, c.A2);
        c.RA = 0x80047DE4u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        // Called with A0 = 0x80074CF4 and with 0x80074E88 as both A1 and A2, so the second input
        // and the output share one address.
        MulMatrix0(c, m);
        c.A0 = 0x80070000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(4, c.A0);
        uint var_a0_5 = c.A0;
        c.A0 = c.A0 + 14656u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 4, 14656, c.A0, var_a0_5);
        c.A1 = 0x80070000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(5, c.A1);
        uint var_a1_3 = c.A1;
        c.A1 = c.A1 + 13792u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(5, 5, 13792, c.A1, var_a1_3);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(1, c.At);
        // The word at 0x80074EB4 is cleared before the closing call.
        _memory.WriteU32(c.At + 20148u, 0u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0, c.At + 20148u, 0u);
        c.RA = 0x80047E04u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        // Same routine as the opening call, with the arguments swapped: A0 = 0x80073940, A1 =
        // 0x800735E0.
        func_80050914(c, m);
        // Restores RA, S1 and S0 from the offsets written on entry, then releases the 88-byte
        // frame.
        c.RA = _memory.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 80u, c.RA);
        c.S1 = _memory.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 76u, c.S1);
        c.S0 = _memory.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 72u, c.S0);
        uint var_sp_2 = c.SP;
        c.SP = c.SP + 88u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 88, c.SP, var_sp_2);
    }
}
