/*
 * Three routines share one CPU register context and emulated memory. Each carves a stack frame
 * from SP for its return address, and for S0 where it uses that register, and restores them before
 * returning. The first polls interrupts and calls helpers in a loop until a signed status word
 * goes negative. The second looks up a 12-byte table entry by index and, when two flags and a
 * CdSync result allow, converts its masked first word to a position and passes it to CdControlF.
 * The third folds CdReadSync and CdDataSync results into one status, and every operation is
 * mirrored to the PGXP tracker only while CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012EAC(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint prevSp = c.SP;
            // The 24-byte frame holds only the caller's RA at SP+16, which is reloaded just before
            // SP is restored at the end.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) Addi(29, 29, -24, c.SP, prevSp);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) Lui(2, c.V0);
            uint prevV0 = c.V0;
            // V0 becomes 2147876864 + 4144 = 2147881008, the shared base for the offsets 2600 and
            // 2624 used next.
            c.V0 = c.V0 + 4144u;
            if (Pgxp.CpuTracking) Addi(2, 2, 4144, c.V0, prevV0);
            mem.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) Sw(31, c.SP + 16u, c.RA);
            c.A0 = mem.ReadU32(c.V0 + 2600u);
            if (Pgxp.CpuTracking) Lw(4, c.V0 + 2600u, c.A0);
            c.V1 = 1u;
            if (Pgxp.CpuTracking) Const(3, c.V1);
            // Both branches store 1 at base+2624 first. A zero word at base+2600 only skips the
            // direct loop entry and jumps to the status check at L1, which can still send control
            // into the loop.
            if (c.A0 == 0u) {
                mem.WriteU32(c.V0 + 2624u, c.V1);
                if (Pgxp.CpuTracking) Sw(3, c.V0 + 2624u, c.V1);
                goto L1;
            }
            mem.WriteU32(c.V0 + 2624u, c.V1);
            if (Pgxp.CpuTracking) Sw(3, c.V0 + 2624u, c.V1);
            L0:
            Interrupts.Poll(c, m);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) Lui(2, c.V0);
            uint prevA0;
            while (true) {
                // Interrupts are polled on every pass so that memory the loop reads, which may
                // change outside this code, can change between checks.
                Interrupts.Poll(c, m);
                c.A0 = mem.ReadU32(c.V0 + 23900u);
                if (Pgxp.CpuTracking) Lw(4, c.V0 + 23900u, c.A0);
                if (c.A0 == 0u) {
                    c.V0 = 4294967295u;
                    if (Pgxp.CpuTracking) Const(2, c.V0);
                } else {
                    c.V0 = 4294967295u;
                    if (Pgxp.CpuTracking) Const(2, c.V0);
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking) Lui(3, c.V1);
                    // The halfword is sign-extended, so a stored 0xFFFF becomes 4294967295 and
                    // equals V0, which skips the call to func_80035078.
                    c.V1 = (uint)(short)mem.ReadU16(c.V1 + 2844u);
                    if (Pgxp.CpuTracking) Lh(3, c.V1 + 2844u, c.V1);
                    if (c.V1 != c.V0) {
                        // The argument is the word at offset 16 of the object found at base+23900,
                        // plus 740. This path is reached only when that pointer is nonzero.
                        c.A0 = mem.ReadU32(c.A0 + 16u);
                        if (Pgxp.CpuTracking) Lw(4, c.A0 + 16u, c.A0);
                        prevA0 = c.A0;
                        c.A0 = c.A0 + 740u;
                        if (Pgxp.CpuTracking) Addi(4, 4, 740, c.A0, prevA0);
                        c.RA = 2147561216u;
                        if (Pgxp.CpuTracking) Const(31, c.RA);
                        func_80035078(c, m);
                    }
                }
                // func_80012CBC is called on every pass with A0 = -1, whatever happened with the
                // pointer above.
                c.A0 = 4294967295u;
                if (Pgxp.CpuTracking) Const(4, c.A0);
                c.RA = 2147561224u;
                if (Pgxp.CpuTracking) Const(31, c.RA);
                func_80012CBC(c, m);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 28164u);
                if (Pgxp.CpuTracking) Lw(2, c.V0 - 28164u, c.V0);
                // The status word is tested as a signed value. Negative skips the comparison, and
                // zero or positive compares two words to decide whether to call func_80016634 with
                // 1.
                if ((int)c.V0 < 0) {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) Lui(2, c.V0);
                } else {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) Lui(2, c.V0);
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 + 6780u);
                    if (Pgxp.CpuTracking) Lw(2, c.V0 + 6780u, c.V0);
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking) Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 + 2280u);
                    if (Pgxp.CpuTracking) Lw(3, c.V1 + 2280u, c.V1);
                    // The word at offset 28 of the object pointed to from base+6780 is compared
                    // against the word at base+2280, and func_80016634 runs only when they differ.
                    c.V0 = mem.ReadU32(c.V0 + 28u);
                    if (Pgxp.CpuTracking) Lw(2, c.V0 + 28u, c.V0);
                    if (c.V1 == c.V0) {
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking) Lui(2, c.V0);
                    } else {
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking) Lui(2, c.V0);
                        c.A0 = 1u;
                        if (Pgxp.CpuTracking) Const(4, c.A0);
                        c.RA = 2147561284u;
                        if (Pgxp.CpuTracking) Const(31, c.RA);
                        func_80016634(c, m);
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking) Lui(2, c.V0);
                    }
                }
                // Every branch above leaves V0 at 2147876864, so this read always uses the same
                // flag address, base+6744.
                c.V0 = mem.ReadU32(c.V0 + 6744u);
                if (Pgxp.CpuTracking) Lw(2, c.V0 + 6744u, c.V0);
                // Leaving the inner loop needs a zero flag at 6744, and L1 then rechecks the
                // status word. The routine therefore returns only when that flag is 0 and the
                // status read at L1 is negative, for example flag 0 with status -1; flag 0 with
                // status 5 loops again.
                if (c.V0 == 0u) break;
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) Lui(2, c.V0);
            }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) Lui(2, c.V0);
            L1:
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 28164u);
            if (Pgxp.CpuTracking) Lw(2, c.V0 - 28164u, c.V0);
            // A status of zero or above restarts the polling loop through L0.
            if ((int)c.V0 >= 0) goto L0;
            c.RA = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) Lw(31, c.SP + 16u, c.RA);
            uint prevSpEnd = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) Addi(29, 29, 24, c.SP, prevSpEnd);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012F7C(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // A zero word at GP+44 skips every call, and so does a nonzero word at 2147876864+6748
            // below; in both cases only the frame is built and undone.
            c.V0 = mem.ReadU32(c.GP + 44u);
            if (Pgxp.CpuTracking) Lw(2, c.GP + 44u, c.V0);
            uint prevSp = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) Addi(29, 29, -32, c.SP, prevSp);
            mem.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) Sw(16, c.SP + 24u, c.S0);
            // The caller's A0 index is moved into S0 so that it survives the CdSync call; the old
            // S0 is saved at SP+24 first.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) Move(16, 4, c.S0);
            uint prevA2, prevV1, prevS0, addLeft, addRight, prevShift, sumLeft, sumRight, argSp, andLeft, andRight, argSp2;
            if (c.V0 == 0u) {
                mem.WriteU32(c.SP + 28u, c.RA);
                if (Pgxp.CpuTracking) Sw(31, c.SP + 28u, c.RA);
            } else {
                mem.WriteU32(c.SP + 28u, c.RA);
                if (Pgxp.CpuTracking) Sw(31, c.SP + 28u, c.RA);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 6748u);
                if (Pgxp.CpuTracking) Lw(2, c.V0 + 6748u, c.V0);
                if (c.V0 != 0u) {
                    c.A0 = 1u;
                    if (Pgxp.CpuTracking) Const(4, c.A0);
                } else {
                    c.A0 = 1u;
                    if (Pgxp.CpuTracking) Const(4, c.A0);
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) Move(5, 0, c.A1);
                    c.RA = 2147561392u;
                    if (Pgxp.CpuTracking) Const(31, c.RA);
                    // CdSync is called with A0 = 1 and A1 = 0. Only a zero result continues to the
                    // table lookup.
                    CdSync_main(c, m);
                    if (c.V0 != 0u) {
                        c.A2 = 8323072u;
                        if (Pgxp.CpuTracking) Lui(6, c.A2);
                    } else {
                        c.A2 = 8323072u;
                        if (Pgxp.CpuTracking) Lui(6, c.A2);
                        prevA2 = c.A2;
                        // 8323072 | 65535 = 8388607, so the later AND keeps only the low 23 bits
                        // of the table word.
                        c.A2 = c.A2 | 65535u;
                        if (Pgxp.CpuTracking) Ori(6, 6, 65535, c.A2, prevA2);
                        c.V1 = 2147942400u;
                        if (Pgxp.CpuTracking) Lui(3, c.V1);
                        prevV1 = c.V1;
                        c.V1 = c.V1 - 15144u;
                        if (Pgxp.CpuTracking) Addi(3, 3, -15144, c.V1, prevV1);
                        prevS0 = c.S0;
                        // The index is scaled by 12 as (S0*2 + S0)*4. For S0 = 3 this gives 6,
                        // then 9, then 36, so the read is at 2147942400 - 15144 + 36 = 2147927292.
                        c.V0 = c.S0 << 1;
                        if (Pgxp.CpuTracking) Sll(2, 16, 1, c.V0, prevS0);
                        addLeft = c.V0;
                        addRight = c.S0;
                        c.V0 = addLeft + addRight;
                        if (Pgxp.CpuTracking) Add(2, 2, 16, c.V0, addLeft, addRight);
                        prevShift = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) Sll(2, 2, 2, c.V0, prevShift);
                        sumLeft = c.V0;
                        sumRight = c.V1;
                        c.V0 = sumLeft + sumRight;
                        if (Pgxp.CpuTracking) Add(2, 2, 3, c.V0, sumLeft, sumRight);
                        c.A0 = mem.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) Lw(4, c.V0, c.A0);
                        argSp = c.SP;
                        // SP+16 lies inside this frame. CdIntToPos fills it, and the same address
                        // is passed to CdControlF, so the frame must stay allocated until both
                        // calls return.
                        c.A1 = c.SP + 16u;
                        if (Pgxp.CpuTracking) Addi(5, 29, 16, c.A1, argSp);
                        andLeft = c.A0;
                        andRight = c.A2;
                        c.A0 = andLeft & andRight;
                        if (Pgxp.CpuTracking) Bitwise(4, 4, 6, c.A0, andLeft, andRight);
                        c.RA = 2147561444u;
                        if (Pgxp.CpuTracking) Const(31, c.RA);
                        CdIntToPos_main(c, m);
                        // CdControlF receives command 21 and the position buffer that CdIntToPos
                        // just filled.
                        c.A0 = 21u;
                        if (Pgxp.CpuTracking) Const(4, c.A0);
                        argSp2 = c.SP;
                        c.A1 = c.SP + 16u;
                        if (Pgxp.CpuTracking) Addi(5, 29, 16, c.A1, argSp2);
                        c.RA = 2147561456u;
                        if (Pgxp.CpuTracking) Const(31, c.RA);
                        CdControlF_main(c, m);
                    }
                }
            }
            // RA and S0 are restored on every path, including the early exits that made no calls.
            c.RA = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) Lw(31, c.SP + 28u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) Lw(16, c.SP + 24u, c.S0);
            uint prevSpEnd = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) Addi(29, 29, 32, c.SP, prevSpEnd);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013000(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint prevSp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) Addi(29, 29, -24, c.SP, prevSp);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) Sw(16, c.SP + 16u, c.S0);
            uint prevA0 = c.A0;
            // S0 becomes 1 when A0 is 0, otherwise 0. It is kept in S0 so that CdDataSync gets the
            // same mode after CdReadSync returns.
            c.S0 = (uint)(c.A0 < 1u ? 1 : 0);
            if (Pgxp.CpuTracking) Sltiu(16, 4, 1, c.S0, prevA0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) Move(4, 16, c.A0);
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) Sw(31, c.SP + 20u, c.RA);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) Move(5, 0, c.A1);
            c.RA = 2147561500u;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            // CdReadSync gets the computed mode and A1 = 0, and its signed result picks the
            // outcome.
            CdReadSync_main(c, m);
            uint prevV0, prevV0Neg;
            if ((int)c.V0 >= 0) {
                // A positive CdReadSync result returns 0 at once.
                if (c.V0 != 0u) {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) Move(2, 0, c.V0);
                    goto L0;
                }
                c.V0 = 0u;
                if (Pgxp.CpuTracking) Move(2, 0, c.V0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) Move(4, 16, c.A0);
                c.RA = 2147561524u;
                if (Pgxp.CpuTracking) Const(31, c.RA);
                // CdDataSync is reached only when CdReadSync returned exactly 0.
                CdDataSync_main(c, m);
                if ((int)c.V0 >= 0) {
                    prevV0 = c.V0;
                    // A non-negative CdDataSync result returns 1 when it is 0 and 0 otherwise. For
                    // example, 0 gives 1 and 2 gives 0.
                    c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                    if (Pgxp.CpuTracking) Sltiu(2, 2, 1, c.V0, prevV0);
                    goto L0;
                }
                prevV0Neg = c.V0;
                c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                if (Pgxp.CpuTracking) Sltiu(2, 2, 1, c.V0, prevV0Neg);
            }
            // A negative result from either sync call falls through to here and returns
            // 4294967280, which is -16 read as signed. For example, CdReadSync returning -1 skips
            // CdDataSync and yields -16.
            c.V0 = 4294967280u;
            if (Pgxp.CpuTracking) Const(2, c.V0);
            L0:
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) Lw(31, c.SP + 20u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) Lw(16, c.SP + 16u, c.S0);
            uint prevSpEnd = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) Addi(29, 29, 24, c.SP, prevSpEnd);
        }
    }
}
