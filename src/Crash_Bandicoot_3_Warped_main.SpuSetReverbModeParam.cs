/*
 * Applies a block of reverb parameters from a guest-memory structure to sound state, working
 * directly on the CpuContext registers and PSMemory. The structure's first word is a mask of the
 * fields to apply, and a zero mask applies every one; the other fields are a mode word at +4,
 * halfwords at +8 and +10, and words at +12 and +16. A mode step checks the mode, copies that
 * mode's 68-byte record onto the stack and sets mode-specific globals. The +12 and +16 steps patch
 * that stack record when the stored mode is 7 or 8, and the +8 and +10 steps write halfwords into
 * a structure reached through a global pointer. _spu_setReverbAttr, SpuClearReverbWorkArea and
 * _spu_FsetRXX_main then run in that order, each only when its step ran. V0 returns 0, or
 * 0xFFFFFFFF when the mode is refused.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Buffers.Binary;
using System.Collections.Immutable;
using System.Numerics;
using System.Runtime.CompilerServices;

#pragma warning disable CS0675, CS0162, CS9107
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuSetReverbModeParam(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        uint old_sp = c.SP;
        // The epilogue at L_L9 adds the same 136 back, so every exit path must pass through that
        // label to keep SP balanced for the caller.
        c.SP -= 136u;
        // Each PgxpCpu call repeats the step above it using guest register numbers (29 is SP, 31
        // is RA and so on), so precision tracking stays in step with the registers; these calls
        // run only while Pgxp.CpuTracking is on.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -136, c.SP, old_sp); }
        memory.WriteU32(c.SP + 104, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 104, c.S2); }
        // S2 keeps the structure address for the whole routine, because A0 is reused as an
        // argument register for every call made below.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
        memory.WriteU32(c.SP + 124, c.S7);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 124, c.S7); }
        // S7, S4 and S6 start at zero because they are tested later as flags. S4 marks that the
        // mode step was accepted, S6 that the +12 step ran, and S7 that bit 7 of a halfword at
        // +426 was cleared and must be set again.
        c.S7 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 0, c.S7); }
        memory.WriteU32(c.SP + 112, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 112, c.S4); }
        c.S4 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 0, c.S4); }
        memory.WriteU32(c.SP + 120, c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 120, c.S6); }
        c.S6 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 0, c.S6); }
        memory.WriteU32(c.SP + 132, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 132, c.RA); }
        memory.WriteU32(c.SP + 128, c.FP);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 128, c.FP); }
        memory.WriteU32(c.SP + 116, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 116, c.S5); }
        memory.WriteU32(c.SP + 108, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 108, c.S3); }
        memory.WriteU32(c.SP + 100, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 100, c.S1); }
        memory.WriteU32(c.SP + 96, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 96, c.S0); }
        // SP+88 is the clear-request flag. Only the mode step can set it, but it is read
        // unconditionally after the attribute call, so it must be zeroed here.
        memory.WriteU32(c.SP + 88, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 88, 0); }
        // S3 is the field mask taken from the structure's first word.
        c.S3 = memory.ReadU32(c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.S2, c.S3); }
        // FP is the third step flag, set when the +16 step runs. Together with S4 and S6 it
        // decides whether _spu_setReverbAttr is called.
        c.FP = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(30, 0, c.FP); }
        uint _3 = c.S3;
        // S5 is 1 only when the mask is zero (unsigned less than 1). When S5 is set, every later
        // mask test falls through instead of branching, so all fields apply. For example, mask 0
        // runs the mode, +12, +16, +8 and +10 steps, while mask 2 runs only the +8 step.
        c.S5 = (c.S3 < 1u) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(21, 19, 1, c.S5, _3); }
        if (c.S5 != 0) {
            memory.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16, 0); }
        }
        else {
            memory.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16, 0); }
            uint _4 = c.S3;
            // Bit 1 of a nonzero mask selects the mode step; without it, control jumps to L_L3.
            c.V0 = (c.S3 & 1u);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 19, 1, c.V0, _4); }
            if (c.V0 == 0) { goto L_L3; }
        }
        // S0 is the requested mode, read from offset +4.
        c.S0 = memory.ReadU32(c.S2 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.S2 + 4, c.S0); }
        uint _5 = c.S0;
        // Bit 0x100 of the mode is stripped by ANDing with 0xFFFFFEFF so the rest can index the
        // tables, and SP+88 is set so SpuClearReverbWorkArea runs near the end. For example, 0x103
        // becomes 3 with the flag set.
        c.V0 = (c.S0 & 256u);
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, 256, c.V0, _5); }
        if (c.V0 == 0) {
            c.V0 = 4294967039u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }
        else {
            c.V0 = 4294967039u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            uint _6 = c.S0;
            uint _7 = c.V0;
            c.S0 = _6 & _7;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(16, 16, 2, c.S0, _6, _7); }
            c.T0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
            memory.WriteU32(c.SP + 88, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 88, c.T0); }
        }
        uint _8 = c.S0;
        // Only modes 0–9 are accepted; any larger value left after the strip goes straight to the
        // -1 return.
        c.V0 = (c.S0 < 10u) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 16, 10, c.V0, _8); }
        if (c.V0 == 0) {
            uint _9 = c.S0;
            c.V0 = c.S0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 2, c.V0, _9); }
        }
        else {
            uint _10 = c.S0;
            c.V0 = c.S0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 2, c.V0, _10); }
            // Loads the word at base+940+mode*4 from a per-mode table, where base is 2147876864,
            // and passes it in A0 to _SpuIsInAllocateArea_. S1 keeps base+940 for the second
            // lookup at L_L0.
            c.A0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            uint _11 = c.A0;
            uint _12 = c.V0;
            c.A0 = _11 + _12;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, _11, _12); }
            c.A0 = memory.ReadU32(c.A0 + 940);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 940, c.A0); }
            c.S1 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(17, c.S1); }
            uint _13 = c.S1;
            c.S1 = c.S1 + 940;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 940, c.S1, _13); }
            // RA is loaded with the guest return address, as a guest call would set it, so the
            // callee sees the same register value it expects.
            c.RA = 2147813736u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            _SpuIsInAllocateArea_(c, m);
            // A zero result accepts the mode and continues at L_L0 with S4 = 1. A nonzero result
            // falls through to the -1 return, and the epilogue restore discards that S4.
            if (c.V0 == 0) {
                c.S4 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); }
                goto L_L0;
            }
            c.S4 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); }
        }
        // The failure value 0xFFFFFFFF jumps straight to L_L9, so on this path the routine writes
        // no globals and calls nothing after the area check.
        c.V0 = 4294967295u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        goto L_L9;
L_L0: ;
        uint _123 = c.SP;
        // Prepares a byte copy into SP+16. A1 counts down from 67 and the loop stops when it
        // reaches -1 (held in A3), so counts 67 down to 0 give 68 bytes, one full record.
        c.A2 = c.SP + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 16, c.A2, _123); }
        c.A1 = 67u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.At = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        // The accepted mode is stored in the base-176 global and read back. The later mode-7/8
        // gates and the clear call use this global rather than S0.
        memory.WriteU32(c.At - 176, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.At - 176, c.S0); }
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = memory.ReadU32(c.V1 - 176);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 176, c.V1); }
        c.A3 = 4294967295u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
        uint _14 = c.V1;
        // A0 becomes base+940+mode*4, the same table entry that was just checked.
        c.A0 = c.V1 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 3, 2, c.A0, _14); }
        uint _15 = c.A0;
        uint _16 = c.S1;
        c.A0 = _15 + _16;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 17, c.A0, _15, _16); }
        uint _17 = c.V1;
        // The record address is base+988+mode*68, since ((mode<<4)+mode)<<2 equals mode*68. For
        // example, mode 3 gives 204, so the copy starts at base+1192.
        c.V0 = c.V1 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, _17); }
        uint _18 = c.V0;
        uint _19 = c.V1;
        c.V0 = _18 + _19;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _18, _19); }
        uint _20 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _20); }
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        uint _21 = c.V1;
        c.V1 = c.V1 + 988;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 988, c.V1, _21); }
        c.A0 = memory.ReadU32(c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0, c.A0); }
        uint _22 = c.V0;
        uint _23 = c.V1;
        c.V1 = _22 + _23;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 3, c.V1, _22, _23); }
        c.At = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        // The table word is kept in the base-184 global; at the end it is passed as A1 to
        // _spu_FsetRXX_main.
        memory.WriteU32(c.At - 184, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.At - 184, c.A0); }
        // Copies the mode's record to the stack one byte per pass. Interrupts.Poll runs on each
        // pass, so pending interrupts are serviced while the loop runs.
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU8(c.V1);
            // Byte moves are not tracked: the loaded register and the destination byte are
            // invalidated instead.
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint _24 = c.V1;
            c.V1 = c.V1 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, _24); }
            uint _25 = c.A1;
            c.A1 = c.A1 - 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, -1, c.A1, _25); }
            memory.WriteU8(c.A2, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2, c.V0); }
            // The count is checked after the store, so the 68th byte is written before the break.
            if (c.A1 == c.A3) { break; }
            uint _26 = c.A2;
            c.A2 = c.A2 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 1, c.A2, _26); }
        }
        uint _27 = c.A2;
        c.A2 = c.A2 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 1, c.A2, _27); }
        c.A0 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        uint _28 = c.A0;
        c.A0 = c.A0 - 176;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -176, c.A0, _28); }
        // Sets the per-mode values of the base-168 and base-164 globals (A0+8 and A0+12). Mode 7
        // sets both to 127, mode 8 sets base-168 to 127 and base-164 to 0, and any other mode
        // clears both.
        c.V1 = memory.ReadU32(c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
        c.V0 = 7u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.V1 == c.V0) {
            c.V0 = 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.V0 = 127u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            memory.WriteU32(c.A0 + 12, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 12, c.V0); }
            memory.WriteU32(c.A0 + 8, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 8, c.V0); }
        }
        else {
            c.V0 = 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 == c.V0) {
                c.V0 = 127u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                memory.WriteU32(c.A0 + 12, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 12, 0); }
                memory.WriteU32(c.A0 + 8, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 8, c.V0); }
            }
            else {
                c.V0 = 127u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint _29 = c.V0;
                c.V0 = c.V0 - 164;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -164, c.V0, _29); }
                memory.WriteU32(c.V0, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0, 0); }
                memory.WriteU32(c.V0 - 4, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 - 4, 0); }
            }
        }
L_L3: ;
        // Bit 8 of the mask, or a zero mask, selects the +12 step.
        if (c.S5 != 0) {
            uint _31 = c.S3;
            c.V0 = (c.S3 & 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 19, 8, c.V0, _31); }
        }
        else {
            uint _32 = c.S3;
            c.V0 = (c.S3 & 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 19, 8, c.V0, _32); }
            if (c.V0 == 0) { goto L_L4; }
        }
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // The +12 step acts only when the stored mode is 7 or 8; signed values of 9 or more, or
        // below 7, go on to L_L4 unchanged. Because the mode comes from the global, a mode set by
        // an earlier call counts when this call has no mode step.
        c.V1 = memory.ReadU32(c.V1 - 176);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 176, c.V1); }
        uint _33 = c.V1;
        c.V0 = ((int)c.V1 < 9) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 9, c.V0, _33); }
        if (c.V0 == 0) {
            uint _34 = c.V1;
            c.V0 = ((int)c.V1 < 7) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 7, c.V0, _34); }
        }
        else {
            uint _35 = c.V1;
            c.V0 = ((int)c.V1 < 7) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 7, c.V0, _35); }
            if (c.V0 == 0) {
                // If the mode step ran, the record is already on the stack and only S6 is set.
                // Otherwise the current mode's record is copied again before it is patched.
                if (c.S4 != 0) {
                c.S6 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(22, c.S6); }
                }
                else {
                c.S6 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(22, c.S6); }
                uint _124 = c.SP;
                // Same 68-byte copy as at L_L0, but with A0 as the counter, A1 as the destination
                // and the source computed from the global mode.
                c.A1 = c.SP + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 16, c.A1, _124); }
                c.A0 = 67u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = memory.ReadU32(c.V0 - 176);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 176, c.V0); }
                c.A2 = 4294967295u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                uint _36 = c.V0;
                c.V1 = c.V0 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, _36); }
                uint _37 = c.V1;
                uint _38 = c.V0;
                c.V1 = _37 + _38;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _37, _38); }
                uint _39 = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, _39); }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint _40 = c.V0;
                c.V0 = c.V0 + 988;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 988, c.V0, _40); }
                uint _41 = c.V1;
                uint _42 = c.V0;
                c.V1 = _41 + _42;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _41, _42); }
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = memory.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    uint _43 = c.V1;
                    c.V1 = c.V1 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, _43); }
                    uint _44 = c.A0;
                    c.A0 = c.A0 - 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -1, c.A0, _44); }
                    memory.WriteU8(c.A1, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1, c.V0); }
                    if (c.A0 == c.A2) { break; }
                    uint _45 = c.A1;
                    c.A1 = c.A1 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, _45); }
                }
                uint _46 = c.A1;
                c.A1 = c.A1 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, _46); }
                // The first word of this fresh copy is replaced by the constant made from
                // 201392128 | 7168 before the halfword patches below.
                c.V0 = 201392128u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint _47 = c.V0;
                c.V0 = c.V0 | 7168u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 7168, c.V0, _47); }
                memory.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
                }
                // A0 holds the constant multiplier. The +12 value is shifted left by 13 into V1
                // and by 12 into A1, so the first quotient comes out about twice the second.
                c.A0 = 2164391936u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                c.V0 = memory.ReadU32(c.S2 + 12);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 12, c.V0); }
                uint _48 = c.A0;
                c.A0 = c.A0 | 1033u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 1033, c.A0, _48); }
                uint _49 = c.V0;
                c.V1 = c.V0 << 13;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 13, c.V1, _49); }
                uint _50 = c.V1;
                uint _51 = c.A0;
                // Each scaled operand goes through the same signed sequence: take the high word of
                // its 64-bit product with A0, add the operand, shift right arithmetically by 6,
                // then subtract the operand's sign (0 or -1), which adds 1 for negatives. The
                // product must be widened to long to keep the high word.
                long r52 = (long)(int)_50 * (long)(int)_51;
                c.LO = (uint)r52;
                c.HI = (uint)(r52 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 4, c.HI, c.LO, _50, _51, true); }
                // HI is copied to A3 now, because the second multiply overwrites it.
                c.A3 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(7, c.A3, c.HI); }
                uint _53 = c.V0;
                c.A1 = c.V0 << 12;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 2, 12, c.A1, _53); }
                uint _54 = c.A1;
                uint _55 = c.A0;
                long r56 = (long)(int)_54 * (long)(int)_55;
                c.LO = (uint)r56;
                c.HI = (uint)(r56 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(5, 4, c.HI, c.LO, _54, _55, true); }
                c.At = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                // The raw +12 value goes into the base-168 global, replacing the mode default set
                // above.
                memory.WriteU32(c.At - 168, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 168, c.V0); }
                uint _57 = c.A3;
                uint _58 = c.V1;
                c.V0 = _57 + _58;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 7, 3, c.V0, _57, _58); }
                uint _59 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 6);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 6, c.V0, _59); }
                uint _60 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 31, c.V1, _60); }
                uint _61 = c.V0;
                uint _62 = c.V1;
                c.V0 = _61 - _62;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, _61, _62); }
                // Patches halfwords relative to the record start at SP+16: record offset 24
                // becomes the first quotient minus the halfword at offset 4.
                c.A0 = memory.ReadU16(c.SP + 20);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.SP + 20, c.A0); }
                c.V1 = memory.ReadU16(c.SP + 54);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 54, c.V1); }
                uint _63 = c.V0;
                uint _64 = c.A0;
                c.V0 = _63 - _64;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, _63, _64); }
                memory.WriteU16(c.SP + 40, (ushort)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 40, c.V0); }
                c.V0 = memory.ReadU16(c.SP + 22);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 22, c.V0); }
                // A2 takes HI from the second multiply; record offset 26 becomes the second
                // quotient minus offset 6.
                c.A2 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(6, c.A2, c.HI); }
                uint _65 = c.A2;
                uint _66 = c.A1;
                c.A0 = _65 + _66;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 6, 5, c.A0, _65, _66); }
                uint _67 = c.A0;
                c.A0 = (uint)((int)c.A0 >> 6);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 6, c.A0, _67); }
                uint _68 = c.A1;
                c.A1 = (uint)((int)c.A1 >> 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 31, c.A1, _68); }
                uint _69 = c.A0;
                uint _70 = c.A1;
                c.A0 = _69 - _70;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 5, c.A0, _69, _70); }
                uint _71 = c.A0;
                uint _72 = c.V0;
                c.V0 = _71 - _72;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 2, c.V0, _71, _72); }
                memory.WriteU16(c.SP + 42, (ushort)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 42, c.V0); }
                c.V0 = memory.ReadU16(c.SP + 46);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 46, c.V0); }
                // The second quotient is added into four more pairs: offset 38 to 36, 30 to 28, 62
                // to 58 and 60 to 56. Halfwords are read zero-extended and stored truncated, so
                // sums wrap at 65536; for example, 1000 at offset 30 with quotient 50 gives 1050
                // at offset 28.
                uint _73 = c.V1;
                uint _74 = c.A0;
                c.V1 = _73 + _74;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, _73, _74); }
                memory.WriteU16(c.SP + 52, (ushort)(c.V1));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 52, c.V1); }
                c.V1 = memory.ReadU16(c.SP + 78);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 78, c.V1); }
                uint _75 = c.V0;
                uint _76 = c.A0;
                c.V0 = _75 + _76;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, _75, _76); }
                memory.WriteU16(c.SP + 44, (ushort)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 44, c.V0); }
                c.V0 = memory.ReadU16(c.SP + 76);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 76, c.V0); }
                uint _77 = c.V1;
                uint _78 = c.A0;
                c.V1 = _77 + _78;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, _77, _78); }
                memory.WriteU16(c.SP + 74, (ushort)(c.V1));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 74, c.V1); }
                uint _79 = c.V0;
                uint _80 = c.A0;
                c.V0 = _79 + _80;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, _79, _80); }
                memory.WriteU16(c.SP + 72, (ushort)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 72, c.V0); }
            }
        }
L_L4: ;
        // Bit 16 of the mask, or a zero mask, selects the +16 step, gated on stored mode 7 or 8
        // exactly like the +12 step.
        if (c.S5 != 0) {
            uint _82 = c.S3;
            c.V0 = (c.S3 & 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 19, 16, c.V0, _82); }
        }
        else {
            uint _83 = c.S3;
            c.V0 = (c.S3 & 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 19, 16, c.V0, _83); }
            if (c.V0 == 0) { goto L_L6; }
        }
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = memory.ReadU32(c.V1 - 176);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 176, c.V1); }
        uint _84 = c.V1;
        c.V0 = ((int)c.V1 < 9) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 9, c.V0, _84); }
        if (c.V0 == 0) {
            uint _85 = c.V1;
            c.V0 = ((int)c.V1 < 7) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 7, c.V0, _85); }
        }
        else {
            uint _86 = c.V1;
            c.V0 = ((int)c.V1 < 7) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 7, c.V0, _86); }
            if (c.V0 == 0) {
                // After a mode step the record's first word is left as copied from the table, and
                // only FP is set.
                if (c.S4 != 0) {
                c.FP = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(30, c.FP); }
                }
                else {
                c.FP = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(30, c.FP); }
                // When the +12 step already built the record, its first word keeps that constant
                // and gains bit 128.
                if (c.S6 != 0) {
                    uint _125 = c.SP;
                    c.A1 = c.SP + 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 16, c.A1, _125); }
                    c.V0 = memory.ReadU32(c.SP + 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 16, c.V0); }
                    uint _98 = c.V0;
                    c.V0 = c.V0 | 128u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 128, c.V0, _98); }
                }
                else {
                    uint _126 = c.SP;
                    c.A1 = c.SP + 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 16, c.A1, _126); }
                    // Otherwise the record is copied here and its first word becomes exactly 128.
                    c.A0 = 67u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = memory.ReadU32(c.V0 - 176);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 176, c.V0); }
                    c.A2 = 4294967295u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    uint _87 = c.V0;
                    c.V1 = c.V0 << 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, _87); }
                    uint _88 = c.V1;
                    uint _89 = c.V0;
                    c.V1 = _88 + _89;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _88, _89); }
                    uint _90 = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, _90); }
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    uint _91 = c.V0;
                    c.V0 = c.V0 + 988;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 988, c.V0, _91); }
                    uint _92 = c.V1;
                    uint _93 = c.V0;
                    c.V1 = _92 + _93;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _92, _93); }
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = memory.ReadU8(c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        uint _94 = c.V1;
                        c.V1 = c.V1 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, _94); }
                        uint _95 = c.A0;
                        c.A0 = c.A0 - 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -1, c.A0, _95); }
                        memory.WriteU8(c.A1, (byte)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1, c.V0); }
                        if (c.A0 == c.A2) { break; }
                        uint _96 = c.A1;
                        c.A1 = c.A1 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, _96); }
                    }
                    uint _97 = c.A1;
                    c.A1 = c.A1 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, _97); }
                    c.V0 = 128u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                memory.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
                }
                c.A0 = 2164391936u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                // The +16 value v is scaled to ((v<<7)+v)<<8, which is v*33024. For example, v = 1
                // gives 33024; the same multiply-high sequence then yields the halfword stored at
                // record offset 18.
                c.V1 = memory.ReadU32(c.S2 + 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 16, c.V1); }
                uint _99 = c.A0;
                c.A0 = c.A0 | 1033u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 1033, c.A0, _99); }
                uint _100 = c.V1;
                c.V0 = c.V1 << 7;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 7, c.V0, _100); }
                uint _101 = c.V0;
                uint _102 = c.V1;
                c.V0 = _101 + _102;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _101, _102); }
                uint _103 = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, _103); }
                uint _104 = c.V0;
                uint _105 = c.A0;
                long r106 = (long)(int)_104 * (long)(int)_105;
                c.LO = (uint)r106;
                c.HI = (uint)(r106 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 4, c.HI, c.LO, _104, _105, true); }
                c.At = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                // The raw +16 value goes into the base-164 global, replacing the mode default.
                memory.WriteU32(c.At - 164, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.At - 164, c.V1); }
                c.T0 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }
                uint _107 = c.T0;
                uint _108 = c.V0;
                c.V1 = _107 + _108;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 8, 2, c.V1, _107, _108); }
                uint _109 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 6);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 6, c.V1, _109); }
                uint _110 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 31, c.V0, _110); }
                uint _111 = c.V1;
                uint _112 = c.V0;
                c.V1 = _111 - _112;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _111, _112); }
                memory.WriteU16(c.SP + 34, (ushort)(c.V1));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 34, c.V1); }
            }
        }
L_L6: ;
        // After a mode step the +8 and +10 fields are ignored, and both target halfwords are
        // zeroed instead.
        if (c.S4 != 0) {
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // Reads a structure pointer from the base-324 global. Bit 7 of its halfword at +426 is
            // saved in S7 and cleared, and it is set again only after _spu_FsetRXX_main.
            c.V1 = memory.ReadU32(c.V1 - 324);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 324, c.V1); }
            c.V0 = memory.ReadU16(c.V1 + 426);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 426, c.V0); }
            uint _113 = c.V0;
            c.V0 = c.V0 >> 7;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 7, c.V0, _113); }
            uint _114 = c.V0;
            c.S7 = (c.V0 & 1u);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(23, 2, 1, c.S7, _114); }
            if (c.S7 != 0) {
                c.V0 = memory.ReadU16(c.V1 + 426);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 426, c.V0); }
                uint _115 = c.V0;
                // 65407 is 0xFF7F, so only bit 7 is cleared.
                c.V0 = (c.V0 & 65407u);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 65407, c.V0, _115); }
                memory.WriteU16(c.V1 + 426, (ushort)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 426, c.V0); }
            }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = memory.ReadU32(c.V0 - 324);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 324, c.V0); }
            // Zeroes halfwords +388 and +390 of that structure and the base-172 and base-170
            // globals. The pointer is re-read first, so it is whatever the global holds at this
            // point.
            memory.WriteU16(c.V0 + 388, (ushort)(0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V0 + 388, 0); }
            memory.WriteU16(c.V0 + 390, (ushort)(0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V0 + 390, 0); }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint _120 = c.V0;
            c.V0 = c.V0 - 172;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -172, c.V0, _120); }
            memory.WriteU16(c.V0, (ushort)(0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V0, 0); }
            memory.WriteU16(c.V0 + 2, (ushort)(0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V0 + 2, 0); }
        }
        else {
        // Without a mode step, bit 2 or a zero mask writes the +8 halfword to +388 of the base-324
        // structure and to the base-172 global.
        if (c.S5 != 0) {
            uint _116 = c.S3;
            c.V0 = (c.S3 & 2u);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 19, 2, c.V0, _116); }
        }
        else {
            uint _117 = c.S3;
            c.V0 = (c.S3 & 2u);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 19, 2, c.V0, _117); }
            if (c.V0 == 0) { goto L_L7; }
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = memory.ReadU32(c.V0 - 324);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 324, c.V0); }
        c.V1 = memory.ReadU16(c.S2 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 8, c.V1); }
        memory.WriteU16(c.V0 + 388, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 + 388, c.V1); }
        // The field is read again from the structure rather than reused, once for each
        // destination.
        c.V0 = memory.ReadU16(c.S2 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 8, c.V0); }
        c.At = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        memory.WriteU16(c.At - 172, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.At - 172, c.V0); }
L_L7: ;
        // Bit 4 or a zero mask does the same with the +10 halfword, writing it to +390 and
        // base-170.
        if (c.S5 != 0) {
            uint _118 = c.S3;
            c.V0 = (c.S3 & 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 19, 4, c.V0, _118); }
        }
        else {
            uint _119 = c.S3;
            c.V0 = (c.S3 & 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 19, 4, c.V0, _119); }
            if (c.V0 == 0) { goto L_L8; }
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = memory.ReadU32(c.V0 - 324);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 324, c.V0); }
        c.V1 = memory.ReadU16(c.S2 + 10);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 10, c.V1); }
        memory.WriteU16(c.V0 + 390, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 + 390, c.V1); }
        c.V0 = memory.ReadU16(c.S2 + 10);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 10, c.V0); }
        c.At = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        memory.WriteU16(c.At - 170, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.At - 170, c.V0); }
        }
L_L8: ;
        // _spu_setReverbAttr gets the stack record at SP+16 only when the mode, +12 or +16 step
        // ran; the +8 and +10 steps alone never call it.
        if (c.S4 != 0 || c.S6 != 0 || c.FP != 0) {
        uint _127 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, _127); }
        c.RA = 2147814664u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        _spu_setReverbAttr(c, m);
        }
        // The clear request from mode bit 0x100 is handled after the attribute call, with the
        // stored mode passed in A0.
        c.T0 = memory.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 88, c.T0); }
        if (c.T0 != 0) {
            c.A0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            c.A0 = memory.ReadU32(c.A0 - 176);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 176, c.A0); }
            c.RA = 2147814696u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            SpuClearReverbWorkArea(c, m);
        }
        // Without a mode step the routine ends here with V0 = 0.
        if (c.S4 == 0) {
            c.A0 = 209u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        } else {
            c.A0 = 209u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            // After a mode step, _spu_FsetRXX_main is called with A0 = 209, A1 = the table word
            // saved at base-184, and A2 = 0.
            c.A1 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            c.A1 = memory.ReadU32(c.A1 - 184);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 - 184, c.A1); }
            c.A2 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            c.RA = 2147814720u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            _spu_FsetRXX_main(c, m);
            // If bit 7 at +426 was set when the mode step began, it is set again now. The bit
            // therefore stays clear only while the three calls above run.
            if (c.S7 == 0) {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                goto L_L9;
            }
            else {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = memory.ReadU32(c.V1 - 324);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 324, c.V1); }
            c.V0 = memory.ReadU16(c.V1 + 426);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 426, c.V0); }
            uint _121 = c.V0;
            c.V0 = c.V0 | 128u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 128, c.V0, _121); }
            memory.WriteU16(c.V1 + 426, (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 426, c.V0); }
            }
        }
        // 0 is the success result for every path that gets past the mode check.
        c.V0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
L_L9: ;
        // Restores every saved register from the frame and releases the 136 bytes. V0 keeps the
        // result set earlier, 0 or 0xFFFFFFFF.
        c.RA = memory.ReadU32(c.SP + 132);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 132, c.RA); }
        c.FP = memory.ReadU32(c.SP + 128);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 128, c.FP); }
        c.S7 = memory.ReadU32(c.SP + 124);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 124, c.S7); }
        c.S6 = memory.ReadU32(c.SP + 120);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 120, c.S6); }
        c.S5 = memory.ReadU32(c.SP + 116);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 116, c.S5); }
        c.S4 = memory.ReadU32(c.SP + 112);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 112, c.S4); }
        c.S3 = memory.ReadU32(c.SP + 108);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 108, c.S3); }
        c.S2 = memory.ReadU32(c.SP + 104);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 104, c.S2); }
        c.S1 = memory.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 100, c.S1); }
        c.S0 = memory.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 96, c.S0); }
        uint _122 = c.SP;
        c.SP = c.SP + 136;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 136, c.SP, _122); }
    }
}
