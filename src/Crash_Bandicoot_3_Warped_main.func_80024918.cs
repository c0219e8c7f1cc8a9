/*
 * Runs one update step that reads and writes a global record at 0x80065C90, using the recompiled
 * MIPS calling convention: arguments go in A0–A3 and in stack words from SP+0x10, results come
 * back in V0, and RA and S0–S5 are saved in a 0x68-byte frame. When field 0xF8 is zero it first
 * picks a mode for it. It then calls func_80032DF8 and toggles the mode if the result is negative.
 * Next it packs four global fields into a stack record for func_800260B4 and may swap in a second
 * record before calling func_800215E8. It ends by passing the incoming A0 to func_80024590 and
 * func_80025188.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024918(CpuContext c, IMemory m) {
        // Callees get the original IMemory m, and the PSMemory cast serves only this method's own
        // loads and stores.
        var mem = (PSMemory)m;
        uint prev;

        // prologue
        prev = c.SP;
        // The frame holds outgoing stack arguments at 0x10–0x18 and two four-word records at 0x20
        // and 0x30. It also holds a word at 0x40 whose address is passed to callees, and the saved
        // registers at 0x48–0x60.
        c.SP = c.SP - 0x68u;
        // Each PGXP call mirrors the instruction just emulated, using MIPS register indexes: 29 is
        // SP, 31 is RA, 16–21 are S0–S5, and 2–8 are V0–T0.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x68), c.SP, prev);
        mem.WriteU32(c.SP + 0x5Cu, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x5Cu, c.S5);
        // The incoming A0 is parked in S5 because A0 is reused for every call argument. It is read
        // again only for the last two calls.
        c.S5 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        // 0x80060000 + 0x5C90 gives the global record base. It is rebuilt later into S0 and S1
        // because A0 is overwritten before then.
        c.A0 = c.V0 + 0x5C90u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)0x5C90, c.A0, prev);
        mem.WriteU32(c.SP + 0x60u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x60u, c.RA);
        mem.WriteU32(c.SP + 0x58u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x58u, c.S4);
        mem.WriteU32(c.SP + 0x54u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x54u, c.S3);
        mem.WriteU32(c.SP + 0x50u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x50u, c.S2);
        mem.WriteU32(c.SP + 0x4Cu, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x4Cu, c.S1);
        mem.WriteU32(c.SP + 0x48u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x48u, c.S0);

        // mode value at 0xF8
        c.V0 = mem.ReadU32(c.A0 + 0xF8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0xF8u, c.V0);
        c.A1 = 0x160u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // A nonzero mode is kept as is. A zero mode becomes 1 when field 0xEC is below twice field
        // 0xE8, and 2 otherwise.
        if (c.V0 == 0u) {
            c.V0 = mem.ReadU32(c.A0 + 0xE8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0xE8u, c.V0);
            c.V1 = mem.ReadU32(c.A0 + 0xECu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0xECu, c.V1);
            prev = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prev);
            uint lhs = c.V1;
            uint rhs = c.V0;
            // The comparison is signed. With 0xE8=5 and 0xEC=9, 9<10 gives mode 1, while 0xEC=10
            // gives mode 2. If doubling 0xE8 crosses 0x7FFFFFFF, the doubled value reads as
            // negative.
            c.V1 = (int)lhs < (int)rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            if (c.V1 != 0u) {
                c.A1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            mem.WriteU32(c.A0 + 0xF8u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + 0xF8u, c.A1);
            // A1 served as scratch for the mode choice. It is set back to 0x160 so both paths
            // reach the call with the same second argument.
            c.A1 = 0x160u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        }

        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.S0 = c.V0 + 0x5C90u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)0x5C90, c.S0, prev);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.A0 = mem.ReadU32(c.S0 + 0xDCu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0xDCu, c.A0);
        c.A2 = mem.ReadU32(c.S0 + 0xE0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 0xE0u, c.A2);
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Under the O32 layout, the words at SP+0x10, 0x14 and 0x18 (0, 3, 0x100) are the fifth to
        // seventh arguments.
        mem.WriteU32(c.SP + 0x14u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14u, c.V0);
        c.V0 = 0x100u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 0x10u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10u, 0u);
        mem.WriteU32(c.SP + 0x18u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x18u, c.V0);
        c.RA = 0x800249A4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // This call gets A0=global 0xDC, A1=0x160, A2=global 0xE0 and A3=0.
        func_80032DF8(c, m);
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);

        prev = c.SP;
        c.A0 = c.SP + 0x20u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)0x20, c.A0, prev);
        // A negative result is turned into its magnitude in A1, and the mode is toggled. For
        // example, −0x30 leaves A1=0x30 and turns mode 1 into 2, while any other mode becomes 1.
        if ((int)c.A1 < 0) {
            c.V0 = mem.ReadU32(c.S0 + 0xF8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0xF8u, c.V0);
            c.V1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            prev = c.A1;
            c.A1 = 0u - prev;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, 0u, prev);
            if (c.V0 == c.V1) {
                c.V1 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            }
            mem.WriteU32(c.S0 + 0xF8u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0xF8u, c.V1);
            prev = c.SP;
            c.A0 = c.SP + 0x20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)0x20, c.A0, prev);
        }

        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.S1 = c.V0 + 0x5C90u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)0x5C90, c.S1, prev);
        prev = c.SP;
        c.S4 = c.SP + 0x40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 29, (short)0x40, c.S4, prev);
        // The record at SP+0x20 is filled with global fields 0xCC, 0xD4 and 0xE0, followed by the
        // current mode.
        c.V0 = mem.ReadU32(c.S1 + 0xCCu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0xCCu, c.V0);
        c.V1 = mem.ReadU32(c.S1 + 0xD4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0xD4u, c.V1);
        c.A3 = mem.ReadU32(c.S1 + 0xE0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S1 + 0xE0u, c.A3);
        c.T0 = mem.ReadU32(c.S1 + 0xF8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S1 + 0xF8u, c.T0);
        c.A2 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
        mem.WriteU32(c.SP + 0x20u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x20u, c.V0);
        mem.WriteU32(c.SP + 0x24u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x24u, c.V1);
        mem.WriteU32(c.SP + 0x28u, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 0x28u, c.A3);
        mem.WriteU32(c.SP + 0x2Cu, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 0x2Cu, c.T0);
        c.RA = 0x80024A00u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // A1 still holds the nonnegative result of func_80032DF8, since nothing reassigns it after
        // that call. A2 points at the word at SP+0x40.
        func_800260B4(c, m);
        c.S3 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
        prev = c.SP;
        c.S2 = c.SP + 0x30u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, (short)0x30, c.S2, prev);

        bool argsLoaded = false;
        // A zero result from func_800260B4 skips the whole alternate path, and the global fields
        // are used instead.
        if (c.S3 != 0u) {
            prev = c.SP;
            c.A0 = c.SP + 0x20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)0x20, c.A0, prev);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.RA = 0x80024A18u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80028484 receives the SP+0x20 record and the address of the SP+0x30 record.
            func_80028484(c, m);
            c.A1 = 0x29u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // On a nonzero result, the SP+0x30 record drives the next steps. Its word at 0x38 is
            // copied to SP+0x40, and its word at 0x3C, the same slot that holds the mode in the
            // first record, becomes the new global mode.
            if (c.V0 != 0u) {
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.V0 = mem.ReadU32(c.SP + 0x3Cu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x3Cu, c.V0);
                c.V1 = mem.ReadU32(c.SP + 0x38u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x38u, c.V1);
                c.S0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                mem.WriteU32(c.SP + 0x40u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x40u, c.V1);
                mem.WriteU32(c.SP + 0x10u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10u, 0u);
                mem.WriteU32(c.SP + 0x14u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x14u, c.S0);
                mem.WriteU32(c.SP + 0x18u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x18u, 0u);
                c.A0 = mem.ReadU32(c.SP + 0x34u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x34u, c.A0);
                c.A3 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
                mem.WriteU32(c.S1 + 0xF8u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0xF8u, c.V0);
                c.RA = 0x80024A50u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Second call to func_80032DF8 with A0 taken from word 0x34 of the second record,
                // A1=0x29, A2=A3=0, and stack arguments 0, 2, 0.
                func_80032DF8(c, m);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                // When this call returns 2, func_800260B4 is run on the SP+0x30 record with S3 as
                // A1. Otherwise func_80025070 receives that record's words 0x34 and 0x38.
                if (c.V0 == c.S0) {
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    c.A2 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
                    c.RA = 0x80024A64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800260B4(c, m);
                } else {
                    c.A0 = mem.ReadU32(c.SP + 0x34u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x34u, c.A0);
                    c.A1 = mem.ReadU32(c.SP + 0x38u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x38u, c.A1);
                    c.RA = 0x80024A7Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80025070(c, m);
                }
                // Both branches then take A0 and A1 from the first two words of the SP+0x30
                // record. argsLoaded stops the fallback below from overwriting them.
                c.A0 = mem.ReadU32(c.SP + 0x30u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x30u, c.A0);
                c.A1 = mem.ReadU32(c.SP + 0x34u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x34u, c.A1);
                argsLoaded = true;
            }
        }
        if (!argsLoaded) {
            // The fallback uses global fields 0xCC and 0xD4, the same values copied into the
            // SP+0x20 record.
            c.A0 = mem.ReadU32(c.S1 + 0xCCu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0xCCu, c.A0);
            c.A1 = mem.ReadU32(c.S1 + 0xD4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 0xD4u, c.A1);
        }

        // The third argument is the word at SP+0x40, whose address was passed to func_800260B4 and
        // which the alternate path overwrites.
        c.A2 = mem.ReadU32(c.SP + 0x40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 0x40u, c.A2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.RA = 0x80024AA0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800215E8(c, m);
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
        c.RA = 0x80024AA8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Both remaining calls receive the value that was passed in as A0, kept in S5.
        func_80024590(c, m);
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
        c.RA = 0x80024AB0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80025188(c, m);

        // epilogue
        c.RA = mem.ReadU32(c.SP + 0x60u);
        // The epilogue restores RA and S5–S0 from the same slots the prologue used, then releases
        // the 0x68-byte frame.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x60u, c.RA);
        c.S5 = mem.ReadU32(c.SP + 0x5Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x5Cu, c.S5);
        c.S4 = mem.ReadU32(c.SP + 0x58u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x58u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 0x54u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x54u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x50u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x50u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x4Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x4Cu, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x48u, c.S0);
        prev = c.SP;
        c.SP = c.SP + 0x68u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x68, c.SP, prev);
    }
}
