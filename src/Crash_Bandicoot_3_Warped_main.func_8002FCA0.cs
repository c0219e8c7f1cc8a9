/*
 * Resets a block of word-sized fields at a fixed base address when the argument in A0 is nonzero,
 * then passes a second fixed address to func_80048100 on every path, with 0 and 512 as its other
 * arguments. The argument is kept in S1 across calls. Zero skips all the resets, 2 skips only an
 * extra func_80048100 call on a third address, and any other nonzero value runs everything. S0, S1
 * and RA are saved in a 32-byte stack frame and restored before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    // Function at 0x8002FCA0
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002FCA0(CpuContext c, IMemory m) {
        // The cast requires the passed IMemory to be a PSMemory; any other implementation throws
        // InvalidCastException here.
        var ps = (PSMemory)m;

        // The frame holds S0 at SP+16, S1 at SP+20 and RA at SP+24. The old SP is kept in __srca
        // only so the tracker below receives the source value.
        uint __srca = c.SP;
        c.SP = c.SP - 32;
        // Each "if (Pgxp.CpuTracking)" line replays the step just done into the PGXP tracker using
        // MIPS register numbers: 29 is SP, 17 is S1, 31 is RA, 16 is S0, and 0 is the zero
        // register.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, __srca);
        ps.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // The argument moves to S1 because A0 is overwritten before every call, while S1 is saved
        // and restored by this function.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        ps.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        // With a zero argument only S0 is saved, and execution goes straight to the final call.
        if (c.S1 == 0) {
            ps.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        } else {
            ps.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // RA gets the return address the callee convention expects. The call itself is a
            // direct C# call, so control comes back here either way.
            c.RA = 2147679424;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8002FC50(c, m);
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint __lhs_2 = c.V0;
            // S0 becomes the fixed base minus 29032 and is the pointer for every field write
            // below. Its caller value was already saved on the stack before func_8002FC50 ran.
            c.S0 = c.V0 - 29032;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -29032, c.S0, __lhs_2);
            c.A0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // The word at +220 is read here and copied to +192 further down. No write in between
            // targets +220, so the copied value is the one read now.
            c.V1 = ps.ReadU32(c.S0 + 220);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 220, c.V1);
            // The value 99 is written to both +176 and +452.
            c.V0 = 99;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.S0 + 176, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 176, c.V0);
            ps.WriteU32(c.S0 + 452, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 452, c.V0);
            // V0 = 2 is not used by any store. It is only compared with the argument below.
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // All the offsets written in this block are distinct, so the order of these zero
            // writes does not change the result.
            ps.WriteU32(c.S0 + 620, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 620, 0);
            ps.WriteU32(c.S0 + 528, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 528, 0);
            ps.WriteU32(c.S0 + 116, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 116, 0);
            ps.WriteU32(c.S0 + 240, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 240, 0);
            ps.WriteU32(c.S0 + 560, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 560, 0);
            ps.WriteU32(c.S0 + 196, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 196, 0);
            ps.WriteU32(c.S0 + 200, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 200, 0);
            ps.WriteU32(c.S0 + 204, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 204, 0);
            ps.WriteU32(c.S0 + 208, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 208, 0);
            ps.WriteU32(c.S0 + 280, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 280, 0);
            ps.WriteU32(c.S0 + 284, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 284, 0);
            ps.WriteU32(c.S0 + 660, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 660, 0);
            ps.WriteU32(c.S0 + 664, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 664, 0);
            ps.WriteU32(c.S0 + 796, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 796, 0);
            ps.WriteU32(c.S0 + 800, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 800, 0);
            ps.WriteU32(c.S0 + 804, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 804, 0);
            ps.WriteU32(c.S0 + 808, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 808, 0);
            ps.WriteU32(c.S0 + 696, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 696, 0);
            ps.WriteU32(c.S0 + 736, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 736, 0);
            ps.WriteU32(c.S0 + 320, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 320, 0);
            ps.WriteU32(c.S0 + 324, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 324, 0);
            ps.WriteU32(c.S0 + 288, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 288, 0);
            ps.WriteU32(c.S0 + 292, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 292, 0);
            ps.WriteU32(c.S0 + 812, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 812, 0);
            ps.WriteU32(c.S0 + 816, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 816, 0);
            ps.WriteU32(c.S0 + 820, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 820, 0);
            ps.WriteU32(c.S0 + 824, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 824, 0);
            // A0 still holds uint.MaxValue (all bits set), which is stored at both +372 and +676.
            ps.WriteU32(c.S0 + 372, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 372, c.A0);
            ps.WriteU32(c.S0 + 456, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 456, 0);
            ps.WriteU32(c.S0 + 192, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 192, c.V1);
            ps.WriteU32(c.S0 + 136, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 136, 0);
            ps.WriteU32(c.S0 + 348, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 348, 0);
            ps.WriteU32(c.S0 + 352, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 352, 0);
            ps.WriteU32(c.S0 + 376, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 376, 0);
            ps.WriteU32(c.S0 + 380, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 380, 0);
            ps.WriteU32(c.S0 + 676, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 676, c.A0);
            // If the argument equals 2, the extra func_80048100 call is skipped. Both sides zero
            // +680. For example, an argument of 2 runs func_8002FC50, the field resets and the
            // final call only.
            if (c.S1 == c.V0) {
                ps.WriteU32(c.S0 + 680, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 680, 0);
            } else {
                ps.WriteU32(c.S0 + 680, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 680, 0);
                // The extra call gets the fixed base minus 15656 in A0, 0 in A1 and 512 in A2.
                c.A0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint __lhs_4 = c.A0;
                c.A0 = c.A0 - 15656;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -15656, c.A0, __lhs_4);
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.A2 = 512;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA = 2147679628;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80048100(c, m);
            }
            // These four zero writes run for every nonzero argument, after either side of the
            // branch.
            ps.WriteU32(c.S0 + 580, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 580, 0);
            ps.WriteU32(c.S0 + 584, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 584, 0);
            ps.WriteU32(c.S0 + 588, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 588, 0);
            ps.WriteU32(c.S0 + 188, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 188, 0);
        }
        // Every path reaches this call, with the fixed base minus 20760 in A0, 0 in A1 and 512 in
        // A2.
        c.A0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint __lhs_4_1 = c.A0;
        c.A0 = c.A0 - 20760;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -20760, c.A0, __lhs_4_1);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = 512;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 2147679664;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80048100(c, m);
        // RA, S1 and S0 are reloaded from the frame, then SP is raised by 32 so it ends where it
        // started.
        c.RA = ps.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = ps.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint __srca_1 = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, __srca_1);
        return;
    }
}
