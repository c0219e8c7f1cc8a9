/*
 * Both routines work on fixed words just below 0x80080000, written as MIPS register steps on
 * CpuContext and PSMemory, with each step mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 * func_8005E0E8 branches on A0. When A0 is zero it first calls func_8005E230. It then spins until
 * the words at 0x8007E994 and 0x8007E998 are equal, and next until a two-bit status test passes.
 * It returns 0 in V0, or 0xFFFFFFFF as soon as func_8005E264 returns nonzero. When A0 is nonzero
 * it never waits and returns a value built from the same words and test. func_8005E230 stores
 * VSync_spyro's result plus 0xF0 at 0x8007E9A8 and clears 0x8007E9AC.
 */
namespace Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

public static partial class Crash_Bandicoot_3_Warped_spyro {

    /// <summary>
    /// The result is left in V0. The 0x18-byte frame keeps RA at SP+0x14 and S0 at SP+0x10, and
    /// both branches store S0 so the shared epilogue can restore it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005E0E8(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        uint addu_temp_r29;
        uint and_temp_r2, and_temp_r3;

        addu_temp_r29 = c.SP;
        c.SP = c.SP - 0x18;
        // PGXP register numbers are MIPS numbers: 29 SP, 31 RA, 16 S0, 2 V0, 3 V1, 1 AT, 4 A0 and
        // 0 the zero register.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, addu_temp_r29);
        memory.WriteU32(c.SP + 0x14, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x14, c.RA);
        if(c.A0 == 0u) {
            memory.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            // RA is loaded with the address after the matching call, as a jump-and-link would, so
            // a callee that saves RA stores the same value.
            c.RA = 0x8005E100u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005E230(c, m);

            // Wait until the queue read and write positions meet.
            bool timed_out = false;
            while (true) {
                c.V1 = 0x80080000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // 0x80080000 - 0x166C is 0x8007E994, and the load below reads 0x8007E998.
                c.V1 = memory.ReadU32(c.V1 - 0x166C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x166C, c.V1);
                c.V0 = 0x80080000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = memory.ReadU32(c.V0 - 0x1668);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1668, c.V0);
                if (c.V1 == c.V0) break;

                // This loop writes neither word, so they can only come to match through code run
                // outside it, such as interrupts delivered here or the calls that follow.
                Interrupts.Poll(c, m);
                c.RA = 0x8005E110u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8005DCA0(c, m);
                c.RA = 0x8005E118u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8005E264(c, m);
                // V0 from func_8005E264 is tested before being overwritten. The 0xFFFFFFFF
                // survives as the result only on timeout, because an exit on equal words leads
                // into the next loop, which rewrites V0.
                timed_out = c.V0 != 0u;
                c.V0 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (timed_out) break;
            }

