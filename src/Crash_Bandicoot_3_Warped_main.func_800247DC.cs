/*
 * Runs one routine of the translated MIPS program against the shared register context and emulated
 * memory, mirroring each register and memory step into PGXP tracking when it is enabled. It copies
 * three words from a fixed global block into a stack buffer and passes that buffer, with the first
 * argument, to func_8002616C, whose signed result picks one of three paths. On zero the global
 * words are used as they are; otherwise func_80026464 and then func_80025CE8 produce three new
 * words in a second stack buffer, with the second argument choosing -1 or 256 as a parameter. The
 * chosen words go to func_800215E8, then the first argument alone to func_80025188, before saved
 * registers and SP are restored.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class Crash_Bandicoot_3_Warped_main {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800247DC(CpuContext c, IMemory m) {
        // The cast requires the memory passed in to be a PSMemory; any other IMemory
        // implementation throws InvalidCastException here.
        var mem = (PSMemory)m;
        
        uint original;
        // Reserves a 104-byte frame: SP+16 and SP+20 are outgoing stack-argument slots, SP+24..32
        // and SP+56..64 are three-word buffers, SP+72..80 are words whose addresses go to
        // func_8002616C, and SP+88..100 save S0, S1, S2 and RA.
        c.SP = c.SP - 104;
        original = c.SP + 104;
        // Each PgxpCpu call repeats the step above using MIPS register numbers (29 SP, 31 RA, 16
        // to 18 S0 to S2, 4 to 7 A0 to A3, 2 and 3 V0 and V1, 8 T0) so precision tracking follows
        // the plain values; with tracking off they are skipped.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -104, c.SP, original);
        mem.WriteU32(c.SP + 92, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 92, c.S1);
        // S1 and S2 hold the two incoming arguments across every call below, which is why their
        // old values are saved first.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 96, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 96, c.S2);
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        original = c.SP;
        c.A0 = unchecked(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, original);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        original = c.SP;
        c.A2 = unchecked(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 72, c.A2, original);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.SP + 88, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 88, c.S0);
        original = c.V0;
        // Forms the base in S0 as 2147876864 + 23696 = 2147900560; the words at offsets 204, 212
        // and 224 from it are read next.
        c.S0 = unchecked(c.V0 + 23696);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 23696, c.S0, original);
        mem.WriteU32(c.SP + 100, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 100, c.RA);
        c.V0 = mem.ReadU32(c.S0 + 204);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 204, c.V0);
        c.V1 = mem.ReadU32(c.S0 + 212);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 212, c.V1);
        c.T0 = mem.ReadU32(c.S0 + 224);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0 + 224, c.T0);
        original = c.SP;
        c.A3 = unchecked(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 76, c.A3, original);
        // Copies the three global words into the buffer at SP+24..32, whose address is passed in
        // A0 to the callees.
        mem.WriteU32(c.SP + 24, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
        original = c.SP;
        c.V0 = unchecked(c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 80, c.V0, original);
        mem.WriteU32(c.SP + 28, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 28, c.V1);
        mem.WriteU32(c.SP + 32, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 32, c.T0);
        // Stores the address SP+80 in the fifth-argument slot, so func_8002616C gets SP+24, the
        // first argument, SP+72 and SP+76 in A0 to A3 plus SP+80 on the stack.
        mem.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        // RA is set to the address past the call and its delay slot, as a MIPS jal would; here it
        // is 88 bytes past this routine's start.
        c.RA = 2147633204;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8002616C(c, m);
        // The signed V0 chooses the path: positive goes to the outer else, negative to the inner
        // else, zero to the inner then.
        if ((int)c.V0 <= 0) {
            original = c.SP;
            c.A0 = unchecked(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, original);
            if ((int)c.V0 >= 0) {
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                // On zero, the three global words go straight into A0 to A2 for func_800215E8 and
                // both transform calls are skipped.
                c.A0 = mem.ReadU32(c.S0 + 204);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 204, c.A0);
                c.A1 = mem.ReadU32(c.S0 + 212);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 212, c.A1);
                c.A2 = mem.ReadU32(c.S0 + 224);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 224, c.A2);
            } else {
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                original = c.SP;
                c.A0 = unchecked(c.SP + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, original);
                // A negative result passes the word at SP+72 with A3 = 1, while the positive path
                // passes the word at SP+76 with A3 = 0; both send the word at SP+80 and the
                // constant 1 as fifth and sixth arguments.
                c.A3 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                c.A2 = mem.ReadU32(c.SP + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 72, c.A2);
                c.V1 = mem.ReadU32(c.SP + 80);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 80, c.V1);
                c.V0 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
                mem.WriteU32(c.SP + 20, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                mem.WriteU32(c.SP + 16, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
                c.RA = 2147633332;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80026464(c, m);
                // A3 starts as 4294967295 (-1 as a signed word) and becomes 256 only when the
                // second argument in S2 is nonzero; A2 points at the buffer SP+56 either way.
                c.A3 = 4294967295;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                if (c.S2 == 0) {
                    original = c.SP;
                    c.A2 = unchecked(c.SP + 56);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 56, c.A2, original);
                } else {
                    original = c.SP;
                    c.A2 = unchecked(c.SP + 56);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 56, c.A2, original);
                    c.A3 = 256;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                }
                original = c.SP;
                c.A0 = unchecked(c.SP + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, original);
                // The value func_80026464 returned in V0 becomes the second argument of
                // func_80025CE8.
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                c.RA = 2147633360;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80025CE8(c, m);
                // Reads back the three words at SP+56..64, the buffer whose address func_80025CE8
                // received in A2, as inputs for func_800215E8.
                c.A0 = mem.ReadU32(c.SP + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 56, c.A0);
                c.A1 = mem.ReadU32(c.SP + 60);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 60, c.A1);
                c.A2 = mem.ReadU32(c.SP + 64);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 64, c.A2);
            }
        } else {
            original = c.SP;
            c.A0 = unchecked(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, original);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.A2 = mem.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 76, c.A2);
            c.V1 = mem.ReadU32(c.SP + 80);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 80, c.V1);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 20, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
            mem.WriteU32(c.SP + 16, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
            c.RA = 2147633244;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80026464(c, m);
            c.A3 = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            if (c.S2 == 0) {
                original = c.SP;
                c.A2 = unchecked(c.SP + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 56, c.A2, original);
            } else {
                original = c.SP;
                c.A2 = unchecked(c.SP + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 56, c.A2, original);
                c.A3 = 256;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            }
            original = c.SP;
            c.A0 = unchecked(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, original);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            c.RA = 2147633272;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80025CE8(c, m);
            c.A0 = mem.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 56, c.A0);
            c.A1 = mem.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 60, c.A1);
            c.A2 = mem.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 64, c.A2);
        }
        // All three paths meet here with three words in A0 to A2; A3 is cleared before the call.
        c.A3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.RA = 2147633400;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800215E8(c, m);
        // The first argument, kept in S1 through every call, is the only input given to
        // func_80025188.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2147633408;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80025188(c, m);
        // Restores RA, S2, S1 and S0 from the prologue slots, then releases the 104-byte frame so
        // SP is back where the caller had it.
        c.RA = mem.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 100, c.RA);
        c.S2 = mem.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 96, c.S2);
        c.S1 = mem.ReadU32(c.SP + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 92, c.S1);
        c.S0 = mem.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 88, c.S0);
        original = c.SP;
        c.SP = c.SP + 104;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 104, c.SP, original);
    }
}
