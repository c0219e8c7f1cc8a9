/*
 * Updates a few global words on each call and, when a down-counter reaches zero, runs a sequence
 * of CD helper calls. Base is the constant loaded into V0, V1 and At. Four times the word at
 * base-7824 is added to the word at base-7832, the word at base-7820 is decremented and the word
 * at base-7808 is incremented. If the decremented counter is nonzero, the routine only saves and
 * restores RA in a 24-byte stack frame. At zero it calls CdSyncCallback_main,
 * CdReadyCallback_main, possibly CdDataCallback_main and then CdControlF_main, and ends with an
 * indirect call through a stored function word when that word is nonzero.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;


namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80047A94(CpuContext c, IMemory m){
            // The cast gives typed word reads and writes; an IMemory that is not a PSMemory throws
            // InvalidCastException here.
            PSMemory M = (PSMemory)m;
            c.V0 = 2147876864u;
            // When CpuTracking is on, each operation is mirrored to PgxpCpu with the MIPS register
            // number and the values involved, so tracking follows every register write. The
            // numbers used are 1 for At, 2 for V0, 3 for V1, 4 for A0, 5 for A1, 29 for SP and 31
            // for RA.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x00000002, c.V0);
            c.V0 = M.ReadU32(c.V0 - 7824u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x00000002, c.V0 - 7824u, c.V0);
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x00000003, c.V1);
            c.V1 = M.ReadU32(c.V1 - 7832u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x00000003, c.V1 - 7832u, c.V1);
            UInt32 shiftSource = c.V0;
            // Shifting left by two multiplies the word at base-7824 by four before the add. With 3
            // there and 100 at base-7832, the stored result is 112, and the sum wraps modulo 2^32.
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(0x00000002, 0x00000002, 2, c.V0, shiftSource);
            UInt32 addLeft = c.V1;
            UInt32 addRight = c.V0;
            c.V1 = addLeft + addRight;
            if (Pgxp.CpuTracking) PgxpCpu.Add(0x00000003, 0x00000003, 0x00000002, c.V1, addLeft, addRight);
            c.At = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x00000001, c.At);
            M.WriteU32(c.At - 7832u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x00000003, c.At - 7832u, c.V1);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x00000002, c.V0);
            c.V0 = M.ReadU32(c.V0 - 7820u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x00000002, c.V0 - 7820u, c.V0);
            UInt32 decrementSource = c.V0;
            // The subtraction is unsigned. A counter of 1 becomes 0 and takes the zero path below,
            // while a counter of 0 wraps to 0xFFFFFFFF and takes the early-return path.
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x00000002, 0x00000002, -1, c.V0, decrementSource);
            c.At = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x00000001, c.At);
            M.WriteU32(c.At - 7820u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x00000002, c.At - 7820u, c.V0);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x00000002, c.V0);
            c.V0 = M.ReadU32(c.V0 - 7820u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x00000002, c.V0 - 7820u, c.V0);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x00000002, c.V0);
            c.V0 = M.ReadU32(c.V0 - 7808u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x00000002, c.V0 - 7808u, c.V0);
            UInt32 incrementSource = c.V0;
            // The word at base-7808 goes up by one on every call, whichever path follows.
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x00000002, 0x00000002, 1, c.V0, incrementSource);
            c.At = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x00000001, c.At);
            M.WriteU32(c.At - 7808u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x00000002, c.At - 7808u, c.V0);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x00000002, c.V0);
            c.V0 = M.ReadU32(c.V0 - 7808u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x00000002, c.V0 - 7808u, c.V0);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x00000002, c.V0);
            // V0 is reloaded from memory, so the branch tests the decremented value just stored at
            // base-7820.
            c.V0 = M.ReadU32(c.V0 - 7820u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x00000002, c.V0 - 7820u, c.V0);
            UInt32 stackBefore = c.SP;
            // The frame is reserved before the branch, so both paths save RA at SP+16 and the
            // shared epilogue restores it from the same slot.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x0000001D, 0x0000001D, -24, c.SP, stackBefore);
            if (c.V0 != 0){
                {
                    M.WriteU32((c.SP + 16), c.RA);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0x0000001F, c.SP + 16, c.RA);
                }
            }
            else {
                {
                    M.WriteU32((c.SP + 16), c.RA);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0x0000001F, c.SP + 16, c.RA);
                    c.A0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x00000004, c.A0);
                    c.A0 = M.ReadU32(c.A0 - 7804u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x00000004, c.A0 - 7804u, c.A0);
                    // RA is set to the address the MIPS call would return to, so a callee that
                    // reads or saves RA sees the expected value.
                    c.RA = 2147777304u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x0000001F, c.RA);
                    CdSyncCallback_main(c, m);
                    c.A0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x00000004, c.A0);
                    c.A0 = M.ReadU32(c.A0 - 7800u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x00000004, c.A0 - 7800u, c.A0);
                    c.RA = 2147777320u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x0000001F, c.RA);
                    CdReadyCallback_main(c, m);
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x00000002, c.V0);
                    c.V0 = M.ReadU32(c.V0 - 7792u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x00000002, c.V0 - 7792u, c.V0);
                    UInt32 maskSource = c.V0;
                    c.V0 = c.V0 & 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(0x00000002, 0x00000002, 1, c.V0, maskSource);
                    // Only bit 0 of the word at base-7792 decides whether CdDataCallback_main
                    // runs; higher bits are ignored.
                    if (c.V0 != 0){
                        {
                            c.A0 = 9u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(0x00000004, c.A0);
                            c.A0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x00000004, c.A0);
                            c.A0 = M.ReadU32(c.A0 - 7796u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x00000004, c.A0 - 7796u, c.A0);
                            c.RA = 2147777360u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(0x0000001F, c.RA);
                            CdDataCallback_main(c, m);
                        }
                    }
                    // CdControlF_main is called on the zero path regardless of the flag bit, with
                    // A0 = 9 and A1 = 0.
                    c.A0 = 9u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x00000004, c.A0);
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(0x00000005, 0, c.A1);
                    c.RA = 2147777372u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x0000001F, c.RA);
                    CdControlF_main(c, m);
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x00000002, c.V0);
                    c.V0 = M.ReadU32(c.V0 - 7844u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x00000002, c.V0 - 7844u, c.V0);
                    // A zero word at base-7844 means there is no function to call, so the indirect
                    // call is skipped.
                    if (c.V0 != 0){
                        {
                            c.A1 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x00000005, c.A1);
                            c.A1 = M.ReadU32(c.A1 - 7788u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x00000005, c.A1 - 7788u, c.A1);
                            c.A0 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(0x00000004, c.A0);
                            c.RA = 2147777408u;
                            // Dispatcher.Call finds the target from the address in V0 and runs it
                            // with A0 = 2 and A1 set to the word at base-7788.
                            Dispatcher.Call(c, m, c.V0);
                        }
                    }
                }
            }
            // RA is reloaded after the callees, which may have overwritten it, and SP goes back to
            // its entry value, so the caller gets both unchanged.
            c.RA = M.ReadU32((c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x0000001F, c.SP + 16, c.RA);
            UInt32 stackRestore = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x0000001D, 0x0000001D, 24, c.SP, stackRestore);
            return;
        }

    }
}
