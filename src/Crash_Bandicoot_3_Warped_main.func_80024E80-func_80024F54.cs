/*
 * Two routines that run against an emulated CPU context and memory and share two things: a state
 * word at 0x80060000 - 14796 (0x8005C634) and a structure at 0x80060000 + 23696 (0x80065C90),
 * whose words at 204, 212, 224 and 248 they read or write. func_80024E80 tests a signed byte of
 * the state block. It either forwards the structure's fields to func_800215E8 and hands its
 * argument to func_80025188, or looks up an entry through func_800142B4, passes it on and sets the
 * state word to 16. func_80024F54 repeats a poll, query and update cycle, calling func_80025188 on
 * each pass, until the state word equals 16. Register and memory steps are paired with Pgxp calls
 * that mirror them, using MIPS register numbers, while CPU tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// Branches on byte 11 of the state block. When the byte is zero it calls func_800215E8 and
    /// then func_80025188. Otherwise it calls func_800142B4 and func_800215E8, then updates the
    /// shared state, and skips func_80025188.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024E80(CpuContext c, IMemory m) {
        var ms = (PSMemory) m;
        var _saved_sp0 = c.SP;
        // The 32-byte frame holds S0, S1, S2 and RA at offsets 16 to 28. They are saved before any
        // of them is overwritten and reloaded at the end, so callers get their saved registers
        // back.
        c.SP = (uint) (c.SP - 32);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, _saved_sp0);
        ms.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        // S2 keeps the upper half 0x80060000 so that the else branch can address the state word as
        // S2 - 14796, the same address as S0.
        c.S2 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        ms.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        var _saved_t_lui0 = c.S2;
        c.S0 = (uint) (c.S2 - 14796);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 18, -14796, c.S0, _saved_t_lui0);
        ms.WriteU32(c.SP + 28u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
        ms.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // The byte is sign-extended, so any nonzero value, including 0x80 to 0xFF read as
        // negative, takes the else branch.
        c.V0 = (uint) (sbyte) ms.ReadU8(c.S0 + 11u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0) {
            // The argument moves to callee-saved S1 because the first call reuses A0; S1 then
            // supplies it to func_80025188.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var _saved_t_lui2 = c.V0;
            c.V0 = c.V0 + 23696u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 23696, c.V0, _saved_t_lui2);
            // func_800215E8 receives words 204, 212 and 224 of the structure at 0x80065C90, with
            // A3 zero.
            c.A0 = ms.ReadU32(c.V0 + 204u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 204u, c.A0);
            c.A1 = ms.ReadU32(c.V0 + 212u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 212u, c.A1);
            c.A2 = ms.ReadU32(c.V0 + 224u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 224u, c.A2);
            c.A3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 0x80024F34u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800215E8(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 0x80024F3Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80025188(c, m);
        } else {
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            var _saved_sp2 = c.S0;
            // func_800142B4 gets the address 312 bytes into the state block, 1 and 0. Its return
            // value becomes both the base pointer for the lookup below and the first argument to
            // func_800215E8.
            c.A0 = (uint) (c.S0 + 312);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 312, c.A0, _saved_sp2);
            c.A1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.RA = 0x80024EBCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800142B4(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            // Words 316 and 320 of the state block supply the row index and the third argument.
            c.A2 = ms.ReadU32(c.S0 + 320u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 320u, c.A2);
            c.A1 = ms.ReadU32(c.S0 + 316u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 316u, c.A1);
            // V1 becomes the word at offset 388 of the object that field 16 of the returned
            // pointer points to.
            c.V1 = ms.ReadU32(c.A0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 16u, c.V1);
            var _saved_v10 = c.A1;
            // The element offset is (A1 * 3 + V1) * 4, built as shift, add, add, shift. For A1 = 2
            // and V1 = 1 it is (6 + 1) * 4 = 28, so the word read is at the returned pointer + 28
            // + 16 = +44.
            c.V0 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, _saved_v10);
            c.V1 = ms.ReadU32(c.V1 + 388u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 388u, c.V1);
            var _saved_v00 = c.V0;
            var _t_b0 = c.A1;
            c.V0 = _saved_v00 + _t_b0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, _saved_v00, _t_b0);
            var _t_a0 = c.V0;
            var _t_b1 = c.V1;
            c.V0 = _t_a0 + _t_b1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _t_a0, _t_b1);
            var _t_a1 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _t_a1);
            var _t_a2 = c.A0;
            var _t_b2 = c.V0;
            c.V0 = _t_a2 + _t_b2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, _t_a2, _t_b2);
            c.A1 = ms.ReadU32(c.V0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 16u, c.A1);
            c.A3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 0x80024EF0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800215E8(c, m);
            c.V1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var _saved_t_lui1 = c.V1;
            c.V1 = c.V1 + 23696u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 23696, c.V1, _saved_t_lui1);
            c.A1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A1 = ms.ReadU32(c.A1 + 2704u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 2704u, c.A1);
            c.A0 = ms.ReadU32(c.V1 + 204u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 204u, c.A0);
            c.V0 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The state word is set to 16, the value func_80024F54's loop ends on. Word 248 of the
            // structure is cleared, and word 204 is copied to offset 24 of the object whose
            // pointer is stored at 0x80060000 + 2704.
            ms.WriteU32(c.S2 - 14796u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 - 14796u, c.V0);
            ms.WriteU32(c.V1 + 248u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 248u, 0);
            ms.WriteU32(c.A1 + 24u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 24u, c.A0);
        }
        // The epilogue reloads the saved registers in reverse of the prologue before releasing the
        // frame.
        c.RA = ms.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        c.S2 = ms.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = ms.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = ms.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        var _saved_sp3 = c.SP;
        c.SP = (uint) (c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _saved_sp3);
    }

    /// <summary>
    /// Loops until the state word reads 16, querying func_800284E8 on each pass and choosing which
    /// arguments to send to func_800215E8 from its result. It always ends a pass with func_80025188
    /// on the original argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024F54(CpuContext c, IMemory m) {
        var ms = (PSMemory) m;
        var _saved_sp0 = c.SP;
        // The 168-byte frame holds stack argument slots at 16 to 24, a buffer at 32, a four-word
        // block at 128 to 140, and the saved S0 to S3 and RA at 144 to 160.
        c.SP = (uint) (c.SP - 168);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -168, c.SP, _saved_sp0);
        ms.WriteU32(c.SP + 156u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 156u, c.S3);
        // The argument is kept in S3 so that each pass can hand it to func_80025188.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ms.WriteU32(c.SP + 144u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 144u, c.S0);
        var _saved_t_lui0 = c.V0;
        c.S0 = c.V0 + 23696u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 23696, c.S0, _saved_t_lui0);
        ms.WriteU32(c.SP + 152u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 152u, c.S2);
        c.S2 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        ms.WriteU32(c.SP + 148u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 148u, c.S1);
        // S1 holds 16, which is both the loop's exit value and the value stored to the state word
        // on the paths that end the loop.
        c.S1 = 16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        ms.WriteU32(c.SP + 160u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 160u, c.RA);
        do {
            // Interrupts are polled at the start of every pass, before the structure is read.
            Interrupts.Poll(c, m);
            var _saved_sp2 = c.SP;
            c.A0 = (uint) (c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, _saved_sp2);
            var _saved_sp3 = c.SP;
            c.A1 = (uint) (c.SP + 128);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 128, c.A1, _saved_sp3);
            // The structure's words 204, 212, 224 and 248 are copied into the block at SP+128.
            // func_800284E8 receives that block in A1, the buffer at SP+32 in A0 and 1 in A2.
            c.V0 = ms.ReadU32(c.S0 + 204u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 204u, c.V0);
            c.V1 = ms.ReadU32(c.S0 + 212u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 212u, c.V1);
            c.A3 = ms.ReadU32(c.S0 + 224u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0 + 224u, c.A3);
            c.T0 = ms.ReadU32(c.S0 + 248u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0 + 248u, c.T0);
            c.A2 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            ms.WriteU32(c.SP + 128u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 128u, c.V0);
            ms.WriteU32(c.SP + 132u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 132u, c.V1);
            ms.WriteU32(c.SP + 136u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 136u, c.A3);
            ms.WriteU32(c.SP + 140u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 140u, c.T0);
            c.RA = 0x80024FB0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800284E8(c, m);
            c.V1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // Any result other than 1 takes this path, which always stores 16 to the state word.
            if (c.V0 != c.V1) {
                c.A1 = 639;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.A0 = ms.ReadU32(c.S0 + 212u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 212u, c.A0);
                c.A3 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                c.RA = 0x80025020u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_80032EDC is called with word 212, 639, 0 and 2. Its result minus one,
                // shifted left by 8, becomes the third argument: a result of 3 gives (3 - 1) << 8
                // = 512, and a result of 0 wraps to 0xFFFFFF00.
                func_80032EDC(c, m);
                var _t_a0 = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _t_a0);
                var _saved_v00 = c.V0;
                c.A2 = c.V0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 2, 8, c.A2, _saved_v00);
                c.A0 = ms.ReadU32(c.S0 + 204u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 204u, c.A0);
                c.A1 = ms.ReadU32(c.S0 + 212u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 212u, c.A1);
                c.A3 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.RA = 0x80025038u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800215E8(c, m);
                ms.WriteU32(c.S2 - 14796u, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S2 - 14796u, c.S1);
            } else {
                c.A1 = 639;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                // func_80032DF8 receives the second word of the SP+32 buffer, 41, 0 and 0 in
                // registers. It also receives 0, 2 and 0 in the stack argument slots at SP+16, 20
                // and 24.
                c.A1 = 41;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ms.WriteU32(c.SP + 16u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                ms.WriteU32(c.SP + 20u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                ms.WriteU32(c.SP + 24u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
                c.A0 = ms.ReadU32(c.SP + 36u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 36u, c.A0);
                c.A3 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
                c.RA = 0x80024FE0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80032DF8(c, m);
                c.V1 = ms.ReadU32(c.S0 + 240u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 240u, c.V1);
                // If the result differs from word 240 of the structure, the state word is set to
                // 16. In both cases the first three words of the buffer are then passed to
                // func_800215E8 with A3 zero.
                if (c.V0 != c.V1) {
                    ms.WriteU32(c.S2 - 14796u, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S2 - 14796u, c.S1);
                }
                c.A0 = ms.ReadU32(c.SP + 32u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 32u, c.A0);
                c.A1 = ms.ReadU32(c.SP + 36u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 36u, c.A1);
                c.A2 = ms.ReadU32(c.SP + 40u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 40u, c.A2);
                c.A3 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.RA = 0x80025008u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800215E8(c, m);
            }
            // The state word is read only after func_80025188 returns. So if that call leaves the
            // word at 16, the loop ends even when neither branch stored it.
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.RA = 0x80025044u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80025188(c, m);
            c.V0 = ms.ReadU32(c.S2 - 14796u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 - 14796u, c.V0);
        } while (c.V0 != c.S1);
        // The epilogue reloads RA and S0 to S3 from their slots and releases the 168-byte frame.
        c.RA = ms.ReadU32(c.SP + 160u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 160u, c.RA);
        c.S3 = ms.ReadU32(c.SP + 156u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 156u, c.S3);
        c.S2 = ms.ReadU32(c.SP + 152u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 152u, c.S2);
        c.S1 = ms.ReadU32(c.SP + 148u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 148u, c.S1);
        c.S0 = ms.ReadU32(c.SP + 144u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 144u, c.S0);
        var _saved_sp4 = c.SP;
        c.SP = (uint) (c.SP + 168);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 168, c.SP, _saved_sp4);
    }
}
