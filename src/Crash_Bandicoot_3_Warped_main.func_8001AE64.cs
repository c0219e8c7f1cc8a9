/*
 * Scans a table of 12-byte records, from the last record down to the first. The record count is
 * the word at GP+540. It acts only on records whose state word at offset 8 is 315 or 316 and,
 * unless A1 is 0xFFFFFFFF, equals A1. A state 316 record either gets a handle stored at offset 4
 * and its state cleared, or is removed when func_80019CE4 returns -254 or more. A state 315 record
 * may be passed to func_8001A844 and is then always removed. Removal at l0 shifts later records
 * down 12 bytes and decrements the count.
 */
#pragma warning disable CS0219, CS0162
namespace Recompiled {
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
public static partial class Crash_Bandicoot_3_Warped_main {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8001AE64(CpuContext c, IMemory m) {
    // m is cast to PSMemory at entry, so any other IMemory implementation throws here.
    PSMemory psm = (PSMemory)m;
    bool cond;
    uint old1;
    uint old0;
    old0 = c.SP;
    // The 48-byte frame holds S0 through S6 at offsets 16 to 40 and RA at 44; the epilogue reloads
    // them from the same slots.
    c.SP = c.SP - 48u;
    // When Pgxp.CpuTracking is on, each step is also reported to PgxpCpu with its register numbers
    // and prior values; these calls run only under that flag.
    if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, -48, c.SP, old0);}
    psm.WriteU32(c.SP + 40u, c.S6);
    if (Pgxp.CpuTracking) {PgxpCpu.Sw(22, c.SP + 40u, c.S6);}
    // A0 is parked in S6 and A1 in S5 because both survive the calls below, while A0 and A1 are
    // reused as call arguments.
    c.S6 = c.A0;
    if (Pgxp.CpuTracking) {PgxpCpu.Move(22, 4, c.S6);}
    psm.WriteU32(c.SP + 36u, c.S5);
    if (Pgxp.CpuTracking) {PgxpCpu.Sw(21, c.SP + 36u, c.S5);}
    c.S5 = c.A1;
    if (Pgxp.CpuTracking) {PgxpCpu.Move(21, 5, c.S5);}
    c.V0 = 65536u;
    if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
    old0 = c.V0;
    // V0 becomes 0x19000 (0x10000 | 0x9000), and V1 becomes 0x80068E98 (0x80070000 - 29032); they
    // feed the three stores before the scan.
    c.V0 = c.V0 | 36864u;
    if (Pgxp.CpuTracking) {PgxpCpu.Ori(2, 2, 36864, c.V0, old0);}
    c.V1 = 2147942400u;
    if (Pgxp.CpuTracking) {PgxpCpu.Lui(3, c.V1);}
    c.A0 = psm.ReadU32(c.GP + 540u);
    if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.GP + 540u, c.A0);}
    old1 = c.V1;
    c.V1 = c.V1 - 29032u;
    if (Pgxp.CpuTracking) {PgxpCpu.Addi(3, 3, -29032, c.V1, old1);}
    psm.WriteU32(c.SP + 44u, c.RA);
    if (Pgxp.CpuTracking) {PgxpCpu.Sw(31, c.SP + 44u, c.RA);}
    psm.WriteU32(c.SP + 32u, c.S4);
    if (Pgxp.CpuTracking) {PgxpCpu.Sw(20, c.SP + 32u, c.S4);}
    psm.WriteU32(c.SP + 28u, c.S3);
    if (Pgxp.CpuTracking) {PgxpCpu.Sw(19, c.SP + 28u, c.S3);}
    psm.WriteU32(c.SP + 24u, c.S2);
    if (Pgxp.CpuTracking) {PgxpCpu.Sw(18, c.SP + 24u, c.S2);}
    psm.WriteU32(c.SP + 20u, c.S1);
    if (Pgxp.CpuTracking) {PgxpCpu.Sw(17, c.SP + 20u, c.S1);}
    psm.WriteU32(c.SP + 16u, c.S0);
    if (Pgxp.CpuTracking) {PgxpCpu.Sw(16, c.SP + 16u, c.S0);}
    // The words at V1+888 and V1+896 are zeroed and V1+892 gets 0x19000; both branches below
    // repeat the +892 store, so all three happen even when the table is empty.
    psm.WriteU32(c.V1 + 888u, 0u);
    if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.V1 + 888u, 0u);}
    psm.WriteU32(c.V1 + 896u, 0u);
    if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.V1 + 896u, 0u);}
    old1 = c.A0;
    // S2 is the index of the last record; a count of zero or less makes it negative and skips the
    // whole scan.
    c.S2 = c.A0 - 1u;
    if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 4, -1, c.S2, old1);}
    if ((int)c.S2 < 0) {
        psm.WriteU32(c.V1 + 892u, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.V1 + 892u, c.V0);}
    } else {
        psm.WriteU32(c.V1 + 892u, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.V1 + 892u, c.V0);}
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
        old1 = c.V0;
        // S4 = 0x8006B688, a word table indexed by the middle 16 bits of a record's first word.
        c.S4 = c.V0 - 18808u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(20, 2, -18808, c.S4, old1);}
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
        old1 = c.V0;
        // S3 = 0x80067A38, the base of the 12-byte record array.
        c.S3 = c.V0 + 31288u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(19, 2, 31288, c.S3, old1);}
        old0 = c.S2;
        // S0 = S3 + 12*S2, built as ((S2<<1)+S2)<<2; for S2 = 4 this gives 8+4 = 12, then 48.
        c.V0 = c.S2 << 1;
        if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 18, 1, c.V0, old0);}
        old1 = c.V0;
        old0 = c.S2;
        c.V0 = old1 + old0;
        if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 18, c.V0, old1, old0);}
        old1 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, 2, c.V0, old1);}
        old1 = c.V0;
        old0 = c.S3;
        c.S0 = old1 + old0;
        if (Pgxp.CpuTracking) {PgxpCpu.Add(16, 2, 19, c.S0, old1, old0);}
        do {
            // Interrupts are polled once per pass so they are serviced while the scan runs.
            Interrupts.Poll(c, m);
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
            // An A1 of 0xFFFFFFFF matches any state; otherwise the state at +8 must equal A1, and
            // non-matching records go to l1 untouched.
            cond = c.S5 == c.V0;
            if (!cond) {
                c.V0 = psm.ReadU32(c.S0 + 8u);
                if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S0 + 8u, c.V0);}
                cond = c.S5 == c.V0;
            }
            if (!cond) {
                goto l1;
            }
            c.V1 = psm.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.S0 + 8u, c.V1);}
            c.V0 = 315u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
            // State 315 jumps past this block to the code after it, state 316 is handled here, and
            // any other state goes to l1.
            if (c.V1 == c.V0) {
                c.V0 = 316u;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
            } else {
                c.V0 = 316u;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
                if (c.V1 != c.V0) {
                    c.V0 = 16711680u;
                    if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
                    goto l1;
                }
                c.V0 = 16711680u;
                if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
                c.A0 = psm.ReadU32(c.S0);
                if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S0, c.A0);}
                old1 = c.V0;
                c.V0 = c.V0 | 65280u;
                if (Pgxp.CpuTracking) {PgxpCpu.Ori(2, 2, 65280, c.V0, old1);}
                old0 = c.A0;
                old1 = c.V0;
                // Keeping bits 8 to 23 and shifting right by 6 turns that 16-bit field into a word
                // offset. For example, 0x00012345 masks to 0x012300, and shifting gives 0x48C =
                // 0x123*4.
                c.S1 = old0 & old1;
                if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(17, 4, 2, c.S1, old0, old1);}
                old1 = c.S1;
                c.V0 = c.S1 >> 6;
                if (Pgxp.CpuTracking) {PgxpCpu.Srl(2, 17, 6, c.V0, old1);}
                old1 = c.V0;
                old0 = c.S4;
                c.V0 = old1 + old0;
                if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 20, c.V0, old1, old0);}
                c.V0 = psm.ReadU32(c.V0);
                if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0, c.V0);}
                old1 = c.V0;
                c.V0 = c.V0 & 1u;
                if (Pgxp.CpuTracking) {PgxpCpu.Andi(2, 2, 1, c.V0, old1);}
                // Only when bit 0 of the table word is clear is the handle built from the low
                // byte; otherwise it goes straight to the handle check at +4.
                cond = c.V0 == 0u;
                if (cond) {
                    old0 = c.A0;
                    c.A0 = c.A0 & 255u;
                    if (Pgxp.CpuTracking) {PgxpCpu.Andi(4, 4, 255, c.A0, old0);}
                    old0 = c.A0;
                    // Low bytes of 16 or more skip the two calls and fall to the handle check with
                    // the +4 word unchanged.
                    c.V0 = c.A0 < 16u ? 1u : 0u;
                    if (Pgxp.CpuTracking) {PgxpCpu.Sltiu(2, 4, 16, c.V0, old0);}
                    cond = c.V0 == 0u;
                    if (cond) {
                        c.A1 = 1u;
                        if (Pgxp.CpuTracking) {PgxpCpu.Const(5, c.A1);}
                    } else {
                        c.A1 = 1u;
                        if (Pgxp.CpuTracking) {PgxpCpu.Const(5, c.A1);}
                        old0 = c.A0;
                        // The first argument is (word at S6+16) + 404 + 4*lowbyte; a low byte of 3
                        // points 416 bytes past that base.
                        c.A0 = c.A0 << 2;
                        if (Pgxp.CpuTracking) {PgxpCpu.Sll(4, 4, 2, c.A0, old0);}
                        old0 = c.A0;
                        c.A0 = c.A0 + 404u;
                        if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 4, 404, c.A0, old0);}
                        c.V0 = psm.ReadU32(c.S6 + 16u);
                        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S6 + 16u, c.V0);}
                        c.A2 = 0u;
                        if (Pgxp.CpuTracking) {PgxpCpu.Move(6, 0, c.A2);}
                        old1 = c.V0;
                        old0 = c.A0;
                        c.A0 = old1 + old0;
                        if (Pgxp.CpuTracking) {PgxpCpu.Add(4, 2, 4, c.A0, old1, old0);}
                        // RA is set to the return address a MIPS jal would leave before each
                        // callee runs.
                        c.RA = 2147594076u;
                        if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                        func_800142B4(c, m);
                        // The second argument to func_80019CE4 is the byte at offset 3 of the
                        // record's first word, with func_800142B4's result as the first.
                        c.A1 = psm.ReadU8(c.S0 + 3u);
                        if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(5);}
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 2, c.A0);}
                        c.RA = 2147594088u;
                        if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                        func_80019CE4(c, m);
                        // The result is written to +4 before the test, so it stays in the record
                        // even when the record is then removed.
                        psm.WriteU32(c.S0 + 4u, c.V0);
                        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S0 + 4u, c.V0);}
                        old1 = c.V0;
                        // Results of -254 or more remove the record via l0; only -255 or lower
                        // continue to the handle check below.
                        c.V0 = (int)c.V0 < -254 ? 1u : 0u;
                        if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 2, -254, c.V0, old1);}
                        cond = c.V0 == 0u;
                        if (cond) {
                            goto l0;
                        }
                    }
                }
                c.V0 = psm.ReadU32(c.S0 + 4u);
                if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S0 + 4u, c.V0);}
                // A zero handle is replaced by func_8001ABF8's result for the masked bits 8 to 23,
                // and that result is stored even if it is zero.
                cond = c.V0 == 0u;
                if (cond) {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 17, c.A0);}
                    c.RA = 2147594128u;
                    if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                    func_8001ABF8(c, m);
                    psm.WriteU32(c.S0 + 4u, c.V0);
                    if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S0 + 4u, c.V0);}
                }
                // Clearing the state to 0 means later calls skip this record, since 0 is neither
                // 315 nor 316.
                psm.WriteU32(c.S0 + 8u, 0u);
                if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.S0 + 8u, 0u);}
                goto l1;
            }
            c.V1 = 16711680u;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(3, c.V1);}
            c.V0 = psm.ReadU32(c.S0);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S0, c.V0);}
            old1 = c.V1;
            c.V1 = c.V1 | 65280u;
            if (Pgxp.CpuTracking) {PgxpCpu.Ori(3, 3, 65280, c.V1, old1);}
            old0 = c.V0;
            old1 = c.V1;
            // State 315 uses the same table lookup as the 316 path; a clear bit 0 sends the record
            // directly to removal at l0.
            c.S1 = old0 & old1;
            if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(17, 2, 3, c.S1, old0, old1);}
            old1 = c.S1;
            c.V0 = c.S1 >> 6;
            if (Pgxp.CpuTracking) {PgxpCpu.Srl(2, 17, 6, c.V0, old1);}
            old1 = c.V0;
            old0 = c.S4;
            c.V0 = old1 + old0;
            if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 20, c.V0, old1, old0);}
            c.V0 = psm.ReadU32(c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0, c.V0);}
            old1 = c.V0;
            c.V0 = c.V0 & 1u;
            if (Pgxp.CpuTracking) {PgxpCpu.Andi(2, 2, 1, c.V0, old1);}
            cond = c.V0 != 0u;
            if (cond) {
                c.V0 = psm.ReadU32(c.S0 + 4u);
                if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S0 + 4u, c.V0);}
                cond = c.V0 == 0u;
                if (cond) {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 17, c.A0);}
                    c.RA = 2147594208u;
                    if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                    func_8001ABF8(c, m);
                    // If no handle can be obtained, a zero is stored and the record is removed
                    // without the flag checks.
                    cond = c.V0 == 0u;
                    if (cond) {
                        psm.WriteU32(c.S0 + 4u, c.V0);
                        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S0 + 4u, c.V0);}
                        goto l0;
                    }
                    psm.WriteU32(c.S0 + 4u, c.V0);
                    if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S0 + 4u, c.V0);}
                }
                c.A0 = psm.ReadU32(c.S0 + 4u);
                if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S0 + 4u, c.A0);}
                // The handle is read as a pointer. Bit 24 of its word at +172 suppresses the call.
                // Otherwise, func_8001A844(handle, 1) runs only when bit 16 of its word at +256 is
                // clear; either way the record is removed afterward.
                c.V0 = psm.ReadU32(c.A0 + 172u);
                if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.A0 + 172u, c.V0);}
                c.V1 = 16777216u;
                if (Pgxp.CpuTracking) {PgxpCpu.Lui(3, c.V1);}
                old0 = c.V0;
                old1 = c.V1;
                c.V0 = old0 & old1;
                if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 2, 3, c.V0, old0, old1);}
                cond = c.V0 != 0u;
                if (cond) {
                    c.V1 = 65536u;
                    if (Pgxp.CpuTracking) {PgxpCpu.Lui(3, c.V1);}
                } else {
                    c.V1 = 65536u;
                    if (Pgxp.CpuTracking) {PgxpCpu.Lui(3, c.V1);}
                    c.V0 = psm.ReadU32(c.A0 + 256u);
                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.A0 + 256u, c.V0);}
                    old0 = c.V0;
                    old1 = c.V1;
                    c.V0 = old0 & old1;
                    if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 2, 3, c.V0, old0, old1);}
                    cond = c.V0 == 0u;
                    if (cond) {
                        c.A1 = 1u;
                        if (Pgxp.CpuTracking) {PgxpCpu.Const(5, c.A1);}
                        c.RA = 2147594272u;
                        if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                        func_8001A844(c, m);
                    }
                }
            }
        // Removes the record at index S2 by moving every later record down one slot.
        l0:
            c.V0 = psm.ReadU32(c.GP + 540u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.GP + 540u, c.V0);}
            old0 = c.S2;
            // V1 is the first index after the removed record; if it already equals the count,
            // nothing needs moving.
            c.V1 = c.S2 + 1u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(3, 18, 1, c.V1, old0);}
            old1 = c.V1;
            old0 = c.V0;
            c.V0 = (int)old1 < (int)old0 ? 1u : 0u;
            if (Pgxp.CpuTracking) {PgxpCpu.Slt(2, 3, 2, c.V0, old1, old0);}
            cond = c.V0 == 0u;
            if (cond) {
                old0 = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, 1, c.V0, old0);}
            } else {
                old0 = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, 1, c.V0, old0);}
                old1 = c.V0;
                old0 = c.V1;
                c.V0 = old1 + old0;
                if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, old1, old0);}
                old1 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, 2, c.V0, old1);}
                old1 = c.V0;
                old0 = c.S3;
                // A1 is the source address S3 + 12*V1, and A0 is the destination offset 12*(V1-1),
                // so each pass copies one record onto its predecessor.
                c.A1 = old1 + old0;
                if (Pgxp.CpuTracking) {PgxpCpu.Add(5, 2, 19, c.A1, old1, old0);}
                old0 = c.V0;
                c.A0 = c.V0 - 12u;
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 2, -12, c.A0, old0);}
                do {
                    Interrupts.Poll(c, m);
                    old0 = c.A0;
                    old1 = c.S3;
                    c.V0 = old0 + old1;
                    if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 4, 19, c.V0, old0, old1);}
                    // The copy moves the record as three 32-bit words, source read before
                    // destination written.
                    c.A3 = psm.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(7, c.A1, c.A3);}
                    c.T0 = psm.ReadU32(c.A1 + 4u);
                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(8, c.A1 + 4u, c.T0);}
                    c.T1 = psm.ReadU32(c.A1 + 8u);
                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(9, c.A1 + 8u, c.T1);}
                    psm.WriteU32(c.V0, c.A3);
                    if (Pgxp.CpuTracking) {PgxpCpu.Sw(7, c.V0, c.A3);}
                    psm.WriteU32(c.V0 + 4u, c.T0);
                    if (Pgxp.CpuTracking) {PgxpCpu.Sw(8, c.V0 + 4u, c.T0);}
                    psm.WriteU32(c.V0 + 8u, c.T1);
                    if (Pgxp.CpuTracking) {PgxpCpu.Sw(9, c.V0 + 8u, c.T1);}
                    old0 = c.A1;
                    c.A1 = c.A1 + 12u;
                    if (Pgxp.CpuTracking) {PgxpCpu.Addi(5, 5, 12, c.A1, old0);}
                    // The count is reread from GP+540 on each pass, and copying stops once V1
                    // reaches it. For a count of 5 and S2 = 1, records 2, 3 and 4 move to slots 1,
                    // 2 and 3.
                    c.V0 = psm.ReadU32(c.GP + 540u);
                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.GP + 540u, c.V0);}
                    old0 = c.V1;
                    c.V1 = (c.V1 + 1u);
                    if (Pgxp.CpuTracking) {PgxpCpu.Addi(3, 3, 1, c.V1, old0);}
                    old1 = c.V1;
                    old0 = c.V0;
                    c.V0 = (int)old1 < (int)old0 ? 1u : 0u;
                    if (Pgxp.CpuTracking) {PgxpCpu.Slt(2, 3, 2, c.V0, old1, old0);}
                    cond = c.V0 == 0u;
                    if (cond) {
                        break;
                    }
                    old0 = c.A0;
                    c.A0 = c.A0 + 12u;
                    if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 4, 12, c.A0, old0);}
                } while (true);
                old0 = c.A0;
                c.A0 = (c.A0 + 12u);
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 4, 12, c.A0, old0);}
            }
            // The count is decremented only after the shift, so the copy loop above sees the old
            // count.
            c.V0 = psm.ReadU32(c.GP + 540u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.GP + 540u, c.V0);}
            old0 = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, -1, c.V0, old0);}
            psm.WriteU32(c.GP + 540u, c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.GP + 540u, c.V0);}
        // Moves to the previous index. Because the scan runs downward, records shifted by a
        // removal have already been visited, so no unvisited record is skipped or seen twice.
        l1:
            old0 = c.S2;
            c.S2 = c.S2 - 1u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, -1, c.S2, old0);}
            if ((int)c.S2 < 0) {
                break;
            }
            old0 = c.S0;
            c.S0 = c.S0 - 12u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 16, -12, c.S0, old0);}
        } while (true);
        old0 = c.S0;
        c.S0 = c.S0 - 12u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 16, -12, c.S0, old0);}
    }
    // Restores RA and S0 to S6 from the frame and releases the 48 bytes, leaving the caller's
    // saved registers as they were.
    c.RA = psm.ReadU32(c.SP + 44u);
    if (Pgxp.CpuTracking) {PgxpCpu.Lw(31, c.SP + 44u, c.RA);}
    c.S6 = psm.ReadU32(c.SP + 40u);
    if (Pgxp.CpuTracking) {PgxpCpu.Lw(22, c.SP + 40u, c.S6);}
    c.S5 = psm.ReadU32(c.SP + 36u);
    if (Pgxp.CpuTracking) {PgxpCpu.Lw(21, c.SP + 36u, c.S5);}
    c.S4 = psm.ReadU32(c.SP + 32u);
    if (Pgxp.CpuTracking) {PgxpCpu.Lw(20, c.SP + 32u, c.S4);}
    c.S3 = psm.ReadU32(c.SP + 28u);
    if (Pgxp.CpuTracking) {PgxpCpu.Lw(19, c.SP + 28u, c.S3);}
    c.S2 = psm.ReadU32(c.SP + 24u);
    if (Pgxp.CpuTracking) {PgxpCpu.Lw(18, c.SP + 24u, c.S2);}
    c.S1 = psm.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking) {PgxpCpu.Lw(17, c.SP + 20u, c.S1);}
    c.S0 = psm.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) {PgxpCpu.Lw(16, c.SP + 16u, c.S0);}
    old0 = c.SP;
    c.SP = c.SP + 48u;
    if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, 48, c.SP, old0);}
}
}
}
