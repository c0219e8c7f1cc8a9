/*
 * Picks a target address, runs a fixed series of routines, then copies a block of globals. The
 * choice comes from a mode word and either a signed count threshold or a signed comparison, and it
 * is stored into a persistent slot. If that slot is already set while the mode word is zero, the
 * existing value is kept. The routine then calls func_80031180, calls func_80031CD0 repeatedly
 * under a re-read count, and calls four more routines with addresses built from S0. Last, it
 * shifts six words down 24 bytes and records V0. RA and S0 are saved on a 32-byte stack frame and
 * restored on exit.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80034A08(CpuContext c, IMemory m)
        {
            // The memory is cast to PSMemory so that ReadU32, ReadU16 and WriteU32 can be used
            // directly; each Pgxp call that follows repeats the same operation with register
            // numbers, for the tracker, only when CPU tracking is on.
            PSMemory ram = (PSMemory)m;
            uint var_80034D78_1 = (uint)c.SP;
            // Reserves a 32-byte frame; the slots at SP+28 and SP+24 hold RA and S0 until the
            // epilogue reads them back.
            c.SP = c.SP - 32U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(uint)-32), (uint)c.SP, var_80034D78_1);
            c.A0 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2147942400U);
            // The value loaded here is used twice: it is stored at base+12556 below, and it is the
            // left operand of the signed comparison in the zero-mode branch.
            c.A0 = ram.ReadU32(c.A0 + 19932U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 19932U, c.A0);
            c.V1 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 2147942400U);
            // This word acts as the mode switch: any non-zero value takes the count-threshold
            // branch, and zero takes the keep-or-compare branch.
            c.V1 = ram.ReadU32(c.V1 - 1852U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1852U, c.V1);
            c.V0 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147942400U);
            uint var_80034D78_2 = (uint)c.V0;
            // V0 is an address, not a loaded value; it is stored at base+12552 and later reloaded
            // as the third argument of func_80016D54.
            c.V0 = c.V0 + 19648U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)19648U), (uint)c.V0, var_80034D78_2);
            // RA and S0 must be saved before any call because both are overwritten: RA by each
            // call setup, and S0 by the loop counter and base pointer.
            ram.WriteU32((uint)c.SP + 28U, (uint)c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)c.SP + 28U, (uint)c.RA);
            ram.WriteU32((uint)c.SP + 24U, (uint)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)c.SP + 24U, (uint)c.S0);
            c.At = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 2147942400U);
            ram.WriteU32(c.At + 12552U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12552U, c.V0);
            c.At = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 2147942400U);
            ram.WriteU32(c.At + 12556U, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 12556U, c.A0);
            // Cleared only when the slot at base+12560 already holds a non-zero value, so an
            // existing selection is never overwritten in that case.
            bool storeSelection = true;
            if (c.V1 != 0U) {
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147942400U);
                c.V0 = ram.ReadU32(c.V0 - 1924U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1924U, c.V0);
                uint var_80034D78_13 = (uint)c.V0;
                // Signed compare: a count of 9 or a negative count gives 1, which selects
                // base2+26852; a count of 10 or more gives 0, which selects base2+26612.
                c.V0 = ((int)c.V0 < 10) ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 10, (uint)c.V0, var_80034D78_13);
                if (c.V0 == 0U) {
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147876864U);
                    uint var_80034D78_14 = (uint)c.V0;
                    c.V0 = c.V0 + 26612U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)26612U), (uint)c.V0, var_80034D78_14);
                } else {
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147876864U);
                    uint var_80034D78_15 = (uint)c.V0;
                    c.V0 = c.V0 + 26852U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)26852U), (uint)c.V0, var_80034D78_15);
                }
            } else {
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147942400U);
                c.V0 = ram.ReadU32(c.V0 + 12560U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12560U, c.V0);
                // A non-zero slot means a selection already exists; V0 keeps the loaded value, and
                // the store below is skipped.
                if (c.V0 != 0U) {
                    storeSelection = false;
                } else {
                    c.V0 = 2147942400U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147942400U);
                    // The halfword is sign-extended, so 0xFFFF reads as -1: with a loaded word of
                    // 3, 3 < -1 is false, and base2+26876 is chosen.
                    c.V0 = (uint)(int)(short)ram.ReadU16(c.V0 + 12424U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 12424U, c.V0);
                    int var_80034D78_3 = (int)c.A0;
                    int var_80034D78_4 = (int)c.V0;
                    // Signed compare of the word from base+19932 against the halfword; if the word
                    // is smaller, base2+26828 is chosen.
                    c.V0 = ((int)c.A0 < (int)c.V0) ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, (uint)c.V0, (uint)var_80034D78_3, (uint)var_80034D78_4);
                    if (c.V0 != 0U) {
                        c.V0 = 2147876864U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147876864U);
                        uint var_80034D78_5 = (uint)c.V0;
                        c.V0 = c.V0 + 26828U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)26828U), (uint)c.V0, var_80034D78_5);
                    } else {
                        c.V0 = 2147876864U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147876864U);
                        uint var_80034D78_6 = (uint)c.V0;
                        c.V0 = c.V0 + 26876U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)26876U), (uint)c.V0, var_80034D78_6);
                    }
                }
            }
            // Reached on every path except the already-set one, so the slot always ends holding
            // one of the four candidate addresses or its earlier value.
            if (storeSelection) {
                c.At = 2147942400U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 2147942400U);
                ram.WriteU32(c.At + 12560U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12560U, c.V0);
            }
            // S0 starts at zero as the iteration counter for the loop below; it is cleared before
            // func_80031180 is called, so the loop relies on S0 surviving that call.
            c.S0 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, (uint)c.S0);
            // Each constant written to RA before a call is the return value the callee sees; the
            // caller's own RA was saved to the frame earlier.
            c.RA = 2147699408U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);
            func_80031180(c, m);
            c.V0 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147942400U);
            // The loop bound is read after func_80031180 runs, and the word at GP+2256 is cleared
            // before any iteration.
            c.V0 = ram.ReadU32(c.V0 - 2340U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2340U, c.V0);
            ram.WriteU32(c.GP + 2256U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 2256U, 0U);
            int var_80034D78_7;
            int var_80034D78_8;
            // Guards the do-while so that a count of zero or less makes no calls; with a count of
            // 3, S0 goes 1, 2, 3, and func_80031CD0 runs three times.
            if ((int)c.V0 > 0) {
                do {
                    // Interrupts are polled once per iteration so that pending interrupt work runs
                    // between the repeated calls.
                    Interrupts.Poll(c, m);
                    c.A0 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, (uint)c.A0);
                    c.RA = 2147699436U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);
                    func_80031CD0(c, m);
                    c.V0 = 2147942400U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147942400U);
                    // The bound is re-read each pass, so calls that lower it end the loop early
                    // and calls that raise it extend the loop.
                    c.V0 = ram.ReadU32(c.V0 - 2340U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2340U, c.V0);
                    uint var_80034D78_9 = (uint)c.S0;
                    c.S0 = c.S0 + 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)1U), (uint)c.S0, var_80034D78_9);
                    var_80034D78_7 = (int)c.S0;
                    var_80034D78_8 = (int)c.V0;
                    c.V0 = ((int)c.S0 < (int)c.V0) ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, (uint)c.V0, (uint)var_80034D78_7, (uint)var_80034D78_8);
                } while (c.V0 != 0U);
            }
            c.S0 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, 2147942400U);
            uint var_80034D78_10 = (uint)c.S0;
            // S0 now holds base+12396 and is reused as the argument to three calls; this relies on
            // S0 keeping that value across func_800311EC and the later calls.
            c.S0 = c.S0 + 12396U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)12396U), (uint)c.S0, var_80034D78_10);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, (uint)c.A0);
            c.RA = 2147699476U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);
            func_800311EC(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, (uint)c.A0);
            c.A2 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, 2147942400U);
            // This reloads the address stored at base+12552 on entry, unless one of the calls in
            // between rewrote it.
            c.A2 = ram.ReadU32(c.A2 + 12552U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 12552U, c.A2);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, (uint)c.A1);
            c.RA = 2147699496U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);
            // It is called with the same address in A0 and A1, and the stored address in A2.
            func_80016D54(c, m);
            c.RA = 2147699504U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);
            func_80031C6C(c, m);
            c.RA = 2147699512U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);
            // A0 is not set before this call, so it receives whatever the previous call left
            // there.
            func_800312E0(c, m);
            uint var_80034D78_11 = (uint)c.S0;
            // base+12396 - 12 gives base+12384 as the argument to func_80030EF0.
            c.A0 = c.S0 - 12U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)(uint)-12), (uint)c.A0, var_80034D78_11);
            c.RA = 2147699520U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);
            func_80030EF0(c, m);
            c.V1 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 2147942400U);
            // Six consecutive words, base+12488 through base+12508, are all loaded before any
            // store, then written 24 bytes lower to base+12464 through base+12484; the two ranges
            // are adjacent and do not overlap.
            c.V1 = ram.ReadU32(c.V1 + 12488U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 12488U, c.V1);
            c.A0 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2147942400U);
            c.A0 = ram.ReadU32(c.A0 + 12492U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 12492U, c.A0);
            c.A1 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, 2147942400U);
            c.A1 = ram.ReadU32(c.A1 + 12496U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 12496U, c.A1);
            c.A2 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, 2147942400U);
            c.A2 = ram.ReadU32(c.A2 + 12500U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 12500U, c.A2);
            c.A3 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, 2147942400U);
            c.A3 = ram.ReadU32(c.A3 + 12504U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + 12504U, c.A3);
            c.T0 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, 2147942400U);
            c.T0 = ram.ReadU32(c.T0 + 12508U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0 + 12508U, c.T0);
            c.At = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 2147942400U);
            // Records whatever V0 holds after func_80030EF0 returns.
            ram.WriteU32(c.At + 12576U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12576U, c.V0);
            c.At = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 2147942400U);
            ram.WriteU32(c.At + 12464U, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 12464U, c.V1);
            c.At = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 2147942400U);
            ram.WriteU32(c.At + 12468U, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 12468U, c.A0);
            c.At = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 2147942400U);
            ram.WriteU32(c.At + 12472U, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At + 12472U, c.A1);
            c.At = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 2147942400U);
            ram.WriteU32(c.At + 12476U, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.At + 12476U, c.A2);
            c.At = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 2147942400U);
            ram.WriteU32(c.At + 12480U, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.At + 12480U, c.A3);
            c.At = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 2147942400U);
            ram.WriteU32(c.At + 12484U, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.At + 12484U, c.T0);
            // Restores the caller's RA and S0 from the frame; SP is then returned to its entry
            // value, so the frame size must match the 32 subtracted at entry.
            c.RA = ram.ReadU32((uint)c.SP + 28U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)c.SP + 28U, c.RA);
            c.S0 = ram.ReadU32((uint)c.SP + 24U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)c.SP + 24U, c.S0);
            uint var_80034D78_12 = (uint)c.SP;
            c.SP = c.SP + 32U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, (uint)c.SP, var_80034D78_12);
            return;
        }
    }
}
