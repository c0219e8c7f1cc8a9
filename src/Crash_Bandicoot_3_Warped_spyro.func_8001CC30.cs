/*
 * Runs a drawing and display step over CPU registers held in a CpuContext and a PSMemory image,
 * with every address formed as a shared base constant plus or minus an offset. It may first reset
 * two pointer words. When a mode word equals 1 it issues one call to func_80017D30 and a series of
 * func_80017754 calls, handing them argument blocks it rebuilds at sp+24 and sp+40. For one call
 * in each series it counts the 88-byte records the call added below a pointer word and writes a
 * table-derived byte into each one. Every path then meets at L2, which runs a fixed chain of
 * routines and paces on the VSync count before calling PutDispEnv, PutDrawEnv and DrawOTag. Each
 * Pgxp call repeats the operation just before it so the tracker holds the same register values
 * while CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static Recompiled.Crash_Bandicoot_3_Warped_spyro;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// NoInlining keeps the JIT from folding this large body into its callers, so it stays a
    /// separate frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001CC30(CpuContext c, IMemory m)
    {
        // The cast needs m to be a PSMemory; any other IMemory throws InvalidCastException before
        // any register changes.
        PSMemory mem = (PSMemory)m;
        // V1 takes the shared base, and the word read next is at base - 2292; the same base
        // constant returns throughout.
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // This pointer word is compared against the word at base + 18520; when they are equal, the
        // block below resets it.
        c.V1 = mem.ReadU32(c.V1 - 2292);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2292, c.V1);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 18520);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 18520, c.V0);
        // t0 keeps the old SP so the tracker can record the subtraction with both of its inputs.
        var t0 = c.SP;
        // Reserves a 112-byte frame. Offsets 72 to 108 hold saved registers, and the lower slots
        // 16 to 48 hold argument blocks for the calls below.
        c.SP -= 112u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -112, c.SP, t0);
        // RA, FP and S7 to S0 are saved here and reloaded from the same offsets at the end; the
        // two lists must stay matched.
        mem.WriteU32(c.SP + 108, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 108, c.RA);
        mem.WriteU32(c.SP + 104, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 104, c.FP);
        mem.WriteU32(c.SP + 100, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 100, c.S7);
        mem.WriteU32(c.SP + 96, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 96, c.S6);
        mem.WriteU32(c.SP + 92, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 92, c.S5);
        mem.WriteU32(c.SP + 88, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 88, c.S4);
        mem.WriteU32(c.SP + 84, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 84, c.S3);
        mem.WriteU32(c.SP + 80, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 80, c.S2);
        mem.WriteU32(c.SP + 76, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 76, c.S1);
        // S0 is stored on both sides of this test, so the frame layout does not depend on the
        // outcome.
        if (c.V1 != c.V0)
        {
            mem.WriteU32(c.SP + 72, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 72, c.S0);
        }
        else
        {
            mem.WriteU32(c.SP + 72, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 72, c.S0);
            // V1 is built as 65536 | 47616 = 113152 and added to the word at base - 2108.
            c.V1 = 65536u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 2108);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2108, c.V0);
            var t1 = c.V1;
            c.V1 = c.V1 | 47616u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 47616, c.V1, t1);
            var u2 = c.V0;
            var u3 = c.V1;
            // For example, a word of 1000 at base - 2108 gives 114152.
            c.V0 = u2 + u3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, u2, u3);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // The same sum goes to base - 2292 and base - 2272. The record counts later in the
            // method measure how far base - 2272 moves, so it restarts from this value.
            mem.WriteU32(c.At - 2292, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2292, c.V0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 2272, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2272, c.V0);
        }
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The word at base + 20328 must equal 1 for the whole block up to L2 to run; any other
        // value goes straight to L2.
        c.V1 = mem.ReadU32(c.V1 + 20328);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20328, c.V1);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0)
        {
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 20344);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20344, c.V0);
            // The word at base + 20344 picks the layout of the first call's first two arguments.
            // Both layouts set A1 to 492 and then read the same table entry.
            if (c.V0 == 0u)
            {
                c.A1 = 492u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            else
            {
                // In this branch A1 stays 492 and S2 becomes 492 minus the table entry, so the
                // pair ends at 492.
                c.A1 = 492u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The word at base + 20340, doubled, indexes a table of signed halfwords at base -
                // 28096; index 3 reads base - 28090.
                c.V0 = mem.ReadU32(c.V0 + 20340);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20340, c.V0);
                var t = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, t);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                var a0 = c.At;
                var a1 = c.V0;
                c.At = a0 + a1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, a0, a1);
                // The halfword is sign-extended, so a negative entry pushes S2 above 492.
                c.V0 = unchecked((uint)(short)mem.ReadU16(c.At - 28096));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At - 28096, c.V0);
                var p0 = c.A1;
                var p1 = c.V0;
                // For example, an entry of 100 gives S2 = 392 and A1 = 492.
                c.S2 = p0 - p1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 5, 2, c.S2, p0, p1);
                // Skips the zero-case layout so the two paths meet at L0 with S2 and A1 already
                // set.
                goto L0;
            }
            // Zero case: the same entry is read, but the pair starts at 20 instead of ending at
            // 492.
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 20340);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20340, c.V0);
            var t2 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, t2);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            var q0 = c.At;
            var q1 = c.V0;
            c.At = q0 + q1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, q0, q1);
            c.V0 = unchecked((uint)(short)mem.ReadU16(c.At - 28096));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At - 28096, c.V0);
            // For example, an entry of 100 gives S2 = 20 and A1 = 120, so in both layouts A1 - S2
            // equals the entry.
            c.S2 = 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            var r0 = c.V0;
            c.A1 = c.V0 + 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 20, c.A1, r0);
        // At L0 the call gets A0 = S2, A1 from the layout above, A2 = 36 and A3 = 124.
        L0:
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A2 = 36u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 124u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 2147601684u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // S2 is still used after this call; that relies on the callee preserving S registers,
            // as this method does for its own.
            func_80017D30(c, m);
            // T1 = 14, S6 = 1, FP = 5632 and S3 = 5120 are loaded once and reused to refill the
            // sp+40 block and sp+32 between calls.
            c.T1 = 14u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            c.S6 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
            c.FP = 5632u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(30, c.FP);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The word at base + 20340 is read again here. It picks the call series: 0 runs the
            // four calls below, 1 jumps to L1, and any other value goes to L2 with neither series
            // issued.
            c.V0 = mem.ReadU32(c.V0 + 20340);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20340, c.V0);
            c.S3 = 5120u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            // The block at sp+40 becomes {14, 1, 5632}, with 5120 at sp+32. L1 uses these values
            // as they stand.
            mem.WriteU32(c.SP + 40, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 40, c.T1);
            mem.WriteU32(c.SP + 44, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 44, c.S6);
            mem.WriteU32(c.SP + 48, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 48, c.FP);
            if (c.V0 == 0u)
            {
                mem.WriteU32(c.SP + 32, c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 32, c.S3);
            }
            else
            {
                mem.WriteU32(c.SP + 32, c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 32, c.S3);
                // S6 holds 1, so this is the jump to L1; the SP + 24 computed in both arms is the
                // same value.
                if (c.V0 == c.S6)
                {
                    var s0 = c.SP;
                    c.A1 = c.SP + 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 24, c.A1, s0);
                    goto L1;
                }
                var t3 = c.SP;
                c.A1 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 24, c.A1, t3);
                goto L2;
            }
            // A1 points at the block at sp+24. S4 keeps the address sp+40 across calls, because A2
            // does not survive them.
            var u = c.SP;
            c.A1 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 24, c.A1, u);
            var v = c.SP;
            c.S4 = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 29, 40, c.S4, v);
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
            // A3 is 18 for this first call only; the three calls after it pass 16.
            c.A3 = 18u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            // The block at sp+24 becomes {S2 + 20, 50, 4352}. For example, S2 = 20 gives 40.
            var w = c.S2;
            c.V0 = c.S2 + 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, 20, c.V0, w);
            mem.WriteU32(c.SP + 24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
            c.V0 = 50u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 28, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
            c.V0 = 4352u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 32, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
            // The block at sp+40 is overwritten with {16, 1, 5120} for this call. The next call
            // restores {14, 1, 5632}.
            c.V0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // A0 is the word at base - 3424. The next three calls read the words that follow it at
            // base - 3420, -3416 and -3412.
            c.A0 = mem.ReadU32(c.A0 - 3424);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 3424, c.A0);
            c.S7 = 11u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(23, c.S7);
            mem.WriteU32(c.SP + 40, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40, c.V0);
            mem.WriteU32(c.SP + 44, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 44, c.S6);
            mem.WriteU32(c.SP + 48, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 48, c.S3);
            // The fifth argument, 11, goes in the stack slot at sp+16, above the four register
            // arguments. S7 keeps it for later calls.
            mem.WriteU32(c.SP + 16, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 16, c.S7);
            c.RA = 2147601820u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80017754(c, m);
            var x = c.SP;
            c.A1 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 24, c.A1, x);
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
            c.A3 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.T1 = 14u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            // S0 snapshots the pointer at base - 2272 before the next call, so that the value
            // after the call can be measured against it.
            c.S0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.S0 = mem.ReadU32(c.S0 - 2272);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0 - 2272, c.S0);
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 - 3420);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 3420, c.A0);
            // The second word of the block is read back from the stack after the call rather than
            // kept in a register.
            c.V0 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28, c.V0);
            var y = c.S2;
            // S2 moves 28 to the right and stays there as the first word for the remaining calls.
            c.S2 = c.S2 + 28u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 28, c.S2, y);
            // This restores {14, 1, 5632} at sp+40 and 5120 at sp+32 after the first call's
            // different values.
            mem.WriteU32(c.SP + 40, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 40, c.T1);
            mem.WriteU32(c.SP + 44, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 44, c.S6);
            mem.WriteU32(c.SP + 48, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 48, c.FP);
            mem.WriteU32(c.SP + 32, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 32, c.S3);
            mem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            var za = c.V0;
            // If the callee left the word at 50, the next call gets 74; later calls add 19, then
            // 19 again, giving 93 and 112.
            c.V0 = c.V0 + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 24, c.V0, za);
            mem.WriteU32(c.SP + 28, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
            mem.WriteU32(c.SP + 16, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 16, c.S7);
            c.RA = 2147601896u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80017754(c, m);
            c.V0 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28, c.V0);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The word at base + 20336 picks which call's records get the per-record pass: 0 picks
            // this call, 1 the next, and 2 the last.
            c.V1 = mem.ReadU32(c.V1 + 20336);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20336, c.V1);
            var zb = c.V0;
            c.V0 = c.V0 + 19u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 19, c.V0, zb);
            // The incremented value is stored on both sides, so the next call's block is the same
            // whatever this test decides.
            if (c.V1 != 0u)
            {
                mem.WriteU32(c.SP + 28, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
            }
            else
            {
                mem.WriteU32(c.SP + 28, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
                c.S1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                c.S1 = mem.ReadU32(c.S1 - 2272);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S1 - 2272, c.S1);
                var zc = c.S0;
                var zd = c.S1;
                // A0 is the pointer before the call minus the pointer after it. When the call
                // moved base - 2272 down by 88 per record, A0 is 88 times the number of records
                // added.
                c.A0 = zc - zd;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 16, 17, c.A0, zc, zd);
                var ze = c.A0;
                // The shifts and adds below compute A0 times 3123612579 modulo 2^32. That constant
                // is the inverse of 11 modulo 2^32, since 11 × 3123612579 = 8 × 2^32 + 1.
                c.V1 = c.A0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 5, c.V1, ze);
                var zf = c.V1;
                var zg = c.A0;
                c.V1 = zf - zg;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, zf, zg);
                var zh = c.V1;
                c.V1 = c.V1 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, zh);
                var zi = c.V1;
                var zj = c.A0;
                c.V1 = zi + zj;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, zi, zj);
                var zk = c.V1;
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, zk);
                var zl = c.V1;
                var zm = c.V0;
                c.V1 = zl + zm;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, zl, zm);
                var zn = c.V1;
                c.V0 = c.V1 << 15;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 15, c.V0, zn);
                var zo = c.V0;
                var zp = c.V1;
                c.V0 = zo - zp;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, zo, zp);
                var zq = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, zq);
                var zr = c.V0;
                var zs = c.A0;
                c.V0 = zr + zs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, zr, zs);
                var zt = 0u;
                var zu = c.V0;
                c.V0 = zt - zu;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, zt, zu);
                var zv = c.V0;
                // The logical shift right by 3 finishes dividing by 88. For example, A0 = 176
                // gives a product of 16, and S5 = 2 records.
                c.S5 = c.V0 >> 3;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(21, 2, 3, c.S5, zv);
            }
            var zw = c.SP;
            c.A1 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 24, c.A1, zw);
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
            // The snapshot is taken again, since the previous call may have moved the pointer.
            c.S0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.S0 = mem.ReadU32(c.S0 - 2272);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0 - 2272, c.S0);
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // The third call takes A0 from the word at base - 3416, with the same blocks at sp+24
            // and sp+40.
            c.A0 = mem.ReadU32(c.A0 - 3416);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 3416, c.A0);
            c.A3 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            mem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 16, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 16, c.S7);
            c.RA = 2147602024u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80017754(c, m);
            c.V0 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28, c.V0);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 20336);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20336, c.V1);
            var zx = c.V0;
            c.V0 = c.V0 + 19u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 19, c.V0, zx);
            // S6 still holds 1, so this branch runs when base + 20336 equals 1.
            if (c.V1 != c.S6)
            {
                mem.WriteU32(c.SP + 28, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
            }
            else
            {
                mem.WriteU32(c.SP + 28, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
                // This repeats the division by 88 for the records the third call added.
                c.S1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                c.S1 = mem.ReadU32(c.S1 - 2272);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S1 - 2272, c.S1);
                var zy = c.S0;
                var zz = c.S1;
                c.A0 = zy - zz;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 16, 17, c.A0, zy, zz);
                var ba = c.A0;
                c.V1 = c.A0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 5, c.V1, ba);
                var bb = c.V1;
                var bc = c.A0;
                c.V1 = bb - bc;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, bb, bc);
                var bd = c.V1;
                c.V1 = c.V1 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, bd);
                var be = c.V1;
                var bf = c.A0;
                c.V1 = be + bf;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, be, bf);
                var bg = c.V1;
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, bg);
                var bh = c.V1;
                var bi = c.V0;
                c.V1 = bh + bi;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, bh, bi);
                var bj = c.V1;
                c.V0 = c.V1 << 15;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 15, c.V0, bj);
                var bk = c.V0;
                var bl = c.V1;
                c.V0 = bk - bl;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, bk, bl);
                var bm = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, bm);
                var bn = c.V0;
                var bo = c.A0;
                c.V0 = bn + bo;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, bn, bo);
                var bp = 0u;
                var bq = c.V0;
                c.V0 = bp - bq;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, bp, bq);
                var br = c.V0;
                c.S5 = c.V0 >> 3;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(21, 2, 3, c.S5, br);
            }
            var bs = c.SP;
            c.A1 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 24, c.A1, bs);
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
            // The last snapshot and call use the word at base - 3412.
            c.S0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.S0 = mem.ReadU32(c.S0 - 2272);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0 - 2272, c.S0);
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 - 3412);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 3412, c.A0);
            c.A3 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            mem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 16, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 16, c.S7);
            c.RA = 2147602152u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80017754(c, m);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 20336);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20336, c.V1);
            // A value of 2 at base + 20336 selects the fourth call's records.
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                var bt = c.S5;
                // A2 = S5 & 255 is in the range 0 to 255, so the signed test below is true only
                // for a count of zero.
                c.A2 = c.S5 & 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 21, 255, c.A2, bt);
            }
            else
            {
                var bu = c.S5;
                // Here S5 is first set from the fourth call before A2 is taken again from it.
                c.A2 = c.S5 & 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 21, 255, c.A2, bu);
                c.S1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                c.S1 = mem.ReadU32(c.S1 - 2272);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S1 - 2272, c.S1);
                var bv = c.S0;
                var bw = c.S1;
                c.A0 = bv - bw;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 16, 17, c.A0, bv, bw);
                var bx = c.A0;
                c.V1 = c.A0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 5, c.V1, bx);
                var by = c.V1;
                var bz = c.A0;
                c.V1 = by - bz;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, by, bz);
                var ca = c.V1;
                c.V1 = c.V1 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, ca);
                var cb = c.V1;
                var cc = c.A0;
                c.V1 = cb + cc;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, cb, cc);
                var cd = c.V1;
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, cd);
                var ce = c.V1;
                var cf = c.V0;
                c.V1 = ce + cf;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, ce, cf);
                var cg = c.V1;
                c.V0 = c.V1 << 15;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 15, c.V0, cg);
                var ch = c.V0;
                var ci = c.V1;
                c.V0 = ch - ci;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, ch, ci);
                var cj = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, cj);
                var ck = c.V0;
                var cl = c.A0;
                c.V0 = ck + cl;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, ck, cl);
                var cm = 0u;
                var cn = c.V0;
                c.V0 = cm - cn;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, cm, cn);
                var co = c.V0;
                c.S5 = c.V0 >> 3;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(21, 2, 3, c.S5, co);
                var cp = c.S5;
                c.A2 = c.S5 & 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 21, 255, c.A2, cp);
            }
            if ((int)c.A2 <= 0)
            {
                // With no records to visit, the pass is skipped and control goes to L2.
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                goto L2;
            }
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.T1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            var cq = c.T1;
            // T0 ends up at base + 20332. That word is read on each pass of the loop, not once.
            c.T1 = c.T1 + 20340u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 20340, c.T1, cq);
            var cr = c.T1;
            c.T0 = c.T1 - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 9, -8, c.T0, cr);
            c.A3 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            var cs = c.A3;
            // A3 is the start of a table of 256 signed halfwords. A0 starts at 0 and steps by 12
            // for each record.
            c.A3 = c.A3 + 27400u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 27400, c.A3, cs);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            while (true)
            {
                // Polls interrupts on each pass of the loop.
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                var ct = c.A1;
                c.A1 = c.A1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, ct);
                var cu = c.V0;
                // The index is (4·w + 12·i) & 255 and wraps inside the table. For example, w = 1
                // gives index 4 for the first record and 16 for the second.
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, cu);
                var cv = c.V0;
                var cw = c.A0;
                c.V0 = cv + cw;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, cv, cw);
                var cx = c.V0;
                c.V0 = c.V0 & 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, cx);
                var cy = c.V0;
                // Doubling the index turns it into a byte offset into the halfword table.
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, cy);
                var cz = c.V0;
                var da = c.A3;
                c.V0 = cz + da;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, cz, da);
                c.V1 = unchecked((uint)(short)mem.ReadU16(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
                var db = c.A0;
                c.A0 = c.A0 + 12u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 12, c.A0, db);
                var dc = c.V1;
                // The value becomes 3·v shifted right arithmetically by 9. For example, 4096 gives
                // 12288 >> 9 = 24, and -4096 gives -24.
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, dc);
                var dd = c.V0;
                var de = c.V1;
                c.V0 = dd + de;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, dd, de);
                var df = c.V0;
                c.V0 = (uint)((int)c.V0 >> 9);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, df);
                // Only the low byte of the result is written, at offset 70 of the current record,
                // which S1 points to.
                mem.WriteU8(c.S1 + 70, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 70, c.V0);
                var dg = c.A1;
                var dh = c.A2;
                // A1 is compared after it is incremented, so the body runs exactly A2 times. With
                // A2 = 2, two records are written, and the loop ends when A1 = 2.
                c.V0 = (uint)(((int)dg < (int)dh) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 6, c.V0, dg, dh);
                if (c.V0 == 0u) break;
                var di = c.S1;
                // S1 moves to the next 88-byte record only when another pass follows.
                c.S1 = c.S1 + 88u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 88, c.S1, di);
            }
            var dj = c.S1;
            // After the break, S1 still takes one more step, so it ends A2 × 88 bytes past the
            // first record.
            c.S1 = c.S1 + 88u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 88, c.S1, dj);
            goto L2;
        // L1 is the series for base + 20340 = 1. It issues four func_80017754 calls, and only the
        // first one's records get the per-record pass.
        L1:
            var dk = c.SP;
            // A2 points at sp+40, which still holds {14, 1, 5632} from before the branch, with
            // 5120 at sp+32.
            c.A2 = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 40, c.A2, dk);
            c.A3 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.S0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.S0 = mem.ReadU32(c.S0 - 2272);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0 - 2272, c.S0);
            // The second word of the sp+24 block starts at 51 in this series.
            c.V0 = 51u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 28, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The zero-extended byte at base - 3404 is added to S2 to form the first word. Each
            // call in this series reads a word and then a byte 4 bytes after it, moving 8 bytes
            // per call from base - 3408.
            c.V0 = mem.ReadU8(c.V0 - 3404);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 - 3408);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 3408, c.A0);
            var dl = c.S2;
            var dm = c.V0;
            c.V0 = dl + dm;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, dl, dm);
            mem.WriteU32(c.SP + 24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
            c.V0 = 11u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The fifth argument, 11, is stored in the stack slot at sp+16.
            mem.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.RA = 2147602404u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80017754(c, m);
            c.S1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            // S1 is the pointer after the call, and it becomes the first record visited. The count
            // uses the same division by 88, with V0 and V1 swapped, and here it does not depend on
            // base + 20336.
            c.S1 = mem.ReadU32(c.S1 - 2272);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S1 - 2272, c.S1);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            var dn = c.S0;
            var doo = c.S1;
            c.A0 = dn - doo;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 16, 17, c.A0, dn, doo);
            var dp = c.A0;
            c.V0 = c.A0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 5, c.V0, dp);
            var dq = c.V0;
            var dr = c.A0;
            c.V0 = dq - dr;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, dq, dr);
            var ds = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, ds);
            var dt = c.V0;
            var du = c.A0;
            c.V0 = dt + du;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, dt, du);
            var dv = c.V0;
            c.V1 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 3, c.V1, dv);
            var dw = c.V0;
            var dx = c.V1;
            c.V0 = dw + dx;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, dw, dx);
            var dy = c.V0;
            c.V1 = c.V0 << 15;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 15, c.V1, dy);
            var dz = c.V1;
            var ea = c.V0;
            c.V1 = dz - ea;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, dz, ea);
            var eb = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, eb);
            var ec = c.V1;
            var ed = c.A0;
            c.V1 = ec + ed;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, ec, ed);
            var ee = 0u;
            var ef = c.V1;
            c.V1 = ee - ef;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, ee, ef);
            var eg = c.V1;
            c.S5 = c.V1 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(21, 3, 3, c.S5, eg);
            c.V0 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28, c.V0);
            var eh = c.S5;
            c.A2 = c.S5 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 21, 255, c.A2, eh);
            var ei = c.V0;
            // 24 is added to the word read back from the stack whether or not any records are
            // visited.
            c.V0 = c.V0 + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 24, c.V0, ei);
            // A count of zero skips the per-record pass. Otherwise the loop below matches the one
            // above: one byte at offset 70 for each of A2 records.
            if ((int)c.A2 <= 0)
            {
                mem.WriteU32(c.SP + 28, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
            }
            else
            {
                mem.WriteU32(c.SP + 28, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
                c.T1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                var ej = c.T1;
                c.T1 = c.T1 + 20340u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 20340, c.T1, ej);
                var ek = c.T1;
                c.T0 = c.T1 - 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 9, -8, c.T0, ek);
                c.A3 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                var el = c.A3;
                c.A3 = c.A3 + 27400u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 27400, c.A3, el);
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                    var em = c.A1;
                    c.A1 = c.A1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, em);
                    var en = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, en);
                    var eo = c.V0;
                    var ep = c.A0;
                    c.V0 = eo + ep;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, eo, ep);
                    var eq = c.V0;
                    c.V0 = c.V0 & 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, eq);
                    var er = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, er);
                    var es = c.V0;
                    var et = c.A3;
                    c.V0 = es + et;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, es, et);
                    c.V1 = unchecked((uint)(short)mem.ReadU16(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
                    var eu = c.A0;
                    c.A0 = c.A0 + 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 12, c.A0, eu);
                    var ev = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, ev);
                    var ew = c.V0;
                    var ex = c.V1;
                    c.V0 = ew + ex;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ew, ex);
                    var ey = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 9);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, ey);
                    mem.WriteU8(c.S1 + 70, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 70, c.V0);
                    var ez = c.A1;
                    var fa = c.A2;
                    c.V0 = (uint)(((int)ez < (int)fa) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 6, c.V0, ez, fa);
                    if (c.V0 == 0u) break;
                    var fb = c.S1;
                    c.S1 = c.S1 + 88u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 88, c.S1, fb);
                }
                var fc = c.S1;
                c.S1 = c.S1 + 88u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 88, c.S1, fc);
            }
            var fd = c.SP;
            c.A1 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 24, c.A1, fd);
            var fe = c.SP;
            // S0 now holds the sp+40 block address, and S1 holds the fifth argument 11. Neither
            // points at records any longer.
            c.S0 = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 40, c.S0, fe);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.A3 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.S1 = 11u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The second call takes the pair at base - 3400 and base - 3396.
            c.V0 = mem.ReadU8(c.V0 - 3396);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 - 3400);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 3400, c.A0);
            var ff = c.S2;
            var fg = c.V0;
            c.V0 = ff + fg;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, ff, fg);
            mem.WriteU32(c.SP + 24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
            mem.WriteU32(c.SP + 16, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
            c.RA = 2147602628u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80017754(c, m);
            var fh = c.SP;
            c.A1 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 24, c.A1, fh);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.A3 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 - 3392);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 3392, c.A0);
            // The remaining two calls each add 18 to the stored second word before they use it.
            c.V0 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28, c.V0);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU8(c.V1 - 3388);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            var fi = c.V0;
            c.V0 = c.V0 + 18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 18, c.V0, fi);
            var fj = c.S2;
            var fk = c.V1;
            c.V1 = fj + fk;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 18, 3, c.V1, fj, fk);
            mem.WriteU32(c.SP + 28, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
            mem.WriteU32(c.SP + 24, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 24, c.V1);
            mem.WriteU32(c.SP + 16, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
            c.RA = 2147602684u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80017754(c, m);
            var fl = c.SP;
            c.A1 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 24, c.A1, fl);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.A3 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // The last call takes the pair at base - 3384 and base - 3380.
            c.A0 = mem.ReadU32(c.A0 - 3384);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 3384, c.A0);
            c.V0 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28, c.V0);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU8(c.V1 - 3380);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            var fm = c.V0;
            c.V0 = c.V0 + 18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 18, c.V0, fm);
            var fn = c.S2;
            var fo = c.V1;
            c.V1 = fn + fo;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 18, 3, c.V1, fn, fo);
            mem.WriteU32(c.SP + 28, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
            mem.WriteU32(c.SP + 24, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 24, c.V1);
            mem.WriteU32(c.SP + 16, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
            c.RA = 2147602740u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80017754(c, m);
        }
        // Every path meets here, including a mode word other than 1 and a series selector other
        // than 0 or 1.
        L2:
            c.RA = 2147602748u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004F3CC(c, m);
            c.RA = 2147602756u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80018868(c, m);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The mode word is read again after the calls above rather than reused from the
            // earlier test.
            c.V1 = mem.ReadU32(c.V1 + 20328);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20328, c.V1);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // The word at base - 16420 is cleared before func_80017F84 and func_80021608 run.
                mem.WriteU32(c.At - 16420, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 16420, 0u);
                c.RA = 2147602792u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80017F84(c, m);
                c.RA = 2147602800u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80021608(c, m);
            }
            c.RA = 2147602808u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // These four routines run in this order on every path.
            func_8002A5A8(c, m);
            c.RA = 2147602816u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004DDDC(c, m);
            c.RA = 2147602824u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800545D4(c, m);
            c.RA = 2147602832u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800180F8(c, m);
            // DrawSync gets 0 in A0.
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2147602840u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawSync_spyro(c, m);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // When the word at base - 2152 is nonzero, VSync(0) runs once before the count is
            // read.
            c.V0 = mem.ReadU32(c.V0 - 2152);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2152, c.V0);
            if (c.V0 != 0u)
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 2147602868u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                VSync_spyro(c, m);
            }
            // VSync is called with -1 in A0, and its result in V0 serves as the count used below.
            c.A0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147602876u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            VSync_spyro(c, m);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The word at base - 1704 holds the count stored at the end of the previous run, and
            // the current count goes to base - 1700.
            c.V1 = mem.ReadU32(c.V1 - 1704);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1704, c.V1);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 1700, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1700, c.V0);
            var fp = c.V0;
            var fq = c.V1;
            c.V0 = fp - fq;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, fp, fq);
            var fr = c.V0;
            // The comparison is a signed difference. For example, stored 100 and current 101 gives
            // 1, so the wait loop runs; 102 gives 2 and passes.
            c.V0 = (uint)(((int)c.V0 < 2) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, fr);
            if (c.V0 != 0u)
            {
                c.S0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                var fs = c.S0;
                c.S0 = c.S0 - 1700u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -1700, c.S0, fs);
                do
                {
                    Interrupts.Poll(c, m);
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.RA = 2147602924u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    VSync_spyro(c, m);
                    c.A0 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2147602932u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    VSync_spyro(c, m);
                    // S0 - 4 is base - 1704, the same baseline word read before the loop.
                    c.V1 = mem.ReadU32(c.S0 - 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 - 4, c.V1);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU32(c.At - 1700, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1700, c.V0);
                    var ft = c.V0;
                    var fu = c.V1;
                    c.V0 = ft - fu;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, ft, fu);
                    var fv = c.V0;
                    c.V0 = (uint)(((int)c.V0 < 2) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, fv);
                } while (c.V0 != 0u);
            }
            c.A0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147602968u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A fresh count is stored at base - 1704 and becomes the baseline for the next run.
            VSync_spyro(c, m);
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 - 1888);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 1888, c.A0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 1704, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1704, c.V0);
            var fw = c.A0;
            // PutDispEnv gets the pointer read from base - 1888 plus 92, and PutDrawEnv gets the
            // same pointer without the offset.
            c.A0 = c.A0 + 92u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 92, c.A0, fw);
            c.RA = 2147602992u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PutDispEnv_spyro(c, m);
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 - 1888);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 1888, c.A0);
            c.RA = 2147603008u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PutDrawEnv_spyro(c, m);
            // func_80015D80 is called with 2048, and its result in V0 is passed straight to
            // DrawOTag.
            c.A0 = 2048u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147603016u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80015D80(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.RA = 2147603024u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawOTag_spyro(c, m);
            // The saved registers come back from the offsets they were stored at when the method
            // began.
            c.RA = mem.ReadU32(c.SP + 108);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 108, c.RA);
            c.FP = mem.ReadU32(c.SP + 104);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 104, c.FP);
            c.S7 = mem.ReadU32(c.SP + 100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 100, c.S7);
            c.S6 = mem.ReadU32(c.SP + 96);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 96, c.S6);
            c.S5 = mem.ReadU32(c.SP + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 92, c.S5);
            c.S4 = mem.ReadU32(c.SP + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 88, c.S4);
            c.S3 = mem.ReadU32(c.SP + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 84, c.S3);
            c.S2 = mem.ReadU32(c.SP + 80);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 80, c.S2);
            c.S1 = mem.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 76, c.S1);
            c.S0 = mem.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 72, c.S0);
            var a = c.SP;
            // Adding 112 releases the frame and balances the subtraction at the start.
            c.SP = c.SP + 112u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 112, c.SP, a);
    }
}
