/*
 * Runs code against a MIPS-style register set (CpuContext) and a PSMemory view of the address
 * space, and mirrors each register or memory change into PgxpCpu whenever Pgxp.CpuTracking is on.
 * func_80012060 runs __main_spyro and func_800125FC once, then loops with no exit, clamping a
 * value copied from GP+1808 into GP+1656 on each pass. func_80012104 masks the display, resets the
 * GPU, fills two draw/display environment records and unmasks the display. func_800121FC hands two
 * buffers to the pad library, sets some globals, starts pad communication and registers
 * func_80050E74 as the vertical-sync callback. The first four arguments go in A0–A3 and a fifth
 * goes at SP+16.
 */
namespace Recompiled
{
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;
    using System.Runtime.CompilerServices;

    public static partial class Crash_Bandicoot_3_Warped_spyro
    {

        /// <summary>
        /// Saves RA, S2, S1 and S0 in a 32-byte frame, but the loop below has no exit, so those
        /// saved values are never reloaded here. S2, S1 and S0 are set to 1, 2 and 4 before the
        /// loop and act as constants on every pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012060(CpuContext c, IMemory m) {
        PSMemory mem = ((PSMemory)m);
        uint spOnEntry = c.SP;
        c.SP -= 32;
        // The SP value from before the subtraction is kept so the PGXP mirror gets both the old
        // and the new register value; every register updated in place follows this pattern.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, spOnEntry);
        mem.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // RA is loaded with the address just past this call site, as a MIPS jal would leave it, so
        // a callee that saves or reads RA sees that value.
        c.RA = 2147557496;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        __main_spyro(c, m);
        c.S2 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        c.RA = 2147557504;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800125FC(c, m);
        c.S1 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        c.S0 = 4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        while (true) {
            // Pending interrupts are serviced once per pass, before any other work in that pass.
            Interrupts.Poll(c, m);
            // The byte at GP+2076 reads 0 while func_800308E0 runs and is set to 1, from S2, right
            // after it returns.
            mem.WriteU8(c.GP + 2076, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.GP + 2076, 0);
            c.RA = 2147557524;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800308E0(c, m);
            c.V0 = mem.ReadU32(c.GP + 1808);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 1808, c.V0);
            mem.WriteU8(c.GP + 2076, (byte)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.GP + 2076, c.S2);
            // The word from GP+1808 is copied to GP+1656 and then clamped with signed compares. A
            // value below 2 becomes 2 (S1), and a value of 5 or more becomes 4 (S0). For example,
            // -1 or 0 gives 2, 3 stays 3, and 7 gives 4.
            mem.WriteU32(c.GP + 1656, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 1656, c.V0);
            uint v0BeforeMin = c.V0;
            c.V0 = ((int)(c.V0) < 2) ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, v0BeforeMin);
            if (c.V0 != 0) {
                mem.WriteU32(c.GP + 1656, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.GP + 1656, c.S1);
            }
            c.V0 = mem.ReadU32(c.GP + 1656);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 1656, c.V0);
            uint v0BeforeMax = c.V0;
            c.V0 = ((int)(c.V0) < 5) ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 5, c.V0, v0BeforeMax);
            if (c.V0 == 0) {
                mem.WriteU32(c.GP + 1656, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.GP + 1656, c.S0);
            }
            // GP+1868 is read before GP+1808 is cleared, and func_8001D9BC runs only on passes
            // where that word is zero.
            c.V0 = mem.ReadU32(c.GP + 1868);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 1868, c.V0);
            // GP+1808 is cleared after its value has been copied, so the next pass does not reuse
            // this pass's value.
            mem.WriteU32(c.GP + 1808, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 1808, 0);
            if (c.V0 == 0) {
                c.RA = 2147557600;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8001D9BC(c, m);
            }
        }
        }
        
        /// <summary>
        /// A 40-byte frame saves RA, S1 and S0, and SP+16 is the fifth-argument slot used by each
        /// SetDef call below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012104(CpuContext c, IMemory m) {
        PSMemory mem = ((PSMemory)m);
        uint spOnEntry = c.SP;
        c.SP -= 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, spOnEntry);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        mem.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        mem.WriteU32(c.SP + 28, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
        mem.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        c.RA = 2147557660;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // SetDispMask(0) keeps output masked while the GPU is reset and the environments are
        // rebuilt; the mask is lifted only at the end.
        SetDispMask_spyro(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 2147557668;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        ResetGraph_spyro(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 2147557676;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetGraphDebug_spyro(c, m);
        // S0 points to two 132-byte records at 0x80070000+12616. Each record holds a draw
        // environment at offset 0 and a display environment at offset 92.
        c.S0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        uint s0BeforeAdd = c.S0;
        c.S0 += 12616;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 12616, c.S0, s0BeforeAdd);
        // SetDefDrawEnv(S0, 0, 8, 512, 224) sets the first draw area at x 0, y 8, 512 wide and 224
        // high; the height comes from S1 through the stack slot.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = 8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 512;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.S1 = 224;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        mem.WriteU32(c.SP + 16, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
        c.RA = 2147557712;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetDefDrawEnv_spyro(c, m);
        uint s0ForDrawEnv = c.S0;
        // The second draw area, in the record at S0+132, starts at y 248 with the same 512 by 224
        // size; 248 is 240 below the first area's y of 8.
        c.A0 = c.S0 + 132;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 132, c.A0, s0ForDrawEnv);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = 248;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 512;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        mem.WriteU32(c.SP + 16, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
        c.RA = 2147557736;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetDefDrawEnv_spyro(c, m);
        uint s0ForDispEnv = c.S0;
        // The first record's display environment shows 512 by 240 from y 240, a region the first
        // draw area (y 8 to 232) does not cover.
        c.A0 = c.S0 + 92;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 92, c.A0, s0ForDispEnv);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = 240;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 512;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        // S1 becomes 240, so the fifth argument is a height of 240 for both display environments.
        c.S1 = 240;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        mem.WriteU32(c.SP + 16, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
        c.RA = 2147557764;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetDefDispEnv_spyro(c, m);
        uint s0ForSecondDispEnv = c.S0;
        // The second record's display environment shows from y 0, while that record's draw area
        // sits at y 248.
        c.A0 = c.S0 + 224;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 224, c.A0, s0ForSecondDispEnv);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.A3 = 512;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        mem.WriteU32(c.SP + 16, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
        c.RA = 2147557788;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetDefDispEnv_spyro(c, m);
        // These writes patch fields in both draw records relative to S0. Offset 10 gets 0 in the
        // first record (12626) and 240 in the second (12758 = 12616 + 132 + 10). Offsets 22 and 24
        // get 1 in each record (12638/12640 and 12770/12772).
        c.V0 = 240;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU16(c.At + 12758, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 12758, c.V0);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU16(c.At + 12626, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At + 12626, 0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU8(c.At + 12640, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12640, c.V0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU8(c.At + 12772, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12772, c.V0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU8(c.At + 12638, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12638, c.V0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU8(c.At + 12770, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12770, c.V0);
        c.RA = 2147557852;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_800175E0 runs after both records are filled and before the display mask is lifted.
        func_800175E0(c, m);
        c.A0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147557860;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetDispMask_spyro(c, m);
        // RA, S1 and S0 are reloaded from the slots written on entry, then SP is raised by the
        // same 40 bytes.
        c.RA = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        c.S1 = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
        c.S0 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        uint spOnExit = c.SP;
        c.SP += 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, spOnExit);
        }
        
        /// <summary>
        /// A 24-byte frame saves RA and S0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800121FC(CpuContext c, IMemory m) {
        PSMemory mem = ((PSMemory)m);
        uint spOnEntry = c.SP;
        c.SP -= 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, spOnEntry);
        // PadInitDirect gets two buffers at 0x80070000+18696 and +20664, which are 1968 bytes
        // apart; it is called before PadStartCom further down.
        c.A0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint a0BeforeAdd = c.A0;
        c.A0 += 18696;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 18696, c.A0, a0BeforeAdd);
        c.A1 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint a1BeforeAdd = c.A1;
        c.A1 += 20664;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 20664, c.A1, a1BeforeAdd);
        mem.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.RA = 2147557916;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PadInitDirect_spyro(c, m);
        // A0 is set again from S0 for the second call rather than reused, so func_80050968 and
        // func_8005099C both receive 0x80070000+14656.
        c.S0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        uint s0BeforeAdd = c.S0;
        c.S0 += 14656;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 14656, c.S0, s0BeforeAdd);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2147557932;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80050968(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2147557940;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8005099C(c, m);
        // Four words below 0x80070000 (at -1772, -2184, -2076 and -1948) are cleared, and the word
        // at -2236 is set to 1, all before PadStartCom.
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 1772, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1772, 0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 2184, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 2184, 0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 2076, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 2076, 0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 1948, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1948, 0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 2236, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2236, c.V0);
        c.RA = 2147557992;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PadStartCom_spyro(c, m);
        c.RA = 2147558000;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80050E74 is called directly once here and then registered as the vertical-sync
        // callback.
        func_80050E74(c, m);
        // 0x80050000 + 3700 is 0x80050E74, so A0 carries the entry address of func_80050E74 into
        // VSyncCallback.
        c.A0 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint a0BeforeCallbackAdd = c.A0;
        c.A0 = c.A0 + 3700;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 3700, c.A0, a0BeforeCallbackAdd);
        c.RA = 2147558016;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        VSyncCallback_spyro(c, m);
        // RA and S0 are reloaded from their entry slots before SP is raised by 24.
        c.RA = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint spOnExit = c.SP;
        c.SP += 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, spOnExit);
        }
        
    }
}
