/*
 * Advances a block-reading sequence, whose state lives in words just below 0x80070000, by one step
 * and then decides whether the sequence has ended. The first argument's low byte picks the mode.
 * Any value but 1 forces the count word at 0x80070000-0x1070 to -1. A value of 1 may check a
 * position header, read the next block to the pointer at -0x107C, and update that pointer, the
 * count and the position word at -0x1064. A timeout then compares each VSync_spyro(-1) result
 * against the word at -0x1068 plus 1200. When the count is zero or the timeout has passed, the
 * stored callback words are handed back to the Cd* routines, CdControlF_spyro(9, 0) runs, and an
 * optional function address at -0x1088 gets a status code and the caller's second argument.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        // Function: func_80062634
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80062634(CpuContext c, IMemory m) {
            // Each following `if (Pgxp.CpuTracking)` line repeats the step just before it to
            // PgxpCpu. When following the logic these lines can be read past.
            PSMemory pm = (PSMemory)m;
            // rt and ta keep a register's value from before an operation, and only the tracking
            // calls use them. ta is refilled before every masked, shifted or added update.
            uint rt;
            uint ta;
            // This sets up a 40-byte frame. SP+16 is the buffer that the sector calls fill and
            // CdPosToInt_spyro reads, SP+32 saves S0 and SP+36 saves RA. The end of the method
            // undoes all three in reverse.
            c.SP = c.SP - 40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -40, c.SP, rt = c.SP + 40); }
            pm.WriteU32(c.SP + 32, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32, c.S0); }
            // S0 holds the second argument for the rest of the method, because it is passed on in
            // A1 to the function at -0x1088 near the end.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
            ta = c.A0;
            // Only the low byte counts. For example 0x101 masks to 1 and takes the reading path,
            // while 0x102 masks to 2 and takes the cancel path.
            c.A0 = c.A0 & 0xFF;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 0xFF, c.A0, ta); }
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            pm.WriteU32(c.SP + 36, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 36, c.RA); }
            // The second argument is stored at -0x1050 on every call, before the mode is checked.
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            pm.WriteU32(c.At - 0x1050, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.At - 0x1050, c.S0); }
            // In cancel mode the count is set to -1 and nothing is read. The count is then
            // non-zero, so the sequence ends on this call only if the timeout test below also
            // finds it expired.
            if (c.A0 != c.V0) {
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                pm.WriteU32(c.At - 0x1070, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 0x1070, c.V0); }
            }
            else {
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // The reading path reads the count word at -0x1070.
                c.V0 = pm.ReadU32(c.V0 - 0x1070);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x1070, c.V0); }
                // This is a signed test, so a count of 0, or -1 after a cancel, skips every read
                // and goes straight to the timeout checks.
                if ((int)(c.V0) > 0) {
                    c.V1 = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    // The word at -0x1074 sets the size of a block. It is the count passed to the
                    // block read and the multiplier for the pointer advance.
                    c.V1 = pm.ReadU32(c.V1 - 0x1074);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 0x1074, c.V1); }
                    c.V0 = 0x200;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // The position header is checked only when the size word equals exactly 0x200.
                    // Any other size goes straight to the block read.
                    if (c.V1 == c.V0) {
                        c.V0 = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V0 = pm.ReadU32(c.V0 - 0x1054);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x1054, c.V0); }
                        ta = c.V0;
                        c.V0 = c.V0 & 0x1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0x1, c.V0, ta); }
                        // Bit 0 of the flags word at -0x1054 chooses how the header is fetched.
                        // When it is clear, CdGetSector_spyro(SP+16, 3) is called directly. When
                        // it is set, the sequence in the else branch runs.
                        if (c.V0 == 0) {
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, c.SP); }
                            c.A1 = 3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                            // Before each call RA is set to the address the callee would return
                            // to, and the callee is then invoked directly as a C# method.
                            c.RA = 0x800626D8;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            CdGetSector_spyro(c, m);
                        }
                        else {
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, c.SP); }
                            c.A0 = 0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                            c.RA = 0x800626A4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            // CdDataCallback_spyro gets 0 before the header fetch and
                            // CdDataSync_spyro(0) runs after it. Only then is 0x80062904 passed to
                            // CdDataCallback_spyro, so the fetch itself runs with 0 in place.
                            CdDataCallback_spyro(c, m);
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, c.SP); }
                            c.A1 = 3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                            c.RA = 0x800626B0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            // This fetches the same three-word header into SP+16 as the
                            // bit-0-clear branch, but through CdGetSector2_spyro.
                            CdGetSector2_spyro(c, m);
                            c.A0 = 0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                            c.RA = 0x800626B8;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            CdDataSync_spyro(c, m);
                            c.A0 = 0x80060000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                            ta = c.A0;
                            c.A0 = c.A0 + 0x2904;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 0x2904, c.A0, ta); }
                            c.RA = 0x800626C8;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            CdDataCallback_spyro(c, m);
                        }
                        // Both branches join here. The header at SP+16 is turned into an integer
                        // in V0 and compared with the expected position word at -0x1064.
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, c.SP); }
                        c.RA = 0x800626E0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        CdPosToInt_spyro(c, m);
                        c.V1 = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        ta = c.V1;
                        c.V1 = c.V1 - 0x1064;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -0x1064, c.V1, ta); }
                        c.V1 = pm.ReadU32(c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1, c.V1); }
                        // On a mismatch, puts is passed the fixed address 0x80011FFC and the count
                        // is set to -1. The block read below still runs afterwards. On the
                        // bit-0-clear path it then lowers the count from -1 to -2.
                        if (c.V0 != c.V1) {
                            c.A0 = 0x80010000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                            ta = c.A0;
                            c.A0 = c.A0 + 0x1FFC;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 0x1FFC, c.A0, ta); }
                            c.RA = 0x80062708;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            puts(c, m);
                            c.V0 = 0xFFFFFFFF;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            c.At = 0x80070000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                            pm.WriteU32(c.At - 0x1070, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 0x1070, c.V0); }
                        }
                    }
                    // The block read always passes the destination pointer at -0x107C and the size
                    // word at -0x1074, whether or not the header was checked.
                    c.V0 = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    ta = c.V0;
                    c.V0 = c.V0 - 0x1054;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -0x1054, c.V0, ta); }
                    c.V0 = pm.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                    ta = c.V0;
                    c.V0 = c.V0 & 0x1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0x1, c.V0, ta); }
                    // When flags bit 0 is set, only CdGetSector2_spyro runs. The pointer, count
                    // and position are not changed on this path.
                    if (c.V0 != 0) {
                        c.A0 = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                        c.A0 = pm.ReadU32(c.A0 - 0x107C);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 0x107C, c.A0); }
                        c.A1 = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                        c.A1 = pm.ReadU32(c.A1 - 0x1074);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 - 0x1074, c.A1); }
                        c.RA = 0x80062748;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        CdGetSector2_spyro(c, m);
                    }
                    else {
                        c.A0 = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                        c.A0 = pm.ReadU32(c.A0 - 0x107C);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 0x107C, c.A0); }
                        c.A1 = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                        c.A1 = pm.ReadU32(c.A1 - 0x1074);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 - 0x1074, c.A1); }
                        c.RA = 0x80062768;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // When flags bit 0 is clear, the block is read with CdGetSector_spyro, and
                        // then the pointer, count and position are updated.
                        CdGetSector_spyro(c, m);
                        c.V0 = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V0 = pm.ReadU32(c.V0 - 0x1074);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x1074, c.V0); }
                        c.V1 = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        c.V1 = pm.ReadU32(c.V1 - 0x107C);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 0x107C, c.V1); }
                        // The pointer moves forward by the size word times 4 bytes. For example, a
                        // size of 0x200 advances it by 0x800, so 0x80100000 becomes 0x80100800.
                        ta = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, ta); }
                        ta = c.V1;
                        c.V1 = c.V1 + c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, ta, c.V0); }
                        c.At = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                        pm.WriteU32(c.At - 0x107C, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.At - 0x107C, c.V1); }
                        c.V0 = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V0 = pm.ReadU32(c.V0 - 0x1070);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x1070, c.V0); }
                        ta = c.V0;
                        // One block is counted off. For example, a count of 1 becomes 0, and a
                        // zero count lets this same call reach the finishing steps below.
                        c.V0 = c.V0 - 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, ta); }
                        c.At = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                        pm.WriteU32(c.At - 0x1070, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 0x1070, c.V0); }
                        c.V0 = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V0 = pm.ReadU32(c.V0 - 0x1070);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x1070, c.V0); }
                        c.V0 = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V0 = pm.ReadU32(c.V0 - 0x1064);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x1064, c.V0); }
                        ta = c.V0;
                        // The expected position goes up by one, so the next header check expects
                        // the following value from CdPosToInt_spyro.
                        c.V0 = c.V0 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, ta); }
                        c.At = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                        pm.WriteU32(c.At - 0x1064, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 0x1064, c.V0); }
                        c.V0 = 0x80070000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V0 = pm.ReadU32(c.V0 - 0x1064);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x1064, c.V0); }
                    }
                }
            }
            // Whatever path was taken, VSync_spyro(-1) is called and its result is stored at
            // -0x106C.
            c.A0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 0x800627E0;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            VSync_spyro(c, m);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            pm.WriteU32(c.At - 0x106C, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 0x106C, c.V0); }
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = pm.ReadU32(c.V0 - 0x1070);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x1070, c.V0); }
            // A negative count leads to func_80062A00(1). This covers a cancel, a header mismatch,
            // or a count already below zero on entry.
            if ((int)(c.V0) < 0) {
                c.A0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 0x80062804;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80062A00(c, m);
            }
            c.A0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 0x8006280C;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // This is the timeout test. The word at -0x1068 plus 1200 is compared, signed, with a
            // new VSync_spyro(-1) result. For example, with 5000 stored, a result of 6201 passes
            // the limit of 6200 and sets the count to -1, but a result of exactly 6200 does not.
            VSync_spyro(c, m);
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = pm.ReadU32(c.V1 - 0x1068);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 0x1068, c.V1); }
            ta = c.V1;
            c.V1 = c.V1 + 0x4B0;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 0x4B0, c.V1, ta); }
            ta = c.V1;
            c.V1 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, ta, c.V0); }
            if (c.V1 == 0) {
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            else {
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                pm.WriteU32(c.At - 0x1070, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 0x1070, c.V0); }
            }
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = pm.ReadU32(c.V0 - 0x1070);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x1070, c.V0); }
            // The sequence finishes at once when the count is 0. Otherwise VSync_spyro(-1) is
            // called a third time and the same 1200 test is repeated, and finish stays true only
            // if that limit has passed. A positive or negative count that is within the limit
            // leaves everything unchanged until the next call.
            bool finish = true;
            if (c.V0 != 0) {
                c.A0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 0x8006284C;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                VSync_spyro(c, m);
                c.V1 = 0x80070000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V1 = pm.ReadU32(c.V1 - 0x1068);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 0x1068, c.V1); }
                ta = c.V1;
                c.V1 = c.V1 + 0x4B0;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 0x4B0, c.V1, ta); }
                ta = c.V1;
                c.V1 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, ta, c.V0); }
                finish = c.V1 != 0;
            }
            if (finish) {
                // The words at -0x1060 and -0x105C are passed to CdSyncCallback_spyro and
                // CdReadyCallback_spyro, in that order.
                c.A0 = 0x80070000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                c.A0 = pm.ReadU32(c.A0 - 0x1060);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 0x1060, c.A0); }
                c.RA = 0x80062878;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CdSyncCallback_spyro(c, m);
                c.A0 = 0x80070000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                c.A0 = pm.ReadU32(c.A0 - 0x105C);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 0x105C, c.A0); }
                c.RA = 0x80062888;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CdReadyCallback_spyro(c, m);
                c.V0 = 0x80070000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = pm.ReadU32(c.V0 - 0x1054);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x1054, c.V0); }
                ta = c.V0;
                c.V0 = c.V0 & 0x1;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0x1, c.V0, ta); }
                // If flags bit 0 is set, the word at -0x1058 also goes to CdDataCallback_spyro.
                if (c.V0 == 0) {
                    c.A0 = 9;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                }
                else {
                    c.A0 = 9;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    c.A0 = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    c.A0 = pm.ReadU32(c.A0 - 0x1058);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 0x1058, c.A0); }
                    c.RA = 0x800628B0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    CdDataCallback_spyro(c, m);
                    // A0 is set to 9 again here because the CdDataCallback_spyro call just above
                    // took the word at -0x1058 in A0.
                    c.A0 = 9;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                }
                // CdControlF_spyro is called with 9 and 0 on both flag paths.
                c.A1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                c.RA = 0x800628BC;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CdControlF_spyro(c, m);
                c.V1 = 0x80070000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                // The word at -0x1088 is used as the address of a function to call. A value of
                // zero skips the call.
                c.V1 = pm.ReadU32(c.V1 - 0x1088);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 0x1088, c.V1); }
                if (c.V1 != 0) {
                    c.V0 = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = pm.ReadU32(c.V0 - 0x1070);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x1070, c.V0); }
                    // The status code in A0 is 5 when the count is non-zero, which happens after a
                    // cancel, a mismatch or a timeout. It is 2 when the count reached exactly 0.
                    if (c.V0 != 0) {
                        c.A0 = 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    }
                    else {
                        c.A0 = 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        c.A0 = 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    }
                    // The function also receives the second argument that this method got, kept in
                    // S0 since entry.
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                    c.RA = 0x800628F0;
                    // The Dispatcher calls the code at the address in V1 with the current CPU
                    // context. RA has been set to the address it returns to.
                    Dispatcher.Call(c, m, c.V1);
                }
            }
            // This restores RA and S0 from the frame and frees the 40 bytes, undoing the setup at
            // entry.
            c.RA = pm.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 36, c.RA); }
            c.S0 = pm.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32, c.S0); }
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, rt = c.SP - 40); }
        }
    }
}
