/*
 * Two routines run MIPS instructions one by one against a CpuContext register file and emulated
 * memory, and each step mirrors into PgxpCpu when Pgxp.CpuTracking is on. func_80025070 keeps its
 * values in S0–S2 across its calls and restores them from its stack frame before returning. It
 * calls func_80032710 to get a pointer and func_80032EDC to get a word total. It then walks
 * variable-length records starting at that pointer and passes each one to func_8001DB38 or
 * func_80012EAC. func_8002513C is a leaf routine that fills a fixed block of memory with constants
 * and copied words.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {

        // Source ROM addr: 0x80025070  name: func_80025070
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80025070(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint original = c.SP;
            // The 0x38-byte frame holds the saved S0, S1, S2 and RA at 0x28–0x34, and outgoing
            // stack arguments at 0x10–0x20.
            c.SP = c.SP - 0x38;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -0x38, c.SP, original); }

            mem.WriteU32(c.SP + 0x28, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x28, c.S0); }
            // S0 and S2 keep the caller's A0 and A1 across the call, so both can be passed again
            // later as arguments.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            mem.WriteU32(c.SP + 0x30, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 0x30, c.S2); }
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
            c.A1 = 0x198;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 18, c.A2); }
            c.A3 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU32(c.SP + 0x34, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x34, c.RA); }
            mem.WriteU32(c.SP + 0x2C, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x2C, c.S1); }
            // The five stack words at 0x10–0x20 are written as 0, 1, 0, 0, 0, and func_80032710
            // reads them as extra arguments.
            mem.WriteU32(c.SP + 0x10, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x10, 0); }
            mem.WriteU32(c.SP + 0x14, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x14, c.V0); }
            mem.WriteU32(c.SP + 0x18, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x18, 0); }
            mem.WriteU32(c.SP + 0x1C, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x1C, 0); }
            mem.WriteU32(c.SP + 0x20, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x20, 0); }
            c.RA = 0x800250B4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80032710(c, m);
            // If the callee left RA changed, control did not come back through the normal path, so
            // the method returns at once and skips its own epilogue.
            if (c.RA != 0x800250B4) {
                return;
            }
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
            // Branch (beq)
            if (c.S1 == 0x0u) {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            } else {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = 0x198;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 18, c.A2); }
            // This call uses the same arguments as the first one except A3, which is 1 here
            // instead of 0.
            c.A3 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            c.RA = 0x800250D0;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80032EDC(c, m);
            // S2 becomes the number of words still to walk, and the loop runs only when it is
            // nonzero.
            c.S2 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 2, c.S2); }
            // Branch (beq)
            if (c.S2 != 0x0u) {
            while (true) {
                // The interrupt poll runs once per record, so long walks still let pending
                // interrupts be serviced.
                Interrupts.Poll(c, m);
            // Each record starts with a header of two words: word 0 (into S0) is the record's
            // length in words, and word 1 (into A2) picks which handler is called by its sign.
            c.A2 = mem.ReadU32(c.S1 + 0x4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S1 + 0x4, c.A2); }
            c.S0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.S1, c.S0); }
                // Branch (bgez) - likely
                if ((int)c.A2 >= 0) {
                c.A0 = 0x0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                var t0 = c.S0;
                // A3 is the length without the two header words, and the stack argument at SP+0x10
                // points past the 8-byte header to the record's payload.
                c.A3 = c.S0 - 0x2;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 16, -0x2, c.A3, t0); }
                c.A1 = 0x80060000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                c.A1 = mem.ReadU32(c.A1 + 0xA90);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 + 0xA90, c.A1); }
                var t1 = c.S1;
                c.V0 = c.S1 + 0x8;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, 0x8, c.V0, t1); }
                mem.WriteU32(c.SP + 0x10, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x10, c.V0); }
                c.RA = 0x80025104;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8001DB38(c, m);
                var t2 = c.S0;
                // Shifting the word count left by 2 turns it into a byte stride; for example, S0 =
                // 4 gives 16 bytes.
                c.V0 = c.S0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 2, c.V0, t2); }
                } else {
                c.A0 = 0x0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.RA = 0x80025114;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80012EAC(c, m);
                var t3 = c.S0;
                c.V0 = c.S0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 2, c.V0, t3); }
                }
                var t4 = c.S2;
                var t5 = c.S0;
                // The total is reduced by each record's length. For example, with S2 = 10 and
                // lengths 4 then 6, S2 goes to 6 and then to 0, and the loop stops after two
                // records.
                c.S2 = t4 - t5;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(18, 18, 16, c.S2, t4, t5); }
                // Branch (beqz)
                if (c.S2 == 0x0u) {
                    break;
                }
                var tLoop0 = c.S1;
                var tLoop1 = c.V0;
                // S1 moves forward by the record's byte length to reach the next header.
                c.S1 = tLoop0 + tLoop1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 17, 2, c.S1, tLoop0, tLoop1); }
            }
            var t6 = c.S1;
            var t7 = c.V0;
            // This final advance changes S1 before the register is restored, so it has no effect
            // outside the method.
            c.S1 = t6 + t7;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 17, 2, c.S1, t6, t7); }
            }
            }
            // The saved registers are reloaded in reverse of how they were stored, and then the
            // frame is released.
            c.RA = mem.ReadU32(c.SP + 0x34);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x34, c.RA); }
            c.S2 = mem.ReadU32(c.SP + 0x30);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x30, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 0x2C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x2C, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x28, c.S0); }
            var t8 = c.SP;
            c.SP = c.SP + 0x38;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 0x38, c.SP, t8); }
            // JR $ra
            return; // func_80025070
        }

        // Source ROM addr: 0x8002513C  name: func_8002513C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002513C(CpuContext c, IMemory m) {
            // The method uses no stack frame and calls nothing, so RA and the saved registers are
            // left untouched.
            PSMemory mem = (PSMemory)m;
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            var t0 = c.V1;
            // The block base is 0x80060000 - 0x39CC = 0x8005C634, and all writes below are offsets
            // from it.
            c.V1 = c.V1 - 0x39CC;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -0x39CC, c.V1, t0); }
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU32(c.V1 + 56, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 56, c.V0); }
            c.V0 = 0x154;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU32(c.V1 + 64, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 64, c.V0); }
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.A0 = 0x80040000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            // The word is loaded from 0x80040000 - 0x5174 = 0x8003AE8C and stored at block offset
            // 60.
            c.A0 = mem.ReadU32(c.A0 - 0x5174);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 0x5174, c.A0); }
            var t1 = c.V0;
            // The source base is 0x80060000 + 0x5C90 = 0x80065C90, so the three words read next
            // come from 0x80065DA8–0x80065DB0.
            c.V0 = c.V0 + 0x5C90;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 0x5C90, c.V0, t1); }
            mem.WriteU32(c.V1 + 60, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V1 + 60, c.A0); }
            c.A1 = mem.ReadU32(c.V0 + 0x118);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + 0x118, c.A1); }
            c.A2 = mem.ReadU32(c.V0 + 0x11C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V0 + 0x11C, c.A2); }
            c.A3 = mem.ReadU32(c.V0 + 0x120);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V0 + 0x120, c.A3); }
            // The three loaded words are copied in order into block offsets 68, 72 and 76.
            mem.WriteU32(c.V1 + 68, c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.V1 + 68, c.A1); }
            mem.WriteU32(c.V1 + 72, c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.V1 + 72, c.A2); }
            mem.WriteU32(c.V1 + 76, c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.V1 + 76, c.A3); }
            // JR $ra
            return; // func_8002513C
        }
    }
}
