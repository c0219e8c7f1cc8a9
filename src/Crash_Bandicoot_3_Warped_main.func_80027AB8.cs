/*
 * Looks up three records through func_80032710, with A1 set to 483, 482 and 484 and with the same
 * two words from a shared base block as the other arguments. Each lookup returns a record pointer
 * or zero, and a record's first two signed halfwords give a lower and an upper bound. The first
 * range is tested against a word difference read from the structure at A0. The second and third
 * ranges are tested against an offset from a second base block, after that offset is rotated by
 * the results of func_8003C364 and func_8003C2F0. When a tested value lies outside its range,
 * func_80027D6C is called with A0 zero and A1 pointing at a stack word that holds the record's
 * third halfword shifted left by 8. Callee-saved registers live in an 88-byte frame and are
 * restored on exit, except on the early returns taken when func_80032710 leaves RA changed.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    #region Recompiled Functions

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80027AB8(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory) m;
        uint oldSp = c.SP;
        // Frame layout: stack arguments go at SP+16..32, a local word sits at SP+40, S0..S7 are
        // saved at SP+48..76, FP at SP+80 and RA at SP+84.
        c.SP = c.SP - 88U;
        // When Pgxp.CpuTracking is on, every register step is also passed to PgxpCpu with its MIPS
        // register numbers (29 is SP, 31 is RA) and the values just computed, so the tracker
        // follows the same data path.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -88, c.SP, oldSp);
        memory.WriteU32(c.SP + 64U, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 64U, c.S4);
        // A0 is needed again as an argument for each call, so the structure pointer is kept in S4
        // until the rotation code reuses S4.
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
        c.A1 = 483U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.V0 = 2147876864U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        memory.WriteU32(c.SP + 48U, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48U, c.S0);
        uint globalsHigh = c.V0;
        // S0 holds this base address across the first lookup because the field at +100 is read
        // only after func_80032710 returns.
        c.S0 = c.V0 + 23696U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 23696, c.S0, globalsHigh);
        memory.WriteU32(c.SP + 84U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 84U, c.RA);
        memory.WriteU32(c.SP + 80U, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 80U, c.FP);
        memory.WriteU32(c.SP + 76U, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 76U, c.S7);
        memory.WriteU32(c.SP + 72U, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 72U, c.S6);
        memory.WriteU32(c.SP + 68U, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 68U, c.S5);
        memory.WriteU32(c.SP + 60U, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 60U, c.S3);
        memory.WriteU32(c.SP + 56U, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 56U, c.S2);
        memory.WriteU32(c.SP + 52U, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 52U, c.S1);
        // Arguments for func_80032710: A0 and A2 are the words at base+216 and base+224, A1 is the
        // constant set above, and A3 is zero.
        c.A0 = memory.ReadU32(c.S0 + 216U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 216U, c.A0);
        c.A2 = memory.ReadU32(c.S0 + 224U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 224U, c.A2);
        c.A3 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        // Five zero words fill the stack argument slots at SP+16..32. They are written again
        // before each of the three lookups.
        memory.WriteU32(c.SP + 16U, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
        memory.WriteU32(c.SP + 20U, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20U, 0U);
        memory.WriteU32(c.SP + 24U, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
        memory.WriteU32(c.SP + 28U, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28U, 0U);
        memory.WriteU32(c.SP + 32U, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 32U, 0U);
        // RA is loaded with the address just after the call site, and the check below compares
        // against that same value.
        c.RA = 2147646232U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80032710(c, m);
        // If the callee leaves RA different from what was set, this function returns at once,
        // without restoring the saved registers or SP.
        if (c.RA != 2147646232U) return;
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        // A zero result means no record, and control skips straight to the second lookup.
        if (c.A1 != 0U) {
            // The halfwords are sign-extended, so a stored value such as 0xFFFF becomes -1 and not
            // 65535.
            c.S5 = (uint) (short) memory.ReadU16(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(21, c.A1, c.S5);
            c.S6 = (uint) (short) memory.ReadU16(c.A1 + 2U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(22, c.A1 + 2U, c.S6);
            uint firstUpper = c.S6;
            uint firstLower = c.S5;
            c.V0 = (uint) ((int) firstUpper < (int) firstLower ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 22, 21, c.V0, firstUpper, firstLower);
            // A range is used only when upper >= lower. For example, lower 5 and upper 3 sets V0
            // to 1, and the record is ignored.
            if (c.V0 == 0U) {
                c.V1 = memory.ReadU32(c.S4 + 4U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 4U, c.V1);
                c.V0 = memory.ReadU32(c.S0 + 100U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 100U, c.V0);
                uint posY = c.V1;
                uint baseY = c.V0;
                // Signed difference between the structure's word at +4 and base word +100. The
                // bounds are compared against this value.
                c.V1 = posY - baseY;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, posY, baseY);
                uint firstLowerRaw = c.S5;
                // The bounds are shifted left by 8 to reach the same scale as the difference. For
                // example, lower 10 and upper 20 give 2560 and 5120.
                c.V0 = c.S5 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 8, c.V0, firstLowerRaw);
                uint offsetY = c.V1;
                uint firstLowerBound = c.V0;
                c.V0 = (uint) ((int) offsetY < (int) firstLowerBound ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, offsetY, firstLowerBound);
                // V0 ends nonzero exactly when the difference is below lower<<8, or, in the else
                // branch, above upper<<8. A value equal to either bound counts as inside. With
                // bounds 2560..5120, a difference of 2000 triggers the call and 3000 does not.
                if (c.V0 != 0U) {
                    c.A0 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                } else {
                    c.A0 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    uint firstUpperRaw = c.S6;
                    c.V0 = c.S6 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 8, c.V0, firstUpperRaw);
                    uint firstUpperBound = c.V0;
                    uint offsetYAgain = c.V1;
                    c.V0 = (uint) ((int) firstUpperBound < (int) offsetYAgain ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, firstUpperBound, offsetYAgain);
                }
                if (c.V0 != 0U) {
                    // The record's third signed halfword, shifted left by 8, is stored at SP+40,
                    // and A1 passes the address of that word.
                    c.V0 = (uint) (short) memory.ReadU16(c.A1 + 4U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 4U, c.V0);
                    uint firstArgSp = c.SP;
                    c.A1 = c.SP + 40U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 40, c.A1, firstArgSp);
                    uint firstValue = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, firstValue);
                    memory.WriteU32(c.SP + 40U, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40U, c.V0);
                    c.RA = 2147646336U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_80027D6C receives A0 = 0, which was set in both comparison branches.
                    func_80027D6C(c, m);
                }
            }
        }
        // Second lookup. The base is rebuilt in V0 because V0 and S0 no longer hold it at this
        // point on every path.
        c.A1 = 482U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.V0 = 2147876864U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint secondGlobalsHigh = c.V0;
        c.V0 = c.V0 + 23696U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 23696, c.V0, secondGlobalsHigh);
        c.A0 = memory.ReadU32(c.V0 + 216U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 216U, c.A0);
        c.A2 = memory.ReadU32(c.V0 + 224U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 224U, c.A2);
        c.A3 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        memory.WriteU32(c.SP + 16U, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
        memory.WriteU32(c.SP + 20U, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20U, 0U);
        memory.WriteU32(c.SP + 24U, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
        memory.WriteU32(c.SP + 28U, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28U, 0U);
        memory.WriteU32(c.SP + 32U, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 32U, 0U);
        c.RA = 2147646384U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80032710(c, m);
        if (c.RA != 2147646384U) return;
        // S3 keeps the second record. It stays nonzero only if the record exists and has a valid
        // range.
        c.S3 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
        if (c.S3 == 0U) {
            c.A1 = 484U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            c.A1 = 484U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // These bounds overwrite the first record's bounds in S5/S6, which are no longer
            // needed. They are tested after the rotation below.
            c.S5 = (uint) (short) memory.ReadU16(c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(21, c.S3, c.S5);
            c.S6 = (uint) (short) memory.ReadU16(c.S3 + 2U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(22, c.S3 + 2U, c.S6);
            uint secondUpper = c.S6;
            uint secondLower = c.S5;
            c.V0 = (uint) ((int) secondUpper < (int) secondLower ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 22, 21, c.V0, secondUpper, secondLower);
            if (c.V0 == 0U) {
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // An inverted range (upper < lower) clears S3, so later code treats the record as
                // absent. A1 and V0 are set on every path so the third lookup gets the same
                // arguments.
                c.S3 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                c.A1 = 484U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
        }
        uint thirdGlobalsHigh = c.V0;
        c.V0 = c.V0 + 23696U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 23696, c.V0, thirdGlobalsHigh);
        // Third lookup, with the same base words, zero stack arguments and A1 = 484.
        c.A0 = memory.ReadU32(c.V0 + 216U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 216U, c.A0);
        c.A2 = memory.ReadU32(c.V0 + 224U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 224U, c.A2);
        c.A3 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        memory.WriteU32(c.SP + 16U, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
        memory.WriteU32(c.SP + 20U, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20U, 0U);
        memory.WriteU32(c.SP + 24U, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
        memory.WriteU32(c.SP + 28U, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28U, 0U);
        memory.WriteU32(c.SP + 32U, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 32U, 0U);
        c.RA = 2147646472U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80032710(c, m);
        if (c.RA != 2147646472U) return;
        // S1 keeps the third record, with its bounds in S7 (lower) and FP (upper). S1 is cleared
        // below when the range is inverted.
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        if (c.S1 != 0U) {
            c.S7 = (uint) (short) memory.ReadU16(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(23, c.S1, c.S7);
            c.FP = (uint) (short) memory.ReadU16(c.S1 + 2U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(30, c.S1 + 2U, c.FP);
            uint thirdUpper = c.FP;
            uint thirdLower = c.S7;
            c.V0 = (uint) ((int) thirdUpper < (int) thirdLower ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 30, 23, c.V0, thirdUpper, thirdLower);
            if (c.V0 != 0U) {
                c.S1 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            }
        }
        // Both branches load the same high half into V1. The rotation below always uses this
        // second base block.
        if (c.S3 != 0U) {
            c.V1 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        } else {
            c.V1 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        }
        // The offset and rotation work is done only when at least one of the second or third
        // records survived.
        if (c.S3 != 0U || c.S1 != 0U) {
            // This word is read before V1 becomes the full base address, so it is the base block's
            // word at offset 0.
            c.V0 = memory.ReadU32(c.V1 + 23792U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 23792U, c.V0);
            uint cameraHigh = c.V1;
            c.V1 = c.V1 + 23792U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 23792, c.V1, cameraHigh);
            c.A0 = memory.ReadU32(c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4, c.A0);
            // The word at base+52 is negated, and the negated value becomes the single argument to
            // both helper calls.
            c.S0 = memory.ReadU32(c.V1 + 52U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V1 + 52U, c.S0);
            uint posX = c.A0;
            uint cameraX = c.V0;
            // S2 = structure word 0 minus base word 0 (dx). S4 later takes word 8 minus base word
            // 8 (dz). Overwriting S4 drops the structure pointer; the epilogue restores the
            // caller's S4.
            c.S2 = posX - cameraX;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 4, 2, c.S2, posX, cameraX);
            c.A0 = memory.ReadU32(c.S4 + 8U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 8U, c.A0);
            c.V0 = memory.ReadU32(c.V1 + 8U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8U, c.V0);
            uint zero = 0U;
            uint angle = c.S0;
            c.S0 = zero - angle;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, zero, angle);
            uint posZ = c.A0;
            uint cameraZ = c.V0;
            c.S4 = posZ - cameraZ;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(20, 4, 2, c.S4, posZ, cameraZ);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147646572U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // First helper call. A0 is set again from S0 before the second call, and S0 then takes
            // the first result (r1); V0 keeps the second result (r2).
            func_8003C364(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2147646584U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8003C2F0(c, m);
            uint offsetZ = c.S4;
            // Each offset is arithmetic-shifted right by 8 before multiplying, which keeps its
            // sign and shrinks its size. Only the low 32 bits (LO) of each product are used; HI is
            // written but never read.
            c.A0 = (uint) ((int) c.S4 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 20, 8, c.A0, offsetZ);
            uint zFactor1 = c.A0;
            uint cosFactor1 = c.V0;
            long zCos = (long) (int) zFactor1 * (long) (int) cosFactor1;
            c.LO = (uint) zCos;
            c.HI = (uint) (zCos >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, zFactor1, cosFactor1, true);
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
            uint offsetX = c.S2;
            c.V1 = (uint) ((int) c.S2 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 18, 8, c.V1, offsetX);
            uint xFactor1 = c.V1;
            uint sinFactor1 = c.S0;
            // Four products are formed: dz'*r2 into A1, dx'*r1 into T1, dx'*r2 into A2 and dz'*r1,
            // which is read from LO further down.
            long xSin = (long) (int) xFactor1 * (long) (int) sinFactor1;
            c.LO = (uint) xSin;
            c.HI = (uint) (xSin >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 16, c.HI, c.LO, xFactor1, sinFactor1, true);
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
            uint xFactor2 = c.V1;
            uint cosFactor2 = c.V0;
            long xCos = (long) (int) xFactor2 * (long) (int) cosFactor2;
            c.LO = (uint) xCos;
            c.HI = (uint) (xCos >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, xFactor2, cosFactor2, true);
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            uint zFactor2 = c.A0;
            uint sinFactor2 = c.S0;
            long zSin = (long) (int) zFactor2 * (long) (int) sinFactor2;
            c.LO = (uint) zSin;
            c.HI = (uint) (zSin >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 16, c.HI, c.LO, zFactor2, sinFactor2, true);
            uint zCosRaw = c.A1;
            // Each product is shifted right by 4 on its own before the terms are combined, so each
            // term is rounded separately.
            c.V1 = (uint) ((int) c.A1 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 5, 4, c.V1, zCosRaw);
            uint xSinRaw = c.T1;
            c.V0 = (uint) ((int) c.T1 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 4, c.V0, xSinRaw);
            uint zCosScaled = c.V1;
            uint xSinScaled = c.V0;
            // S2 = (dz'*r2 + dx'*r1) scaled, and S4 below = (dx'*r2 - dz'*r1) scaled, which is a
            // 2D rotation of the offset. For example, with r1 = 0, r2 = 4096, dx = 4096 and dz =
            // 0: dx' = 16, S4 = 16*4096>>4 = 4096 and S2 = 0, so the offset comes back unchanged.
            c.S2 = zCosScaled + xSinScaled;
            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 3, 2, c.S2, zCosScaled, xSinScaled);
            uint xCosRaw = c.A2;
            c.V1 = (uint) ((int) c.A2 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 6, 4, c.V1, xCosRaw);
            c.A0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
            uint zSinRaw = c.A0;
            c.V0 = (uint) ((int) c.A0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 4, c.V0, zSinRaw);
            // Both branches compute the same S4. Only the else branch, taken when a second record
            // is present, also tests S2 against the second range.
            if (c.S3 == 0U) {
                uint xCosScaled = c.V1;
                uint zSinScaled = c.V0;
                c.S4 = xCosScaled - zSinScaled;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(20, 3, 2, c.S4, xCosScaled, zSinScaled);
            } else {
                uint xCosScaledAlt = c.V1;
                uint zSinScaledAlt = c.V0;
                c.S4 = xCosScaledAlt - zSinScaledAlt;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(20, 3, 2, c.S4, xCosScaledAlt, zSinScaledAlt);
                uint secondLowerRaw = c.S5;
                // Same rule as the first range: the call fires when S2 < lower<<8 or S2 >
                // upper<<8. With bounds 1 and 4 (256..1024), S2 = 1100 fires and S2 = 512 does
                // not.
                c.V0 = c.S5 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 8, c.V0, secondLowerRaw);
                uint rotatedDepth = c.S2;
                uint secondLowerBound = c.V0;
                c.V0 = (uint) ((int) rotatedDepth < (int) secondLowerBound ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, rotatedDepth, secondLowerBound);
                if (c.V0 != 0U) {
                    c.A0 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                } else {
                    c.A0 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    uint secondUpperRaw = c.S6;
                    c.V0 = c.S6 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 8, c.V0, secondUpperRaw);
                    uint secondUpperBound = c.V0;
                    uint rotatedDepthAgain = c.S2;
                    c.V0 = (uint) ((int) secondUpperBound < (int) rotatedDepthAgain ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 18, c.V0, secondUpperBound, rotatedDepthAgain);
                }
                if (c.V0 != 0U) {
                    // The value at SP+40 is replaced with the second record's third halfword <<8,
                    // and then the same helper is called with A0 = 0.
                    c.V0 = (uint) (short) memory.ReadU16(c.S3 + 4U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 4U, c.V0);
                    uint secondArgSp = c.SP;
                    c.A1 = c.SP + 40U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 40, c.A1, secondArgSp);
                    uint secondValue = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, secondValue);
                    memory.WriteU32(c.SP + 40U, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40U, c.V0);
                    c.RA = 2147646724U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80027D6C(c, m);
                }
            }
            if (c.S1 == 0U) {
                uint thirdLowerRaw = c.S7;
                c.V0 = c.S7 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 8, c.V0, thirdLowerRaw);
            } else {
                uint thirdLowerRawAlt = c.S7;
                c.V0 = c.S7 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 8, c.V0, thirdLowerRawAlt);
                uint rotatedSide = c.S4;
                uint thirdLowerBound = c.V0;
                c.V0 = (uint) ((int) rotatedSide < (int) thirdLowerBound ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 2, c.V0, rotatedSide, thirdLowerBound);
                if (c.V0 != 0U) {
                    c.A0 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                } else {
                    c.A0 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    uint thirdUpperRaw = c.FP;
                    c.V0 = c.FP << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 8, c.V0, thirdUpperRaw);
                    uint thirdUpperBound = c.V0;
                    uint rotatedSideAgain = c.S4;
                    c.V0 = (uint) ((int) thirdUpperBound < (int) rotatedSideAgain ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 20, c.V0, thirdUpperBound, rotatedSideAgain);
                }
                if (c.V0 != 0U) {
                    // The third record's halfword at +4, shifted left by 8, is passed through
                    // SP+40 to func_80027D6C.
                    c.V0 = (uint) (short) memory.ReadU16(c.S1 + 4U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 4U, c.V0);
                    uint thirdArgSp = c.SP;
                    c.A1 = c.SP + 40U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 40, c.A1, thirdArgSp);
                    uint thirdValue = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, thirdValue);
                    memory.WriteU32(c.SP + 40U, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40U, c.V0);
                    c.RA = 2147646780U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80027D6C(c, m);
                }
            }
        }
        // The epilogue reloads every saved register from its slot, including S4, which the
        // rotation overwrote, and RA for the return.
        c.RA = memory.ReadU32(c.SP + 84U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 84U, c.RA);
        c.FP = memory.ReadU32(c.SP + 80U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 80U, c.FP);
        c.S7 = memory.ReadU32(c.SP + 76U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 76U, c.S7);
        c.S6 = memory.ReadU32(c.SP + 72U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 72U, c.S6);
        c.S5 = memory.ReadU32(c.SP + 68U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 68U, c.S5);
        c.S4 = memory.ReadU32(c.SP + 64U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 64U, c.S4);
        c.S3 = memory.ReadU32(c.SP + 60U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 60U, c.S3);
        c.S2 = memory.ReadU32(c.SP + 56U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56U, c.S2);
        c.S1 = memory.ReadU32(c.SP + 52U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52U, c.S1);
        c.S0 = memory.ReadU32(c.SP + 48U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48U, c.S0);
        uint frameSp = c.SP;
        // Releasing the 88-byte frame brings SP back to its value on entry. This only happens on
        // the path with no early return.
        c.SP = c.SP + 88U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 88, c.SP, frameSp);
    }

    #endregion
}
