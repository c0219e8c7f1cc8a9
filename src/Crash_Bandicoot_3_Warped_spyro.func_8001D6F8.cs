/*
 * Runs one step in two stages over the shared CpuContext and PSMemory. First, only when the word
 * at base 2147942400 + 20452 equals 2 and the word at +20456 is at least 132, it calls
 * func_80017754 with an argument block built on the stack. It then limits how far the word at base
 * - 2272 moved, counted in 88-byte steps, and fills byte 70 of each 88-byte row it passed over.
 * Every path then runs a common tail of clears, helper calls and display calls. Each register step
 * is mirrored to PgxpCpu only while Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;


public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001D6F8(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory; any other IMemory makes the cast throw
        // InvalidCastException before any state changes.
        var mem = (PSMemory)m;
        uint old = c.SP;
        // The 64-byte frame holds RA at +60, S0 at +56, the fifth call argument at +16 and an
        // argument block at +24 through +48.
        c.SP = c.SP - 64;
        // Each PgxpCpu call repeats the operation just done, with register numbers in place of
        // names (29 is SP, 31 is RA, 16 is S0), so the tracker's view stays in step with the real
        // registers.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -64, c.SP, old); }
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = mem.ReadU32(c.V1 + 20452u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 20452, c.V1); }
        c.V0 = 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU32(c.SP + 60u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 60, c.RA); }
        // Both arms save S0 the same way; the test only decides whether the check on the word at
        // +20456 runs.
        if (c.V1 != c.V0) {
            mem.WriteU32(c.SP + 56u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 56, c.S0); }
        } else {
            mem.WriteU32(c.SP + 56u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 56, c.S0); }
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mem.ReadU32(c.V0 + 20456u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 20456, c.V0); }
            uint sltiSrc = c.V0;
            // The compare is signed, so a value read as negative also counts as below 132 and
            // skips the whole first stage.
            c.V0 = ((int)c.V0 < 132 ? 1u : 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 132, c.V0, sltiSrc); }
            if (c.V0 != 0u) {
                uint spA1 = c.SP;
                c.A1 = c.SP + 24u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 24, c.A1, spA1); }
            } else {
                uint spA1 = c.SP;
                // A1 and A2 point at the two halves of the stack block, and A3 = 16 is the fourth
                // argument, for func_80017754.
                c.A1 = c.SP + 24u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 24, c.A1, spA1); }
                uint spA2 = c.SP;
                c.A2 = c.SP + 40u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 40, c.A2, spA2); }
                c.S0 = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                // S0 keeps the value the word at base - 2272 had before the call. It serves as the
                // fixed reference Y for the limit and the row fill below.
                c.S0 = mem.ReadU32(c.S0 - 2272u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.S0 - 2272, c.S0); }
                c.A0 = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                c.A0 = mem.ReadU32(c.A0 - 3748u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 3748, c.A0); }
                c.V0 = 120;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Fields stored: +28 = 120, +32 = 5120, +40 = 14, +44 = 1, +48 = 5632. Field +24
                // gets a byte read below.
                mem.WriteU32(c.SP + 28u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 28, c.V0); }
                c.V0 = 5120;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU32(c.SP + 32u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 32, c.V0); }
                c.V0 = 14;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU32(c.SP + 40u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 40, c.V0); }
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU32(c.SP + 44u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 44, c.V0); }
                c.V0 = 5632;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU32(c.SP + 48u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 48, c.V0); }
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = mem.ReadU8(c.V0 - 3744u);
                // Byte loads carry no tracked value, so the tracker entry for the register is
                // invalidated instead of updated.
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                c.A3 = 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                mem.WriteU32(c.SP + 24u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24, c.V0); }
                c.V0 = 11;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // The value 11 goes in the stack slot at SP+16, where a call finds arguments
                // beyond the four passed in registers.
                mem.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
                c.RA = 2147604356;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80017754(c, m);
                c.A2 = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
                // The byte at base - 3743 is compared, signed, with the word at +20456, which is
                // read again after the call. The limit applies only when the byte is smaller.
                c.A2 = mem.ReadU8(c.A2 - 3743u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
                c.A1 = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                c.A1 = mem.ReadU32(c.A1 + 20456u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 + 20456, c.A1); }
                uint sltLhs = c.A2;
                uint sltRhs = c.A1;
                c.V0 = ((int)sltLhs < (int)sltRhs ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 6, 5, c.V0, sltLhs, sltRhs); }
                if (c.V0 != 0u) {
                    c.A0 = 2147942400u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    // This is the value func_80017754 left at base - 2272, so d = Y - new value is
                    // how far it moved down.
                    c.A0 = mem.ReadU32(c.A0 - 2272u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 2272, c.A0); }
                    uint diffLhs = c.S0;
                    uint diffRhs = c.A0;
                    c.A0 = unchecked((uint)((int)diffLhs - (int)diffRhs));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 16, 4, c.A0, diffLhs, diffRhs); }
                    // These shifts, adds and subtracts multiply d by 1171354717 modulo 2^32. That
                    // constant is the negative of the multiplicative inverse of 11 modulo 2^32.
                    uint mulSrcA = c.A0;
                    c.V0 = mulSrcA << 5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 5, c.V0, mulSrcA); }
                    uint mulLhsA = c.V0;
                    uint mulRhsA = c.A0;
                    c.V0 = unchecked((uint)((int)mulLhsA - (int)mulRhsA));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, mulLhsA, mulRhsA); }
                    uint mulSrcB = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, mulSrcB); }
                    uint mulLhsB = c.V0;
                    uint mulRhsB = c.A0;
                    c.V0 = unchecked((uint)((int)mulLhsB + (int)mulRhsB));
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, mulLhsB, mulRhsB); }
                    uint mulSrcC = c.V0;
                    c.V1 = c.V0 << 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 3, c.V1, mulSrcC); }
                    uint mulLhsC = c.V0;
                    uint mulRhsC = c.V1;
                    c.V0 = unchecked((uint)((int)mulLhsC + (int)mulRhsC));
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, mulLhsC, mulRhsC); }
                    uint mulSrcD = c.V0;
                    c.V1 = c.V0 << 15;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 15, c.V1, mulSrcD); }
                    uint mulLhsD = c.V1;
                    uint mulRhsD = c.V0;
                    c.V1 = unchecked((uint)((int)mulLhsD - (int)mulRhsD));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, mulLhsD, mulRhsD); }
                    uint mulSrcE = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, mulSrcE); }
                    uint mulLhsE = c.V1;
                    uint mulRhsE = c.A0;
                    c.V1 = unchecked((uint)((int)mulLhsE + (int)mulRhsE));
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, mulLhsE, mulRhsE); }
                    uint negLhs = 0;
                    uint negRhs = c.V1;
                    // Negating and then shifting right arithmetically by 3 gives d / 88 exactly
                    // when d is a multiple of 88. For example, d = 176 gives 16 before the shift
                    // and 2 after it.
                    c.V1 = unchecked((uint)((int)negLhs - (int)negRhs));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 3, c.V1, negLhs, negRhs); }
                    uint sraSrc = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 0x3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 3, c.V1, sraSrc); }
                    uint halfLhs = c.A1;
                    uint halfRhs = c.A2;
                    c.V0 = unchecked((uint)((int)halfLhs - (int)halfRhs));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 5, 6, c.V0, halfLhs, halfRhs); }
                    uint halfSrc = c.V0;
                    // half = (word at +20456 minus the byte) >> 1, an arithmetic shift. For
                    // example, 140 and 100 give 20.
                    c.A0 = (uint)((int)c.V0 >> 0x1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 2, 1, c.A0, halfSrc); }
                    uint cmpLhs = c.A0;
                    uint cmpRhs = c.V1;
                    c.V1 = ((int)cmpLhs < (int)cmpRhs ? 1u : 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 4, 3, c.V1, cmpLhs, cmpRhs); }
                    if (c.V1 == 0u) {
                        uint dblSrc = c.A0;
                        c.V0 = c.A0 << 0x1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, dblSrc); }
                    } else {
                        uint dblSrc = c.A0;
                        c.V0 = c.A0 << 0x1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, dblSrc); }
                        // This builds 88·half from shifts: 2h + h = 3h, then 12h, then 11h, then
                        // 88h.
                        uint tripleLhs = c.V0;
                        uint tripleRhs = c.A0;
                        c.V0 = unchecked((uint)((int)tripleLhs + (int)tripleRhs));
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, tripleLhs, tripleRhs); }
                        uint quadSrc = c.V0;
                        c.V0 = c.V0 << 0x2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, quadSrc); }
                        uint elevenLhs = c.V0;
                        uint elevenRhs = c.A0;
                        c.V0 = unchecked((uint)((int)elevenLhs - (int)elevenRhs));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, elevenLhs, elevenRhs); }
                        uint eightSrc = c.V0;
                        c.V0 = c.V0 << 0x3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, eightSrc); }
                        uint newLhs = c.S0;
                        uint newRhs = c.V0;
                        // The stored value becomes Y − 88·half. For example, Y = 10000 and half =
                        // 20 give 8240, even if the call moved it 25 steps down to 7800.
                        c.V0 = unchecked((uint)((int)newLhs - (int)newRhs));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 16, 2, c.V0, newLhs, newRhs); }
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                        mem.WriteU32(c.At - 2272u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 2272, c.V0); }
                    }
                } else {
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    // When the byte is not below the word at +20456, Y is written back, which
                    // undoes whatever the call stored there.
                    mem.WriteU32(c.At - 2272u, c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.At - 2272, c.S0); }
                }
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = mem.ReadU32(c.V0 - 2272u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 2272, c.V0); }
                uint s0Before = c.S0;
                // Rows start at Y − 88 and run downward. If that is already below the stored value
                // Z, no row is touched and the loop is skipped.
                c.S0 = unchecked((uint)((int)c.S0 - (int)88));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)(-88), c.S0, s0Before); }
                uint rowLhs = c.S0;
                uint rowRhs = c.V0;
                c.V0 = ((int)rowLhs < (int)rowRhs ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 2, c.V0, rowLhs, rowRhs); }
                if (c.V0 != 0u) {
                    c.A3 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
                } else {
                    c.A3 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
                    c.T1 = 2147942400u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
                    uint s_t1 = c.T1;
                    // T1 holds the address of the word at +20456, so each pass reads it fresh. T0
                    // is the base of a table of 16-bit entries. A1 starts at byte 70 of the first
                    // row, A2 at 0 and A3 at 0.
                    c.T1 = c.T1 + 20456;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, (short)20456, c.T1, s_t1); }
                    c.T0 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
                    uint s_t0 = c.T0;
                    c.T0 = c.T0 + 27400;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, (short)27400, c.T0, s_t0); }
                    uint s0Row = c.S0;
                    c.A1 = c.S0 + 70u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 16, (short)70, c.A1, s0Row); }
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                    while (true) {
                        // The loop polls interrupts on every pass, so a long row run still lets
                        // pending interrupts be serviced.
                        Interrupts.Poll(c, m);
                        c.A0 = mem.ReadU32(c.T1 + 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T1, c.A0); }
                        uint s_a3 = c.A3;
                        c.V0 = c.A3 + 140;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, (short)140, c.V0, s_a3); }
                        uint offLhs = c.A0;
                        uint offRhs = c.V0;
                        // For row k, where A3 = k, the offset is V1 = word − (k + 140). An offset
                        // of 56 or more selects the table. A smaller one, including a negative,
                        // selects the ramp.
                        c.V1 = unchecked((uint)((int)offLhs - (int)offRhs));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 4, 2, c.V1, offLhs, offRhs); }
                        uint s_v1 = c.V1;
                        c.V0 = ((int)c.V1 < 56 ? 1u : 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 56, c.V0, s_v1); }
                        if (c.V0 == 0u) {
                            uint shiftSrc = c.V1;
                            // This shifted value is overwritten on the next step; only the table
                            // path result is kept.
                            c.V0 = c.V1 << 0x3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, shiftSrc); }
                            uint idxSrc = c.A0;
                            // The table index is (4·word + 12k) & 0xFF, which always stays within
                            // 256 entries. Doubling it turns the index into a byte offset from T0.
                            c.V0 = c.A0 << 0x2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, c.V0, idxSrc); }
                            uint idxLhs = c.V0;
                            uint idxRhs = c.A2;
                            c.V0 = unchecked((uint)((int)idxLhs + (int)idxRhs));
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, idxLhs, idxRhs); }
                            uint maskSrc = c.V0;
                            c.V0 = c.V0 & 0xFF;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)255, c.V0, maskSrc); }
                            uint entrySrc = c.V0;
                            c.V0 = c.V0 << 0x1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, entrySrc); }
                            uint tableLhs = c.V0;
                            uint tableRhs = c.T0;
                            c.V0 = unchecked((uint)((int)tableLhs + (int)tableRhs));
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 8, c.V0, tableLhs, tableRhs); }
                            c.V0 = mem.ReadU16(c.V0 + 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0, c.V0); }
                            uint sampleSrc = c.V0;
                            // The 16-bit entry is shifted right by 7 before being stored as a
                            // byte.
                            c.V0 = c.V0 >> 7;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 7, c.V0, sampleSrc); }
                        } else {
                            uint shiftSrc = c.V1;
                            c.V0 = c.V1 << 0x3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, shiftSrc); }
                            uint biasSrc = c.V0;
                            // The ramp value is 8·offset + 64. For example, a word of 150 with k =
                            // 0 gives 8·10 + 64 = 144.
                            c.V0 = c.V0 + 64;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)64, c.V0, biasSrc); }
                        }
                        // Only the low 8 bits are stored, so out-of-range ramp or table values
                        // wrap.
                        mem.WriteU8(c.A1 + 0u, (byte)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1, c.V0); }
                        uint s_a2 = c.A2;
                        c.A2 = c.A2 + 12;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)12, c.A2, s_a2); }
                        uint a3Step = c.A3;
                        c.A3 = c.A3 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, (short)1, c.A3, a3Step); }
                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        // Z is read again on every pass, and the loop stops once the next row
                        // address falls below it. Each row from Y − 88 down to the last one not
                        // below Z gets one byte.
                        c.V0 = mem.ReadU32(c.V0 - 2272u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 2272, c.V0); }
                        uint s0Step = c.S0;
                        c.S0 = c.S0 - 88;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)(-88), c.S0, s0Step); }
                        uint loopLhs = c.S0;
                        uint loopRhs = c.V0;
                        c.V0 = ((int)loopLhs < (int)loopRhs ? 1u : 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 2, c.V0, loopLhs, loopRhs); }
                        if (c.V0 != 0u) {
                            break;
                        }
                        uint a1Step = c.A1;
                        c.A1 = c.A1 - 88;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)(-88), c.A1, a1Step); }
                    }
                    uint a1Final = c.A1;
                    // This final step matches the A1 decrement that the break skipped.
                    c.A1 = c.A1 - 88;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)(-88), c.A1, a1Final); }
                }
            }
        }
        c.S0 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
        uint s0Base = c.S0;
        // S0 now holds base − 16420. It is still used after func_80017F84, relying on S0 being
        // preserved across calls under the register convention.
        c.S0 = c.S0 - 16420;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)(-16420), c.S0, s0Base); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        // Six bytes are cleared, three at base + 12641 to 12643 and three at base + 12773 to
        // 12775, followed by the word at S0.
        mem.WriteU8(c.At + 12641u, (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 12641, 0); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU8(c.At + 12642u, (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 12642, 0); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU8(c.At + 12643u, (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 12643, 0); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU8(c.At + 12773u, (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 12773, 0); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU8(c.At + 12774u, (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 12774, 0); }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        mem.WriteU8(c.At + 12775u, (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 12775, 0); }
        mem.WriteU32(c.S0 + 0u, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0, 0); }
        c.RA = 2147604728;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80017F84(c, m);
        uint s0Clear = c.S0;
        // func_80015F10 receives the address S0 − 9216, the value 0 and the count 2304.
        c.A0 = c.S0 - 9216;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, (short)(-9216), c.A0, s0Clear); }
        c.A1 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
        c.A2 = 2304;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        c.RA = 2147604744;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80015F10(c, m);
        c.RA = 2147604752;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80021608(c, m);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // The word at +20452 is read again rather than reused, so a change made by the calls in
        // between decides this branch.
        c.V1 = mem.ReadU32(c.V1 + 20452u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 20452, c.V1); }
        c.V0 = 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.V1 == c.V0) {
            c.RA = 2147604780;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800226A0(c, m);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // After func_800226A0, the two words at the record pointed to by base − 1996 are
            // copied to +512 and +516 of the record pointed to by base − 1992. Both source words
            // are then zeroed.
            c.V1 = mem.ReadU32(c.V1 - 1996u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 1996, c.V1); }
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            c.A0 = mem.ReadU32(c.A0 - 1992u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 1992, c.A0); }
            c.V0 = mem.ReadU32(c.V1 + 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
            mem.WriteU32(c.A0 + 512u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 512, c.V0); }
            c.V0 = mem.ReadU32(c.V1 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 4, c.V0); }
            mem.WriteU32(c.A0 + 516u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 516, c.V0); }
            mem.WriteU32(c.V1 + 0u, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 0, 0); }
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The source pointer is loaded again before +4 is cleared, so the word at base − 1996
            // is read fresh.
            c.V0 = mem.ReadU32(c.V0 - 1996u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 1996, c.V0); }
            mem.WriteU32(c.V0 + 4u, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 4, 0); }
        }
        // DrawSync_spyro and VSync_spyro are each called with 0 before the environment calls.
        c.A0 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        c.RA = 2147604848;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        DrawSync_spyro(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        c.RA = 2147604856;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        VSync_spyro(c, m);
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        c.A0 = mem.ReadU32(c.A0 - 1888u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 1888, c.A0); }
        uint s_a0 = c.A0;
        // The record pointed to by base − 1888 gives PutDispEnv_spyro its address + 92 and
        // PutDrawEnv_spyro its base address.
        c.A0 = c.A0 + 92;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)92, c.A0, s_a0); }
        c.RA = 2147604872;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        PutDispEnv_spyro(c, m);
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        c.A0 = mem.ReadU32(c.A0 - 1888u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 1888, c.A0); }
        c.RA = 2147604888;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        PutDrawEnv_spyro(c, m);
        c.A0 = 2048;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.RA = 2147604896;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80015D80(c, m);
        // The V0 returned by func_80015D80(2048) is passed unchanged as the argument to
        // DrawOTag_spyro.
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
        c.RA = 2147604904;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        DrawOTag_spyro(c, m);
        // RA and S0 are restored from the same slots the prologue used, and the 64 bytes are
        // released.
        c.RA = mem.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 60, c.RA); }
        c.S0 = mem.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 56, c.S0); }
        uint spRestore = c.SP;
        c.SP = c.SP + 64;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)64, c.SP, spRestore); }
    }
}
