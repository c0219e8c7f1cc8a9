/*
 * Three PlayStation routines run in C# over a shared CpuContext register file and PSMemory, and
 * each register operation can be mirrored into the PGXP tracker. func_80029BBC saves S0, S1 and RA
 * in a 40-byte stack frame and passes its second argument to func_80029B5C, which writes a
 * table-derived word into a stack slot. func_80029BBC then stores that value, or the result of
 * func_8001FD08 fed with it, as a halfword at offset 34 of the record in A0. func_80029B10 stands
 * apart: it sets the word at offset 280 of a record only when bit 26 of the record's word at
 * offset 172 is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        /// <summary>
        /// Writes to A0+280 only when bit 26 of the word at A0+172 is set; otherwise memory is
        /// untouched and V0 ends as zero. A negative A1 selects A2+32, while a non-negative A1
        /// indexes a word table and stores that entry plus 32.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80029B10(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.A0 + 172);
            // Each PgxpCpu call repeats the preceding operation for the tracker, using MIPS
            // register numbers (2 is V0, 3 is V1, 4 to 6 are A0 to A2), and runs only while
            // CpuTracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 172, c.V0);
            c.V1 = 67108864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            {
                var vt = c.V0; var vt1 = c.V1; c.V0 = vt & vt1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, vt, vt1);
            }
            if (c.V0 != 0) {
                // The test is signed, so A1 values from 0x80000000 upward take this branch.
                if ((int)c.A1 < (int)0) {
                    var vc1 = c.A2;
                    c.V0 = c.A2 + (uint)(short)32;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, (short)32, c.V0, vc1);
                }
                else {
                    var vc2 = c.A2;
                    c.V0 = c.A2 + (uint)(short)32;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, (short)32, c.V0, vc2);
                    // The A2+32 result above is discarded, and V0 is rebuilt as the table base
                    // 0x80060000 - 14380.
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    var vc3 = c.V0;
                    c.V0 = c.V0 - 14380u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-14380, c.V0, vc3);
                    var vc4 = c.A1;
                    // Entries are 32-bit, so the index is scaled by 4; for A1 = 3 the entry is
                    // read from base + 12.
                    c.V1 = c.A1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 2, c.V1, vc4);
                    var vc5 = c.V1;
                    var vc6 = c.V0;
                    c.V1 = vc5 + vc6;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, vc5, vc6);
                    c.V0 = mem.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    var vc7 = c.V0;
                    c.V0 = c.V0 + (uint)(short)32;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)32, c.V0, vc7);
                    mem.WriteU32(c.A0 + 280, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 280, c.V0);
                    return;
                }
                // On the negative-A1 path the stored value is A2+32, so A2 = 0x100 stores 0x120.
                mem.WriteU32(c.A0 + 280, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 280, c.V0);
            }
        }

        /// <summary>
        /// Stores a word derived from A0 at address A1. For A0 from 48 to 63, it reads the byte b
        /// at position A0-48 of a 16-entry table and stores 4096 - 20*b, so b = 10 gives 3896 and b
        /// = 0 gives 4096. Any other A0 stores 0 after an interrupt poll.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80029B5C(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            var vc1 = c.A0;
            c.V1 = c.A0 - 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, (short)-48, c.V1, vc1);
            var vc3 = c.V1;
            // The unsigned compare after subtracting 48 tests 48 <= A0 < 64 in one step: A0 = 10
            // wraps to 0xFFFFFFE2 and fails, and A0 = 70 gives 22 and fails.
            c.V0 = c.V1 < 16u ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 16, c.V0, vc3);
            if (c.V0 != 0) {
                var vc2 = c.A0;
                c.V0 = (int)c.A0 < (int)64 ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 64, c.V0, vc2);
                if (c.V0 == 0) {
                    mem.WriteU32(c.A1, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1, 0);
                    Interrupts.Poll(c, m);
                    mem.WriteU32(c.A1, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1, 0);
                    return;
                }
                // On the table path, this zero is overwritten at A1 before return.
                mem.WriteU32(c.A1, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1, 0);
                var vc5 = c.A0;
                c.V0 = (int)c.A0 < (int)48 ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 48, c.V0, vc5);
                if (c.V0 != 0) {
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    return;
                }
                else {
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    var vc10 = c.V0;
                    c.V0 = c.V0 - 14316u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-14316, c.V0, vc10);
                    var vc11 = c.V1;
                    var vc12 = c.V0;
                    c.V0 = vc11 + vc12;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, vc11, vc12);
                    // The byte load is not tracked, so the tracker entry for V0 is invalidated
                    // rather than copied.
                    c.V0 = mem.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    var vc14 = c.V0;
                    // Two shift-by-2 steps with an add between them compute b*4+b = 5b and then
                    // 20b without a multiply.
                    c.V1 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, vc14);
                    var vc15 = c.V1;
                    var vc16 = c.V0;
                    c.V1 = vc15 + vc16;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, vc15, vc16);
                    var vc17 = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, vc17);
                    c.V0 = 4096;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    var vc18 = c.V0;
                    var vc19 = c.V1;
                    c.V0 = vc18 - vc19;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, vc18, vc19);
                    mem.WriteU32(c.A1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                    return;
                }
            }
            // Reached when A0 is outside 48..63; the slti result lands in V0, but the stored value
            // is zero.
            var vc4 = c.A0;
            c.V0 = (int)c.A0 < (int)64 ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 64, c.V0, vc4);
            Interrupts.Poll(c, m);
            mem.WriteU32(c.A1, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1, 0);
            return;
        }

        /// <summary>
        /// Takes a record in A0, a value for func_80029B5C in A1 and a flag in A2. It writes a
        /// 16-bit result at A0+34 and returns with SP, S0, S1 and RA as they were on entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80029BBC(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            var vc1 = c.SP;
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-40, c.SP, vc1);
            // S0 and S1 are callee-saved, so their incoming values are kept at SP+24 and SP+28 and
            // restored before return.
            mem.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            mem.WriteU32(c.SP + 28, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
            var vc2 = c.A0;
            // S1 holds A0+32 across the call, because A0 is reused as the argument below.
            c.S1 = c.A0 + (uint)(short)32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 4, (short)32, c.S1, vc2);
            c.A0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
            mem.WriteU32(c.SP + 32, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
            var vc3 = c.SP;
            // SP+16 is the out slot that func_80029B5C writes its word into.
            c.A1 = c.SP + (uint)(short)16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)16, c.A1, vc3);
            // RA is loaded with the return address a hardware call would set, so code that reads
            // RA sees the value it expects.
            c.RA = 2147654624;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80029B5C(c, m);
            // A zero flag copies the looked-up value directly. Any nonzero flag passes the current
            // halfword and the new value to func_8001FD08, with 256 in A2.
            if (c.S0 == 0) {
                // Reading only the low half of the stored word works because memory is
                // little-endian, and values up to 4096 fit in 16 bits.
                c.V0 = mem.ReadU16(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 16, c.V0);
                mem.WriteU16(c.S1 + 2, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 2, c.V0);
            }
            else {
                // The current halfword at record offset 34 is sign-extended into A0.
                c.A0 = (uint)(short)(mem.ReadU16(c.S1 + 2));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 2, c.A0);
                c.A1 = mem.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 16, c.A1);
                c.A2 = 256;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA = 2147654660;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8001FD08(c, m);
                // Only the low 16 bits of func_8001FD08's V0 are kept.
                mem.WriteU16(c.S1 + 2, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 2, c.V0);
            }
            // Restores RA, S1, S0 and SP in reverse of the prologue, so the caller sees its
            // registers unchanged.
            c.RA = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
            c.S1 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
            var vc4 = c.SP;
            c.SP = c.SP + (uint)(short)40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, vc4);
        }
    }
}