            // Wait until the hardware reports idle and ready.
            while (!timed_out) {
                c.V0 = 0x80080000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The word at 0x8007E970 is a pointer, and the word it points to must have bit 24
                // (0x1000000) clear.
                c.V0 = memory.ReadU32(c.V0 - 0x1690);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1690, c.V0);
                c.V0 = memory.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                c.V1 = 0x1000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                and_temp_r2 = c.V0;
                and_temp_r3 = c.V1;
                c.V0 = and_temp_r2 & and_temp_r3;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, and_temp_r2, and_temp_r3);
                if (c.V0 == 0u) {
                    c.V0 = 0x80080000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Likewise the word at 0x8007E964 points to a word that must have bit 26
                    // (0x4000000) set. Only both conditions together end this loop with V0 = 0.
                    c.V0 = memory.ReadU32(c.V0 - 0x169C);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x169C, c.V0);
                    c.V0 = memory.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    c.V1 = 0x4000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    and_temp_r2 = c.V0;
                    and_temp_r3 = c.V1;
                    c.V0 = and_temp_r2 & and_temp_r3;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, and_temp_r2, and_temp_r3);
                    bool ready = c.V0 != 0u;
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    if (ready) break;
                }

                Interrupts.Poll(c, m);
                c.RA = 0x8005E14Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8005E264(c, m);
                // The loop therefore exits only as ready (V0 = 0) or on timeout (V0 = 0xFFFFFFFF).
                timed_out = c.V0 != 0u;
                c.V0 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        } else {
            memory.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            c.V0 = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 0x166C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x166C, c.V0);
            c.V1 = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = memory.ReadU32(c.V1 - 0x1668);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x1668, c.V1);
            uint subu_temp_r2 = c.V0;
            uint subu_temp_r3 = c.V1;
            // The unsigned subtraction wraps, and masking with 0x3F gives the difference modulo
            // 64. For example, 1 - 63 wraps to 0xFFFFFFC2, and 0xFFFFFFC2 & 0x3F is 2.
            c.V0 = subu_temp_r2 - subu_temp_r3;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, subu_temp_r2, subu_temp_r3);
            uint andi_temp_r2 = c.V0;
            c.S0 = c.V0 & 0x3F;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 2, (ushort)0x3F, c.S0, andi_temp_r2);
            // func_8005DCA0 is called only when the difference is nonzero.
            if (c.S0 != 0u) {
                c.RA = 0x8005E1C8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8005DCA0(c, m);
            }

            c.V0 = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 0x1690);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1690, c.V0);
            c.V0 = memory.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            c.V1 = 0x1000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            and_temp_r2 = c.V0;
            and_temp_r3 = c.V1;
            c.V0 = and_temp_r2 & and_temp_r3;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, and_temp_r2, and_temp_r3);
            // The same status test as the waiting branch, run once with no polling or timeout.
            bool ready = false;
            if (c.V0 == 0u) {
                c.V0 = 0x80080000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = memory.ReadU32(c.V0 - 0x169C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x169C, c.V0);
                c.V0 = memory.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                c.V1 = 0x4000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                and_temp_r2 = c.V0;
                and_temp_r3 = c.V1;
                c.V0 = and_temp_r2 & and_temp_r3;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, and_temp_r2, and_temp_r3);
                ready = c.V0 != 0u;
            }

            // A nonzero difference (1 to 63) is returned as is. A zero difference returns 0 if the
            // status test passed and 1 if it failed. For example, equal words with the test
            // failing return 1.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            if (!ready && c.S0 == 0u) {
                c.V0 = 0x1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }

        // RA and S0 come back from the offsets both branches used, so S0 can hold the difference
        // safely inside this routine.
        c.RA = memory.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14, c.RA);
        c.S0 = memory.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        uint addiu_temp_r29;

        addiu_temp_r29 = c.SP;
        c.SP = c.SP + 0x18;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, addiu_temp_r29);
    }

    /// <summary>
    /// Uses its own 0x18-byte frame, with RA saved at SP+0x10.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005E230(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        uint addu_temp_r29;

        addu_temp_r29 = c.SP;
        c.SP = c.SP - 0x18;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, addu_temp_r29);
        memory.WriteU32(c.SP + 0x10, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
        // 0xFFFFFFFF is the argument passed to VSync_spyro in A0.
        c.A0 = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 0x8005E240u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        VSync_spyro(c, m);
        uint addiu_temp_r2 = c.V0;
        // 0xF0 is 240, so a returned 1000 is stored as 1240.
        c.V0 = c.V0 + 0xF0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0xF0, c.V0, addiu_temp_r2);
        c.At = 0x80080000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        memory.WriteU32(c.At - 0x1658, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x1658, c.V0);
        c.At = 0x80080000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // The word at 0x8007E9AC is reset to zero every time the value above is stored.
        memory.WriteU32(c.At - 0x1654, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0x1654, 0u);
        c.RA = memory.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10, c.RA);
        uint addiu_temp_r29;

        addiu_temp_r29 = c.SP;
        c.SP = c.SP + 0x18;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, addiu_temp_r29);
    }
}
