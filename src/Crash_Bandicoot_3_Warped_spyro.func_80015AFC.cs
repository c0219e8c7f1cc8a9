/*
 * Waits for the CD drive to become ready, sends CD control command 14 with a one-byte parameter of
 * 0x80, then seeks to a computed sector, starts a read into a caller buffer and waits for that
 * read to finish. Both waits first check the word at 0x80072E60 and ask CdSync_spyro(1, 0) for a
 * status only when that word is zero. A status of 2 ends a wait. The first wait also needs bit
 * 0x40 of the word at 0x8007371C, and each of its rounds calls func_800159A4, func_80053588 and
 * func_8002A704; each round of the second wait calls only func_800159A4. Just before CdRead_spyro,
 * the word at 0x80072E60 is set to 1.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

/// <summary>Recompiled functions for Crash Bandicoot 3: Warped (spyro).</summary>
public static partial class Crash_Bandicoot_3_Warped_spyro {
    /// <summary>
    /// Takes A0 as a base sector, A1 as the destination pointer, A2 as a length, A3 as an offset,
    /// and a fifth argument from the caller's stack. Both the length and the offset are turned into
    /// counts of 2048. When Pgxp.CpuTracking is on, each step is mirrored to PgxpCpu using MIPS
    /// register numbers (29 = SP, 16–22 = S0–S6, 31 = RA).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015AFC(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        var initialSp = c.SP;
        // Opens a 56-byte frame. S0–S6 and RA are saved at offsets 24–52 and reloaded in the
        // epilogue, and offset 16 holds the one-byte CdControl parameter.
        c.SP = c.SP - 56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, initialSp);
        ps.WriteU32(c.SP + 40, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40, c.S4);
        // The arguments are moved into saved registers because the calls below may overwrite
        // A0–A3: S4 = base, S5 = buffer, S3 = length, S1 = offset.
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
        ps.WriteU32(c.SP + 44, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44, c.S5);
        c.S5 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5);
        ps.WriteU32(c.SP + 36, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3);
        c.S3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
        ps.WriteU32(c.SP + 28, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
        c.S1 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
        ps.WriteU32(c.SP + 32, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
        // S2 addresses the word 0x80072E60 checked by the first wait; 0x2E60 is positive, so its
        // sign extension adds nothing extra. S0 = 2 is the CdSync status that ends a wait.
        c.S2 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        var s2Hi = c.S2;
        c.S2 = c.S2 + unchecked((uint)(short)0x2e60);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0x2e60), c.S2, s2Hi);
        ps.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        c.S0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        ps.WriteU32(c.SP + 48, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 48, c.S6);
        // SP+72 is the caller's SP+16, the fifth-argument slot in the MIPS calling convention.
        c.S6 = ps.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 72, c.S6);
        c.V0 = 0x80;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU32(c.SP + 52, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 52, c.RA);
        // The byte 0x80 is later passed by address to CdControl_spyro. Pgxp only invalidates this
        // slot, since a byte store is not tracked as a value.
        ps.WriteU8(c.SP + 16, unchecked((byte)c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16, c.V0);
        while (true) {
            // Lets pending emulated interrupts run between checks; without it, nothing else would
            // execute while this loop spins.
            Interrupts.Poll(c, m);
            c.V0 = ps.ReadU32(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
            // A nonzero word skips the status query, and A0 is then 1 for func_800159A4.
            if (c.V0 != 0) {
                c.A0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            } else {
                c.A0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.RA = 0x80015B60;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CdSync_spyro(c, m);
                // Any status other than 2 leaves A0 as CdSync_spyro returned it, and the waiting
                // calls run again.
                if (c.V0 == c.S0) {
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = ps.ReadU32(c.V0 + unchecked((uint)(short)0x371c));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + unchecked((uint)0x371c), c.V0);
                    var preAndi = c.V0;
                    c.V0 = c.V0 & 0x40;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x40, c.V0, preAndi);
                    // Leaving the loop needs both status 2 and bit 0x40. The 14 in A0 becomes the
                    // command for the CdControl_spyro call below. When the bit is clear, A0 is
                    // still 14, so func_800159A4 sees 14 on this path.
                    if (c.V0 != 0) {
                        c.A0 = 14;
                        if (!Pgxp.CpuTracking) break;
                        PgxpCpu.Const(4, c.A0);
                        break;
                    }
                    c.A0 = 14;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
            }
            // Every waiting round makes these three calls in this order.
            c.RA = 0x80015B88;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800159A4(c, m);
            c.RA = 0x80015B90;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80053588(c, m);
            c.RA = 0x80015B98;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8002A704(c, m);
        }
        // Calls CdControl_spyro(14, SP+16, 0), with A0 still 14 from the loop exit.
        c.A1 = c.SP + 16;
        var spBeforeAddiu = c.SP;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, (byte)29, unchecked((short)0x0010), c.A1, spBeforeAddiu);
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.RA = 0x80015BAC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CdControl_spyro(c, m);
        c.A3 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // The fifth argument goes to 0x8006F6F0 (0x80070000 - 2320), and the word at 0x8006F8A4 is
        // cleared before the seek.
        ps.WriteU32(c.At - 2320, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.At - 2320, c.S6);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + unchecked((uint)-0x075c), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + unchecked((uint)-0x075c), 0x00000000);
        // Divides the offset by 2048, rounding toward zero: a negative value gets 0x7FF added
        // before the arithmetic shift. For example, 6144 gives 3, -1 gives 0 rather than -1, and
        // -2049 gives -1.
        if ((int)c.A3 >= 0) {
            var preSra = c.A3;
            c.A0 = (uint)((int)c.A3 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 7, 11, c.A0, preSra);
        } else {
            var shiftSrc = c.A3;
            c.A0 = (uint)((int)c.A3 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 7, 11, c.A0, shiftSrc);
            var preSra = c.A3;
            c.A3 = c.A3 + 0x7ff;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)0x07ff), c.A3, preSra);
            var addSrc = c.A3;
            c.A0 = (uint)((int)c.A3 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 7, 11, c.A0, addSrc);
        }
        var addRS = c.S4;
        var addRT = c.A0;
        // The start sector is base plus offset/2048. For example, base 100 with offset 6144 gives
        // 103; the 32-bit sum wraps silently.
        c.A0 = c.S4 + c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 20, 4, c.A0, addRS, addRT);
        // 0x80072E40 is the position buffer. CdIntToPos_spyro fills it, and CdControl_spyro then
        // receives it with command 2.
        c.S0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        var s0Hi = c.S0;
        c.S0 = c.S0 + unchecked((uint)(short)0x2e40);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x2e40), c.S0, s0Hi);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 0x80015BE4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CdIntToPos_spyro(c, m);
        c.A0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.RA = 0x80015BF4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CdControl_spyro(c, m);
        // The count is (length + 2047) / 2048 rounded toward zero, so a positive length rounds up:
        // 5000 gives 7047 >> 11 = 3, and 4096 gives 2. When length + 2047 is negative, 0xFFE in
        // total is added before the shift to keep that rounding.
        var s3BeforeAddiu = c.S3;
        c.A0 = c.S3 + 0x7ff;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, unchecked((short)0x07ff), c.A0, s3BeforeAddiu);
        if ((int)c.A0 >= 0) {
            var preSra = c.A0;
            c.A0 = (uint)((int)c.A0 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 11, c.A0, preSra);
        } else {
            var preSra = c.A0;
            c.A0 = (uint)((int)c.A0 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 11, c.A0, preSra);
            var s3Src = c.S3;
            c.A0 = c.S3 + 0xffe;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, unchecked((short)0x0ffe), c.A0, s3Src);
            var addSrc = c.A0;
            c.A0 = (uint)((int)c.A0 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 11, c.A0, addSrc);
        }
        c.A1 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Stores the count at 0x80072E3C, the buffer at 0x80072E44, and 1 at 0x80072E60 before the
        // read starts.
        ps.WriteU32(c.At + unchecked((uint)(short)0x2e3c), c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + unchecked((uint)(short)0x2e3c), c.A0);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + unchecked((uint)(short)0x2e44), c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At + unchecked((uint)(short)0x2e44), c.A1);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + unchecked((uint)(short)0x2e60), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + unchecked((uint)(short)0x2e60), c.V0);
        // Calls CdRead_spyro with the sector count, the S5 buffer and 0x80.
        c.A2 = 0x80;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x80015C30;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CdRead_spyro(c, m);
        var s0BeforeAddiu = c.S0;
        // S1 = S0 + 32 points at 0x80072E60 again, and S0 goes back to the expected status 2.
        c.S1 = c.S0 + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, unchecked((short)0x0020), c.S1, s0BeforeAddiu);
        c.S0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = ps.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
            // Same test as the first wait, but without the 0x40 bit check or the extra calls.
            if (c.V0 != 0) {
                c.A0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            } else {
                c.A0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.RA = 0x80015C50;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CdSync_spyro(c, m);
                // This is the only exit, so V0 is 2 when the function returns.
                if (c.V0 == c.S0) {
                    break;
                }
            }
            c.RA = 0x80015C60;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800159A4(c, m);
        }
        {
            // The epilogue reloads RA and S0–S6 from their save offsets and releases the 56-byte
            // frame, leaving V0 untouched.
            var hi = c.SP;
            c.RA = ps.ReadU32(hi + unchecked((uint)0x0034));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + unchecked((uint)0x34), c.RA);
        }
        {
            var hi = c.SP;
            c.S6 = ps.ReadU32(hi + unchecked((uint)0x0030));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + unchecked((uint)0x30), c.S6);
        }
        {
            var hi = c.SP;
            c.S5 = ps.ReadU32(hi + unchecked((uint)0x002c));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + unchecked((uint)0x2C), c.S5);
        }
        {
            var hi = c.SP;
            c.S4 = ps.ReadU32(hi + unchecked((uint)0x0028));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + unchecked((uint)0x28), c.S4);
        }
        {
            var hi = c.SP;
            c.S3 = ps.ReadU32(hi + unchecked((uint)0x0024));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + unchecked((uint)0x24), c.S3);
        }
        {
            var hi = c.SP;
            c.S2 = ps.ReadU32(hi + unchecked((uint)0x0020));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + unchecked((uint)0x20), c.S2);
        }
        {
            var hi = c.SP;
            c.S1 = ps.ReadU32(hi + unchecked((uint)0x001c));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + unchecked((uint)0x1C), c.S1);
        }
        {
            var hi = c.SP;
            c.S0 = ps.ReadU32(hi + unchecked((uint)0x0018));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + unchecked((uint)0x18), c.S0);
        }
        var spBeforeRestore = c.SP;
        c.SP = c.SP + 56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, spBeforeRestore);
    }
}
