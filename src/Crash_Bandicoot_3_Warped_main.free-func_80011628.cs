/*
 * Provides a small heap layer and one startup routine, working on a MIPS-style register context
 * and emulated memory. free sets bit 0 of the word four bytes before a block. realloc and calloc
 * build on malloc and other routines, and func_80011628 runs a fixed sequence of calls. Arguments
 * arrive in A0 and A1 and results leave in V0; each method that calls others first carves a stack
 * frame in emulated memory to save RA and the S registers it uses, restoring them before it
 * returns. With Pgxp.CpuTracking on, each step is echoed to PgxpCpu using MIPS register indices (2
 * V0, 4–6 A0–A2, 16–18 S0–S2, 29 SP, 31 RA).
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        /// <summary>
        /// Does a read-modify-write of the header word at A0-4: for A0 = 0x1000 it ORs 1 into the
        /// word at 0xFFC. V0 is left holding the updated header rather than a meaningful result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void free(CpuContext c, IMemory m) {
            var psm = (PSMemory)m;
            c.V0 = psm.ReadU32(c.A0 - 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.A0 - 4, c.V0);
            // Keeps the pre-OR value so the tracker can relate the old and new contents of
            // register 2.
            uint __v = c.V0;
            c.V0 = c.V0 | 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(2, 2, 1, c.V0, __v);
            psm.WriteU32(c.A0 - 4, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.A0 - 4, c.V0);
        }
        /// <summary>
        /// Resizes the block in A0 to the size in A1. A null pointer goes to malloc; a nonzero size
        /// first tries func_80011110 and falls back to malloc, a copy step and free; a zero size
        /// passes the pointer to free.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void realloc(CpuContext c, IMemory m) {
            var psm = (PSMemory)m;
            uint __v = c.SP;
            // Builds a 32-byte frame where offsets 16, 20, 24 and 28 hold S0, S1, S2 and RA. The S
            // registers keep the pointer, result and size across the nested calls, so their
            // caller's values must be saved here.
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, -32, c.SP, __v);
            psm.WriteU32(c.SP+28, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 28, c.RA);
            psm.WriteU32(c.SP+24, c.S2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(18, c.SP + 24, c.S2);
            psm.WriteU32(c.SP+20, c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(17, c.SP + 20, c.S1);
            psm.WriteU32(c.SP+16, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S2 = c.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(18, 4, c.S2);
            // S0 takes the requested size on both paths, so the size is available whichever case
            // follows.
            if (((c.S2) != 0u)) {
                c.S0 = c.A1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(16, 5, c.S0);
                goto L_Blez_00017;
            }
            else {
                c.S0 = c.A1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(16, 5, c.S0);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147554664;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // The malloc result is kept in S1 and returned through L_80011380.
            Crash_Bandicoot_3_Warped_main.malloc(c, m);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(17, 2, c.S1);
            goto L_80011380;
            L_Blez_00017:
            if (((c.S0) != 0u)) {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 18, c.A0);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 16, c.A1);
                c.RA = 2147554688;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // Called with the old pointer in A0 and the size in A1; a nonzero result is
                // returned as is, with no new allocation.
                Crash_Bandicoot_3_Warped_main.func_80011110(c, m);
                c.S1 = c.V0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(17, 2, c.S1);
                if (((c.S1) != 0u)) {
                    c.V0 = c.S1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(2, 17, c.V0);
                }
                else {
                    c.V0 = c.S1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(2, 17, c.V0);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2147554708;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    // Fallback when func_80011110 returned 0: a fresh block of the requested size
                    // is requested.
                    Crash_Bandicoot_3_Warped_main.malloc(c, m);
                    c.S1 = c.V0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(17, 2, c.S1);
                    // On success func_800480D0 receives the old block, the new block and the size,
                    // then the old block goes to free and the new block is returned.
                    if (((c.S1) != 0u)) {
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(5, 17, c.A1);
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(4, 18, c.A0);
                        c.A2 = c.S0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(6, 16, c.A2);
                        c.RA = 2147554732;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        Crash_Bandicoot_3_Warped_main.func_800480D0(c, m);
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(4, 18, c.A0);
                        c.RA = 2147554740;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        Crash_Bandicoot_3_Warped_main.free(c, m);
                        goto L_80011380;
                    }
                    else {
                        // When malloc also fails, 0 is returned, and the old block is not passed
                        // to free on this path.
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(5, 17, c.A1);
                        goto L_80011380;
                    }
                }
                goto L_800113DC;
            }
            // Non-null pointer with size 0: the block is handed to free.
            c.A0 = c.S2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 18, c.A0);
            c.RA = 2147554740;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            Crash_Bandicoot_3_Warped_main.free(c, m);
            L_80011380:
            c.V0 = c.S1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(2, 17, c.V0);
            // The epilogue reloads the saved registers before SP is raised, because every load is
            // addressed relative to SP.
            L_800113DC:
            c.RA = psm.ReadU32(c.SP+28);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = psm.ReadU32(c.SP+24);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = psm.ReadU32(c.SP+20);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = psm.ReadU32(c.SP+16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint __v1 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 32, c.SP, __v1);
        }
        /// <summary>
        /// Allocates count A0 times size A1 through malloc, hands a successful block and its size
        /// to func_800480E0, and returns the block or 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void calloc(CpuContext c, IMemory m) {
            var psm = (PSMemory)m;
            uint __v0, __v1; long __vl;
            // Signed 32x32 multiply into a 64-bit HI:LO pair, of which only LO is used. A0 = 4 and
            // A1 = 16 give 64; A0 = A1 = 0x10000 give LO 0 and HI 1, so malloc is asked for 0
            // bytes.
            __vl = (long)unchecked((int)(__v1 = c.A1)) * unchecked((int)(__v0 = c.A0)); c.LO = (uint)__vl; c.HI = (uint)(__vl >> 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(5, 4, c.HI, c.LO, __v1, __v0, true);
            uint __v2 = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, -32, c.SP, __v2);
            // S1 must be stored before it is overwritten with the product below.
            psm.WriteU32(c.SP+20, c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(17, c.S1, c.LO);
            psm.WriteU32(c.SP+24, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 24, c.RA);
            psm.WriteU32(c.SP+16, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2147554804;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            Crash_Bandicoot_3_Warped_main.malloc(c, m);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(16, 2, c.S0);
            // A null result from malloc returns 0 directly, and func_800480E0 is not called.
            if (((c.S0) == 0u)) {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 16, c.A0);
                goto L_Blez_0001F;
            }
            else {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 16, c.A0);
            }
            c.A1 = c.S1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 17, c.A1);
            c.RA = 2147554824;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // Receives the new block in A0 and the byte count in A1; the block, still in S0,
            // becomes the return value.
            Crash_Bandicoot_3_Warped_main.func_800480E0(c, m);
            c.V0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(2, 16, c.V0);
            goto L_800116B8;
            L_Blez_0001F:
            c.V0 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(2, 0, c.V0);
            L_800116B8:
            c.RA = psm.ReadU32(c.SP+24);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = psm.ReadU32(c.SP+20);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = psm.ReadU32(c.SP+16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint __v3 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 32, c.SP, __v3);
        }
        /// <summary>
        /// Runs __main_main, sets a global flag word to 1, then calls func_800154AC, func_8001166C
        /// with argument 60 and func_80015658, and finally returns 0. It needs only a 24-byte frame
        /// because RA is the only register it must preserve.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011628(CpuContext c, IMemory m) {
            var psm = (PSMemory)m;
            uint __v1 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, -24, c.SP, __v1);
            psm.WriteU32(c.SP+16, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.RA = 2147554872;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            __main_main(c, m);
            c.V0 = 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // At holds the upper part of a fixed global address; the value 1 is stored at offset
            // 2212 after __main_main returns and before func_800154AC runs.
            c.At = 2147876864;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(1, c.At);
            psm.WriteU32(c.At+2212, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.At + 2212, c.V0);
            c.RA = 2147554892;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            Crash_Bandicoot_3_Warped_main.func_800154AC(c, m);
            // The only argument passed in this sequence is 60, in A0, for func_8001166C.
            c.A0 = 60;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(4, c.A0);
            c.RA = 2147554900;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            Crash_Bandicoot_3_Warped_main.func_8001166C(c, m);
            c.RA = 2147554908;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            Crash_Bandicoot_3_Warped_main.func_80015658(c, m);
            // RA is restored from the frame and V0 is cleared, so this routine always reports 0 to
            // its caller.
            c.RA = psm.ReadU32(c.SP+16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 16, c.RA);
            c.V0 = 0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(2, 0, c.V0);
            uint __v2 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 24, c.SP, __v2);
        }
    }
}
