/*
 * Both methods make an indirect call, optionally call func_80014160, then walk a list of 88-byte
 * records and pass selected records to func_8003984C. func_8002F0C8 first calls func_80052C84 with
 * A3 set to 0x800732EC, then repeats the same steps as func_8002F220 inline. Every register write
 * is mirrored to the PGXP tracker when Pgxp.CpuTracking is on, using MIPS register numbers (2 =
 * V0, 4 = A0, 17 = S1, 31 = RA). Both finish by restoring RA and S0–S4 from a 112-byte stack frame
 * and popping it, so SP must point at that frame on entry.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    /// <summary>
    /// Adds one call ahead of the shared steps: A3 becomes 0x80070000 + 0x32EC = 0x800732EC and
    /// func_80052C84 runs; A0 and V0 are reloaded right after it, so A3 is the only register this
    /// method sets for that call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F0C8(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.A3 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        { uint __old = c.A3; c.A3 = c.A3 + 0x32ECu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 0x32EC, c.A3, __old);
        }
        // RA holds the return address the callee sees, and PGXP records it as a constant.
        c.RA = 0x8002F0D8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80052C84(c, m);
        c.A0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // A0 = word at 0x80070000 - 0x924 = 0x8006F6DC, the argument for the indirect call.
        c.A0 = mem.ReadU32(c.A0 - 0x924u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 0x924u, c.A0);
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // V0 = word at 0x8006F6CC, a code address that Dispatcher.Call runs with RA set to the
        // same return address func_8002F220 uses.
        c.V0 = mem.ReadU32(c.V0 - 0x934u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x934u, c.V0);
        c.RA = 0x8002F23Cu;
        Dispatcher.Call(c, m, c.V0);
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0x32C0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x32C0u, c.V0);
        // Signed test: a word at 0x800732C0 of zero or negative (0xFFFFFFFF reads as -1) skips
        // func_80014160.
        if ((int)c.V0 > 0) {
            c.RA = 0x8002F258u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80014160(c, m);
            // If the callee leaves RA different from the value set before the call, control is not
            // meant to come back here, so the method exits at once, skipping the record walk and
            // the frame restore.
            if (c.RA != 0x8002F258u) return;
        }
        c.S1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        // S1 = pointer stored at 0x8006F840, the first record of the array.
        c.S1 = mem.ReadU32(c.S1 - 0x7C0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S1 - 0x7C0u, c.S1);
        // Offset 72 of each record holds a byte where 0xFF ends the list; a first byte of 0xFF
        // skips the walk entirely.
        c.A0 = mem.ReadU8(c.S1 + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.V0 = 0xFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        { uint __old = c.A0; c.V1 = c.A0 & 0xFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, 0xFF, c.V1, __old);
        }
        if (c.V1 == c.V0) {
            c.S3 = 0xFBu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        } else {
            // S3 = 0xFB is the tag compared with each record's offset-54 halfword, and S2 = 0xFF
            // is the terminator value.
            c.S3 = 0xFBu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            c.S2 = 0xFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            { uint __old = c.S1; c.S0 = c.S1 + 72u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, 72, c.S0, __old);
            }
            while (true) {
                // Polls interrupts once per record, since the loop length depends only on where
                // the 0xFF terminator sits.
                Interrupts.Poll(c, m);
                // S0 - 0x12 is record offset 54; the halfword is sign-extended, so only 0x00FB
                // matches S3, never 0xFFFB.
                c.V0 = (uint)(short)mem.ReadU16(c.S0 - 0x12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 - 0x12u, c.V0);
                if (c.V0 != c.S3) {
                    { uint __old = c.A0; c.V0 = c.A0 & 0xFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 0xFF, c.V0, __old);
                    }
                } else {
                    { uint __old = c.A0; c.V0 = c.A0 & 0xFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 0xFF, c.V0, __old);
                    }
                    { uint __old = c.V0; c.V0 = c.V0 < 0x80u ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x80, c.V0, __old);
                    }
                    if (c.V0 != 0u) {
                        // A0 = record start; the walk depends on S0–S3 holding the same values
                        // when func_8003984C returns.
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 0x8002F2A4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003984C(c, m);
                    }
                }
                { uint __old = c.S0; c.S0 = c.S0 + 88u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 88, c.S0, __old);
                }
                // This byte is both the terminator check and the A0 tested on the next pass; S1
                // advances only after the check passes, so on break it still points at the last
                // record visited.
                c.A0 = mem.ReadU8(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                if (c.A0 == c.S2) break;
                { uint __old = c.S1; c.S1 = c.S1 + 88u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 88, c.S1, __old);
                }
            }
            { uint __old = c.S1; c.S1 = c.S1 + 88u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 88, c.S1, __old);
            }
        }
        // RA and S4 down to S0 come from frame offsets 108 down to 88, then the 112-byte frame is
        // released.
        c.RA = mem.ReadU32(c.SP + 108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 108u, c.RA);
        c.S4 = mem.ReadU32(c.SP + 104u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 104u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 100u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 100u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 96u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 92u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 88u, c.S0);
        { uint __old = c.SP; c.SP = c.SP + 112u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 112, c.SP, __old);
        }
        return;
    }

    /// <summary>
    /// Same steps as func_8002F0C8 without the leading func_80052C84 call; a change to the shared
    /// steps has to be made in both methods.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F220(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.A0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(c.A0 - 0x924u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 0x924u, c.A0);
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 0x934u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x934u, c.V0);
        c.RA = 0x8002F23Cu;
        Dispatcher.Call(c, m, c.V0);
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0x32C0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x32C0u, c.V0);
        if ((int)c.V0 > 0) {
            c.RA = 0x8002F258u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80014160(c, m);
            // As in func_8002F0C8, a changed RA means an immediate exit without restoring the
            // frame.
            if (c.RA != 0x8002F258u) return;
        }
        c.S1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        c.S1 = mem.ReadU32(c.S1 - 0x7C0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S1 - 0x7C0u, c.S1);
        // An offset-72 byte of 0xFF in the first record means an empty list and goes straight to
        // the restore.
        c.A0 = mem.ReadU8(c.S1 + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.V0 = 0xFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        { uint __old = c.A0; c.V1 = c.A0 & 0xFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, 0xFF, c.V1, __old);
        }
        if (c.V1 == c.V0) {
            c.S3 = 0xFBu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        } else {
            c.S3 = 0xFBu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            c.S2 = 0xFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            { uint __old = c.S1; c.S0 = c.S1 + 72u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, 72, c.S0, __old);
            }
            while (true) {
                Interrupts.Poll(c, m);
                // Matches S3 = 0xFB only for a halfword of exactly 0x00FB at record offset 54.
                c.V0 = (uint)(short)mem.ReadU16(c.S0 - 0x12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 - 0x12u, c.V0);
                if (c.V0 != c.S3) {
                    { uint __old = c.A0; c.V0 = c.A0 & 0xFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 0xFF, c.V0, __old);
                    }
                } else {
                    { uint __old = c.A0; c.V0 = c.A0 & 0xFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 0xFF, c.V0, __old);
                    }
                    { uint __old = c.V0; c.V0 = c.V0 < 0x80u ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x80, c.V0, __old);
                    }
                    // Calls func_8003984C only for tagged records whose offset-72 byte is below
                    // 0x80.
                    if (c.V0 != 0u) {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 0x8002F2A4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003984C(c, m);
                    }
                }
                { uint __old = c.S0; c.S0 = c.S0 + 88u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 88, c.S0, __old);
                }
                c.A0 = mem.ReadU8(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                // Stops at the first record whose offset-72 byte is 0xFF; that record is never
                // tested.
                if (c.A0 == c.S2) break;
                { uint __old = c.S1; c.S1 = c.S1 + 88u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 88, c.S1, __old);
                }
            }
            { uint __old = c.S1; c.S1 = c.S1 + 88u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 88, c.S1, __old);
            }
        }
        // Restores the saved registers from the 112-byte frame that SP must point at.
        c.RA = mem.ReadU32(c.SP + 108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 108u, c.RA);
        c.S4 = mem.ReadU32(c.SP + 104u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 104u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 100u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 100u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 96u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 92u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 88u, c.S0);
        { uint __old = c.SP; c.SP = c.SP + 112u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 112, c.SP, __old);
        }
        return;
    }
}
