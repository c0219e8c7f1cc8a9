/*
 * Checks a record at A0 against a range record at A1 and leaves in V0 either a value taken from or
 * rebuilt for the record, or 3294953472 | 13825 when a check fails. The low three bits of the
 * record's first word pick the path. A value of 0 runs margin-adjusted overlap tests and bound
 * checks. A value of 1 runs CheckDetailed, which builds eight corner points, scans six four-corner
 * faces from a fixed index table and calls three helpers. Values 2 through 7 return the constant
 * at once. The entry method owns the 288-byte frame, and both local functions share it and every
 * register through c.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        /// <summary>
        /// Arguments arrive in registers and on the stack. A0 points at the record and A1 at the
        /// range record. A2 and A3 are only ever compared with zero, so they act as flags. Three
        /// more words come from the caller's stack area. The method saves callee registers, runs
        /// Body, turns a true answer into the combined constant, restores the registers and
        /// releases its frame, leaving the result in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002B9A4(CpuContext c, IMemory m) {
            // The cast requires the IMemory passed in to be a PSMemory; any other implementation
            // makes this line throw an InvalidCastException before any state changes.
            PSMemory mem = (PSMemory)m;
            // oldSP is kept only so the tracking call can be given both the old and the new stack
            // pointer.
            uint oldSP = c.SP;
            // Reserves 288 bytes. Every slot this method owns lies between SP+16 and SP+284; from
            // SP+288 upward is the caller's area.
            c.SP -= 288U;
            // Each tracking call replays the operation just performed, using register numbers that
            // match the fields (29 for SP, 31 for RA, 2 for V0, 8 for T0), and runs only when
            // Pgxp.CpuTracking is set. Keep every such call directly after the operation it
            // mirrors, with the same operands.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -288, c.SP, oldSP); }
            // T0 keeps the record pointer because A0 is overwritten later. Body turns A0 into a
            // margin, and CheckDetailed turns it into a call argument.
            c.T0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 4, c.T0); }
            // Saves S7, RA, FP and S0 through S6 into SP+248..SP+284. CheckDetailed overwrites all
            // of them freely, and the loads after Body returns put them back from the same slots.
            mem.WriteU32(c.SP + 276U, c.S7);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 276U, c.S7); }
            mem.WriteU32(c.SP + 284U, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 284U, c.RA); }
            mem.WriteU32(c.SP + 280U, c.FP);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 280U, c.FP); }
            mem.WriteU32(c.SP + 272U, c.S6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 272U, c.S6); }
            mem.WriteU32(c.SP + 268U, c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 268U, c.S5); }
            mem.WriteU32(c.SP + 264U, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 264U, c.S4); }
            mem.WriteU32(c.SP + 260U, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 260U, c.S3); }
            mem.WriteU32(c.SP + 256U, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 256U, c.S2); }
            mem.WriteU32(c.SP + 252U, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 252U, c.S1); }
            mem.WriteU32(c.SP + 248U, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 248U, c.S0); }
            // A2 and A3 go to SP+296 and SP+300, which are 8 and 12 bytes above the caller's stack
            // pointer. Body and CheckDetailed reread these slots whenever they need the two flags,
            // because the registers A2 and A3 are reused as pointers and call arguments.
            mem.WriteU32(c.SP + 296U, c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.SP + 296U, c.A2); }
            mem.WriteU32(c.SP + 300U, c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.SP + 300U, c.A3); }
            // Reads the record's first word; only its low three bits matter here.
            c.V0 = mem.ReadU32(c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0, c.V0); }
            // SP+304, +308 and +312 are the caller's stack words that follow the four register
            // arguments. T5 and T6 become bounds, and a bound equal to the combined constant is
            // not tested. T4 is an output address; zero means nothing is written.
            c.T5 = mem.ReadU32(c.SP + 304U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.SP + 304U, c.T5); }
            c.T6 = mem.ReadU32(c.SP + 308U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(14, c.SP + 308U, c.T6); }
            c.T4 = mem.ReadU32(c.SP + 312U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.SP + 312U, c.T4); }
            // Locals such as reg, valN and spBaseN copy an operand before its register is
            // overwritten, so the tracking call receives the input value as well as the result.
            uint reg = c.V0;
            // V1 = word & 7. A value of 0 selects Body's own checks, 1 selects CheckDetailed, and
            // 2 through 7 return the combined constant without any memory writes.
            c.V1 = c.V0 & 7U;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, 7, c.V1, reg); }
            // Every true return inside the local functions loads 3294953472 into V0 just before
            // returning, so this OR always yields 3294953472 | 13825. A false return skips the OR
            // and leaves whatever the local function put in V0.
            if (Body()) {
                uint val221 = c.V0;
                c.V0 = c.V0 | 13825U;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 13825, c.V0, val221); }
            }
            // Restores the saved registers from the slots written on entry. V0 is not among them,
            // so the result survives.
            c.RA = mem.ReadU32(c.SP + 284U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 284U, c.RA); }
            c.FP = mem.ReadU32(c.SP + 280U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 280U, c.FP); }
            c.S7 = mem.ReadU32(c.SP + 276U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 276U, c.S7); }
            c.S6 = mem.ReadU32(c.SP + 272U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 272U, c.S6); }
            c.S5 = mem.ReadU32(c.SP + 268U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 268U, c.S5); }
            c.S4 = mem.ReadU32(c.SP + 264U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 264U, c.S4); }
            c.S3 = mem.ReadU32(c.SP + 260U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 260U, c.S3); }
            c.S2 = mem.ReadU32(c.SP + 256U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 256U, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 252U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 252U, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 248U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 248U, c.S0); }
            uint reg41 = c.SP;
            // Releases the 288-byte frame; SP must end equal to its value on entry, because the
            // caller locates its own slots relative to it.
            c.SP = c.SP + 288U;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 288, c.SP, reg41); }

            // Returns true when a check fails and false when it produces a result in V0. Case 0
            // applies an optional margin read from a global setting, the flag-driven bound checks
            // and four overlap tests, then returns the word it bound-checked. Case 1 hands over to
            // CheckDetailed. Both locals read the frame slots written on entry, so they can only
            // run while that frame is live.
            bool Body() {
                // S7 is set to the range record A1 on every path. Its words are read as three
                // ranges: [+0, +12], [+4, +16] and [+8, +20].
                if (c.V1 == 0U) {
                    c.S7 = c.A1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 5, c.S7); }
                } else {
                    c.S7 = c.A1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 5, c.S7); }
                    // Low bits equal to 1. V0 briefly holds the constant 1 only for this
                    // comparison, and CheckDetailed's answer becomes Body's answer.
                    c.V0 = 1U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 == c.V0) {
                        c.V0 = 3294953472U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        return CheckDetailed();
                    }
                    // Low bits 2 through 7. V0 receives the full combined constant and false is
                    // returned, so the caller skips its OR but ends with the same value a failed
                    // check gives.
                    c.V0 = 3294953472U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    uint reg2 = c.V0;
                    c.V0 = c.V0 | 13825U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 13825, c.V0, reg2); }
                    return false;
                }
                // Case 0 starts here. A pointer chain starts at the fixed address 2147876864 +
                // 2704: the word at +2704, then +8 of that, then +76 of the next. Bit 0 of the
                // last word decides whether a margin is used.
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = mem.ReadU32(c.V0 + 2704U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 2704U, c.V0); }
                c.V0 = mem.ReadU32(c.V0 + 8U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 8U, c.V0); }
                c.V0 = mem.ReadU32(c.V0 + 76U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 76U, c.V0); }
                uint reg3 = c.V0;
                c.V0 = c.V0 & 1U;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, reg3); }
                // A0 becomes the margin. It is 0 when the bit is clear. Otherwise it is the word
                // at +296 of the structure that the record's second word (T0+4) points to.
                if (c.V0 == 0U) {
                    c.A0 = 0U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                } else {
                    c.A0 = 0U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                    // The record's second word is used as a pointer here, so it must be valid
                    // whenever the global bit is set.
                    c.V0 = mem.ReadU32(c.T0 + 4U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 4U, c.V0); }
                    c.A0 = mem.ReadU32(c.V0 + 296U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 296U, c.A0); }
                }
                // With the A3 flag set, the record's range [T0+12, T0+24] must overlap S7's range
                // [S7+4, S7+16]. It fails when T0+24 < S7+4 or when S7+16 < T0+12. With the flag
                // clear, this pair of ranges is not checked at all.
                c.T7 = mem.ReadU32(c.SP + 300U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(15, c.SP + 300U, c.T7); }
                if (c.T7 != 0U) {
                    c.V1 = mem.ReadU32(c.S7 + 4U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S7 + 4U, c.V1); }
                    c.V0 = mem.ReadU32(c.T0 + 24U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 24U, c.V0); }
                    uint val = c.V0;
                    uint val2 = c.V1;
                    // Every comparison in this method casts both words to int, so words with the
                    // top bit set count as negative and compare below zero.
                    c.V0 = ((int)val < (int)val2) ? 1U : 0U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, val, val2); }
                    if (c.V0 != 0U) {
                        // Each failing branch loads 3294953472 into V0 before returning true, and
                        // the caller's OR completes the constant. Dropping one of these loads
                        // would change the value returned for that failure.
                        c.V0 = 3294953472U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        return true;
                    }
                    c.V0 = 3294953472U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = mem.ReadU32(c.S7 + 16U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S7 + 16U, c.V0); }
                    c.V1 = mem.ReadU32(c.T0 + 12U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T0 + 12U, c.V1); }
                    uint val3 = c.V0;
                    uint val4 = c.V1;
                    c.V0 = ((int)val3 < (int)val4) ? 1U : 0U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, val3, val4); }
                    if (c.V0 != 0U) {
                        c.V0 = 3294953472U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        return true;
                    }
                    c.V0 = 3294953472U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                // The A2 flag chooses the record word and the roles of T5 and T6. With the flag
                // clear, T6 <= T0+12 <= T5 is required. With it set, T5 <= T0+24 <= T6 is
                // required. Either bound is skipped when it equals the combined constant.
                c.T7 = mem.ReadU32(c.SP + 296U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(15, c.SP + 296U, c.T7); }
                if (c.T7 == 0U) {
                    // V1 holds 3294953472 | 13825 for the two comparisons below. A bound equal to
                    // this value is not tested, which leaves that end of the range open.
                    c.V1 = 3294953472U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    uint reg5 = c.V1;
                    c.V1 = c.V1 | 13825U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 13825, c.V1, reg5); }
                    // Fails when T5 < T0+12, so T5 acts as the upper limit on this path.
                    if (c.T5 != c.V1) {
                        c.V0 = mem.ReadU32(c.T0 + 12U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 12U, c.V0); }
                        uint val9 = c.T5;
                        uint val10 = c.V0;
                        c.V0 = ((int)val9 < (int)val10) ? 1U : 0U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 13, 2, c.V0, val9, val10); }
                        if (c.V0 != 0U) {
                            c.V0 = 3294953472U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            return true;
                        }
                        c.V0 = 3294953472U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    }
                    // Fails when T0+12 < T6, so T6 acts as the lower limit on this path.
                    if (c.T6 != c.V1) {
                        c.V0 = mem.ReadU32(c.T0 + 12U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 12U, c.V0); }
                        uint val11 = c.V0;
                        uint val12 = c.T6;
                        c.V0 = ((int)val11 < (int)val12) ? 1U : 0U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 14, c.V0, val11, val12); }
                        if (c.V0 != 0U) {
                            c.V0 = 3294953472U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            return true;
                        }
                        c.V0 = 3294953472U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    }
                } else {
                    // Flag set: the same optional bounds are applied to T0+24 with the usual
                    // roles. It fails when T0+24 < T5 or when T6 < T0+24.
                    c.V1 = 3294953472U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    uint reg4 = c.V1;
                    c.V1 = c.V1 | 13825U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 13825, c.V1, reg4); }
                    if (c.T5 != c.V1) {
                        c.V0 = mem.ReadU32(c.T0 + 24U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 24U, c.V0); }
                        uint val5 = c.V0;
                        uint val6 = c.T5;
                        c.V0 = ((int)val5 < (int)val6) ? 1U : 0U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 13, c.V0, val5, val6); }
                        if (c.V0 != 0U) {
                            c.V0 = 3294953472U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            return true;
                        }
                        c.V0 = 3294953472U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    }
                    if (c.T6 != c.V1) {
                        c.V0 = mem.ReadU32(c.T0 + 24U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 24U, c.V0); }
                        uint val7 = c.T6;
                        uint val8 = c.V0;
                        c.V0 = ((int)val7 < (int)val8) ? 1U : 0U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 14, 2, c.V0, val7, val8); }
                        if (c.V0 != 0U) {
                            c.V0 = 3294953472U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            return true;
                        }
                        c.V0 = 3294953472U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    }
                }
                // Four interval tests against S7, with the margin A0 narrowing S7's ranges at both
                // ends. The record's [+8, +20] must overlap S7's [+0 + A0, +12 - A0], and [+16,
                // +28] must overlap [+8 + A0, +20 - A0]. Example: S7+0 = 100, S7+12 = 500 and A0 =
                // 20 require T0+8 <= 480 and T0+20 >= 120.
                c.V0 = mem.ReadU32(c.S7 + 12U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S7 + 12U, c.V0); }
                c.V1 = mem.ReadU32(c.T0 + 8U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T0 + 8U, c.V1); }
                uint val25 = c.V0;
                uint val26 = c.A0;
                // The subtraction wraps as unsigned and is then compared as signed. A margin
                // larger than the S7 word therefore gives a negative limit: for example, 10 - 20
                // reads as -10.
                c.V0 = val25 - val26;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, val25, val26); }
                uint val27 = c.V0;
                uint val28 = c.V1;
                c.V0 = ((int)val27 < (int)val28) ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, val27, val28); }
                if (c.V0 != 0U) {
                    c.V0 = 3294953472U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    return true;
                }
                c.V0 = 3294953472U;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // Second test: fails when T0+20 < S7+0 + A0.
                c.V0 = mem.ReadU32(c.S7);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S7, c.V0); }
                c.V1 = mem.ReadU32(c.T0 + 20U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T0 + 20U, c.V1); }
                uint val29 = c.V0;
                uint val30 = c.A0;
                c.V0 = val29 + val30;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, val29, val30); }
                uint val31 = c.V1;
                uint val32 = c.V0;
                c.V1 = ((int)val31 < (int)val32) ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, val31, val32); }
                if (c.V1 != 0U) {
                    c.V0 = 3294953472U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    return true;
                }
                c.V0 = 3294953472U;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // Third test: fails when S7+20 - A0 < T0+16.
                c.V0 = mem.ReadU32(c.S7 + 20U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S7 + 20U, c.V0); }
                c.V1 = mem.ReadU32(c.T0 + 16U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T0 + 16U, c.V1); }
                uint val33 = c.V0;
                uint val34 = c.A0;
                c.V0 = val33 - val34;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, val33, val34); }
                uint val35 = c.V0;
                uint val36 = c.V1;
                c.V0 = ((int)val35 < (int)val36) ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, val35, val36); }
                if (c.V0 != 0U) {
                    c.V0 = 3294953472U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    return true;
                }
                c.V0 = 3294953472U;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // Fourth test: fails when T0+28 < S7+8 + A0.
                c.V0 = mem.ReadU32(c.S7 + 8U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S7 + 8U, c.V0); }
                c.V1 = mem.ReadU32(c.T0 + 28U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T0 + 28U, c.V1); }
                uint val37 = c.V0;
                uint val38 = c.A0;
                c.V0 = val37 + val38;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, val37, val38); }
                uint val39 = c.V1;
                uint val40 = c.V0;
                c.V1 = ((int)val39 < (int)val40) ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, val39, val40); }
                if (c.V1 != 0U) {
                    c.V0 = 3294953472U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    return true;
                }
                c.V0 = 3294953472U;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // All tests passed. The result is the record word at +24 when the A2 flag is set,
                // and at +12 when it is clear. This is the same word that was bound-checked above.
                c.T7 = mem.ReadU32(c.SP + 296U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(15, c.SP + 296U, c.T7); }
                if (c.T7 != 0U) {
                    c.V0 = mem.ReadU32(c.T0 + 24U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 24U, c.V0); }
                    return false;
                }
                c.V0 = mem.ReadU32(c.T0 + 12U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 12U, c.V0); }
                return false;
            }

            // Runs the case-1 test. It first checks a second set of record words (+44 through +64)
            // with the flag-driven bounds and without a margin. It then expands the words +8
            // through +28 into eight corner entries, passes their address to func_8003F520, and
            // scans six four-corner faces. The first face that has the wanted orientation and is
            // accepted by func_8003116C produces the result through func_80030F88. If no face
            // does, it returns true.
            bool CheckDetailed() {
                c.T7 = mem.ReadU32(c.SP + 300U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(15, c.SP + 300U, c.T7); }
                // With the A3 flag set, [T0+48, T0+60] must overlap [S7+4, S7+16]. It fails when
                // T0+60 < S7+4 or when S7+16 < T0+48.
                if (c.T7 != 0U) {
                    c.V1 = mem.ReadU32(c.S7 + 4U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S7 + 4U, c.V1); }
                    c.V0 = mem.ReadU32(c.T0 + 60U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 60U, c.V0); }
                    uint val41 = c.V0;
                    uint val42 = c.V1;
                    c.V0 = ((int)val41 < (int)val42) ? 1U : 0U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, val41, val42); }
                    if (c.V0 != 0U) {
                        c.V0 = 3294953472U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        return true;
                    }
                    c.V0 = 3294953472U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = mem.ReadU32(c.S7 + 16U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S7 + 16U, c.V0); }
                    c.V1 = mem.ReadU32(c.T0 + 48U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T0 + 48U, c.V1); }
                    uint val43 = c.V0;
                    uint val44 = c.V1;
                    c.V0 = ((int)val43 < (int)val44) ? 1U : 0U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, val43, val44); }
                    if (c.V0 != 0U) {
                        c.V0 = 3294953472U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        return true;
                    }
                    c.V0 = 3294953472U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                // Optional bounds, each skipped when it equals the combined constant. With the A2
                // flag clear, it fails when T5 < T0+48 or when T0+60 < T6. With the flag set, it
                // fails when T0+60 < T5 or when T6 < T0+48. In both cases [T0+48, T0+60] must
                // overlap the bound range, and the flag swaps which bound is the low end.
                c.T7 = mem.ReadU32(c.SP + 296U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(15, c.SP + 296U, c.T7); }
                if (c.T7 == 0U) {
                    c.V1 = 3294953472U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    uint reg9 = c.V1;
                    c.V1 = c.V1 | 13825U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 13825, c.V1, reg9); }
                    if (c.T5 != c.V1) {
                        c.V0 = mem.ReadU32(c.T0 + 48U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 48U, c.V0); }
                        uint val49 = c.T5;
                        uint val50 = c.V0;
                        c.V0 = ((int)val49 < (int)val50) ? 1U : 0U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 13, 2, c.V0, val49, val50); }
                        if (c.V0 != 0U) {
                            c.V0 = 3294953472U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            return true;
                        }
                        c.V0 = 3294953472U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    }
                    if (c.T6 != c.V1) {
                        c.V0 = mem.ReadU32(c.T0 + 60U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 60U, c.V0); }
                        uint val51 = c.V0;
                        uint val52 = c.T6;
                        c.V0 = ((int)val51 < (int)val52) ? 1U : 0U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 14, c.V0, val51, val52); }
                        if (c.V0 != 0U) {
                            c.V0 = 3294953472U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            return true;
                        }
                        c.V0 = 3294953472U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    }
                } else {
                    c.V1 = 3294953472U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    uint reg8 = c.V1;
                    c.V1 = c.V1 | 13825U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 13825, c.V1, reg8); }
                    if (c.T5 != c.V1) {
                        c.V0 = mem.ReadU32(c.T0 + 60U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 60U, c.V0); }
                        uint val45 = c.V0;
                        uint val46 = c.T5;
                        c.V0 = ((int)val45 < (int)val46) ? 1U : 0U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 13, c.V0, val45, val46); }
                        if (c.V0 != 0U) {
                            c.V0 = 3294953472U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            return true;
                        }
                        c.V0 = 3294953472U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    }
                    if (c.T6 != c.V1) {
                        c.V0 = mem.ReadU32(c.T0 + 48U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 48U, c.V0); }
                        uint val47 = c.T6;
                        uint val48 = c.V0;
                        c.V0 = ((int)val47 < (int)val48) ? 1U : 0U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 14, 2, c.V0, val47, val48); }
                        if (c.V0 != 0U) {
                            c.V0 = 3294953472U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            return true;
                        }
                        c.V0 = 3294953472U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    }
                }
                // Four plain overlap tests with no margin: [T0+44, T0+56] against [S7+0, S7+12],
                // and [T0+52, T0+64] against [S7+8, S7+20]. Each test fails when one range ends
                // before the other begins.
                c.V0 = mem.ReadU32(c.S7 + 12U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S7 + 12U, c.V0); }
                c.V1 = mem.ReadU32(c.T0 + 44U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T0 + 44U, c.V1); }
                uint val81 = c.V0;
                uint val82 = c.V1;
                c.V0 = ((int)val81 < (int)val82) ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, val81, val82); }
                if (c.V0 != 0U) {
                    c.V0 = 3294953472U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    return true;
                }
                c.V0 = 3294953472U;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V1 = mem.ReadU32(c.S7);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S7, c.V1); }
                c.V0 = mem.ReadU32(c.T0 + 56U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 56U, c.V0); }
                uint val83 = c.V0;
                uint val84 = c.V1;
                c.V0 = ((int)val83 < (int)val84) ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, val83, val84); }
                if (c.V0 != 0U) {
                    c.V0 = 3294953472U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    return true;
                }
                c.V0 = 3294953472U;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = mem.ReadU32(c.S7 + 20U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S7 + 20U, c.V0); }
                c.V1 = mem.ReadU32(c.T0 + 52U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T0 + 52U, c.V1); }
                uint val85 = c.V0;
                uint val86 = c.V1;
                c.V0 = ((int)val85 < (int)val86) ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, val85, val86); }
                if (c.V0 != 0U) {
                    c.V0 = 3294953472U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    return true;
                }
                c.V0 = 3294953472U;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V1 = mem.ReadU32(c.S7 + 8U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S7 + 8U, c.V1); }
                c.V0 = mem.ReadU32(c.T0 + 64U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 64U, c.V0); }
                uint val87 = c.V0;
                uint val88 = c.V1;
                c.V0 = ((int)val87 < (int)val88) ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, val87, val88); }
                if (c.V0 != 0U) {
                    c.V0 = 3294953472U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    return true;
                }
                c.V0 = 3294953472U;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // Builds a table of eight 12-byte entries at SP+24..SP+119. Each entry holds one
                // word from each of the pairs +8/+20, +12/+24 and +16/+28, and together they cover
                // all eight combinations. For example, entry 0 at SP+24 holds (+8, +12, +16) and
                // entry 6 at SP+96 holds (+20, +24, +28).
                uint spBase1 = c.SP;
                c.A0 = c.SP + 24U;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 24, c.A0, spBase1); }
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
                c.V0 = mem.ReadU32(c.T0 + 8U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 8U, c.V0); }
                // S2 counts faces in the scan below, from 0 up to 6.
                c.S2 = 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
                mem.WriteU32(c.SP + 84U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 84U, c.V0); }
                mem.WriteU32(c.SP + 72U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 72U, c.V0); }
                mem.WriteU32(c.SP + 36U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 36U, c.V0); }
                mem.WriteU32(c.SP + 24U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24U, c.V0); }
                c.V0 = mem.ReadU32(c.T0 + 20U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 20U, c.V0); }
                // FP keeps the table base SP+24 for the index arithmetic in the face loop, since
                // A0 and A1 can change across the call.
                c.FP = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(30, 4, c.FP); }
                mem.WriteU32(c.SP + 108U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 108U, c.V0); }
                mem.WriteU32(c.SP + 96U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 96U, c.V0); }
                mem.WriteU32(c.SP + 60U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 60U, c.V0); }
                mem.WriteU32(c.SP + 48U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 48U, c.V0); }
                c.V0 = mem.ReadU32(c.T0 + 12U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 12U, c.V0); }
                uint spBase2 = c.SP;
                // S6 points at SP+120..SP+132, where the four entry addresses of the current face
                // are stored.
                c.S6 = c.SP + 120U;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 29, 120, c.S6, spBase2); }
                mem.WriteU32(c.SP + 112U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 112U, c.V0); }
                mem.WriteU32(c.SP + 76U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 76U, c.V0); }
                mem.WriteU32(c.SP + 64U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 64U, c.V0); }
                mem.WriteU32(c.SP + 28U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 28U, c.V0); }
                c.V0 = mem.ReadU32(c.T0 + 24U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 24U, c.V0); }
                uint spBase3 = c.SP;
                // SP+184 is where four two-word points are written for each face. Its address is
                // also stored at SP+224, so it can be reloaded after T7 and A1 are reused.
                c.T7 = c.SP + 184U;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(15, 29, 184, c.T7, spBase3); }
                mem.WriteU32(c.SP + 224U, c.T7);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(15, c.SP + 224U, c.T7); }
                mem.WriteU32(c.SP + 100U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 100U, c.V0); }
                mem.WriteU32(c.SP + 88U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 88U, c.V0); }
                mem.WriteU32(c.SP + 52U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 52U, c.V0); }
                mem.WriteU32(c.SP + 40U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 40U, c.V0); }
                c.V0 = mem.ReadU32(c.T0 + 16U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 16U, c.V0); }
                // After the ori below, S5 holds 3294953472 | 13825. Every later comparison with
                // the constant uses S5.
                c.S5 = 3294953472U;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(21, c.S5); }
                mem.WriteU32(c.SP + 68U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 68U, c.V0); }
                mem.WriteU32(c.SP + 56U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 56U, c.V0); }
                mem.WriteU32(c.SP + 44U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 44U, c.V0); }
                mem.WriteU32(c.SP + 32U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 32U, c.V0); }
                c.V0 = mem.ReadU32(c.T0 + 28U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 28U, c.V0); }
                uint reg12 = c.S5;
                c.S5 = c.S5 | 13825U;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(21, 21, 13825, c.S5, reg12); }
                mem.WriteU32(c.SP + 116U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 116U, c.V0); }
                mem.WriteU32(c.SP + 104U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 104U, c.V0); }
                mem.WriteU32(c.SP + 92U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 92U, c.V0); }
                mem.WriteU32(c.SP + 80U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 80U, c.V0); }
                // Arguments for func_8003F520. A0 and A1 both hold the table address SP+24. A2
                // holds the word at +8 of the structure that T0+4 points to, and A3 holds the
                // address T0+32. The stack words at SP+16 and SP+20 hold 8 and 7.
                c.V1 = mem.ReadU32(c.T0 + 4U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T0 + 4U, c.V1); }
                c.V0 = 8U;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU32(c.SP + 16U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16U, c.V0); }
                c.V0 = 7U;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU32(c.SP + 20U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20U, c.V0); }
                c.A2 = mem.ReadU32(c.V1 + 8U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V1 + 8U, c.A2); }
                uint t0Base = c.T0;
                c.A3 = c.T0 + 32U;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 8, 32, c.A3, t0Base); }
                // T4, T5 and T6 are spilled to SP+232..SP+240 around every call and reloaded
                // afterwards. They carry the caller's bounds and output address until the method
                // returns, and a call may overwrite temporary registers.
                mem.WriteU32(c.SP + 232U, c.T4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.SP + 232U, c.T4); }
                mem.WriteU32(c.SP + 236U, c.T5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(13, c.SP + 236U, c.T5); }
                mem.WriteU32(c.SP + 240U, c.T6);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(14, c.SP + 240U, c.T6); }
                // Before each call, RA receives a fixed return address, which follows the
                // convention that the callee returns through register 31.
                c.RA = 2147663216U;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8003F520(c, m);
                // S0 walks a fixed table at 2147876864 - 14300 that holds word indices into the
                // corner table. Each face uses four indices, and six faces read 96 bytes in all.
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint reg13 = c.V0;
                c.S0 = c.V0 - 14300U;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, -14300, c.S0, reg13); }
                c.T6 = mem.ReadU32(c.SP + 240U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(14, c.SP + 240U, c.T6); }
                c.T5 = mem.ReadU32(c.SP + 236U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.SP + 236U, c.T5); }
                c.T4 = mem.ReadU32(c.SP + 232U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.SP + 232U, c.T4); }
                // Scans six faces. Each pass turns four indices into entry addresses and tests
                // that face. A face that is skipped moves on to the next pass, and a face accepted
                // by func_8003116C ends the method from inside the loop.
                while (true) {
                    // Interrupts.Poll runs at the top of every pass of every loop in this method.
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
                    uint reg14 = c.S0;
                    c.S0 = c.S0 + 4U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 4, c.S0, reg14); }
                    uint reg15 = c.V0;
                    // An index becomes an address by computing ((i << 1) + i) << 2, which is i *
                    // 12, the entry size, and adding FP. Example: i = 5 gives 10 + 5 = 15, then
                    // 60, so the address is FP + 60 = SP + 84, the entry holding (+8, +24, +28).
                    c.A2 = c.V0 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 2, 1, c.A2, reg15); }
                    uint val89 = c.A2;
                    uint val90 = c.V0;
                    c.A2 = val89 + val90;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 2, c.A2, val89, val90); }
                    uint val91 = c.A2;
                    c.A2 = c.A2 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 2, c.A2, val91); }
                    uint val92 = c.FP;
                    uint value = c.A2;
                    c.A2 = val92 + value;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 30, 6, c.A2, val92, value); }
                    // The four entry addresses are stored at SP+120..SP+132 in index order, and
                    // later loops reach them through S6 and T3.
                    mem.WriteU32(c.SP + 120U, c.A2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.SP + 120U, c.A2); }
                    c.V0 = mem.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
                    uint reg16 = c.S0;
                    c.S0 = c.S0 + 4U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 4, c.S0, reg16); }
                    uint reg17 = c.V0;
                    c.A1 = c.V0 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 2, 1, c.A1, reg17); }
                    uint val93 = c.A1;
                    uint val94 = c.V0;
                    c.A1 = val93 + val94;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, val93, val94); }
                    uint val95 = c.A1;
                    c.A1 = c.A1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 2, c.A1, val95); }
                    uint val96 = c.FP;
                    uint value2 = c.A1;
                    c.A1 = val96 + value2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 30, 5, c.A1, val96, value2); }
                    mem.WriteU32(c.SP + 124U, c.A1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 124U, c.A1); }
                    c.V0 = mem.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
                    uint reg18 = c.S0;
                    c.S0 = c.S0 + 4U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 4, c.S0, reg18); }
                    uint reg19 = c.V0;
                    c.A0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 2, 1, c.A0, reg19); }
                    uint val97 = c.A0;
                    uint val98 = c.V0;
                    c.A0 = val97 + val98;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, val97, val98); }
                    uint val99 = c.A0;
                    c.A0 = c.A0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, val99); }
                    uint val100 = c.FP;
                    uint value3 = c.A0;
                    c.A0 = val100 + value3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 30, 4, c.A0, val100, value3); }
                    mem.WriteU32(c.SP + 128U, c.A0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 128U, c.A0); }
                    c.V1 = mem.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0, c.V1); }
                    uint reg20 = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, reg20); }
                    uint val101 = c.V0;
                    uint val102 = c.V1;
                    c.V0 = val101 + val102;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, val101, val102); }
                    uint val103 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, val103); }
                    uint val104 = c.FP;
                    uint value4 = c.V0;
                    c.V0 = val104 + value4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 30, 2, c.V0, val104, value4); }
                    mem.WriteU32(c.SP + 132U, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 132U, c.V0); }
                    // Computes the cross product of two edges from the first entry p0, using each
                    // entry's first and third words: ((p1[8] - p0[8]) >> 7) * ((p2[0] - p0[0]) >>
                    // 7) minus ((p1[0] - p0[0]) >> 7) * ((p2[8] - p0[8]) >> 7). The fourth entry
                    // takes no part.
                    c.V1 = mem.ReadU32(c.A1 + 8U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1 + 8U, c.V1); }
                    c.A3 = mem.ReadU32(c.A2 + 8U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.A2 + 8U, c.A3); }
                    c.V0 = mem.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }
                    c.A2 = mem.ReadU32(c.A2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A2, c.A2); }
                    uint val105 = c.V1;
                    uint val106 = c.A3;
                    c.V1 = val105 - val106;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 7, c.V1, val105, val106); }
                    uint val107 = c.V1;
                    // An arithmetic shift right by 7 divides by 128, rounding toward negative
                    // infinity: 300 becomes 2 and -200 becomes -2. Only the low 32 bits of each
                    // product are kept, so the shifts keep the operands small.
                    c.V1 = (uint)((int)c.V1 >> 7);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 7, c.V1, val107); }
                    uint val108 = c.V0;
                    uint val109 = c.A2;
                    c.V0 = val108 - val109;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 6, c.V0, val108, val109); }
                    uint val110 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 7);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 7, c.V0, val110); }
                    uint val111 = c.V1;
                    uint val112 = c.V0;
                    // A signed 32 by 32 multiply into HI and LO, as the emulated CPU does. Only LO
                    // is read back.
                    long r = (long)(int)val111 * (long)(int)val112;
                    c.LO = (uint)r;
                    c.HI = (uint)(r >> 32);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, val111, val112, true); }
                    c.V0 = mem.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
                    c.V1 = mem.ReadU32(c.A0 + 8U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 8U, c.V1); }
                    uint val113 = c.V0;
                    uint val114 = c.A2;
                    c.V0 = val113 - val114;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 6, c.V0, val113, val114); }
                    uint val115 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 7);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 7, c.V0, val115); }
                    // From here on, T0 no longer holds the record pointer. Nothing later reads the
                    // record, only the corner table, the stack slots and S7.
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
                    uint val116 = c.V1;
                    uint val117 = c.A3;
                    c.V1 = val116 - val117;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 7, c.V1, val116, val117); }
                    uint val118 = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 7);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 7, c.V1, val118); }
                    uint val119 = c.V0;
                    uint val120 = c.V1;
                    long r2 = (long)(int)val119 * (long)(int)val120;
                    c.LO = (uint)r2;
                    c.HI = (uint)(r2 >> 32);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, val119, val120, true); }
                    // The A2 flag is reloaded from its slot because A2 now holds an entry address.
                    c.T7 = mem.ReadU32(c.SP + 296U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(15, c.SP + 296U, c.T7); }
                    uint reg21 = c.S0;
                    // The fourth step of S0 in this pass, so each face consumes exactly four
                    // indices, 16 bytes.
                    c.S0 = c.S0 + 4U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 4, c.S0, reg21); }
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
                    // With the flag clear, faces with a positive cross product are kept; with it
                    // set, faces with a negative one are kept. Zero is never kept. Example: p0 =
                    // (0, _, 0), p1 = (0, _, 256) and p2 = (256, _, 0) give 2 * 2 - 0 * 0 = 4,
                    // which is kept when the flag is clear.
                    bool facing;
                    if (c.T7 == 0U) {
                        uint val121 = c.T0;
                        uint val122 = c.V1;
                        c.T0 = val121 - val122;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(8, 8, 3, c.T0, val121, val122); }
                        facing = (int)c.T0 > 0;
                    } else {
                        uint val123 = c.T0;
                        uint val124 = c.V1;
                        c.T0 = val123 - val124;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(8, 8, 3, c.T0, val123, val124); }
                        facing = (int)c.T0 < 0;
                    }
                    // T2 counts the four corners in the loop below.
                    c.T2 = 0U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 0, c.T2); }
                    if (facing) {
                        uint spBase4 = c.SP;
                        // T1 is the write pointer into the two-word points at SP+184, and T3 walks
                        // the four stored entry addresses.
                        c.T1 = c.SP + 184U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 29, 184, c.T1, spBase4); }
                        c.T3 = c.S6;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(11, 22, c.T3); }
                        c.A3 = mem.ReadU32(c.SP + 120U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 120U, c.A3); }
                        c.T0 = mem.ReadU32(c.SP + 124U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 124U, c.T0); }
                        c.A1 = mem.ReadU32(c.SP + 128U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 128U, c.A1); }
                        c.V1 = mem.ReadU32(c.A3);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A3, c.V1); }
                        c.V0 = mem.ReadU32(c.T0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0, c.V0); }
                        c.A2 = mem.ReadU32(c.SP + 132U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.SP + 132U, c.A2); }
                        // S3 is the mean of the four entries' first words and S4 the mean of their
                        // third words, each a sum shifted right by 2. Example: 100, 200, 300 and
                        // 401 sum to 1001, which gives 250.
                        uint val125 = c.V1;
                        uint val126 = c.V0;
                        c.V1 = val125 + val126;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, val125, val126); }
                        c.V0 = mem.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
                        c.A0 = mem.ReadU32(c.A2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A2, c.A0); }
                        uint val127 = c.V1;
                        uint val128 = c.V0;
                        c.V1 = val127 + val128;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, val127, val128); }
                        uint val129 = c.V1;
                        uint val130 = c.A0;
                        c.V1 = val129 + val130;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, val129, val130); }
                        uint val131 = c.V1;
                        c.S3 = (uint)((int)c.V1 >> 2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(19, 3, 2, c.S3, val131); }
                        c.V0 = mem.ReadU32(c.A3 + 8U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A3 + 8U, c.V0); }
                        c.A0 = mem.ReadU32(c.T0 + 8U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T0 + 8U, c.A0); }
                        c.V1 = mem.ReadU32(c.A1 + 8U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1 + 8U, c.V1); }
                        uint val132 = c.V0;
                        uint val133 = c.A0;
                        c.V0 = val132 + val133;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, val132, val133); }
                        c.A0 = mem.ReadU32(c.A2 + 8U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A2 + 8U, c.A0); }
                        uint val134 = c.V0;
                        uint val135 = c.V1;
                        c.V0 = val134 + val135;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, val134, val135); }
                        uint val136 = c.V0;
                        uint val137 = c.A0;
                        c.V0 = val136 + val137;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, val136, val137); }
                        uint val138 = c.V0;
                        c.S4 = (uint)((int)c.V0 >> 2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(20, 2, 2, c.S4, val138); }
                        // For each corner, writes ((p[0] - S3) >> 7, (p[8] - S4) >> 7) as two
                        // words at T1. SP+184..SP+215 then hold the face's corners relative to
                        // their mean, scaled down by 128.
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.A1 = mem.ReadU32(c.T3);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.T3, c.A1); }
                            c.V0 = mem.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
                            uint reg22 = c.T3;
                            c.T3 = c.T3 + 4U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 11, 4, c.T3, reg22); }
                            uint val139 = c.V0;
                            uint val140 = c.S3;
                            c.V0 = val139 - val140;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 19, c.V0, val139, val140); }
                            uint val141 = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 7);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 7, c.V0, val141); }
                            mem.WriteU32(c.T1, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T1, c.V0); }
                            c.V0 = mem.ReadU32(c.A1 + 8U);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 8U, c.V0); }
                            uint reg23 = c.T2;
                            c.T2 = c.T2 + 1U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 10, 1, c.T2, reg23); }
                            uint val142 = c.V0;
                            uint val143 = c.S4;
                            c.V0 = val142 - val143;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 20, c.V0, val142, val143); }
                            uint val144 = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 7);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 7, c.V0, val144); }
                            mem.WriteU32(c.T1 + 4U, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T1 + 4U, c.V0); }
                            uint val145 = c.T2;
                            // Stops after the fourth corner; T1 advances only between corners.
                            c.V0 = ((int)c.T2 < 4) ? 1U : 0U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 10, 4, c.V0, val145); }
                            if (c.V0 == 0U) {
                                break;
                            }
                            uint reg24 = c.T1;
                            c.T1 = c.T1 + 8U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, 8, c.T1, reg24); }
                        }
                        uint reg25 = c.T1;
                        c.T1 = c.T1 + 8U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, 8, c.T1, reg25); }
                        // SP+216 and SP+220 receive the midpoints of S7's [+0, +12] and [+8, +20]
                        // ranges, taken relative to S3 and S4 and scaled the same way. Example:
                        // S7+0 = 0, S7+12 = 1000 and S3 = 244 give (500 - 244) >> 7 = 2.
                        c.V0 = mem.ReadU32(c.S7);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S7, c.V0); }
                        c.V1 = mem.ReadU32(c.S7 + 12U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S7 + 12U, c.V1); }
                        c.A1 = mem.ReadU32(c.SP + 224U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 224U, c.A1); }
                        uint val146 = c.V0;
                        uint val147 = c.V1;
                        c.V0 = val146 + val147;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, val146, val147); }
                        uint val148 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, val148); }
                        uint val149 = c.V0;
                        uint val150 = c.S3;
                        c.V0 = val149 - val150;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 19, c.V0, val149, val150); }
                        uint val151 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 7);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 7, c.V0, val151); }
                        mem.WriteU32(c.SP + 216U, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 216U, c.V0); }
                        c.V0 = mem.ReadU32(c.S7 + 8U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S7 + 8U, c.V0); }
                        c.V1 = mem.ReadU32(c.S7 + 20U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S7 + 20U, c.V1); }
                        uint spBase5 = c.SP;
                        // func_8003116C receives A0 = SP+216, the address of the two-word
                        // midpoint, and A1 = SP+184, the address of the four scaled corners,
                        // reloaded from SP+224.
                        c.A0 = c.SP + 216U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 216, c.A0, spBase5); }
                        mem.WriteU32(c.SP + 232U, c.T4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.SP + 232U, c.T4); }
                        mem.WriteU32(c.SP + 236U, c.T5);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(13, c.SP + 236U, c.T5); }
                        mem.WriteU32(c.SP + 240U, c.T6);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(14, c.SP + 240U, c.T6); }
                        uint val152 = c.V0;
                        uint val153 = c.V1;
                        c.V0 = val152 + val153;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, val152, val153); }
                        uint val154 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, val154); }
                        uint val155 = c.V0;
                        uint val156 = c.S4;
                        c.V0 = val155 - val156;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 20, c.V0, val155, val156); }
                        uint val157 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 7);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 7, c.V0, val157); }
                        mem.WriteU32(c.SP + 220U, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 220U, c.V0); }
                        c.RA = 2147663688U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // A zero result skips this face and continues the scan. Any other result
                        // goes on to build full three-word corners and call func_80030F88.
                        func_8003116C(c, m);
                        c.T4 = mem.ReadU32(c.SP + 232U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.SP + 232U, c.T4); }
                        c.T5 = mem.ReadU32(c.SP + 236U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.SP + 236U, c.T5); }
                        c.T6 = mem.ReadU32(c.SP + 240U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(14, c.SP + 240U, c.T6); }
                        if (c.V0 == 0U) {
                            c.T2 = 0U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 0, c.T2); }
                        } else {
                            c.T2 = 0U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 0, c.T2); }
                            uint spBase6 = c.SP;
                            // Builds four 12-byte corners at SP+136..SP+183. Words 0 and 2 are
                            // copied from the two-word points at SP+184. Word 1 is (p[4] - S1) >>
                            // 7, where S1 is the mean computed next.
                            c.A1 = c.SP + 136U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 136, c.A1, spBase6); }
                            uint spBase7 = c.SP;
                            c.A2 = c.SP + 140U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 140, c.A2, spBase7); }
                            c.A3 = c.S6;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 22, c.A3); }
                            // S1 = (p0[4] + p1[4] + p2[4] + p3[4]) >> 2, the same kind of mean as
                            // S3 and S4.
                            c.V0 = mem.ReadU32(c.SP + 120U);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 120U, c.V0); }
                            c.V1 = mem.ReadU32(c.SP + 124U);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 124U, c.V1); }
                            c.V0 = mem.ReadU32(c.V0 + 4U);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 4U, c.V0); }
                            c.V1 = mem.ReadU32(c.V1 + 4U);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 4U, c.V1); }
                            c.T1 = mem.ReadU32(c.SP + 224U);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.SP + 224U, c.T1); }
                            uint val158 = c.V0;
                            uint val159 = c.V1;
                            c.V0 = val158 + val159;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, val158, val159); }
                            c.V1 = mem.ReadU32(c.SP + 128U);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 128U, c.V1); }
                            c.A0 = mem.ReadU32(c.SP + 132U);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 132U, c.A0); }
                            c.V1 = mem.ReadU32(c.V1 + 4U);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 4U, c.V1); }
                            c.A0 = mem.ReadU32(c.A0 + 4U);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 4U, c.A0); }
                            uint val160 = c.V0;
                            uint val161 = c.V1;
                            c.V0 = val160 + val161;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, val160, val161); }
                            uint val162 = c.V0;
                            uint val163 = c.A0;
                            c.V0 = val162 + val163;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, val162, val163); }
                            uint val164 = c.V0;
                            c.S1 = (uint)((int)c.V0 >> 2);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 2, 2, c.S1, val164); }
                            // A1 writes word 0, A2 + 4 writes word 2 and A2 writes word 1 of each
                            // corner. A1 and A2 step 12 bytes per corner, T1 steps 8, and A3 steps
                            // 4 through the entry pointers.
                            while (true) {
                                Interrupts.Poll(c, m);
                                c.V0 = mem.ReadU32(c.T1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T1, c.V0); }
                                uint reg26 = c.T2;
                                c.T2 = c.T2 + 1U;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 10, 1, c.T2, reg26); }
                                mem.WriteU32(c.A1, c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1, c.V0); }
                                c.V0 = mem.ReadU32(c.T1 + 4U);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T1 + 4U, c.V0); }
                                uint reg27 = c.A1;
                                c.A1 = c.A1 + 12U;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 12, c.A1, reg27); }
                                mem.WriteU32(c.A2 + 4U, c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2 + 4U, c.V0); }
                                c.V0 = mem.ReadU32(c.A3);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A3, c.V0); }
                                uint reg28 = c.T1;
                                c.T1 = c.T1 + 8U;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, 8, c.T1, reg28); }
                                c.V0 = mem.ReadU32(c.V0 + 4U);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 4U, c.V0); }
                                uint reg29 = c.A3;
                                c.A3 = c.A3 + 4U;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 4, c.A3, reg29); }
                                uint val165 = c.V0;
                                uint val166 = c.S1;
                                c.V0 = val165 - val166;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 17, c.V0, val165, val166); }
                                uint val167 = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 7);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 7, c.V0, val167); }
                                mem.WriteU32(c.A2, c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2, c.V0); }
                                uint val168 = c.T2;
                                c.V0 = ((int)c.T2 < 4) ? 1U : 0U;
                                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 10, 4, c.V0, val168); }
                                if (c.V0 == 0U) {
                                    break;
                                }
                                uint reg30 = c.A2;
                                c.A2 = c.A2 + 12U;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 12, c.A2, reg30); }
                            }
                            uint reg31 = c.A2;
                            c.A2 = c.A2 + 12U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 12, c.A2, reg31); }
                            // func_80030F88 receives the scaled midpoint as two values (A0 and A1)
                            // and the address of the four three-word corners (A2). Its result is
                            // kept in T0.
                            c.A0 = mem.ReadU32(c.SP + 216U);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 216U, c.A0); }
                            c.A1 = mem.ReadU32(c.SP + 220U);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 220U, c.A1); }
                            uint spBase8 = c.SP;
                            c.A2 = c.SP + 136U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 136, c.A2, spBase8); }
                            mem.WriteU32(c.SP + 232U, c.T4);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.SP + 232U, c.T4); }
                            mem.WriteU32(c.SP + 236U, c.T5);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(13, c.SP + 236U, c.T5); }
                            mem.WriteU32(c.SP + 240U, c.T6);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(14, c.SP + 240U, c.T6); }
                            c.RA = 2147663864U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_80030F88(c, m);
                            c.T0 = c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 2, c.T0); }
                            c.T4 = mem.ReadU32(c.SP + 232U);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.SP + 232U, c.T4); }
                            c.T5 = mem.ReadU32(c.SP + 236U);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.SP + 236U, c.T5); }
                            c.T6 = mem.ReadU32(c.SP + 240U);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(14, c.SP + 240U, c.T6); }
                            // A result equal to S5 skips every check below, reaches the V0 = T0
                            // move and is returned as is, so the method returns the combined
                            // constant.
                            if (c.T0 == c.S5) {
                                uint shifted1 = c.T0;
                                c.V0 = c.T0 << 7;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 8, 7, c.V0, shifted1); }
                            } else {
                                uint shifted2 = c.T0;
                                // Otherwise the result is multiplied back by 128 and S1 is added,
                                // which undoes the >> 7 and the centring. Example: 3 gives 384,
                                // and adding S1 = 1000 gives 1384.
                                c.V0 = c.T0 << 7;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 8, 7, c.V0, shifted2); }
                                c.T7 = mem.ReadU32(c.SP + 300U);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(15, c.SP + 300U, c.T7); }
                                // With the A3 flag set, the rebuilt value must lie in [S7+4,
                                // S7+16]. It fails when S7+16 < T0 or when T0 < S7+4.
                                if (c.T7 == 0U) {
                                    uint val169 = c.V0;
                                    uint val170 = c.S1;
                                    c.T0 = val169 + val170;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(8, 2, 17, c.T0, val169, val170); }
                                } else {
                                    uint val171 = c.V0;
                                    uint val172 = c.S1;
                                    c.T0 = val171 + val172;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(8, 2, 17, c.T0, val171, val172); }
                                    c.V0 = mem.ReadU32(c.S7 + 16U);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S7 + 16U, c.V0); }
                                    uint val173 = c.V0;
                                    uint val174 = c.T0;
                                    c.V0 = ((int)val173 < (int)val174) ? 1U : 0U;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 8, c.V0, val173, val174); }
                                    if (c.V0 != 0U) {
                                        c.V0 = 3294953472U;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                        return true;
                                    }
                                    c.V0 = 3294953472U;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                    c.V0 = mem.ReadU32(c.S7 + 4U);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S7 + 4U, c.V0); }
                                    uint val175 = c.T0;
                                    uint val176 = c.V0;
                                    c.V0 = ((int)val175 < (int)val176) ? 1U : 0U;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 8, 2, c.V0, val175, val176); }
                                    if (c.V0 != 0U) {
                                        c.V0 = 3294953472U;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                        return true;
                                    }
                                    c.V0 = 3294953472U;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                }
                                // With the A2 flag set, the value must satisfy T5 <= T0 <= T6, and
                                // any bound equal to S5 is skipped. When a bound is skipped, its
                                // comparison still runs and is passed to the tracking layer, but
                                // nothing else uses its result.
                                c.T7 = mem.ReadU32(c.SP + 296U);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(15, c.SP + 296U, c.T7); }
                                if (c.T7 != 0U) {
                                    if (c.T5 == c.S5) {
                                        uint val177 = c.T0;
                                        uint val178 = c.T5;
                                        c.V0 = ((int)val177 < (int)val178) ? 1U : 0U;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 8, 13, c.V0, val177, val178); }
                                    } else {
                                        uint val179 = c.T0;
                                        uint val180 = c.T5;
                                        c.V0 = ((int)val179 < (int)val180) ? 1U : 0U;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 8, 13, c.V0, val179, val180); }
                                        if (c.V0 != 0U) {
                                            c.V0 = 3294953472U;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                            return true;
                                        }
                                        c.V0 = 3294953472U;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                    }
                                    if (c.T6 == c.S5) {
                                        uint val181 = c.T6;
                                        uint val182 = c.T0;
                                        c.V0 = ((int)val181 < (int)val182) ? 1U : 0U;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 14, 8, c.V0, val181, val182); }
                                    } else {
                                        uint val183 = c.T6;
                                        uint val184 = c.T0;
                                        c.V0 = ((int)val183 < (int)val184) ? 1U : 0U;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 14, 8, c.V0, val183, val184); }
                                        if (c.V0 != 0U) {
                                            c.V0 = 3294953472U;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                            return true;
                                        }
                                        c.V0 = 3294953472U;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                    }
                                    // The output triple at T4 is written only on this flag-set
                                    // path and only when T4 is nonzero. Its words hold positions
                                    // relative to S3, S1 and S4 in that order, and they are not
                                    // scaled.
                                    if (c.T4 == 0U) {
                                        c.A3 = 0U;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
                                    } else {
                                        c.A3 = 0U;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
                                        // Finds the face corner with the smallest +4 word. A2
                                        // starts at p0[4] with index A3 = 0, and S2 runs from 1 to
                                        // 3 over the remaining entry pointers, starting at S6 + 4.
                                        c.S2 = 1U;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
                                        c.V0 = mem.ReadU32(c.SP + 120U);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 120U, c.V0); }
                                        uint s6Base = c.S6;
                                        c.A0 = c.S6 + 4U;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 22, 4, c.A0, s6Base); }
                                        c.A2 = mem.ReadU32(c.V0 + 4U);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V0 + 4U, c.A2); }
                                        while (true) {
                                            Interrupts.Poll(c, m);
                                            c.V0 = mem.ReadU32(c.A0);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }
                                            c.V1 = mem.ReadU32(c.V0 + 4U);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 4U, c.V1); }
                                            uint val185 = c.V1;
                                            uint val186 = c.A2;
                                            c.V0 = ((int)val185 < (int)val186) ? 1U : 0U;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 6, c.V0, val185, val186); }
                                            if (c.V0 != 0U) {
                                                // The comparison is strictly less-than, so on ties
                                                // the earlier corner is kept.
                                                c.A2 = c.V1;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 3, c.A2); }
                                                c.A3 = c.S2;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 18, c.A3); }
                                            }
                                            // S2, the face counter, is reused as this loop's
                                            // index. Every path after this point returns, so the
                                            // face scan never resumes.
                                            uint reg32 = c.S2;
                                            c.S2 = c.S2 + 1U;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, reg32); }
                                            uint val187 = c.S2;
                                            c.V0 = ((int)c.S2 < 4) ? 1U : 0U;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, 4, c.V0, val187); }
                                            if (c.V0 == 0U) {
                                                break;
                                            }
                                            uint reg33 = c.A0;
                                            c.A0 = c.A0 + 4U;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 4, c.A0, reg33); }
                                        }
                                        uint reg34 = c.A0;
                                        c.A0 = c.A0 + 4U;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 4, c.A0, reg34); }
                                        // T4 + 4 receives the smallest +4 word minus S1.
                                        uint val188 = c.A2;
                                        uint val189 = c.S1;
                                        c.V0 = val188 - val189;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 6, 17, c.V0, val188, val189); }
                                        mem.WriteU32(c.T4 + 4U, c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T4 + 4U, c.V0); }
                                        // Fetches the chosen corner (A1) and its neighbours in
                                        // face order, wrapping with & 3: the next is (i + 1) & 3
                                        // and the previous is (i - 1) & 3. Example: i = 0 gives
                                        // next 1 and previous 3, because 0 - 1 wraps to all ones
                                        // and & 3 leaves 3.
                                        uint reg35 = c.A3;
                                        c.V0 = c.A3 << 2;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 7, 2, c.V0, reg35); }
                                        uint val190a = c.S6;
                                        uint val190b = c.V0;
                                        c.V0 = val190a + val190b;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 22, 2, c.V0, val190a, val190b); }
                                        uint reg36 = c.A3;
                                        c.V1 = c.A3 + 1U;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 7, 1, c.V1, reg36); }
                                        uint val190 = c.V1;
                                        c.V1 = c.V1 & 3U;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 3, c.V1, val190); }
                                        uint reg37 = c.V1;
                                        c.V1 = c.V1 << 2;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, reg37); }
                                        uint val190c = c.S6;
                                        uint val190d = c.V1;
                                        c.V1 = val190c + val190d;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 22, 3, c.V1, val190c, val190d); }
                                        c.A1 = mem.ReadU32(c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0, c.A1); }
                                        uint reg38 = c.A3;
                                        c.V0 = c.A3 - 1U;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, -1, c.V0, reg38); }
                                        uint val191 = c.V0;
                                        c.V0 = c.V0 & 3U;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 3, c.V0, val191); }
                                        uint reg39 = c.V0;
                                        c.V0 = c.V0 << 2;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, reg39); }
                                        c.A3 = mem.ReadU32(c.V1);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V1, c.A3); }
                                        uint val191a = c.S6;
                                        uint val191b = c.V0;
                                        c.V0 = val191a + val191b;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 22, 2, c.V0, val191a, val191b); }
                                        c.V1 = mem.ReadU32(c.A3 + 4U);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A3 + 4U, c.V1); }
                                        c.A0 = mem.ReadU32(c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0, c.A0); }
                                        // The next corner has the same smallest +4 value. If the
                                        // previous corner does as well, the first and third words
                                        // of T4 are set to 0.
                                        if (c.V1 == c.A2) {
                                            c.V0 = mem.ReadU32(c.A0 + 4U);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 4U, c.V0); }
                                            if (c.V0 == c.A2) {
                                                mem.WriteU32(c.T4, 0U);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.T4, 0U); }
                                                mem.WriteU32(c.T4 + 8U, 0U);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.T4 + 8U, 0U); }
                                            } else {
                                                // Only the next corner shares the smallest value. T4
                                                // receives the midpoint of the first and third words
                                                // of the chosen and next corners, minus S3 and S4.
                                                c.V0 = mem.ReadU32(c.A1);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
                                                c.V1 = mem.ReadU32(c.A3);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A3, c.V1); }
                                                uint val192 = c.V0;
                                                uint val193 = c.V1;
                                                c.V0 = val192 + val193;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, val192, val193); }
                                                uint val194 = c.V0;
                                                c.V0 = (uint)((int)c.V0 >> 1);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, val194); }
                                                uint val195 = c.V0;
                                                uint val196 = c.S3;
                                                c.V0 = val195 - val196;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 19, c.V0, val195, val196); }
                                                mem.WriteU32(c.T4, c.V0);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T4, c.V0); }
                                                c.V0 = mem.ReadU32(c.A1 + 8U);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 8U, c.V0); }
                                                c.V1 = mem.ReadU32(c.A3 + 8U);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A3 + 8U, c.V1); }
                                                uint val197 = c.V0;
                                                uint val198 = c.V1;
                                                c.V0 = val197 + val198;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, val197, val198); }
                                                uint val199 = c.V0;
                                                c.V0 = (uint)((int)c.V0 >> 1);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, val199); }
                                                uint val210 = c.V0;
                                                uint val211 = c.S4;
                                                c.V0 = val210 - val211;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 20, c.V0, val210, val211); }
                                                mem.WriteU32(c.T4 + 8U, c.V0);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T4 + 8U, c.V0); }
                                            }
                                        } else {
                                            c.V0 = mem.ReadU32(c.A0 + 4U);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 4U, c.V0); }
                                            // Only the previous corner shares the smallest value.
                                            // The midpoint with the previous corner is used, and
                                            // its third word is finished by the shared subtraction
                                            // of S4 below.
                                            if (c.V0 == c.A2) {
                                                c.V0 = mem.ReadU32(c.A1);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
                                                c.V1 = mem.ReadU32(c.A0);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
                                                uint val200 = c.V0;
                                                uint val201 = c.V1;
                                                c.V0 = val200 + val201;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, val200, val201); }
                                                uint val202 = c.V0;
                                                c.V0 = (uint)((int)c.V0 >> 1);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, val202); }
                                                uint val203 = c.V0;
                                                uint val204 = c.S3;
                                                c.V0 = val203 - val204;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 19, c.V0, val203, val204); }
                                                mem.WriteU32(c.T4, c.V0);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T4, c.V0); }
                                                c.V0 = mem.ReadU32(c.A1 + 8U);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 8U, c.V0); }
                                                c.V1 = mem.ReadU32(c.A0 + 8U);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 8U, c.V1); }
                                                uint val205 = c.V0;
                                                uint val206 = c.V1;
                                                c.V0 = val205 + val206;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, val205, val206); }
                                                uint val207 = c.V0;
                                                c.V0 = (uint)((int)c.V0 >> 1);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, val207); }
                                            } else {
                                                // No neighbour shares the smallest value. The chosen
                                                // corner's own first and third words are used, minus
                                                // S3 and S4.
                                                c.V0 = mem.ReadU32(c.A1);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
                                                uint val208 = c.V0;
                                                uint val209 = c.S3;
                                                c.V0 = val208 - val209;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 19, c.V0, val208, val209); }
                                                mem.WriteU32(c.T4, c.V0);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T4, c.V0); }
                                                c.V0 = mem.ReadU32(c.A1 + 8U);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 8U, c.V0); }
                                            }
                                            // Shared by the last two cases: T4 + 8 = V0 - S4.
                                            uint val210b = c.V0;
                                            uint val211b = c.S4;
                                            c.V0 = val210b - val211b;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 20, c.V0, val210b, val211b); }
                                            mem.WriteU32(c.T4 + 8U, c.V0);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T4 + 8U, c.V0); }
                                        }
                                    }
                                } else {
                                    // With the A2 flag clear, the bounds swap roles and the value
                                    // must satisfy T6 <= T0 <= T5, again skipping any bound equal
                                    // to S5. T4 is not written on this path.
                                    if (c.T5 == c.S5) {
                                        uint val212 = c.T5;
                                        uint val213 = c.T0;
                                        c.V0 = ((int)val212 < (int)val213) ? 1U : 0U;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 13, 8, c.V0, val212, val213); }
                                    } else {
                                        uint val214 = c.T5;
                                        uint val215 = c.T0;
                                        c.V0 = ((int)val214 < (int)val215) ? 1U : 0U;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 13, 8, c.V0, val214, val215); }
                                        if (c.V0 != 0U) {
                                            c.V0 = 3294953472U;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                            return true;
                                        }
                                        c.V0 = 3294953472U;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                    }
                                    if (c.T6 == c.S5) {
                                        uint val216 = c.T0;
                                        uint val217 = c.T6;
                                        c.V0 = ((int)val216 < (int)val217) ? 1U : 0U;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 8, 14, c.V0, val216, val217); }
                                    } else {
                                        uint val218 = c.T0;
                                        uint val219 = c.T6;
                                        c.V0 = ((int)val218 < (int)val219) ? 1U : 0U;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 8, 14, c.V0, val218, val219); }
                                        if (c.V0 != 0U) {
                                            c.V0 = 3294953472U;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                            return true;
                                        }
                                        c.V0 = 3294953472U;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                    }
                                }
                                // The rebuilt value, or the S5 result, becomes the method's return
                                // value. Returning false keeps the caller's OR from changing it.
                                c.V0 = c.T0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 8, c.V0); }
                                return false;
                            }
                        }
                    }
                    // Moves to the next face. The scan ends once S2 reaches 6, and V0 is reloaded
                    // with 3294953472 between passes.
                    uint reg40 = c.S2;
                    c.S2 = c.S2 + 1U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, reg40); }
                    uint val220 = c.S2;
                    c.V0 = ((int)c.S2 < 6) ? 1U : 0U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, 6, c.V0, val220); }
                    if (c.V0 == 0U) {
                        break;
                    }
                    c.V0 = 3294953472U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                // No face was both kept and accepted. Returning true makes the caller return
                // 3294953472 | 13825.
                c.V0 = 3294953472U;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                return true;
            }
        }
    }
}
