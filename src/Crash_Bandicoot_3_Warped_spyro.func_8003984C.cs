/*
 * Advances one step of a moving record passed in A0, whose first word points to a parameter block,
 * and either spawns a follow-up effect or ends the record. While the block's byte counter at +19
 * is non-zero and the word at +12 is below the record's word at +20 (signed), the block's
 * velocities are added to the record's position words. The vertical step at +8 gains −6 each call,
 * clamped at −128. Three colour-like bytes gain fixed increments. On even counter values it calls
 * a global function pointer with random arguments. Otherwise it calls that pointer with fixed
 * arguments and then func_8004F774 on the record.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003984C(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint t0; uint t1; uint t2; uint t3; uint t4; uint t5; uint t6; uint t7; uint t8; uint t9; uint t10; uint t11; uint t12; uint t13; uint t14; uint t15; uint t16; uint t17; uint t18; uint t19; uint t20; uint t21; uint t22; uint t23; uint t24;
            // The old SP is kept so the Pgxp tracker can record the frame adjustment from its
            // prior value; the 40-byte frame is released again at L0.
            t0 = c.SP;
            c.SP = c.SP - 40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -40, c.SP, t0); }
            // S0 and RA are saved here and restored at L0, so every exit path must pass through
            // L0.
            mem.WriteU32(c.SP + 32, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32, c.S0); }
            c.S0 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            mem.WriteU32(c.SP + 36, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 36, c.RA); }
            // A0 now holds the parameter block pointer and stays valid through L3; the calls
            // further down overwrite it.
            c.A0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
            // A zero counter means the record has run out and goes straight to the ending path at
            // L2.
            c.V0 = mem.ReadU8(c.A0 + 19); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            if (c.V0 == 0) goto L2;
            c.V1 = mem.ReadU32(c.S0 + 20); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 20, c.V1); }
            c.V0 = mem.ReadU32(c.A0 + 12); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 12, c.V0); }
            // The comparison is signed, so a block value of −5 against a record value of 3
            // continues, but 3 against 3 ends the record. The temporaries hold operands from
            // before the write so the Pgxp calls see the original inputs.
            t1 = c.V0; t2 = c.V1; c.V0 = (int)t1 < (int)t2 ? 1u : 0; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, t1, t2); }
            if (c.V0 == 0) goto L2;
            c.V0 = mem.ReadU32(c.S0 + 12); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 12, c.V0); }
            c.V1 = mem.ReadU32(c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
            // Each position word gets its velocity added with plain 32-bit wrapping, +0 into +12
            // and +4 into +16.
            t3 = c.V0; t4 = c.V1; c.V0 = t3 + t4; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t3, t4); }
            mem.WriteU32(c.S0 + 12, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 12, c.V0); }
            c.V0 = mem.ReadU32(c.S0 + 16); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 16, c.V0); }
            c.V1 = mem.ReadU32(c.A0 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 4, c.V1); }
            t5 = c.V0; t6 = c.V1; c.V0 = t5 + t6; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t5, t6); }
            mem.WriteU32(c.S0 + 16, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 16, c.V0); }
            c.V0 = mem.ReadU32(c.A0 + 8); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 8, c.V0); }
            // The block's +8 step drops by 6 per call, so a step of 10 becomes 4, then −2, and
            // keeps falling until the clamp.
            t7 = c.V0; c.V0 = c.V0 - 6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -6, c.V0, t7); }
            mem.WriteU32(c.A0 + 8, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 8, c.V0); }
            // Example: −125 − 6 = −131, which is below −128, so L1 stores −128 over it. A result
            // of −106 passes the check and keeps the value already written.
            t8 = c.V0; c.V0 = (int)(int)c.V0 < -128 ? 1u : 0; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, -128, c.V0, t8); }
            if (c.V0 != 0) goto L1;
            // This loads V0 but never stores it on this path, so the step written above stays
            // unchanged.
            c.V0 = 4294967168u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            goto L3;
        L1:
            c.V0 = 4294967168u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU32(c.A0 + 8, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 8, c.V0); }
        L3:
            c.V0 = mem.ReadU32(c.S0 + 20); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 20, c.V0); }
            c.V1 = mem.ReadU32(c.A0 + 8); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 8, c.V1); }
            // The record's +20 word moves by the clamped step, so with a step of −128 it falls by
            // 128 each call.
            t9 = c.V0; t10 = c.V1; c.V0 = t9 + t10; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t9, t10); }
            mem.WriteU32(c.S0 + 20, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 20, c.V0); }
            c.V0 = mem.ReadU8(c.S0 + 68); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.V1 = mem.ReadU8(c.A0 + 16); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            t11 = c.V0; t12 = c.V1; c.V0 = t11 + t12; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t11, t12); }
            // Only the low byte is stored, so each of these sums wraps, e.g. 250 + 10 stores 4.
            mem.WriteU8(c.S0 + 68, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 68, c.V0); }
            c.V0 = mem.ReadU8(c.S0 + 69); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.V1 = mem.ReadU8(c.A0 + 17); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            t13 = c.V0; t14 = c.V1; c.V0 = t13 + t14; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t13, t14); }
            mem.WriteU8(c.S0 + 69, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 69, c.V0); }
            c.V0 = mem.ReadU8(c.S0 + 70); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.V1 = mem.ReadU8(c.A0 + 18); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            t15 = c.V0; t16 = c.V1; c.V0 = t15 + t16; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t15, t16); }
            mem.WriteU8(c.S0 + 70, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 70, c.V0); }
            c.V0 = mem.ReadU8(c.A0 + 19); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            // The counter is decremented as a byte, so the check on the next call sees the new
            // value. A counter that reaches zero here sends the next call to L2.
            t17 = c.V0; c.V0 = c.V0 - 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, t17); }
            mem.WriteU8(c.A0 + 19, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 19, c.V0); }
            // Odd counts skip the spawn and return, so spawning happens on every other call: 4→3
            // skips, 3→2 spawns.
            t18 = c.V0; c.V0 = c.V0 & 1; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, t18); }
            if (c.V0 != 0) goto L0;
            // RA is set to the caller-visible return address before each direct call, as the
            // callee may read it.
            c.RA = 2147719496u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            rand(c, m);
            t19 = c.V0; c.V0 = c.V0 & 3; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 3, c.V0, t19); }
            // SP+16, +20 and +24 are the fifth to seventh call arguments. Two of them are random
            // values in 0–3, and the third is the constant 20 stored below.
            mem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
            c.RA = 2147719508u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            rand(c, m);
            c.A0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.A1 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            t20 = c.S0; c.A2 = c.S0 + 12u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 16, 12, c.A2, t20); }
            t21 = c.SP; c.A3 = c.SP + 16u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 16, c.A3, t21); }
            // The callee is a function pointer read from a fixed global word, so it is called
            // through Dispatcher rather than directly.
            c.V1 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = mem.ReadU32(c.V1 - 1796); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 1796, c.V1); }
            t22 = c.V0; c.V0 = c.V0 & 3; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 3, c.V0, t22); }
            mem.WriteU32(c.SP + 20, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20, c.V0); }
            c.V0 = 20u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU32(c.SP + 24, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24, c.V0); }
            c.RA = 2147719552u;
            // The arguments are 1, 1, a pointer to the record's position at +12, and the stack
            // arguments written above.
            Dispatcher.Call(c, m, c.V1);
            goto L0;
        L2:
            c.A0 = 3u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.A1 = 70u; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            t23 = c.S0; c.A2 = c.S0 + 12u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 16, 12, c.A2, t23); }
            c.V0 = 2147942400u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mem.ReadU32(c.V0 - 1796); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 1796, c.V0); }
            c.A3 = 16u; if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            c.RA = 2147719592u;
            Dispatcher.Call(c, m, c.V0);
            c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 2147719600u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The record itself is passed so func_8004F774 can act on it after the final effect
            // call.
            func_8004F774(c, m);
        L0:
            c.RA = mem.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 36, c.RA); }
            c.S0 = mem.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32, c.S0); }
            t24 = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, t24); }
        }
    }
}
