/*
 * Handles one record passed by pointer in A0, picking an action from its byte at offset 2 and
 * keeping A1 as a second input. The byte minus one is sign-extended from its low 8 bits and must
 * be below 6 unsigned, so only byte values 1 to 6 pick an entry from a six-word address table; any
 * other value does nothing. The loaded address is matched against known targets, and an unknown
 * one goes to the runtime dispatcher. The branches read and write a shared word at 0x8005C634 and
 * nearby globals, and one branch chains several helpers, feeding each result into the next lookup.
 * S0 to S5 and RA are kept in a 0x48-byte frame and restored on the normal exit.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800281F8(CpuContext c, IMemory m)
    {
        // The cast throws if m is not a PSMemory.
        PSMemory M = (PSMemory)m;
        // Scratch values that hold a register's old contents so the tracking calls can see both
        // the old and the new value.
        uint prev;
        uint lhs;
        uint rhs;
        uint target;

        // Prologue: the frame is 0x48 bytes, with saved registers at 0x28 to 0x40 and SP+0x10 to
        // SP+0x20 later filled with stack arguments for func_80032710.
        prev = c.SP;
        c.SP = c.SP - 0x48U;
        // Each CpuTracking call repeats the operation just done for the Pgxp tracking layer,
        // passing register numbers and values; byte loads only invalidate the destination
        // register.
        if (CpuTracking) Addi(29, 29, -0x48, c.SP, prev);
        M.WriteU32(c.SP + 0x30U, c.S2);
        if (CpuTracking) Sw(18, c.SP + 0x30U, c.S2);
        // S2 keeps the record pointer across every call, since A0 is reused for arguments.
        c.S2 = c.A0;
        if (CpuTracking) Move(18, 4, c.S2);
        M.WriteU32(c.SP + 0x40U, c.RA);
        if (CpuTracking) Sw(31, c.SP + 0x40U, c.RA);
        M.WriteU32(c.SP + 0x3CU, c.S5);
        if (CpuTracking) Sw(21, c.SP + 0x3CU, c.S5);
        M.WriteU32(c.SP + 0x38U, c.S4);
        if (CpuTracking) Sw(20, c.SP + 0x38U, c.S4);
        M.WriteU32(c.SP + 0x34U, c.S3);
        if (CpuTracking) Sw(19, c.SP + 0x34U, c.S3);
        M.WriteU32(c.SP + 0x2CU, c.S1);
        if (CpuTracking) Sw(17, c.SP + 0x2CU, c.S1);
        M.WriteU32(c.SP + 0x28U, c.S0);
        if (CpuTracking) Sw(16, c.SP + 0x28U, c.S0);

        // Example: a byte of 1 gives index 0 and 6 gives 5; a byte of 0 becomes 0xFFFFFFFF after
        // the shift pair and fails the unsigned test, as do 7 and above, and 0x85 becomes
        // 0xFFFFFF84 and fails too.
        c.V0 = M.ReadU8(c.S2 + 2U);
        if (CpuTracking) Invalidate(2);
        prev = c.V0;
        c.V0 = c.V0 - 1U;
        if (CpuTracking) Addi(2, 2, -1, c.V0, prev);
        prev = c.V0;
        c.V0 = c.V0 << 24;
        if (CpuTracking) Sll(2, 2, 24, c.V0, prev);
        prev = c.V0;
        c.V1 = (uint)((int)c.V0 >> 24);
        if (CpuTracking) Sra(3, 2, 24, c.V1, prev);
        prev = c.V1;
        c.V0 = c.V1 < 6U ? 1U : 0U;
        if (CpuTracking) Sltiu(2, 3, 6, c.V0, prev);

        // Out-of-range values go straight to the epilogue; S5 takes A1 on both paths so later
        // branches can compare it with 1.
        if (c.V0 == 0U) {
            c.S5 = c.A1;
            if (CpuTracking) Move(21, 5, c.S5);
        } else {
            c.S5 = c.A1;
            if (CpuTracking) Move(21, 5, c.S5);
            c.V0 = 0x80010000U;
            if (CpuTracking) Lui(2, c.V0);
            prev = c.V0;
            // Table base is 0x80010430 and entries are four bytes apart, so index 2 reads the word
            // at 0x80010438.
            c.V0 = c.V0 + 0x430U;
            if (CpuTracking) Addi(2, 2, 0x430, c.V0, prev);
            prev = c.V1;
            c.V1 = c.V1 << 2;
            if (CpuTracking) Sll(3, 3, 2, c.V1, prev);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (CpuTracking) Add(3, 3, 2, c.V1, lhs, rhs);
            c.V0 = M.ReadU32(c.V1);
            if (CpuTracking) Lw(2, c.V1, c.V0);
            target = c.V0;

            // Only these target addresses have inline bodies; the table contents decide which byte
            // value reaches which case.
            switch (target) {
                case 0x8002825CU:
                    c.V0 = 0x80060000U;
                    if (CpuTracking) Lui(2, c.V0);
                    c.A0 = (uint)(sbyte)M.ReadU8(c.S2 + 1U);
                    if (CpuTracking) Invalidate(4);
                    c.V0 = M.ReadU32(c.V0 + 0x5D8CU);
                    if (CpuTracking) Lw(2, c.V0 + 0x5D8CU, c.V0);
                    // When the signed byte at offset 1 differs from the word at 0x80065D8C,
                    // func_8002437C gets that byte in A0 and func_8002513C runs after it; equal
                    // values change nothing.
                    if (c.V0 != c.A0) {
                        c.RA = 0x8002827CU;
                        if (CpuTracking) Const(31, c.RA);
                        func_8002437C(c, m);
                        c.RA = 0x80028284U;
                        if (CpuTracking) Const(31, c.RA);
                        func_8002513C(c, m);
                    }
                    break;

                // The unsigned byte at offset 1 goes to 0x80065D90 when A1 was 1 and to 0x80065D94
                // otherwise.
                case 0x8002828CU:
                    c.A0 = M.ReadU8(c.S2 + 1U);
                    if (CpuTracking) Invalidate(4);
                    c.V0 = 1U;
                    if (CpuTracking) Const(2, c.V0);
                    if (c.S5 != c.V0) {
                        c.V0 = 0x80060000U;
                        if (CpuTracking) Lui(2, c.V0);
                        M.WriteU32(c.V0 + 0x5D94U, c.A0);
                        if (CpuTracking) Sw(4, c.V0 + 0x5D94U, c.A0);
                    } else {
                        c.V0 = 0x80060000U;
                        if (CpuTracking) Lui(2, c.V0);
                        c.V0 = 0x80060000U;
                        if (CpuTracking) Lui(2, c.V0);
                        M.WriteU32(c.V0 + 0x5D90U, c.A0);
                        if (CpuTracking) Sw(4, c.V0 + 0x5D90U, c.A0);
                    }
                    break;

                // 0x80060000 - 0x39C1 is 0x8005C63F; the byte there is set to 1.
                case 0x800282B0U:
                    c.V1 = 0x80060000U;
                    if (CpuTracking) Lui(3, c.V1);
                    c.V0 = 1U;
                    if (CpuTracking) Const(2, c.V0);
                    M.WriteU8(c.V1 - 0x39C1U, (byte)c.V0);
                    if (CpuTracking) InvalidateMem(c.V1 - 0x39C1U, c.V0);
                    break;

                // Two targets share this body and differ only in the value wanted in the word at
                // 0x8005C634: 0x40 for 0x800282C0 and 0x20 for 0x800282D0. If the word already
                // holds that value, the branch ends with no other effect.
                case 0x800282C0U:
                case 0x800282D0U:
                    c.A0 = 0x80060000U;
                    if (CpuTracking) Lui(4, c.A0);
                    c.V0 = M.ReadU32(c.A0 - 0x39CCU);
                    if (CpuTracking) Lw(2, c.A0 - 0x39CCU, c.V0);
                    c.V1 = target == 0x800282C0U ? 0x40U : 0x20U;
                    if (CpuTracking) Const(3, c.V1);
                    if (c.V0 == c.V1) {
                        c.A2 = 0U;
                        if (CpuTracking) Move(6, 0, c.A2);
                        break;
                    }
                    c.A2 = 0U;
                    if (CpuTracking) Move(6, 0, c.A2);
                    // The new value is stored before the helper chain below runs.
                    M.WriteU32(c.A0 - 0x39CCU, c.V1);
                    if (CpuTracking) Sw(3, c.A0 - 0x39CCU, c.V1);
                    c.V0 = 0x80060000U;
                    if (CpuTracking) Lui(2, c.V0);
                    c.S3 = 1U;
                    if (CpuTracking) Const(19, c.S3);
                    // S0 points at the block at 0x80065C90. The third argument A2 is 0 when A1 was
                    // 1, and otherwise the word at 0x80065D74.
                    if (c.S5 == c.S3) {
                        prev = c.V0;
                        c.S0 = c.V0 + 0x5C90U;
                        if (CpuTracking) Addi(16, 2, 0x5C90, c.S0, prev);
                    } else {
                        prev = c.V0;
                        c.S0 = c.V0 + 0x5C90U;
                        if (CpuTracking) Addi(16, 2, 0x5C90, c.S0, prev);
                        c.A2 = M.ReadU32(c.S0 + 0xE4U);
                        if (CpuTracking) Lw(6, c.S0 + 0xE4U, c.A2);
                    }
                    // Remaining arguments: A0 is the word at 0x80065D64, A1 is 0x109, A3 is 0, and
                    // the five stack words at SP+0x10 to SP+0x20 are 0, 1, 0, 0, 0.
                    c.A1 = 0x109U;
                    if (CpuTracking) Const(5, c.A1);
                    c.A0 = M.ReadU32(c.S0 + 0xD4U);
                    if (CpuTracking) Lw(4, c.S0 + 0xD4U, c.A0);
                    c.A3 = 0U;
                    if (CpuTracking) Move(7, 0, c.A3);
                    M.WriteU32(c.SP + 0x10U, 0U);
                    if (CpuTracking) Sw(0, c.SP + 0x10U, 0U);
                    M.WriteU32(c.SP + 0x14U, c.S3);
                    if (CpuTracking) Sw(19, c.SP + 0x14U, c.S3);
                    M.WriteU32(c.SP + 0x18U, 0U);
                    if (CpuTracking) Sw(0, c.SP + 0x18U, 0U);
                    M.WriteU32(c.SP + 0x1CU, 0U);
                    if (CpuTracking) Sw(0, c.SP + 0x1CU, 0U);
                    M.WriteU32(c.SP + 0x20U, 0U);
                    if (CpuTracking) Sw(0, c.SP + 0x20U, 0U);
                    c.RA = 0x80028320U;
                    if (CpuTracking) Const(31, c.RA);
                    func_80032710(c, m);
                    // If the callee leaves RA different from the address set above, the method
                    // returns at once and skips the epilogue.
                    if (c.RA != 0x80028320U) {
                        return;
                    }
                    c.A1 = 1U;
                    if (CpuTracking) Const(5, c.A1);
                    // S1 becomes the V0 returned by func_80032710 plus four times the signed byte
                    // at offset 1, giving a 4-byte-strided entry whose bytes 0, 1 and 2 are read
                    // below.
                    c.V1 = (uint)(sbyte)M.ReadU8(c.S2 + 1U);
                    if (CpuTracking) Invalidate(3);
                    c.A2 = 0U;
                    if (CpuTracking) Move(6, 0, c.A2);
                    prev = c.V1;
                    c.V1 = c.V1 << 2;
                    if (CpuTracking) Sll(3, 3, 2, c.V1, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.S1 = lhs + rhs;
                    if (CpuTracking) Add(17, 2, 3, c.S1, lhs, rhs);
                    // Follows the word at 0x80065D64, then the word at its offset 4, then that
                    // word's offset 0x10, and adds 0x194 plus four times the byte at S1+2 to form
                    // a slot address in S0; a byte of 3 adds 0x1A0.
                    c.V1 = M.ReadU32(c.S0 + 0xD4U);
                    if (CpuTracking) Lw(3, c.S0 + 0xD4U, c.V1);
                    c.V0 = M.ReadU8(c.S1 + 2U);
                    if (CpuTracking) Invalidate(2);
                    c.V1 = M.ReadU32(c.V1 + 4U);
                    if (CpuTracking) Lw(3, c.V1 + 4U, c.V1);
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (CpuTracking) Sll(2, 2, 2, c.V0, prev);
                    c.S0 = M.ReadU32(c.V1 + 0x10U);
                    if (CpuTracking) Lw(16, c.V1 + 0x10U, c.S0);
                    prev = c.V0;
                    c.V0 = c.V0 + 0x194U;
                    if (CpuTracking) Addi(2, 2, 0x194, c.V0, prev);
                    lhs = c.S0;
                    rhs = c.V0;
                    c.S0 = lhs + rhs;
                    if (CpuTracking) Add(16, 16, 2, c.S0, lhs, rhs);
                    c.A0 = c.S0;
                    if (CpuTracking) Move(4, 16, c.A0);
                    c.RA = 0x80028358U;
                    if (CpuTracking) Const(31, c.RA);
                    // func_800142B4 receives the slot in A0 with A1 = 1 and A2 = 0, and its V0
                    // result is the base for the next lookup.
                    func_800142B4(c, m);
                    // S4 is read from V0 + 0x10 + 4 * (3 * b + k), where b is the byte at S1+1 and
                    // k is the word at offset 0x184 of the object whose address sits at V0+0x10; b
                    // = 2 and k = 5 give offset 0x3C.
                    c.A1 = M.ReadU8(c.S1 + 1U);
                    if (CpuTracking) Invalidate(5);
                    c.A0 = M.ReadU32(c.V0 + 0x10U);
                    if (CpuTracking) Lw(4, c.V0 + 0x10U, c.A0);
                    prev = c.A1;
                    c.V1 = c.A1 << 1;
                    if (CpuTracking) Sll(3, 5, 1, c.V1, prev);
                    c.A0 = M.ReadU32(c.A0 + 0x184U);
                    if (CpuTracking) Lw(4, c.A0 + 0x184U, c.A0);
                    lhs = c.V1;
                    rhs = c.A1;
                    c.V1 = lhs + rhs;
                    if (CpuTracking) Add(3, 3, 5, c.V1, lhs, rhs);
                    lhs = c.V1;
                    rhs = c.A0;
                    c.V1 = lhs + rhs;
                    if (CpuTracking) Add(3, 3, 4, c.V1, lhs, rhs);
                    prev = c.V1;
                    c.V1 = c.V1 << 2;
                    if (CpuTracking) Sll(3, 3, 2, c.V1, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (CpuTracking) Add(2, 2, 3, c.V0, lhs, rhs);
                    c.V1 = 0x80060000U;
                    if (CpuTracking) Lui(3, c.V1);
                    c.S4 = M.ReadU32(c.V0 + 0x10U);
                    if (CpuTracking) Lw(20, c.V0 + 0x10U, c.S4);
                    // With S0 now at 0x8005C634, the word at the slot is copied to 0x8005C76C and
                    // the byte at S1+1 to 0x8005C770.
                    c.V0 = M.ReadU32(c.S0);
                    if (CpuTracking) Lw(2, c.S0, c.V0);
                    prev = c.V1;
                    c.S0 = c.V1 - 0x39CCU;
                    if (CpuTracking) Addi(16, 3, -0x39CC, c.S0, prev);
                    M.WriteU32(c.S0 + 0x138U, c.V0);
                    if (CpuTracking) Sw(2, c.S0 + 0x138U, c.V0);
                    c.V0 = M.ReadU8(c.S1 + 1U);
                    if (CpuTracking) Invalidate(2);
                    M.WriteU32(c.S0 + 0x13CU, c.V0);
                    if (CpuTracking) Sw(2, c.S0 + 0x13CU, c.V0);
                    c.V0 = M.ReadU8(c.S1);
                    if (CpuTracking) Invalidate(2);
                    // If the byte at S1 is not 1, func_80032EDC(S4, 0x27F, 0, 2) runs and (result
                    // - 1) << 8 is stored at 0x8005C774, so a result of 3 stores 0x200; if the
                    // byte is 1, 0 is stored there.
                    if (c.V0 != c.S3) {
                        c.A0 = c.S4;
                        if (CpuTracking) Move(4, 20, c.A0);
                        c.A1 = 0x27FU;
                        if (CpuTracking) Const(5, c.A1);
                        c.A2 = 0U;
                        if (CpuTracking) Move(6, 0, c.A2);
                        c.A3 = 2U;
                        if (CpuTracking) Const(7, c.A3);
                        c.RA = 0x800283C0U;
                        if (CpuTracking) Const(31, c.RA);
                        func_80032EDC(c, m);
                        prev = c.V0;
                        c.V0 = c.V0 - 1U;
                        if (CpuTracking) Addi(2, 2, -1, c.V0, prev);
                        prev = c.V0;
                        c.V0 = c.V0 << 8;
                        if (CpuTracking) Sll(2, 2, 8, c.V0, prev);
                        M.WriteU32(c.S0 + 0x140U, c.V0);
                        if (CpuTracking) Sw(2, c.S0 + 0x140U, c.V0);
                    } else {
                        c.A0 = c.S4;
                        if (CpuTracking) Move(4, 20, c.A0);
                        M.WriteU32(c.S0 + 0x140U, 0U);
                        if (CpuTracking) Sw(0, c.S0 + 0x140U, 0U);
                    }
                    c.V0 = 0x80060000U;
                    if (CpuTracking) Lui(2, c.V0);
                    prev = c.V0;
                    c.A2 = c.V0 - 0x39CCU;
                    if (CpuTracking) Addi(6, 2, -0x39CC, c.A2, prev);
                    // The saved A1 value in S5 is written to 0x8005C778.
                    M.WriteU32(c.A2 + 0x144U, c.S5);
                    if (CpuTracking) Sw(21, c.A2 + 0x144U, c.S5);
                    c.V1 = (uint)(sbyte)M.ReadU8(c.S2 + 2U);
                    if (CpuTracking) Invalidate(3);
                    c.V0 = 3U;
                    if (CpuTracking) Const(2, c.V0);
                    // When the byte at offset 2 is 3 and the signed byte at offset 0 is nonzero,
                    // three words from 0x80065CF0 are copied to 0x8005C6B0 through 0x8005C6B8, and
                    // 0x10 is written to 0x8005C6A8 and 0x8005C6AC.
                    if (c.V1 != c.V0) {
                        c.V0 = 1U;
                        if (CpuTracking) Const(2, c.V0);
                    } else {
                        c.V0 = 1U;
                        if (CpuTracking) Const(2, c.V0);
                        c.V0 = (uint)(sbyte)M.ReadU8(c.S2);
                        if (CpuTracking) Invalidate(2);
                        if (c.V0 == 0U) {
                            c.V0 = 0x80060000U;
                            if (CpuTracking) Lui(2, c.V0);
                        } else {
                            c.V0 = 0x80060000U;
                            if (CpuTracking) Lui(2, c.V0);
                            prev = c.V0;
                            c.V1 = c.V0 + 0x5CF0U;
                            if (CpuTracking) Addi(3, 2, 0x5CF0, c.V1, prev);
                            c.A0 = M.ReadU32(c.V0 + 0x5CF0U);
                            if (CpuTracking) Lw(4, c.V0 + 0x5CF0U, c.A0);
                            c.A1 = M.ReadU32(c.V1 + 4U);
                            if (CpuTracking) Lw(5, c.V1 + 4U, c.A1);
                            c.V1 = M.ReadU32(c.V1 + 8U);
                            if (CpuTracking) Lw(3, c.V1 + 8U, c.V1);
                            c.V0 = 0x10U;
                            if (CpuTracking) Const(2, c.V0);
                            M.WriteU32(c.A2 + 0x78U, c.V0);
                            if (CpuTracking) Sw(2, c.A2 + 0x78U, c.V0);
                            M.WriteU32(c.A2 + 0x74U, c.V0);
                            if (CpuTracking) Sw(2, c.A2 + 0x74U, c.V0);
                            M.WriteU32(c.A2 + 0x7CU, c.A0);
                            if (CpuTracking) Sw(4, c.A2 + 0x7CU, c.A0);
                            M.WriteU32(c.A2 + 0x80U, c.A1);
                            if (CpuTracking) Sw(5, c.A2 + 0x80U, c.A1);
                            M.WriteU32(c.A2 + 0x84U, c.V1);
                            if (CpuTracking) Sw(3, c.A2 + 0x84U, c.V1);
                            // The byte is read again after the stores, and the test below uses
                            // this fresh value.
                            c.V1 = (uint)(sbyte)M.ReadU8(c.S2 + 2U);
                            if (CpuTracking) Invalidate(3);
                        }
                        c.V0 = 1U;
                        if (CpuTracking) Const(2, c.V0);
                    }
                    // func_80025070 runs only when the byte at offset 2 reads 1. It receives S4
                    // and the word at 0x80060000 - 0x388C, which is 0x8005C774, the value stored
                    // at offset 0x140 above.
                    if (c.V1 != c.V0) {
                        c.V0 = 0x80060000U;
                        if (CpuTracking) Lui(2, c.V0);
                        break;
                    }
                    c.V0 = 0x80060000U;
                    if (CpuTracking) Lui(2, c.V0);
                    c.A1 = M.ReadU32(c.V0 - 0x388CU);
                    if (CpuTracking) Lw(5, c.V0 - 0x388CU, c.A1);
                    c.A0 = c.S4;
                    if (CpuTracking) Move(4, 20, c.A0);
                    c.RA = 0x8002843CU;
                    if (CpuTracking) Const(31, c.RA);
                    func_80025070(c, m);
                    break;

                // Sets the word at 0x8005C634 to 0x100 and copies A1 to 0x80065D88, unless the
                // word already holds 0x100.
                case 0x80028444U:
                    c.A0 = 0x80060000U;
                    if (CpuTracking) Lui(4, c.A0);
                    c.V0 = M.ReadU32(c.A0 - 0x39CCU);
                    if (CpuTracking) Lw(2, c.A0 - 0x39CCU, c.V0);
                    c.V1 = 0x100U;
                    if (CpuTracking) Const(3, c.V1);
                    if (c.V0 == c.V1) {
                        c.V0 = 0x80060000U;
                        if (CpuTracking) Lui(2, c.V0);
                    } else {
                        c.V0 = 0x80060000U;
                        if (CpuTracking) Lui(2, c.V0);
                        M.WriteU32(c.A0 - 0x39CCU, c.V1);
                        if (CpuTracking) Sw(3, c.A0 - 0x39CCU, c.V1);
                        M.WriteU32(c.V0 + 0x5D88U, c.S5);
                        if (CpuTracking) Sw(21, c.V0 + 0x5D88U, c.S5);
                    }
                    break;

                default:
                    // A table entry that matches no case is run through the runtime dispatcher
                    // with the loaded address, and the method returns right after, without the
                    // epilogue.
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }

        // Epilogue: restores each saved register from the offset used in the prologue and frees
        // the frame. The out-of-range path and every break reach here.
        c.RA = M.ReadU32(c.SP + 0x40U);
        if (CpuTracking) Lw(31, c.SP + 0x40U, c.RA);
        c.S5 = M.ReadU32(c.SP + 0x3CU);
        if (CpuTracking) Lw(21, c.SP + 0x3CU, c.S5);
        c.S4 = M.ReadU32(c.SP + 0x38U);
        if (CpuTracking) Lw(20, c.SP + 0x38U, c.S4);
        c.S3 = M.ReadU32(c.SP + 0x34U);
        if (CpuTracking) Lw(19, c.SP + 0x34U, c.S3);
        c.S2 = M.ReadU32(c.SP + 0x30U);
        if (CpuTracking) Lw(18, c.SP + 0x30U, c.S2);
        c.S1 = M.ReadU32(c.SP + 0x2CU);
        if (CpuTracking) Lw(17, c.SP + 0x2CU, c.S1);
        c.S0 = M.ReadU32(c.SP + 0x28U);
        if (CpuTracking) Lw(16, c.SP + 0x28U, c.S0);
        prev = c.SP;
        c.SP = c.SP + 0x48U;
        if (CpuTracking) Addi(29, 29, 0x48, c.SP, prev);
    }

}
