/*
 * Advances a three-word vector at A0 by a three-word step at A1, one step per pass of a loop, and
 * checks two lists of entries before each step. It stops with a result in V0. The outer method
 * saves the return address and callee-saved registers into an 0x88-byte frame, sets two locals (a
 * flag at SP+0x58 and an adjusted copy of a global field at SP+0x5C), loads S6 and V1, and calls
 * the local Sweep, which does all the work. Sweep returns 0 for an all-zero step or when a hit
 * leaves the vector unchanged. It returns an entry pointer when func_8003191C reports a match, the
 * nonzero result of func_80028ED8 after a hit that moved the vector, or 5 once the shared step
 * counter reaches its limit. When Pgxp.CpuTracking is on, every register change is mirrored into
 * PgxpCpu using standard MIPS register numbers (2 is V0, 29 is SP, 31 is RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800296F8(CpuContext c, IMemory m) {
        // The cast needs the PSMemory type for the typed reads and writes; any other IMemory
        // implementation makes this cast throw InvalidCastException.
        var Mem = (PSMemory)m;
        // Two steps build the address: the upper half comes from the lui-style constant and the
        // low half from the load offset, so the word is read from 0x80060A90. That word is then
        // used as a base pointer, both here and again inside Sweep.
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = Mem.ReadU32(c.V0 + 0xA90u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xA90u, c.V0);
        // The old SP is kept only so the Pgxp tracker sees both the old and the new value of
        // register 29. The frame is 0x88 bytes, which is 136 in the Addi immediate.
        uint ___prev_SP___ = c.SP;
        c.SP = c.SP - 0x88;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-136)), c.SP, ___prev_SP___);
        // Each callee-saved register is stored before it is overwritten. S4 then holds the vector
        // pointer (A0) and S7 holds the step pointer (A1) for all of Sweep, because A0 and A1 are
        // reused as call arguments.
        Mem.WriteU32(c.SP + 0x70, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x70u, c.S4);
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
        Mem.WriteU32(c.SP + 0x7C, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x7Cu, c.S7);
        c.S7 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 5, c.S7);
        Mem.WriteU32(c.SP + 0x80, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 0x80u, c.FP);
        // FP holds Sweep's pending result. It stays 0 until func_80028ED8 returns a value, and the
        // main loop ends once it is nonzero.
        c.FP = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
        Mem.WriteU32(c.SP + 0x84, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x84u, c.RA);
        Mem.WriteU32(c.SP + 0x78, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x78u, c.S6);
        Mem.WriteU32(c.SP + 0x74, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x74u, c.S5);
        Mem.WriteU32(c.SP + 0x6C, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x6Cu, c.S3);
        Mem.WriteU32(c.SP + 0x68, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x68u, c.S2);
        Mem.WriteU32(c.SP + 0x64, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x64u, c.S1);
        Mem.WriteU32(c.SP + 0x60, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x60u, c.S0);
        // The flag at SP+0x58 starts at 0. Sweep sets it to 1 only when the top-nibble test
        // passes, and the capped path runs only when the flag is 1.
        Mem.WriteU32(c.SP + 0x58, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x58u, 0u);
        // SP+0x5C gets field 0x64 of the 0x80060A90 base. Sweep may lower this copy, then compares
        // it against the vector's second word. The global field itself is never written back.
        c.V0 = Mem.ReadU32(c.V0 + 0x64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x64u, c.V0);
        Mem.WriteU32(c.SP + 0x5C, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x5Cu, c.V0);
        // Three values are loaded for Sweep's first checks: the first step word (V1) for the
        // zero-step test, and S6, the word at +0x10 of the object pointed to by 0x80065D5C. Sweep
        // scans the list held inside S6.
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = Mem.ReadU32(c.V0 + 0x5D5Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x5D5Cu, c.V0);
        c.V1 = Mem.ReadU32(c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S7, c.V1);
        c.S6 = Mem.ReadU32(c.V0 + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.V0 + 0x10u, c.S6);
        // Sweep leaves its result in V0, and the epilogue below never writes V0, so that value is
        // what the caller receives.
        Sweep();
        // Every saved register is reloaded from the same slot it was stored in. Early returns from
        // Sweep therefore still restore the caller's S0–S7, FP and RA.
        c.RA = Mem.ReadU32(c.SP + 0x84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x84u, c.RA);
        c.FP = Mem.ReadU32(c.SP + 0x80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0x80u, c.FP);
        c.S7 = Mem.ReadU32(c.SP + 0x7C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x7Cu, c.S7);
        c.S6 = Mem.ReadU32(c.SP + 0x78);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x78u, c.S6);
        c.S5 = Mem.ReadU32(c.SP + 0x74);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x74u, c.S5);
        c.S4 = Mem.ReadU32(c.SP + 0x70);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x70u, c.S4);
        c.S3 = Mem.ReadU32(c.SP + 0x6C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x6Cu, c.S3);
        c.S2 = Mem.ReadU32(c.SP + 0x68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x68u, c.S2);
        c.S1 = Mem.ReadU32(c.SP + 0x64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x64u, c.S1);
        c.S0 = Mem.ReadU32(c.SP + 0x60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x60u, c.S0);
        uint ___old_SP___ = c.SP;
        // Releases the 0x88-byte frame, which brings SP back to its value on entry.
        c.SP = c.SP + 0x88;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)136, c.SP, ___old_SP___);
        return;

        // A local function that captures c and Mem. Each return inside it leads straight to the
        // shared epilogue above, so no path skips the register restore.
        void Sweep() {
            uint prev;
            // S5 is the step counter. Both limits share it (81 on the capped path, 41 on the
            // no-hit path), and it goes back to 0 whenever a hit moves the vector.
            c.S5 = c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 30, c.S5);
            // Tests whether all three step words are zero. If they are, V0 takes FP (still 0) and
            // Sweep returns at once. If any word is nonzero, the code falls through. For example,
            // the step (0,0,5) reads 5 at +0x8, so moving is true and the sweep goes on.
            if (c.V1 == 0u) {
                c.V0 = Mem.ReadU32(c.S7 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 0x4u, c.V0);
                if (c.V0 == 0u) {
                    c.V0 = Mem.ReadU32(c.S7 + 0x8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 0x8u, c.V0);
                    bool moving = c.V0 != 0u;
                    c.V0 = c.FP;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 30, c.V0);
                    if (!moving) return;
                }
            }
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The base is reread from 0x80060A90 rather than reused, because V0 was overwritten by
            // the loads above.
            c.V0 = Mem.ReadU32(c.V0 + 0xA90u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xA90u, c.V0);
            c.V0 = Mem.ReadU32(c.V0 + 0x100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x100u, c.V0);
            c.V1 = 0x8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            prev = c.V0;
            // A logical shift right by 28 keeps only the top four bits. The flag path is taken
            // only when those bits equal 8; for example, 0x80001234 >> 28 gives 8, while
            // 0x70001234 gives 7.
            c.V0 = c.V0 >> 28;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 28, c.V0, prev);
            if (c.V0 != c.V1) {
                c.T2 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            } else {
                c.T2 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = Mem.ReadU32(c.V0 + 0x5D5Cu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x5D5Cu, c.V0);
                c.V0 = Mem.ReadU32(c.V0 + 0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x10u, c.V0);
                // Follows the chain 0x80065D5C → +0x10 → +0x2DC. Only bit 0x800 of the final word
                // matters, and it decides just the offset below. The flag at SP+0x58 is set to 1
                // either way.
                c.V0 = Mem.ReadU32(c.V0 + 0x2DC);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x2DCu, c.V0);
                c.T0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                prev = c.V0;
                c.V0 = c.V0 & 2048u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)2048, c.V0, prev);
                if (c.V0 == 0u) {
                    Mem.WriteU32(c.SP + 0x58, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 0x58u, c.T0);
                } else {
                    Mem.WriteU32(c.SP + 0x58, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 0x58u, c.T0);
                    // 0xFFD10000 | 0x2000 gives 0xFFD12000. With 32-bit wrapping, adding that
                    // number subtracts 0x2EE000 (3,072,000) from the copy at SP+0x5C; for example,
                    // 5,000,000 becomes 1,928,000.
                    c.V0 = 0xFFD10000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.T1 = Mem.ReadU32(c.SP + 0x5C);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x5Cu, c.T1);
                    prev = c.V0;
                    c.V0 = c.V0 | 0x2000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)8192, c.V0, prev);
                    prev = c.T1;
                    c.T1 = prev + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(9, 9, 2, c.T1, prev, c.V0);
                    Mem.WriteU32(c.SP + 0x5C, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 0x5Cu, c.T1);
                    c.T2 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                }
            }
            // Each pass of this loop ends in one of three ways: Sweep returns, the loop breaks
            // with FP nonzero, or a new pass starts after the vector is stepped or a hit is
            // handled. T2 is rebuilt at the start of every pass.
            while (true) {
                Interrupts.Poll(c, m);
                prev = c.T2;
                // 0x80070000 − 0x7168 = 0x80068E98. That address is the base of the first list:
                // its count is at +0x5C and its pointer slots start at +0x390.
                c.T2 = c.T2 - 0x7168u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, unchecked((short)(-29032)), c.T2, prev);
                c.V1 = Mem.ReadU32(c.T2 + 0x5C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 0x5Cu, c.V1);
                c.T3 = Mem.ReadU32(c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.S4, c.T3);
                c.T0 = Mem.ReadU32(c.S4 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S4 + 0x4u, c.T0);
                c.T1 = Mem.ReadU32(c.S4 + 0x8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S4 + 0x8u, c.T1);
                // Takes a snapshot of the vector's three words into SP+0x18..0x20. After
                // func_80028ED8 runs, the vector is compared against this snapshot to tell whether
                // it moved.
                Mem.WriteU32(c.SP + 0x18, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 0x18u, c.T3);
                Mem.WriteU32(c.SP + 0x1C, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 0x1Cu, c.T0);
                Mem.WriteU32(c.SP + 0x20, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 0x20u, c.T1);
                // The first list is scanned only when its count is positive (signed compare). A
                // count of 0 or less skips straight to the flag and second-list logic.
                if ((int)(c.V1) > 0) {
                    // Builds a box around the vector: word0−20000, word1−20000 and word2−20000 go
                    // to SP+0x28, 0x2C and 0x30, and word0+20000, word1+20000 and word2+20000 go
                    // to SP+0x34, 0x38 and 0x3C. For example, (100000, 50000, −3000) gives (80000,
                    // 30000, −23000) and (120000, 70000, 17000).
                    c.V0 = Mem.ReadU32(c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4, c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 - 20000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-20000)), c.V0, prev);
                    Mem.WriteU32(c.SP + 0x28, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x28u, c.V0);
                    c.V0 = Mem.ReadU32(c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4, c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 + 20000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)20000, c.V0, prev);
                    Mem.WriteU32(c.SP + 0x34, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x34u, c.V0);
                    c.V0 = Mem.ReadU32(c.S4 + 0x8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 0x8u, c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 - 20000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-20000)), c.V0, prev);
                    Mem.WriteU32(c.SP + 0x30, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x30u, c.V0);
                    c.V0 = Mem.ReadU32(c.S4 + 0x8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 0x8u, c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 + 20000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)20000, c.V0, prev);
                    Mem.WriteU32(c.SP + 0x3C, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x3Cu, c.V0);
                    c.V0 = Mem.ReadU32(c.S4 + 0x4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 0x4u, c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 - 20000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-20000)), c.V0, prev);
                    Mem.WriteU32(c.SP + 0x2C, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x2Cu, c.V0);
                    c.V0 = Mem.ReadU32(c.S4 + 0x4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 0x4u, c.V0);
                    c.S3 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                    prev = c.V0;
                    c.V0 = c.V0 + 20000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)20000, c.V0, prev);
                    if ((int)(c.V1) <= 0) {
                        Mem.WriteU32(c.SP + 0x38, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x38u, c.V0);
                    } else {
                        Mem.WriteU32(c.SP + 0x38, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x38u, c.V0);
                        // S1 walks the slots. For index i, the entry pointer is read at 0x80068E98
                        // + 0x390 + 4·i, so S1 moves 4 bytes per entry.
                        c.S1 = 0x80070000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                        prev = c.S1;
                        c.S1 = c.S1 - 0x7168u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-29032)), c.S1, prev);
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.A1 = Mem.ReadU32(c.S1 + 0x390);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 0x390u, c.A1);
                            // An entry is skipped when the low three bits of its first word are
                            // nonzero. For example, a first word ending in 0x08 passes, while one
                            // ending in 0x0C is skipped.
                            c.V0 = Mem.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                            prev = c.V0;
                            c.V0 = c.V0 & 7u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, prev);
                            if (c.V0 != 0u) {
                                c.T3 = 0x80070000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                                prev = c.T3;
                                c.T3 = c.T3 - 0x7168u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, unchecked((short)(-29032)), c.T3, prev);
                            } else {
                                c.T3 = 0x80070000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                                // S0 is the pointer at entry+4. That object is tested only when
                                // bit 0x10 is set in its word at +0xAC and bit 0x800000 is clear
                                // in its word at +0x100.
                                c.S0 = Mem.ReadU32(c.A1 + 0x4);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A1 + 0x4u, c.S0);
                                c.V0 = Mem.ReadU32(c.S0 + 0xAC);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0xACu, c.V0);
                                prev = c.V0;
                                c.V0 = c.V0 & 0x10u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)16, c.V0, prev);
                                if (c.V0 == 0u) {
                                    prev = c.T3;
                                    c.T3 = c.T3 - 0x7168u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, unchecked((short)(-29032)), c.T3, prev);
                                } else {
                                    prev = c.T3;
                                    c.T3 = c.T3 - 0x7168u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, unchecked((short)(-29032)), c.T3, prev);
                                    c.V0 = Mem.ReadU32(c.S0 + 0x100);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x100u, c.V0);
                                    c.V1 = 0x800000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    prev = c.V0;
                                    c.V0 = prev & c.V1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, prev, c.V1);
                                    if (c.V0 != 0u) {
                                        c.T3 = 0x80070000u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                                    } else {
                                        c.T3 = 0x80070000u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                                        // func_8003191C receives the box at SP+0x28 in A0 and
                                        // entry+8 in A1. RA is set to the return-site address
                                        // before the call, as a MIPS jal would set it, for code
                                        // that reads RA.
                                        c.A0 = c.SP + 0x28;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)40, c.A0, c.SP);
                                        prev = c.A1;
                                        c.A1 = c.A1 + 0x8u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)8, c.A1, prev);
                                        c.RA = 0x800298DCu;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_8003191C(c, m);
                                        // A nonzero result ends Sweep with V0 = S0, the object
                                        // pointer from entry+4. The vector is not stepped on this
                                        // path.
                                        if (c.V0 != 0u) {
                                            c.T3 = 0x80070000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                                            Interrupts.Poll(c, m);
                                            c.V0 = c.S0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                                            return;
                                        }
                                        c.T3 = 0x80070000u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                                    }
                                    prev = c.T3;
                                    c.T3 = c.T3 - 0x7168u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, unchecked((short)(-29032)), c.T3, prev);
                                }
                            }
                            // The count is reread from 0x80068E98+0x5C on every pass, so the bound
                            // follows the current memory. The compare is signed, and S3 counts up
                            // from 0.
                            c.V0 = Mem.ReadU32(c.T3 + 0x5C);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T3 + 0x5Cu, c.V0);
                            prev = c.S3;
                            c.S3 = c.S3 + 0x1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)1, c.S3, prev);
                            prev = c.V0;
                            c.V0 = (uint)((int)(c.S3) < (int)(prev) ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 2, c.V0, c.S3, prev);
                            if (c.V0 == 0u) break;
                            prev = c.S1;
                            c.S1 = c.S1 + 0x4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, prev);
                        }
                        prev = c.S1;
                        c.S1 = c.S1 + 0x4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, prev);
                    }
                }
                // capped is set when the flag path advanced the counter; it also skips the
                // second-list scan. step is cleared only when the second-list scan stopped early
                // on a hit.
                bool capped = false;
                bool step = true;
                c.T0 = Mem.ReadU32(c.SP + 0x58);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x58u, c.T0);
                // The capped path needs three things: the flag at SP+0x58 is set, field +0x68 of
                // the base is less than the vector's third word, and SP+0x5C is less than the
                // vector's second word. All compares are signed.
                if (c.T0 != 0u) {
                    c.V0 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = Mem.ReadU32(c.V0 + 0xA90u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xA90u, c.V0);
                    c.V1 = Mem.ReadU32(c.S4 + 0x8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 0x8u, c.V1);
                    c.V0 = Mem.ReadU32(c.V0 + 0x68);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x68u, c.V0);
                    prev = c.V0;
                    c.V0 = (uint)((int)(prev) < (int)(c.V1) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, prev, c.V1);
                    if (c.V0 != 0u) {
                        c.V0 = Mem.ReadU32(c.S4 + 0x4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 0x4u, c.V0);
                        c.T1 = Mem.ReadU32(c.SP + 0x5C);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x5Cu, c.T1);
                        prev = c.V0;
                        c.V0 = (uint)((int)(c.T1) < (int)(prev) ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 2, c.V0, c.T1, prev);
                        if (c.V0 != 0u) {
                            // S5 is incremented, and V0 = S5 < 81 is what the step block tests.
                            // For example, S5 going from 80 to 81 leaves V0 = 0, so Sweep returns
                            // 5.
                            prev = c.S5;
                            c.S5 = c.S5 + 0x1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, prev);
                            c.V0 = (uint)((int)(c.S5) < 81 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, (short)81, c.V0, c.S5);
                            capped = true;
                        }
                    }
                }
                if (!capped) {
                    // The second list lives inside S6. Its count is at +0x190, its slots start at
                    // +0x194 + 4·i, and each slot's flags word is at +0x1D4 + 4·i, reached through
                    // S1.
                    c.V0 = Mem.ReadU32(c.S6 + 0x190);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 0x190u, c.V0);
                    // When the count is 0 or less, S3 is 0 and V0 holds the count. A count of 0
                    // then matches S3 at the test below, so it is handled like a finished scan
                    // with no hit.
                    if ((int)(c.V0) <= 0) {
                        c.S3 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                    } else {
                        c.S3 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                        c.S2 = 0x194u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                        c.S1 = c.S6;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 22, c.S1);
                        bool hit = false;
                        while (true) {
                            Interrupts.Poll(c, m);
                            // Only slots whose flags word has bit 4 set are tested. A0 is the
                            // slot's own address, S6 + S2, where S2 = 0x194 + 4·i.
                            c.V0 = Mem.ReadU32(c.S1 + 0x1D4);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x1D4u, c.V0);
                            prev = c.V0;
                            c.V0 = c.V0 & 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)4, c.V0, prev);
                            if (c.V0 == 0u) {
                                c.A0 = c.S6 + c.S2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 22, 18, c.A0, c.S6, c.S2);
                            } else {
                                c.A0 = c.S6 + c.S2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 22, 18, c.A0, c.S6, c.S2);
                                // func_800142B4(slot address, 1, 0) gives S0. Then
                                // func_80031868(S0, vector) decides whether the hit path runs; a
                                // zero result moves on to the next slot.
                                c.A1 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                c.A2 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                                c.RA = 0x80029988u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_800142B4(c, m);
                                c.S0 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                c.A1 = c.S4;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                                c.RA = 0x80029998u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_80031868(c, m);
                                if (c.V0 == 0u) {
                                    c.A2 = c.SP + 0x40;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)64, c.A2, c.SP);
                                } else {
                                    c.A2 = c.SP + 0x40;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)64, c.A2, c.SP);
                                    // Six words are read through the pointer at S0+0x14 and
                                    // shifted left by 8 (×256) into SP+0x40..0x54. For example,
                                    // 300 becomes 76800. The shift drops the top 8 bits of each
                                    // word.
                                    c.A0 = Mem.ReadU32(c.S0 + 0x14);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x14u, c.A0);
                                    c.V0 = Mem.ReadU32(c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                                    prev = c.V0;
                                    c.V0 = c.V0 << 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, prev);
                                    Mem.WriteU32(c.SP + 0x40, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x40u, c.V0);
                                    c.V0 = Mem.ReadU32(c.A0 + 0x4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x4u, c.V0);
                                    prev = c.V0;
                                    c.V0 = c.V0 << 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, prev);
                                    Mem.WriteU32(c.SP + 0x44, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x44u, c.V0);
                                    c.V0 = Mem.ReadU32(c.A0 + 0x8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x8u, c.V0);
                                    prev = c.V0;
                                    c.V0 = c.V0 << 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, prev);
                                    Mem.WriteU32(c.SP + 0x48, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x48u, c.V0);
                                    c.V0 = Mem.ReadU32(c.A0 + 0xC);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0xCu, c.V0);
                                    prev = c.V0;
                                    c.V0 = c.V0 << 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, prev);
                                    Mem.WriteU32(c.SP + 0x4C, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x4Cu, c.V0);
                                    c.V0 = Mem.ReadU32(c.A0 + 0x10);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x10u, c.V0);
                                    prev = c.V0;
                                    c.V0 = c.V0 << 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, prev);
                                    Mem.WriteU32(c.SP + 0x50, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x50u, c.V0);
                                    c.V0 = Mem.ReadU32(c.A0 + 0x14);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x14u, c.V0);
                                    prev = c.V0;
                                    c.V0 = c.V0 << 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, prev);
                                    Mem.WriteU32(c.SP + 0x54, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x54u, c.V0);
                                    // Arguments for func_80028ED8: A1 is the 16-bit value at
                                    // +0x1C, A2 is the array at SP+0x40, and A3 is the vector. The
                                    // fifth and sixth arguments (the step pointer and 0) go in the
                                    // o32 stack-argument slots at SP+0x10 and SP+0x14.
                                    c.A1 = Mem.ReadU16(c.A0 + 0x1C);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A0 + 0x1Cu, c.A1);
                                    c.A3 = c.S4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
                                    Mem.WriteU32(c.SP + 0x10, c.S7);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x10u, c.S7);
                                    Mem.WriteU32(c.SP + 0x14, 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14u, 0u);
                                    c.RA = 0x80029A1Cu;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // The result goes into FP. A nonzero FP ends the main loop at
                                    // the bottom of this pass, unless the vector turns out
                                    // unchanged, in which case Sweep returns 0 first.
                                    func_80028ED8(c, m);
                                    // Compares the vector with the snapshot word by word. If all
                                    // three match, for example (10, 20, 30) before and after,
                                    // Sweep returns 0 no matter what FP holds.
                                    c.A0 = Mem.ReadU32(c.S4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4, c.A0);
                                    c.V1 = Mem.ReadU32(c.SP + 0x18);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x18u, c.V1);
                                    if (c.A0 != c.V1) {
                                        c.FP = c.V0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 2, c.FP);
                                    } else {
                                        c.FP = c.V0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 2, c.FP);
                                        c.V1 = Mem.ReadU32(c.S4 + 0x4);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 0x4u, c.V1);
                                        c.V0 = Mem.ReadU32(c.SP + 0x1C);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x1Cu, c.V0);
                                        if (c.V1 == c.V0) {
                                            c.S5 = 0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                                            c.V1 = Mem.ReadU32(c.S4 + 0x8);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 0x8u, c.V1);
                                            c.V0 = Mem.ReadU32(c.SP + 0x20);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x20u, c.V0);
                                            if (c.V1 == c.V0) {
                                                c.V0 = 0u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                                return;
                                            }
                                            c.V0 = 0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                        }
                                    }
                                    // The vector moved, so S5 is reset and the scan stops at index
                                    // i. Since S3 = i is still less than the count, the S3 ==
                                    // count test below fails and step becomes false, so this pass
                                    // does not add the step.
                                    c.S5 = 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                                    hit = true;
                                    break;
                                }
                            }
                            // S2 and S1 each advance by 4 per slot. The loop ends when S3, after
                            // being incremented, is no longer less than the count, which is reread
                            // from S6+0x190.
                            prev = c.S2;
                            c.S2 = c.S2 + 0x4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)4, c.S2, prev);
                            c.V0 = Mem.ReadU32(c.S6 + 0x190);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 0x190u, c.V0);
                            prev = c.S3;
                            c.S3 = c.S3 + 0x1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)1, c.S3, prev);
                            prev = c.V0;
                            c.V0 = (uint)((int)(c.S3) < (int)(prev) ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 2, c.V0, c.S3, prev);
                            if (c.V0 == 0u) break;
                            prev = c.S1;
                            c.S1 = c.S1 + 0x4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, prev);
                        }
                        if (!hit) {
                            prev = c.S1;
                            c.S1 = c.S1 + 0x4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, prev);
                        }
                        // V0 is reloaded with the count for the equality test below, so a scan
                        // that ran through every slot without a hit gives S3 == V0.
                        c.V0 = Mem.ReadU32(c.S6 + 0x190);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 0x190u, c.V0);
                    }
                    // When the scan finishes with no hit, S5 is incremented and V0 = S5 < 41. For
                    // example, S5 going from 40 to 41 gives V0 = 0, and Sweep returns 5 without
                    // stepping.
                    if (c.S3 == c.V0) {
                        prev = c.S5;
                        c.S5 = c.S5 + 0x1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, prev);
                        c.V0 = (uint)((int)(c.S5) < 41 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, (short)41, c.V0, c.S5);
                    } else {
                        step = false;
                    }
                }
                if (step) {
                    // V0 == 0 means the counter reached its limit (81 or 41). Sweep then returns 5
                    // and leaves the vector where it is.
                    if (c.V0 == 0u) {
                        c.V0 = 5u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        return;
                    }
                    c.V0 = 5u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Adds the step to the vector word by word, with wrapping uint addition. For
                    // example, (1000, 2000, 3000) plus (10, 0, −5) gives (1010, 2000, 2995).
                    c.V0 = Mem.ReadU32(c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4, c.V0);
                    c.V1 = Mem.ReadU32(c.S7);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S7, c.V1);
                    prev = c.V0;
                    c.V0 = prev + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
                    Mem.WriteU32(c.S4, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4, c.V0);
                    c.V0 = Mem.ReadU32(c.S4 + 0x4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 0x4u, c.V0);
                    c.V1 = Mem.ReadU32(c.S7 + 0x4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S7 + 0x4u, c.V1);
                    prev = c.V0;
                    c.V0 = prev + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
                    Mem.WriteU32(c.S4 + 0x4, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4 + 0x4u, c.V0);
                    c.V0 = Mem.ReadU32(c.S4 + 0x8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 0x8u, c.V0);
                    c.V1 = Mem.ReadU32(c.S7 + 0x8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S7 + 0x8u, c.V1);
                    prev = c.V0;
                    c.V0 = prev + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
                    Mem.WriteU32(c.S4 + 0x8, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4 + 0x8u, c.V0);
                }
                // FP is nonzero only after func_80028ED8 returned nonzero and the vector moved.
                // Otherwise T2 is reset so the next pass can rebuild the first-list base.
                if (c.FP != 0u) break;
                c.T2 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            }
            c.T2 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            // The loop left with FP nonzero, and that value becomes Sweep's result in V0.
            c.V0 = c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 30, c.V0);
        }
    }
}
}
