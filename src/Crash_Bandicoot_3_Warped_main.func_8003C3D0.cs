/*
 * Builds a GTE matrix and translation from a record at A0, with V0 returning 0 for rejected input
 * and 1 for success. When A2 is zero, the offset from the A1 point to the A0 point is rotated by a
 * matrix passed on the stack and range-checked; otherwise the translation comes straight from A0
 * and V0. Three 12-bit angles in the record index a symmetric table of signed 16-bit values. Their
 * products, formed on the CPU multiplier and on the GTE, are scaled by three per-axis factors and
 * packed into the matrix registers. Sixteen CPU registers are saved to a fixed memory block first
 * and reloaded on both exits.
 */
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Inputs and outputs all go through the shared CpuContext and guest memory. A0-A3 and four
    /// stack-slot arguments come in; c.V0 and the GTE control registers go out. The C# method
    /// itself returns nothing, so callers must read c.V0 to learn whether the matrix was built.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003C3D0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The cast throws InvalidCastException if the IMemory passed in is not a PSMemory. Nothing
        // in c or memory has been changed at that point.
        RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
        // The save area sits at the fixed guest address 528482304 (0x1F800000). Its sixteen words
        // hold S0-S7, T8, T9, K0, K1, GP, SP, FP and RA in that order, because the body uses SP,
        // GP, FP and RA as plain scratch registers. The address is fixed rather than on the stack,
        // so a nested call of this function would overwrite the values saved by the outer one.
        c.At = 528482304u;
        // Each CpuTracking guard passes the operation just done to the PGXP tracker, using MIPS
        // register numbers: 1 = At, 2 = V0, 8-15 = T0-T7, 16-23 = S0-S7, 24/25 = T8/T9, 28 = GP,
        // 29 = SP, 30 = FP, 31 = RA. The guards receive values already computed, and no later line
        // reads anything back from them.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        // The words go at offsets 0 through 60 in steps of 4. Both restore blocks read the very
        // same offsets, so adding or reordering a saved register means changing all three blocks
        // together.
        mem.WriteU32(c.At, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.At, c.S0);
        mem.WriteU32(c.At + 4, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.At + 4, c.S1);
        mem.WriteU32(c.At + 8, c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.At + 8, c.S2);
        mem.WriteU32(c.At + 12, c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.At + 12, c.S3);
        mem.WriteU32(c.At + 16, c.S4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.At + 16, c.S4);
        mem.WriteU32(c.At + 20, c.S5);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.At + 20, c.S5);
        mem.WriteU32(c.At + 24, c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.At + 24, c.S6);
        mem.WriteU32(c.At + 28, c.S7);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, c.At + 28, c.S7);
        mem.WriteU32(c.At + 32, c.T8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, c.At + 32, c.T8);
        mem.WriteU32(c.At + 36, c.T9);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(25, c.At + 36, c.T9);
        mem.WriteU32(c.At + 40, c.K0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(26, c.At + 40, c.K0);
        mem.WriteU32(c.At + 44, c.K1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(27, c.At + 44, c.K1);
        mem.WriteU32(c.At + 48, c.GP);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(28, c.At + 48, c.GP);
        mem.WriteU32(c.At + 52, c.SP);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(29, c.At + 52, c.SP);
        mem.WriteU32(c.At + 56, c.FP);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(30, c.At + 56, c.FP);
        mem.WriteU32(c.At + 60, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.At + 60, c.RA);
        // These loads read the stack slots at SP+16 to SP+28, where the o32 calling convention
        // places the fifth to eighth arguments. They must run before SP is reused as scratch. RA
        // becomes a pointer to five matrix words, V0 a lower bound or a Z value, and T9 an
        // optional upper limit.
        c.RA = mem.ReadU32(c.SP + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16, c.RA);
        c.V0 = mem.ReadU32(c.SP + 20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 20, c.V0);
        c.T9 = mem.ReadU32(c.SP + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, c.SP + 24, c.T9);
        c.GP = mem.ReadU32(c.SP + 28);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(28, c.SP + 28, c.GP);
        // The five words at the address in RA go unchanged into GTE control registers 0-4, the 3x3
        // matrix that MVMVA multiplies by. Each word packs two 16-bit entries, and the fifth holds
        // only the ninth entry. This matrix is used only by the offset rotation in the A2 == 0
        // branch; the main path rewrites all five words before its first multiply.
        c.T0 = mem.ReadU32(c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, c.RA, c.T0);
        c.T1 = mem.ReadU32(c.RA + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, c.RA + 4, c.T1);
        c.T2 = mem.ReadU32(c.RA + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(10, c.RA + 8, c.T2);
        c.T3 = mem.ReadU32(c.RA + 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(11, c.RA + 12, c.T3);
        c.T4 = mem.ReadU32(c.RA + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(12, c.RA + 16, c.T4);
        // Control-register writes are not reported to PGXP. Only the CPU operations and the
        // data-register moves (Mtc2, Mfc2) are.
        RecompOne.Runtime.Gte.WriteControl(0, c.T0);
        RecompOne.Runtime.Gte.WriteControl(1, c.T1);
        RecompOne.Runtime.Gte.WriteControl(2, c.T2);
        RecompOne.Runtime.Gte.WriteControl(3, c.T3);
        RecompOne.Runtime.Gte.WriteControl(4, c.T4);
        // S0 is the first word of the record at A0. The fields read are: words 0, 4 and 8 as a
        // point (the third only when A2 == 0); words 12, 16 and 20 as angles; and words 24, 28 and
        // 32 as per-axis factors.
        c.S0 = mem.ReadU32(c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.A0, c.S0);
        // proceed starts true. Only the A2 == 0 range checks clear it, and a cleared flag sends
        // control to the early exit that returns 0.
        bool proceed = true;
        // A2 picks how the translation is formed. When A2 is zero, the A0 point minus the A1 point
        // is rotated by the RA matrix and then range-checked. When A2 is nonzero, the first two A0
        // words and V0 are used directly, with no check.
        if (c.A2 == 0)
        {
            // S1 and S2 take the second and third words of the A0 point, and S3-S5 take the three
            // words at A1. All six are treated as signed 32-bit values by the arithmetic below.
            c.S1 = mem.ReadU32(c.A0 + 4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.A0 + 4, c.S1);
            c.S2 = mem.ReadU32(c.A0 + 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.A0 + 8, c.S2);
            c.S3 = mem.ReadU32(c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.A1, c.S3);
            c.S4 = mem.ReadU32(c.A1 + 4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.A1 + 4, c.S4);
            c.S5 = mem.ReadU32(c.A1 + 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.A1 + 8, c.S5);
            // Each component of the offset is A0's word minus A1's word. The uint subtraction
            // wraps, but the later cast to int reads it back as the signed difference. Example:
            // 1000 - (-24) = 1024.
            uint vr0 = c.S0;
            uint vr1 = c.S3;
            c.S0 = c.S0 - c.S3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 16, 19, c.S0, vr0, vr1);
            uint vr2 = c.S1;
            uint vr3 = c.S4;
            c.S1 = c.S1 - c.S4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(17, 17, 20, c.S1, vr2, vr3);
            uint vr4 = c.S2;
            uint vr5 = c.S5;
            c.S2 = c.S2 - c.S5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(18, 18, 21, c.S2, vr4, vr5);
            // The arithmetic shift by 8 divides each offset component by 256, rounding toward
            // negative infinity. Example: 1024 >> 8 = 4, while -1 >> 8 stays -1 and -300 >> 8
            // gives -2.
            uint vr6 = c.S0;
            c.S0 = (uint)((int)c.S0 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(16, 16, 8, c.S0, vr6);
            uint vr7 = c.S1;
            c.S1 = (uint)((int)c.S1 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(17, 17, 8, c.S1, vr7);
            uint vr8 = c.S2;
            c.S2 = (uint)((int)c.S2 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(18, 18, 8, c.S2, vr8);
            // The scaled offset goes into GTE data registers 9-11 and is multiplied by the matrix
            // still in control 0-4 (the RA words). The product is read back from the same three
            // registers.
            RecompOne.Runtime.Gte.Write(9, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(9, 16, c.S0);
            RecompOne.Runtime.Gte.Write(10, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(10, 17, c.S1);
            RecompOne.Runtime.Gte.Write(11, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(11, 18, c.S2);
            RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 3, 3);
            c.S0 = RecompOne.Runtime.Gte.Read(9);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(16, 9, c.S0);
            c.S1 = RecompOne.Runtime.Gte.Read(10);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(17, 10, c.S1);
            c.S2 = RecompOne.Runtime.Gte.Read(11);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(18, 11, c.S2);
            // The rotated offset becomes the translation before the range check is made, so it
            // stays in control 5-7 even when the call is rejected below.
            RecompOne.Runtime.Gte.WriteControl(5, c.S0);
            RecompOne.Runtime.Gte.WriteControl(6, c.S1);
            RecompOne.Runtime.Gte.WriteControl(7, c.S2);
            // The third rotated component, S2, must lie in a window or the call is rejected. The
            // rule is V0 < S2 <= 12000 and, when T9 is nonzero, S2 <= T9 as well. All comparisons
            // are signed. Example with V0 = 100 and T9 = 0: S2 = 5000 passes, while S2 = 100 or S2
            // = 12001 fails. With T9 = 4000, S2 = 5000 fails.
            uint vr9 = c.V0;
            uint vr10 = c.S2;
            c.At = (int)vr9 < (int)vr10 ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(1, 2, 18, c.At, vr9, vr10);
            if (c.At == 0)
            {
                // At == 0 means S2 <= V0: the value is at or below the lower bound, so the early
                // exit is taken.
                c.At = 12000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(1, c.At);
                proceed = false;
            }
            else
            {
                // S2 > V0 on this path. The constant 12000 is the fixed upper limit, checked
                // before the optional T9 limit.
                c.At = 12000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(1, c.At);
                uint vr11 = c.At;
                uint vr12 = c.S2;
                c.At = (int)vr11 < (int)vr12 ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(1, 1, 18, c.At, vr11, vr12);
                // A set At means 12000 < S2: the value is above the fixed limit, so the call is
                // rejected.
                if (c.At != 0)
                {
                    uint vr13 = c.T9;
                    uint vr14 = c.S2;
                    c.At = (int)vr13 < (int)vr14 ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(1, 25, 18, c.At, vr13, vr14);
                    proceed = false;
                }
                else
                {
                    uint vr15 = c.T9;
                    uint vr16 = c.S2;
                    c.At = (int)vr15 < (int)vr16 ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(1, 25, 18, c.At, vr15, vr16);
                    // T9 == 0 turns this optional limit off. A nonzero T9 rejects only when it is
                    // smaller than S2, compared as signed values.
                    if (c.T9 != 0 && c.At != 0)
                    {
                        c.FP = mem.ReadU32(c.A0 + 16);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(30, c.A0 + 16, c.FP);
                        proceed = false;
                    }
                }
            }
        }
        else
        {
            // A2 != 0 uses no rotation and no range check. X is A0's first word shifted right by 8
            // and Y is A0's negated second word shifted right by 8. Example: words 2560 and 512
            // give X = 10 and Y = -2.
            c.S1 = mem.ReadU32(c.A0 + 4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.A0 + 4, c.S1);
            uint vr17 = c.S0;
            c.S0 = (uint)((int)c.S0 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(16, 16, 8, c.S0, vr17);
            uint vr18 = 0u;
            uint vr19 = c.S1;
            // The subtraction 0u - S1 negates by wrap-around. The following arithmetic shift reads
            // the result as signed, so the sign is kept through the divide by 256.
            c.S1 = 0u - c.S1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(17, 0, 17, c.S1, vr18, vr19);
            uint vr20 = c.S1;
            c.S1 = (uint)((int)c.S1 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(17, 17, 8, c.S1, vr20);
            // V0 is used as Z without any shift, unlike X and Y. In this branch it is a
            // coordinate, not the lower bound the other branch compares against.
            RecompOne.Runtime.Gte.WriteControl(5, c.S0);
            RecompOne.Runtime.Gte.WriteControl(6, c.S1);
            RecompOne.Runtime.Gte.WriteControl(7, c.V0);
        }
        // Early exit. The sixteen saved words are reloaded, so every register the body used, SP
        // and RA included, gets back its caller value. The RA matrix and the translation already
        // written stay in the GTE.
        if (!proceed)
        {
            c.At = 528482304u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            c.S0 = mem.ReadU32(c.At);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.At, c.S0);
            c.S1 = mem.ReadU32(c.At + 4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.At + 4, c.S1);
            c.S2 = mem.ReadU32(c.At + 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.At + 8, c.S2);
            c.S3 = mem.ReadU32(c.At + 12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.At + 12, c.S3);
            c.S4 = mem.ReadU32(c.At + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.At + 16, c.S4);
            c.S5 = mem.ReadU32(c.At + 20);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.At + 20, c.S5);
            c.S6 = mem.ReadU32(c.At + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.At + 24, c.S6);
            c.S7 = mem.ReadU32(c.At + 28);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, c.At + 28, c.S7);
            c.T8 = mem.ReadU32(c.At + 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, c.At + 32, c.T8);
            c.T9 = mem.ReadU32(c.At + 36);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, c.At + 36, c.T9);
            c.K0 = mem.ReadU32(c.At + 40);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(26, c.At + 40, c.K0);
            c.K1 = mem.ReadU32(c.At + 44);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(27, c.At + 44, c.K1);
            c.GP = mem.ReadU32(c.At + 48);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(28, c.At + 48, c.GP);
            c.SP = mem.ReadU32(c.At + 52);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(29, c.At + 52, c.SP);
            c.RA = mem.ReadU32(c.At + 60);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.At + 60, c.RA);
            c.FP = mem.ReadU32(c.At + 56);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(30, c.At + 56, c.FP);
            // V0 = 0 reports the rejection. On this exit control 0-4 still hold the five RA words,
            // not a matrix built from the record.
            c.V0 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
            return;
        }
        // The words at A0+16, A0+12 and A0+20 are treated as angles. Masking with 4095 wraps each
        // into 0..4095, so 4096 units make a full turn and negative inputs wrap too (-1 becomes
        // 4095). FP, SP and GP only carry these angles from here on.
        c.FP = mem.ReadU32(c.A0 + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(30, c.A0 + 16, c.FP);
        c.SP = mem.ReadU32(c.A0 + 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(29, c.A0 + 12, c.SP);
        c.GP = mem.ReadU32(c.A0 + 20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(28, c.A0 + 20, c.GP);
        uint vr21 = c.FP;
        c.FP = c.FP & 4095;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(30, 30, (ushort)(4095), c.FP, vr21);
        uint vr22 = c.SP;
        c.SP = c.SP & 4095;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(29, 29, (ushort)(4095), c.SP, vr22);
        uint vr23 = c.GP;
        c.GP = c.GP & 4095;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(28, 28, (ushort)(4095), c.GP, vr23);
        // V1 = 2147876864 - 14052 = 0x8005C91C, the base of a table of signed 16-bit entries.
        // Every lookup below reads entry k at V1 + 2k, with k in 0..1024. The code folds each
        // 4096-unit angle into a quarter turn by mirroring about 1024 and negating from 2048 on.
        c.V1 = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        uint vr24 = c.V1;
        c.V1 = c.V1 - 14052;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)(-14052), c.V1, vr24);
        // F lookup for the angle a in GP, with the result in T6. Quarters: a < 1024 reads entry a;
        // 1024..2047 reads entry 2048 - a; 2048..3071 reads entry a - 2048, negated; 3072..4095
        // reads entry 4096 - a, negated. Example: a = 1500 reads entry 548, and a = 3000 gives
        // minus entry 952. This folding has the symmetry of a sine with 4096 units per turn.
        uint vr25 = c.GP;
        c.T6 = ((int)c.GP < 2048) ? 1u : 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(14, 28, (short)(2048), c.T6, vr25);
        // T6 == 0 means a >= 2048, the half where the table value is negated.
        if (c.T6 == 0)
        {
            uint vr26 = c.GP;
            c.T6 = ((int)c.GP < 1024) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(14, 28, (short)(1024), c.T6, vr26);
            uint vr27 = c.GP;
            c.T6 = ((int)c.GP < 3072) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(14, 28, (short)(3072), c.T6, vr27);
            if (c.T6 == 0)
            {
                uint vr28 = c.GP;
                // The address V1 - 2a + 8192 equals V1 + 2*(4096 - a). This is the fourth quarter,
                // so the result is negated.
                c.T6 = c.GP << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(14, 28, 1, c.T6, vr28);
                uint vr29 = c.V1;
                uint vr30 = c.T6;
                c.T6 = c.V1 - c.T6;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(14, 3, 14, c.T6, vr29, vr30);
                // The halfword is sign-extended before it is negated, so a stored -5 becomes +5
                // here.
                c.T6 = (uint)(short)mem.ReadU16(c.T6 + 8192);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(14, c.T6 + 8192, c.T6);
                uint vr31 = 0u;
                uint vr32 = c.T6;
                c.T6 = 0u - c.T6;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(14, 0, 14, c.T6, vr31, vr32);
            }
            else
            {
                // The address V1 + 2a - 4096 equals V1 + 2*(a - 2048). This is the third quarter,
                // so the result is negated.
                uint vr33 = c.GP;
                c.T6 = c.GP << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(14, 28, 1, c.T6, vr33);
                uint vr34 = c.V1;
                uint vr35 = c.T6;
                c.T6 = c.V1 + c.T6;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(14, 3, 14, c.T6, vr34, vr35);
                c.T6 = (uint)(short)mem.ReadU16(c.T6 - 4096);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(14, c.T6 - 4096, c.T6);
                uint vr36 = 0u;
                uint vr37 = c.T6;
                c.T6 = 0u - c.T6;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(14, 0, 14, c.T6, vr36, vr37);
            }
        }
        else
        {
            uint vr38 = c.GP;
            c.T6 = ((int)c.GP < 1024) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(14, 28, (short)(1024), c.T6, vr38);
            if (c.T6 == 0)
            {
                // The address V1 - 2a + 4096 equals V1 + 2*(2048 - a). The second quarter mirrors
                // the first and is not negated.
                uint vr39 = c.GP;
                c.T6 = c.GP << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(14, 28, 1, c.T6, vr39);
                uint vr40 = c.V1;
                uint vr41 = c.T6;
                c.T6 = c.V1 - c.T6;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(14, 3, 14, c.T6, vr40, vr41);
                c.T6 = (uint)(short)mem.ReadU16(c.T6 + 4096);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(14, c.T6 + 4096, c.T6);
            }
            else
            {
                // First quarter: the entry is read at V1 + 2a, directly.
                uint vr42 = c.GP;
                c.T6 = c.GP << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(14, 28, 1, c.T6, vr42);
                uint vr43 = c.V1;
                uint vr44 = c.T6;
                c.T6 = c.V1 + c.T6;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(14, 3, 14, c.T6, vr43, vr44);
                c.T6 = (uint)(short)mem.ReadU16(c.T6);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(14, c.T6, c.T6);
            }
        }
        // The same F lookup is done for the angle b in SP (from A0+12), with the result in T5. The
        // lookups never change GP, SP or FP, so each angle is read again unchanged by its second
        // lookup.
        uint vr45 = c.SP;
        c.T5 = ((int)c.SP < 2048) ? 1u : 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(13, 29, (short)(2048), c.T5, vr45);
        if (c.T5 == 0)
        {
            uint vr46 = c.SP;
            c.T5 = ((int)c.SP < 1024) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(13, 29, (short)(1024), c.T5, vr46);
            uint vr47 = c.SP;
            c.T5 = ((int)c.SP < 3072) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(13, 29, (short)(3072), c.T5, vr47);
            if (c.T5 == 0)
            {
                uint vr48 = c.SP;
                c.T5 = c.SP << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(13, 29, 1, c.T5, vr48);
                uint vr49 = c.V1;
                uint vr50 = c.T5;
                c.T5 = c.V1 - c.T5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(13, 3, 13, c.T5, vr49, vr50);
                c.T5 = (uint)(short)mem.ReadU16(c.T5 + 8192);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(13, c.T5 + 8192, c.T5);
                uint vr51 = 0u;
                uint vr52 = c.T5;
                c.T5 = 0u - c.T5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(13, 0, 13, c.T5, vr51, vr52);
            }
            else
            {
                uint vr53 = c.SP;
                c.T5 = c.SP << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(13, 29, 1, c.T5, vr53);
                uint vr54 = c.V1;
                uint vr55 = c.T5;
                c.T5 = c.V1 + c.T5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(13, 3, 13, c.T5, vr54, vr55);
                c.T5 = (uint)(short)mem.ReadU16(c.T5 - 4096);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(13, c.T5 - 4096, c.T5);
                uint vr56 = 0u;
                uint vr57 = c.T5;
                c.T5 = 0u - c.T5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(13, 0, 13, c.T5, vr56, vr57);
            }
        }
        else
        {
            uint vr58 = c.SP;
            c.T5 = ((int)c.SP < 1024) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(13, 29, (short)(1024), c.T5, vr58);
            if (c.T5 == 0)
            {
                uint vr59 = c.SP;
                c.T5 = c.SP << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(13, 29, 1, c.T5, vr59);
                uint vr60 = c.V1;
                uint vr61 = c.T5;
                c.T5 = c.V1 - c.T5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(13, 3, 13, c.T5, vr60, vr61);
                c.T5 = (uint)(short)mem.ReadU16(c.T5 + 4096);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(13, c.T5 + 4096, c.T5);
            }
            else
            {
                uint vr62 = c.SP;
                c.T5 = c.SP << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(13, 29, 1, c.T5, vr62);
                uint vr63 = c.V1;
                uint vr64 = c.T5;
                c.T5 = c.V1 + c.T5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(13, 3, 13, c.T5, vr63, vr64);
                c.T5 = (uint)(short)mem.ReadU16(c.T5);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(13, c.T5, c.T5);
            }
        }
        // The same F lookup is done for the angle c in FP (from A0+16), with the result in T7.
        uint vr65 = c.FP;
        c.T7 = ((int)c.FP < 2048) ? 1u : 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(15, 30, (short)(2048), c.T7, vr65);
        if (c.T7 == 0)
        {
            uint vr66 = c.FP;
            c.T7 = ((int)c.FP < 1024) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(15, 30, (short)(1024), c.T7, vr66);
            uint vr67 = c.FP;
            c.T7 = ((int)c.FP < 3072) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(15, 30, (short)(3072), c.T7, vr67);
            if (c.T7 == 0)
            {
                uint vr68 = c.FP;
                c.T7 = c.FP << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(15, 30, 1, c.T7, vr68);
                uint vr69 = c.V1;
                uint vr70 = c.T7;
                c.T7 = c.V1 - c.T7;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(15, 3, 15, c.T7, vr69, vr70);
                c.T7 = (uint)(short)mem.ReadU16(c.T7 + 8192);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(15, c.T7 + 8192, c.T7);
                uint vr71 = 0u;
                uint vr72 = c.T7;
                c.T7 = 0u - c.T7;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(15, 0, 15, c.T7, vr71, vr72);
            }
            else
            {
                uint vr73 = c.FP;
                c.T7 = c.FP << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(15, 30, 1, c.T7, vr73);
                uint vr74 = c.V1;
                uint vr75 = c.T7;
                c.T7 = c.V1 + c.T7;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(15, 3, 15, c.T7, vr74, vr75);
                c.T7 = (uint)(short)mem.ReadU16(c.T7 - 4096);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(15, c.T7 - 4096, c.T7);
                uint vr76 = 0u;
                uint vr77 = c.T7;
                c.T7 = 0u - c.T7;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(15, 0, 15, c.T7, vr76, vr77);
            }
        }
        else
        {
            uint vr78 = c.FP;
            c.T7 = ((int)c.FP < 1024) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(15, 30, (short)(1024), c.T7, vr78);
            if (c.T7 == 0)
            {
                uint vr79 = c.FP;
                c.T7 = c.FP << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(15, 30, 1, c.T7, vr79);
                uint vr80 = c.V1;
                uint vr81 = c.T7;
                c.T7 = c.V1 - c.T7;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(15, 3, 15, c.T7, vr80, vr81);
                c.T7 = (uint)(short)mem.ReadU16(c.T7 + 4096);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(15, c.T7 + 4096, c.T7);
            }
            else
            {
                uint vr82 = c.FP;
                c.T7 = c.FP << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(15, 30, 1, c.T7, vr82);
                uint vr83 = c.V1;
                uint vr84 = c.T7;
                c.T7 = c.V1 + c.T7;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(15, 3, 15, c.T7, vr83, vr84);
                c.T7 = (uint)(short)mem.ReadU16(c.T7);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(15, c.T7, c.T7);
            }
        }
        // G lookup for GP, with the result in T0. It reads the same table a quarter turn later:
        // G(a) = F((a + 1024) mod 4096). Quarters: a < 1024 reads entry 1024 - a; 1024..2047 reads
        // entry a - 1024, negated; 2048..3071 reads entry 3072 - a, negated; 3072..4095 reads
        // entry a - 3072. Example: a = 1500 gives minus entry 476, which equals F(2524).
        uint vr85 = c.GP;
        c.T0 = ((int)c.GP < 2048) ? 1u : 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(8, 28, (short)(2048), c.T0, vr85);
        if (c.T0 == 0)
        {
            uint vr86 = c.GP;
            c.T0 = ((int)c.GP < 1024) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(8, 28, (short)(1024), c.T0, vr86);
            uint vr87 = c.GP;
            c.T0 = ((int)c.GP < 3072) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(8, 28, (short)(3072), c.T0, vr87);
            if (c.T0 == 0)
            {
                // The address V1 + 2a - 6144 equals V1 + 2*(a - 3072). It is not negated.
                uint vr88 = c.GP;
                c.T0 = c.GP << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(8, 28, 1, c.T0, vr88);
                uint vr89 = c.V1;
                uint vr90 = c.T0;
                c.T0 = c.V1 + c.T0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(8, 3, 8, c.T0, vr89, vr90);
                c.T0 = (uint)(short)mem.ReadU16(c.T0 - 6144);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(8, c.T0 - 6144, c.T0);
            }
            else
            {
                // The address V1 - 2a + 6144 equals V1 + 2*(3072 - a). It is negated.
                uint vr91 = c.GP;
                c.T0 = c.GP << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(8, 28, 1, c.T0, vr91);
                uint vr92 = c.V1;
                uint vr93 = c.T0;
                c.T0 = c.V1 - c.T0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(8, 3, 8, c.T0, vr92, vr93);
                c.T0 = (uint)(short)mem.ReadU16(c.T0 + 6144);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(8, c.T0 + 6144, c.T0);
                uint vr94 = 0u;
                uint vr95 = c.T0;
                c.T0 = 0u - c.T0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(8, 0, 8, c.T0, vr94, vr95);
            }
        }
        else
        {
            uint vr96 = c.GP;
            c.T0 = ((int)c.GP < 1024) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(8, 28, (short)(1024), c.T0, vr96);
            if (c.T0 == 0)
            {
                // The address V1 + 2a - 2048 equals V1 + 2*(a - 1024). It is negated.
                uint vr97 = c.GP;
                c.T0 = c.GP << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(8, 28, 1, c.T0, vr97);
                uint vr98 = c.V1;
                uint vr99 = c.T0;
                c.T0 = c.V1 + c.T0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(8, 3, 8, c.T0, vr98, vr99);
                c.T0 = (uint)(short)mem.ReadU16(c.T0 - 2048);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(8, c.T0 - 2048, c.T0);
                uint vr100 = 0u;
                uint vr101 = c.T0;
                c.T0 = 0u - c.T0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(8, 0, 8, c.T0, vr100, vr101);
            }
            else
            {
                // The address V1 - 2a + 2048 equals V1 + 2*(1024 - a). It is not negated.
                uint vr102 = c.GP;
                c.T0 = c.GP << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(8, 28, 1, c.T0, vr102);
                uint vr103 = c.V1;
                uint vr104 = c.T0;
                c.T0 = c.V1 - c.T0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(8, 3, 8, c.T0, vr103, vr104);
                c.T0 = (uint)(short)mem.ReadU16(c.T0 + 2048);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(8, c.T0 + 2048, c.T0);
            }
        }
        // G lookup for the SP angle b, with the result in T1.
        uint vr105 = c.SP;
        c.T1 = ((int)c.SP < 2048) ? 1u : 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(9, 29, (short)(2048), c.T1, vr105);
        if (c.T1 == 0)
        {
            uint vr106 = c.SP;
            c.T1 = ((int)c.SP < 1024) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(9, 29, (short)(1024), c.T1, vr106);
            uint vr107 = c.SP;
            c.T1 = ((int)c.SP < 3072) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(9, 29, (short)(3072), c.T1, vr107);
            if (c.T1 == 0)
            {
                uint vr108 = c.SP;
                c.T1 = c.SP << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(9, 29, 1, c.T1, vr108);
                uint vr109 = c.V1;
                uint vr110 = c.T1;
                c.T1 = c.V1 + c.T1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(9, 3, 9, c.T1, vr109, vr110);
                c.T1 = (uint)(short)mem.ReadU16(c.T1 - 6144);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(9, c.T1 - 6144, c.T1);
            }
            else
            {
                uint vr111 = c.SP;
                c.T1 = c.SP << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(9, 29, 1, c.T1, vr111);
                uint vr112 = c.V1;
                uint vr113 = c.T1;
                c.T1 = c.V1 - c.T1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(9, 3, 9, c.T1, vr112, vr113);
                c.T1 = (uint)(short)mem.ReadU16(c.T1 + 6144);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(9, c.T1 + 6144, c.T1);
                uint vr114 = 0u;
                uint vr115 = c.T1;
                c.T1 = 0u - c.T1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(9, 0, 9, c.T1, vr114, vr115);
            }
        }
        else
        {
            uint vr116 = c.SP;
            c.T1 = ((int)c.SP < 1024) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(9, 29, (short)(1024), c.T1, vr116);
            if (c.T1 == 0)
            {
                uint vr117 = c.SP;
                c.T1 = c.SP << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(9, 29, 1, c.T1, vr117);
                uint vr118 = c.V1;
                uint vr119 = c.T1;
                c.T1 = c.V1 + c.T1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(9, 3, 9, c.T1, vr118, vr119);
                c.T1 = (uint)(short)mem.ReadU16(c.T1 - 2048);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(9, c.T1 - 2048, c.T1);
                uint vr120 = 0u;
                uint vr121 = c.T1;
                c.T1 = 0u - c.T1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(9, 0, 9, c.T1, vr120, vr121);
            }
            else
            {
                uint vr122 = c.SP;
                c.T1 = c.SP << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(9, 29, 1, c.T1, vr122);
                uint vr123 = c.V1;
                uint vr124 = c.T1;
                c.T1 = c.V1 - c.T1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(9, 3, 9, c.T1, vr123, vr124);
                c.T1 = (uint)(short)mem.ReadU16(c.T1 + 2048);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(9, c.T1 + 2048, c.T1);
            }
        }
        // G lookup for the FP angle c, with the result in T3.
        uint vr125 = c.FP;
        c.T3 = ((int)c.FP < 2048) ? 1u : 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(11, 30, (short)(2048), c.T3, vr125);
        if (c.T3 == 0)
        {
            uint vr126 = c.FP;
            c.T3 = ((int)c.FP < 1024) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(11, 30, (short)(1024), c.T3, vr126);
            uint vr127 = c.FP;
            c.T3 = ((int)c.FP < 3072) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(11, 30, (short)(3072), c.T3, vr127);
            if (c.T3 == 0)
            {
                uint vr128 = c.FP;
                c.T3 = c.FP << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(11, 30, 1, c.T3, vr128);
                uint vr129 = c.V1;
                uint vr130 = c.T3;
                c.T3 = c.V1 + c.T3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(11, 3, 11, c.T3, vr129, vr130);
                c.T3 = (uint)(short)mem.ReadU16(c.T3 - 6144);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(11, c.T3 - 6144, c.T3);
            }
            else
            {
                uint vr131 = c.FP;
                c.T3 = c.FP << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(11, 30, 1, c.T3, vr131);
                uint vr132 = c.V1;
                uint vr133 = c.T3;
                c.T3 = c.V1 - c.T3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(11, 3, 11, c.T3, vr132, vr133);
                c.T3 = (uint)(short)mem.ReadU16(c.T3 + 6144);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(11, c.T3 + 6144, c.T3);
                uint vr134 = 0u;
                uint vr135 = c.T3;
                c.T3 = 0u - c.T3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(11, 0, 11, c.T3, vr134, vr135);
            }
        }
        else
        {
            uint vr136 = c.FP;
            c.T3 = ((int)c.FP < 1024) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(11, 30, (short)(1024), c.T3, vr136);
            if (c.T3 == 0)
            {
                uint vr137 = c.FP;
                c.T3 = c.FP << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(11, 30, 1, c.T3, vr137);
                uint vr138 = c.V1;
                uint vr139 = c.T3;
                c.T3 = c.V1 + c.T3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(11, 3, 11, c.T3, vr138, vr139);
                c.T3 = (uint)(short)mem.ReadU16(c.T3 - 2048);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(11, c.T3 - 2048, c.T3);
                uint vr140 = 0u;
                uint vr141 = c.T3;
                c.T3 = 0u - c.T3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(11, 0, 11, c.T3, vr140, vr141);
            }
            else
            {
                uint vr142 = c.FP;
                c.T3 = c.FP << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(11, 30, 1, c.T3, vr142);
                uint vr143 = c.V1;
                uint vr144 = c.T3;
                c.T3 = c.V1 - c.T3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(11, 3, 11, c.T3, vr143, vr144);
                c.T3 = (uint)(short)mem.ReadU16(c.T3 + 2048);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(11, c.T3 + 2048, c.T3);
            }
        }
        // Six table values are now held. T6 = F(a), T0 = G(a), T5 = F(b), T1 = G(b), T7 = F(c) and
        // T3 = G(c). The next steps form their products, some on the CPU multiplier and some
        // through GTE multiplies whose matrix is set to a diagonal. Each CPU product is shifted
        // right by 12 before it is used.
        uint vr145 = c.T5;
        uint vr146 = c.T7;
        // The first CPU product is F(b)*F(c). It is issued before T5 and T7 are masked below,
        // because the signed multiply needs their sign. Only LO, the low 32 bits, is read later.
        long full_res = (long)((int)(vr145)) * (long)((int)(vr146));
        c.LO = (uint)(full_res);
        c.HI = (uint)(full_res >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(13, 15, c.HI, c.LO, vr145, vr146, true);
        // Masking to the low 16 bits prepares the values for packing. Each GTE matrix or vector
        // word holds two 16-bit entries, so a negative value must not spill ones into the upper
        // half.
        uint vr147 = c.T6;
        c.T4 = c.T6 & 65535;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(12, 14, (ushort)(65535), c.T4, vr147);
        uint vr148 = c.T5;
        c.T5 = c.T5 & 65535;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(13, 13, (ushort)(65535), c.T5, vr148);
        uint vr149 = c.T7;
        c.T7 = c.T7 & 65535;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(15, 15, (ushort)(65535), c.T7, vr149);
        uint vr150 = c.T0;
        c.T0 = c.T0 & 65535;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(8, 8, (ushort)(65535), c.T0, vr150);
        uint vr151 = c.T1;
        // T2 receives G(b) masked, for a matrix word. T1 keeps G(b) unmasked for the signed CPU
        // multiply that produces full_res2.
        c.T2 = c.T1 & 65535;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(10, 9, (ushort)(65535), c.T2, vr151);
        uint vr152 = c.T3;
        c.T3 = c.T3 & 65535;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(11, 11, (ushort)(65535), c.T3, vr152);
        // Clearing control 1 and 3 zeroes the off-diagonal entries. Each multiply below then
        // scales the vector component by component with the three diagonal entries.
        RecompOne.Runtime.Gte.WriteControl(1, 0u);
        RecompOne.Runtime.Gte.WriteControl(3, 0u);
        RecompOne.Runtime.Gte.Write(1, c.T0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(1, 8, c.T0);
        uint vr153 = c.T3;
        // Data register 0 takes F(c) in the low half and G(c) in the high half; the shift by 16
        // leaves the low bits zero for the OR. Data register 1 already holds G(a). This vector,
        // (F(c), G(c), G(a)), is the same for all three multiplies below.
        c.At = c.T3 << 16;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(1, 11, 16, c.At, vr153);
        uint vr154 = c.At;
        uint vr155 = c.T7;
        c.At = c.At | c.T7;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(1, 1, 15, c.At, vr154, vr155);
        RecompOne.Runtime.Gte.Write(0, c.At);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(0, 1, c.At);
        // GP takes F(b)*F(c) from LO. After the shift by 12 it becomes the third diagonal entry
        // for the second multiply.
        c.GP = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(28, c.GP, c.LO);
        // The diagonal for the first multiply is (0, F(b), G(b)). Control 0 is cleared, and
        // controls 2 and 4 carry the masked F(b) and G(b) in their low halves.
        RecompOne.Runtime.Gte.WriteControl(0, 0u);
        RecompOne.Runtime.Gte.WriteControl(2, c.T5);
        RecompOne.Runtime.Gte.WriteControl(4, c.T2);
        uint vr156 = c.T6;
        uint vr157 = c.T1;
        // The second CPU product is F(a)*G(b). It runs alongside the GTE multiply and is collected
        // into S7 afterwards.
        long full_res2 = (long)((int)(vr156)) * (long)((int)(vr157));
        c.LO = (uint)(full_res2);
        c.HI = (uint)(full_res2 >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(14, 9, c.HI, c.LO, vr156, vr157, true);
        uint vr158 = c.GP;
        // Example: 2048 * 2048 = 4194304, and 4194304 >> 12 = 1024. The shift is arithmetic, so a
        // negative product keeps its sign.
        c.GP = (uint)((int)c.GP >> 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(28, 28, 12, c.GP, vr158);
        // Multiply 1 yields F(b)*G(c) in register 10 and G(b)*G(a) in register 11. The matrix is
        // rewritten for multiply 2 before these results are read; that is harmless, since control
        // writes do not touch registers 9-11.
        RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3);
        // The diagonal for multiply 2 is (G(a), G(a), F(b)F(c)>>12). Controls 0 and 2 both carry
        // the masked G(a), with zero in the upper half.
        RecompOne.Runtime.Gte.WriteControl(0, c.T0);
        RecompOne.Runtime.Gte.WriteControl(2, c.T0);
        uint vr159 = c.GP;
        // Only the low 16 bits of F(b)F(c)>>12 go into control 4, the single entry that word
        // holds.
        c.At = c.GP & 65535;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(1, 28, (ushort)(65535), c.At, vr159);
        RecompOne.Runtime.Gte.WriteControl(4, c.At);
        // S7 = F(a)*G(b) is taken from LO before the next mult overwrites it.
        c.S7 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(23, c.S7, c.LO);
        // SP = F(b)G(c) and S0 = G(b)G(a) come from multiply 1. Register 9 is not read, because
        // its diagonal entry was 0.
        c.SP = RecompOne.Runtime.Gte.Read(10);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(29, 10, c.SP);
        c.S0 = RecompOne.Runtime.Gte.Read(11);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(16, 11, c.S0);
        uint vr160 = c.T6;
        uint vr161 = c.GP;
        // The third CPU product is F(a) * (F(b)F(c)>>12). It ends up in T8.
        long full_res3 = (long)((int)(vr160)) * (long)((int)(vr161));
        c.LO = (uint)(full_res3);
        c.HI = (uint)(full_res3 >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(14, 28, c.HI, c.LO, vr160, vr161, true);
        uint vr162 = c.S7;
        // S7 becomes F(a)G(b) >> 12.
        c.S7 = (uint)((int)c.S7 >> 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(23, 23, 12, c.S7, vr162);
        // Multiply 2 gives G(a)F(c), G(a)G(c) and F(b)F(c)G(a). The diagonal is then changed to
        // (F(a), F(a), F(b)G(c)) for multiply 3.
        RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3);
        RecompOne.Runtime.Gte.WriteControl(0, c.T4);
        RecompOne.Runtime.Gte.WriteControl(2, c.T4);
        uint vr163 = c.SP;
        c.At = c.SP & 65535;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(1, 29, (ushort)(65535), c.At, vr163);
        RecompOne.Runtime.Gte.WriteControl(4, c.At);
        // T8 holds F(a)F(b)F(c) in scaled form. It is shifted by 12 after multiply 3 is issued.
        c.T8 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(24, c.T8, c.LO);
        // S1, S2 and S3 read multiply 2's results before multiply 3 overwrites registers 9-11.
        c.S1 = RecompOne.Runtime.Gte.Read(9);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(17, 9, c.S1);
        c.S2 = RecompOne.Runtime.Gte.Read(10);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(18, 10, c.S2);
        c.S3 = RecompOne.Runtime.Gte.Read(11);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(19, 11, c.S3);
        // The fourth CPU product is F(a) * (F(b)G(c)). It is shifted into At below.
        uint vr164 = c.T6;
        uint vr165 = c.SP;
        long full_res4 = (long)((int)(vr164)) * (long)((int)(vr165));
        c.LO = (uint)(full_res4);
        c.HI = (uint)(full_res4 >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(14, 29, c.HI, c.LO, vr164, vr165, true);
        // Multiply 3 gives F(a)F(c), F(a)G(c) and F(b)G(c)G(a), which are read into S4, S5 and S6.
        RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3);
        uint vr166 = c.T8;
        c.T8 = (uint)((int)c.T8 >> 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(24, 24, 12, c.T8, vr166);
        c.S4 = RecompOne.Runtime.Gte.Read(9);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(20, 9, c.S4);
        c.S5 = RecompOne.Runtime.Gte.Read(10);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(21, 10, c.S5);
        c.S6 = RecompOne.Runtime.Gte.Read(11);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(22, 11, c.S6);
        // At becomes F(a)F(b)G(c) >> 12, from the fourth CPU product.
        c.At = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(1, c.At, c.LO);
        uint vr167 = c.At;
        c.At = (uint)((int)c.At >> 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(1, 1, 12, c.At, vr167);
        // The products are combined into two rows. First: S2 = G(a)G(c) - F(a)F(b)F(c), S7 =
        // -F(a)G(b), S1 = G(a)F(c) + F(a)F(b)G(c). Second: S3 = F(a)G(c) + F(b)F(c)G(a), S0 =
        // G(b)G(a), S4 = F(a)F(c) - F(b)G(c)G(a).
        uint vr168 = c.S2;
        uint vr169 = c.T8;
        c.S2 = c.S2 - c.T8;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(18, 18, 24, c.S2, vr168, vr169);
        uint vr170 = 0u;
        uint vr171 = c.S7;
        c.S7 = 0u - c.S7;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(23, 0, 23, c.S7, vr170, vr171);
        uint vr172 = c.S1;
        uint vr173 = c.At;
        c.S1 = c.S1 + c.At;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(17, 17, 1, c.S1, vr172, vr173);
        uint vr174 = c.S5;
        uint vr175 = c.S3;
        c.S3 = c.S5 + c.S3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(19, 21, 19, c.S3, vr174, vr175);
        uint vr176 = c.S4;
        uint vr177 = c.S6;
        c.S4 = c.S4 - c.S6;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(20, 20, 22, c.S4, vr176, vr177);
        // The words at A0+24, A0+28 and A0+32 are shifted right arithmetically by A3. Only A3's
        // low 5 bits count, as in the MIPS srav instruction. Example: 4096 with A3 = 1 gives 2048.
        c.T2 = mem.ReadU32(c.A0 + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(10, c.A0 + 24, c.T2);
        c.T3 = mem.ReadU32(c.A0 + 28);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(11, c.A0 + 28, c.T3);
        c.T4 = mem.ReadU32(c.A0 + 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(12, c.A0 + 32, c.T4);
        uint vr178 = c.A3;
        uint vr179 = c.T2;
        c.T2 = (uint)((int)vr179 >> ((int)vr178 & 31));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(10, 10, (int)vr178 & 31, c.T2, vr179);
        uint vr180 = c.A3;
        uint vr181 = c.T3;
        c.T3 = (uint)((int)vr181 >> ((int)vr180 & 31));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(11, 11, (int)vr180 & 31, c.T3, vr181);
        uint vr182 = c.A3;
        uint vr183 = c.T4;
        c.T4 = (uint)((int)vr183 >> ((int)vr182 & 31));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(12, 12, (int)vr182 & 31, c.T4, vr183);
        // These factors become the matrix diagonal, with control 1 and 3 cleared. This replaces
        // the table-based diagonal used above.
        RecompOne.Runtime.Gte.WriteControl(0, c.T2);
        RecompOne.Runtime.Gte.WriteControl(1, 0u);
        RecompOne.Runtime.Gte.WriteControl(2, c.T3);
        RecompOne.Runtime.Gte.WriteControl(3, 0u);
        RecompOne.Runtime.Gte.WriteControl(4, c.T4);
        // The second row (S3, S0, S4) is scaled component by component through the GTE. Then the
        // first row (S2, S7, S1) goes through the same matrix. Each result returns to the
        // registers it came from.
        RecompOne.Runtime.Gte.Write(9, c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(9, 19, c.S3);
        RecompOne.Runtime.Gte.Write(10, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(10, 16, c.S0);
        RecompOne.Runtime.Gte.Write(11, c.S4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(11, 20, c.S4);
        RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 3, 3);
        c.S3 = RecompOne.Runtime.Gte.Read(9);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(19, 9, c.S3);
        c.S0 = RecompOne.Runtime.Gte.Read(10);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(16, 10, c.S0);
        c.S4 = RecompOne.Runtime.Gte.Read(11);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(20, 11, c.S4);
        RecompOne.Runtime.Gte.Write(9, c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(9, 18, c.S2);
        RecompOne.Runtime.Gte.Write(10, c.S7);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(10, 23, c.S7);
        RecompOne.Runtime.Gte.Write(11, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(11, 17, c.S1);
        // T0, T1 and T2 copy the scaled S3, S0 and S4. The next step shifts those registers in
        // place but still needs the original value to add back.
        c.T0 = c.S3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(8, 19, c.T0);
        RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 3, 3);
        c.T1 = c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(9, 16, c.T1);
        // S2, S7 and S1 now hold the first row scaled by the diagonal.
        c.S2 = RecompOne.Runtime.Gte.Read(9);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(18, 9, c.S2);
        c.S7 = RecompOne.Runtime.Gte.Read(10);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(23, 10, c.S7);
        c.S1 = RecompOne.Runtime.Gte.Read(11);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(17, 11, c.S1);
        c.T2 = c.S4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(10, 20, c.T2);
        // Each component x of the scaled second row becomes -(5x >> 3). First x << 2 plus the copy
        // of x gives 5x; the arithmetic shift divides by 8; then the result is negated. Example: x
        // = 800 gives 4000, then 500, then -500; x = -3 gives -15, then -2, then 2.
        uint vr184 = c.S3;
        c.S3 = c.S3 << 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(19, 19, 2, c.S3, vr184);
        uint vr185 = c.S3;
        uint vr186 = c.T0;
        c.S3 = c.S3 + c.T0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(19, 19, 8, c.S3, vr185, vr186);
        uint vr187 = c.S3;
        c.S3 = (uint)((int)c.S3 >> 3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(19, 19, 3, c.S3, vr187);
        uint vr188 = 0u;
        uint vr189 = c.S3;
        c.S3 = 0u - c.S3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(19, 0, 19, c.S3, vr188, vr189);
        uint vr190 = c.S0;
        c.S0 = c.S0 << 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 16, 2, c.S0, vr190);
        uint vr191 = c.S0;
        uint vr192 = c.T1;
        c.S0 = c.S0 + c.T1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 16, 9, c.S0, vr191, vr192);
        uint vr193 = c.S0;
        c.S0 = (uint)((int)c.S0 >> 3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(16, 16, 3, c.S0, vr193);
        uint vr194 = 0u;
        uint vr195 = c.S0;
        c.S0 = 0u - c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 0, 16, c.S0, vr194, vr195);
        uint vr196 = c.S4;
        c.S4 = c.S4 << 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(20, 20, 2, c.S4, vr196);
        uint vr197 = c.S4;
        uint vr198 = c.T2;
        c.S4 = c.S4 + c.T2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(20, 20, 10, c.S4, vr197, vr198);
        uint vr199 = c.S4;
        c.S4 = (uint)((int)c.S4 >> 3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(20, 20, 3, c.S4, vr199);
        uint vr200 = 0u;
        uint vr201 = c.S4;
        c.S4 = 0u - c.S4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(20, 0, 20, c.S4, vr200, vr201);
        // The final matrix is packed two 16-bit entries per word, with the first entry in the low
        // half. Control 0 = (S2, S7), control 1 = (S1, S3), control 2 = (S0, S4). Row one is
        // therefore (S2, S7, S1) and row two is (S3, S0, S4). The left shift by 16 drops the upper
        // entry's high bits.
        uint vr202 = c.S2;
        c.At = c.S2 & 65535;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(1, 18, (ushort)(65535), c.At, vr202);
        uint vr203 = c.S7;
        c.T0 = c.S7 << 16;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(8, 23, 16, c.T0, vr203);
        uint vr204 = c.T0;
        uint vr205 = c.At;
        c.T0 = c.T0 | c.At;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(8, 8, 1, c.T0, vr204, vr205);
        uint vr206 = c.S1;
        c.At = c.S1 & 65535;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(1, 17, (ushort)(65535), c.At, vr206);
        uint vr207 = c.S3;
        c.T1 = c.S3 << 16;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(9, 19, 16, c.T1, vr207);
        uint vr208 = c.T1;
        uint vr209 = c.At;
        c.T1 = c.T1 | c.At;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(9, 9, 1, c.T1, vr208, vr209);
        uint vr210 = c.S0;
        c.At = c.S0 & 65535;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(1, 16, (ushort)(65535), c.At, vr210);
        uint vr211 = c.S4;
        c.T2 = c.S4 << 16;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(10, 20, 16, c.T2, vr211);
        uint vr212 = c.T2;
        uint vr213 = c.At;
        c.T2 = c.T2 | c.At;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(10, 10, 1, c.T2, vr212, vr213);
        // Zeroing controls 3 and 4 leaves the third matrix row empty. The main path never writes
        // control 5-7, so the translation from the branch above is kept.
        RecompOne.Runtime.Gte.WriteControl(0, c.T0);
        RecompOne.Runtime.Gte.WriteControl(1, c.T1);
        RecompOne.Runtime.Gte.WriteControl(2, c.T2);
        RecompOne.Runtime.Gte.WriteControl(3, 0u);
        RecompOne.Runtime.Gte.WriteControl(4, 0u);
        // Success exit. It does the same sixteen-word restore as the early exit, and must come
        // after all arithmetic, because SP, GP, FP and RA held scratch values until here.
        c.At = 528482304u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        c.S0 = mem.ReadU32(c.At);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.At, c.S0);
        c.S1 = mem.ReadU32(c.At + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.At + 4, c.S1);
        c.S2 = mem.ReadU32(c.At + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.At + 8, c.S2);
        c.S3 = mem.ReadU32(c.At + 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.At + 12, c.S3);
        c.S4 = mem.ReadU32(c.At + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.At + 16, c.S4);
        c.S5 = mem.ReadU32(c.At + 20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.At + 20, c.S5);
        c.S6 = mem.ReadU32(c.At + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.At + 24, c.S6);
        c.S7 = mem.ReadU32(c.At + 28);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, c.At + 28, c.S7);
        c.T8 = mem.ReadU32(c.At + 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, c.At + 32, c.T8);
        c.T9 = mem.ReadU32(c.At + 36);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, c.At + 36, c.T9);
        c.K0 = mem.ReadU32(c.At + 40);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(26, c.At + 40, c.K0);
        c.K1 = mem.ReadU32(c.At + 44);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(27, c.At + 44, c.K1);
        c.GP = mem.ReadU32(c.At + 48);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(28, c.At + 48, c.GP);
        c.SP = mem.ReadU32(c.At + 52);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(29, c.At + 52, c.SP);
        c.RA = mem.ReadU32(c.At + 60);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.At + 60, c.RA);
        c.FP = mem.ReadU32(c.At + 56);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(30, c.At + 56, c.FP);
        // V0 = 1 reports that the GTE matrix was rebuilt from the record and the translation was
        // set.
        c.V0 = 1u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
    }
}
