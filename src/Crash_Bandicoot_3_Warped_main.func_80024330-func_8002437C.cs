/*
 * Emulates two MIPS routines on a CpuContext register file and PSMemory, and reports each register
 * or memory step to the PGXP tracker whenever Pgxp.CpuTracking is set. Both follow the o32 frame
 * pattern: lower SP, spill RA (and S0/S1), then reload them and raise SP before returning. Both
 * use one global block based at 0x80065C90. func_80024330 clears its word at offset 248, then
 * either clears a word at 0x8005C634 + 56 or calls func_8002513C, depending on a byte at
 * 0x8005C634 + 11 and on A0. func_8002437C stores A0 at offset 252 and, when two pointers in the
 * block are set, fills offsets 216 and 220 using the result of func_80032DF8.
 */
namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        /// <summary>
        /// Takes its argument in A0 and returns no value of its own. Only RA is spilled because no
        /// S registers are used, so V0, V1 and A1 are left changed for the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80024330(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The direct cast throws InvalidCastException for any other IMemory, so callers must
            // pass a PSMemory.
            RecompOne.Runtime.Memory.PSMemory PSM = (RecompOne.Runtime.Memory.PSMemory)m;
            uint t = c.SP;
            c.SP = c.SP - 24;
            // Each tracker call repeats the instruction with MIPS register numbers (29 is SP, 31
            // is RA, 2 is V0, 5 is A1) plus the old value, so it has to follow the register update
            // it describes.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, t);
            // Adding 4294952500 wraps around 2^32 like the immediate −14796, so A1 becomes
            // 0x80060000 − 14796 = 0x8005C634.
            c.V0 = (uint)((2147876864) & 0xFFFFFFFF);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint u = c.V0;
            c.A1 = (uint)(c.V0 + 4294952500) & 0xFFFFFFFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 2, -14796, c.A1, u);
            // RA is spilled because the call below overwrites c.RA with a return address.
            PSM.WriteU32((uint)((c.SP + 16) & 0xFFFFFFFF), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (uint)((c.SP + 16) & 0xFFFFFFFF), c.RA);
            // Sign-extending the byte at 0x8005C63F does not change the zero test: only a zero
            // byte takes the first branch, and any other value (e.g. 0x80, read as −128) takes the
            // else branch.
            c.V1 = (uint)(sbyte)PSM.ReadU8(c.A1 + 11);
            // Register 3 (V1) is reported to the tracker as invalidated rather than as a recorded
            // load.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            // V0 is loaded again with the same base because both branches address the word at
            // 0x80060000 + 23944 = 0x80065D88 through it.
            c.V0 = (uint)((2147876864) & 0xFFFFFFFF);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            if ((uint)(c.V1) == (uint)(0)) {
                // Both branches clear 0x80065D88 first, so that word is zero on every return path.
                PSM.WriteU32((uint)((c.V0 + 23944) & 0xFFFFFFFF), (uint)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (uint)((c.V0 + 23944) & 0xFFFFFFFF), (uint)(0));
                // 16 is the only argument that skips the call: with A0 = 16 nothing more happens,
                // while with A0 = 3 func_8002513C runs with A0 still 3, A1 = 0x8005C634 and V0 =
                // 16.
                c.V0 = (uint)((16) & 0xFFFF);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                if ((uint)(c.A0) != (uint)(c.V0)) {
                    // RA is set to 0x8002436C, the address in this routine after the jump, so the
                    // callee sees the return address the hardware would give it.
                    c.RA = 2147631980;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    func_8002513C(c, m);
                }
            } else {
                PSM.WriteU32((uint)((c.V0 + 23944) & 0xFFFFFFFF), (uint)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (uint)((c.V0 + 23944) & 0xFFFFFFFF), (uint)(0));
                // A nonzero byte clears the word at 0x8005C634 + 56 = 0x8005C66C instead, and no
                // call is made.
                PSM.WriteU32((uint)((c.A1 + 56) & 0xFFFFFFFF), (uint)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (uint)((c.A1 + 56) & 0xFFFFFFFF), (uint)(0));
            }
            // RA comes back from its slot because the callee may have changed it, and SP rises by
            // the same 24 so the caller's stack is as it was.
            c.RA = (uint)(PSM.ReadU32((uint)((c.SP + 16) & 0xFFFFFFFF)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (uint)((c.SP + 16) & 0xFFFFFFFF), c.RA);
            uint v = c.SP;
            c.SP = c.SP + 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, v);
        }
        
        /// <summary>
        /// Always stores A0 at base + 252 (0x80065CAC). Only when the words at base + 212 and base
        /// + 204 are both nonzero does it call func_80032DF8 and fill base + 216 and base + 220
        /// from a word table reached through base + 204.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002437C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory PSM = (RecompOne.Runtime.Memory.PSMemory)m;
            uint t = c.SP;
            // Frame of 48 bytes: SP+16..24 hold outgoing stack arguments, and SP+32, +36 and +40
            // hold S0, S1 and RA.
            c.SP -= 48;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -48, c.SP, t);
            c.V0 = (uint)((2147876864) & 0xFFFFFFFF);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            PSM.WriteU32((uint)((c.SP + 32) & 0xFFFFFFFF), c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (uint)((c.SP + 32) & 0xFFFFFFFF), c.S0);
            uint u = c.V0;
            // S0 = 0x80060000 + 23696 = 0x80065C90 is the base for every global access here. S0
            // and S1 are callee-saved under o32, so both stay valid across func_80032DF8.
            c.S0 = (uint)(c.V0 + 23696) & 0xFFFFFFFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 2, 23696, c.S0, u);
            PSM.WriteU32((uint)((c.SP + 40) & 0xFFFFFFFF), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (uint)((c.SP + 40) & 0xFFFFFFFF), c.RA);
            PSM.WriteU32((uint)((c.SP + 36) & 0xFFFFFFFF), c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, (uint)((c.SP + 36) & 0xFFFFFFFF), c.S1);
            // The word at base + 212 is loaded before A0 is copied and stored but tested only
            // after, so the +252 store happens even when nothing else does.
            c.V0 = (uint)(PSM.ReadU32((uint)((c.S0 + 212) & 0xFFFFFFFF)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)((c.S0 + 212) & 0xFFFFFFFF), c.V0);
            c.S1 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
            PSM.WriteU32((uint)((c.S0 + 252) & 0xFFFFFFFF), c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, (uint)((c.S0 + 252) & 0xFFFFFFFF), c.S1);
            if ((uint)(c.V0) != (uint)(0)) {
                c.V0 = (uint)(PSM.ReadU32((uint)((c.S0 + 204) & 0xFFFFFFFF)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)((c.S0 + 204) & 0xFFFFFFFF), c.V0);
                // The test result is captured before V0 is overwritten with 2, the constant later
                // stored at SP+20.
                bool hasEntry = (uint)(c.V0) != (uint)(0);
                c.V0 = (uint)((2) & 0xFFFF);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                if (hasEntry) {
                    // Call arguments: A0 = word at base + 212, A1 = 371, A2 = A3 = 0, and stack
                    // slots SP+16, SP+20, SP+24 = 0, 2, 0, where o32 places arguments past the
                    // fourth.
                    c.A1 = (uint)((371) & 0xFFFF);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                    c.A2 = (uint)((0) & 0xFFFF);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
                    PSM.WriteU32((uint)((c.SP + 16) & 0xFFFFFFFF), (uint)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (uint)((c.SP + 16) & 0xFFFFFFFF), (uint)(0));
                    PSM.WriteU32((uint)((c.SP + 20) & 0xFFFFFFFF), c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (uint)((c.SP + 20) & 0xFFFFFFFF), c.V0);
                    PSM.WriteU32((uint)((c.SP + 24) & 0xFFFFFFFF), (uint)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (uint)((c.SP + 24) & 0xFFFFFFFF), (uint)(0));
                    c.A0 = (uint)(PSM.ReadU32((uint)((c.S0 + 212) & 0xFFFFFFFF)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((c.S0 + 212) & 0xFFFFFFFF), c.A0);
                    c.A3 = c.A2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 6, c.A3);
                    c.RA = 2147632084;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    func_80032DF8(c, m);
                    // With r the value returned in V0, P the word at base + 204 and n the word at
                    // (word at P+16) + 388, the steps below form index 3r + n + 1 and read the
                    // word at P + 16 + 4·index. For example, r = 2 and n = 5 give index 12 and
                    // read P + 64.
                    c.A1 = (uint)(PSM.ReadU32((uint)((c.S0 + 204) & 0xFFFFFFFF)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((c.S0 + 204) & 0xFFFFFFFF), c.A1);
                    c.V1 = (uint)(PSM.ReadU32((uint)((c.A1 + 16) & 0xFFFFFFFF)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (uint)((c.A1 + 16) & 0xFFFFFFFF), c.V1);
                    uint t1 = c.V0;
                    // A0 ends up as 2r + r = 3r and is kept there, because the else branch reuses
                    // it.
                    c.A0 = c.V0 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 2, 1, c.A0, t1);
                    c.V1 = (uint)(PSM.ReadU32((uint)((c.V1 + 388) & 0xFFFFFFFF)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (uint)((c.V1 + 388) & 0xFFFFFFFF), c.V1);
                    uint u1 = c.A0;
                    uint u2 = c.V0;
                    c.A0 = (uint)(u1 + u2) & 0xFFFFFFFF;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, u1, u2);
                    uint u3 = c.V1;
                    c.V1 = (uint)(c.V1 + 1) & 0xFFFFFFFF;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 1, c.V1, u3);
                    uint u4 = c.A0;
                    uint u5 = c.V1;
                    c.V1 = (uint)(u4 + u5) & 0xFFFFFFFF;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 4, 3, c.V1, u4, u5);
                    uint t3 = c.V1;
                    c.V1 = c.V1 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, t3);
                    uint u6 = c.A1;
                    uint u7 = c.V1;
                    c.V1 = (uint)(u6 + u7) & 0xFFFFFFFF;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 5, 3, c.V1, u6, u7);
                    c.V1 = (uint)(PSM.ReadU32((uint)((c.V1 + 16) & 0xFFFFFFFF)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (uint)((c.V1 + 16) & 0xFFFFFFFF), c.V1);
                    c.V0 = (uint)((1) & 0xFFFF);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    // Within this branch base + 216 always receives the entry just read; V0 is set
                    // to 1 only to compare it with the saved argument.
                    PSM.WriteU32((uint)((c.S0 + 216) & 0xFFFFFFFF), c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, (uint)((c.S0 + 216) & 0xFFFFFFFF), c.V1);
                    // For argument 1 the else formula would give the same index 3r + 1 + n, so the
                    // value already loaded is reused for base + 220.
                    if ((uint)(c.S1) == (uint)(c.V0)) {
                        PSM.WriteU32((uint)((c.S0 + 220) & 0xFFFFFFFF), c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, (uint)((c.S0 + 220) & 0xFFFFFFFF), c.V1);
                    } else {
                        // Otherwise P+16 and its +388 word are read again and the index becomes 3r
                        // + a + n for argument a. With r = 2, n = 5 and a = 0 that gives 11, which
                        // reads P + 60.
                        c.V0 = (uint)(PSM.ReadU32((uint)((c.A1 + 16) & 0xFFFFFFFF)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)((c.A1 + 16) & 0xFFFFFFFF), c.V0);
                        c.V1 = (uint)(PSM.ReadU32((uint)((c.V0 + 388) & 0xFFFFFFFF)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (uint)((c.V0 + 388) & 0xFFFFFFFF), c.V1);
                        uint u1_2 = c.A0;
                        uint u2_2 = c.S1;
                        c.V0 = (uint)(u1_2 + u2_2) & 0xFFFFFFFF;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 4, 17, c.V0, u1_2, u2_2);
                        uint u1_3 = c.V0;
                        uint u2_3 = c.V1;
                        c.V0 = (uint)(u1_3 + u2_3) & 0xFFFFFFFF;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, u1_3, u2_3);
                        uint t2_4 = c.V0;
                        c.V0 = (uint)(c.V0 << 2) & 0xFFFFFFFF;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, t2_4);
                        uint u1_5 = c.A1;
                        uint u2_5 = c.V0;
                        c.V0 = (uint)(u1_5 + u2_5) & 0xFFFFFFFF;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 5, 2, c.V0, u1_5, u2_5);
                        c.V0 = (uint)(PSM.ReadU32((uint)((c.V0 + 16) & 0xFFFFFFFF)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)((c.V0 + 16) & 0xFFFFFFFF), c.V0);
                        PSM.WriteU32((uint)((c.S0 + 220) & 0xFFFFFFFF), c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (uint)((c.S0 + 220) & 0xFFFFFFFF), c.V0);
                    }
                }
            }
            // Each register is reloaded from the slot it was spilled to, and SP rises by 48 to
            // match the entry.
            c.RA = (uint)(PSM.ReadU32((uint)((c.SP + 40) & 0xFFFFFFFF)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (uint)((c.SP + 40) & 0xFFFFFFFF), c.RA);
            c.S1 = (uint)(PSM.ReadU32((uint)((c.SP + 36) & 0xFFFFFFFF)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, (uint)((c.SP + 36) & 0xFFFFFFFF), c.S1);
            c.S0 = (uint)(PSM.ReadU32((uint)((c.SP + 32) & 0xFFFFFFFF)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (uint)((c.SP + 32) & 0xFFFFFFFF), c.S0);
            uint v = c.SP;
            c.SP = c.SP + 48;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 48, c.SP, v);
        }
        
    }
}
