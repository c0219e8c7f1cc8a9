/*
 * Translated MIPS routines that work on a CpuContext register file and a PSMemory view of emulated
 * RAM, taking arguments in A0–A3 and stack slots and returning in V0. func_80032DF8 and
 * func_80032EDC each build a 72-byte frame, fill outgoing stack-argument slots with pointers into
 * that frame and small constants, call func_80032710, then choose a return value from its V0 and
 * the word left at SP+56. The one-line methods between them only store A3 into the caller's stack
 * at SP+12. func_80032FC8 builds a small record on its stack and passes its address to
 * func_80051A74. Each PgxpCpu call mirrors the preceding operation by MIPS register number, only
 * while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    // main
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032DF8(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
        PSMemory mem = (PSMemory) m;
        uint prev_sp;

        prev_sp = c.SP;
        // Offsets of 72 and above now reach into the caller's frame.
        c.SP -= 72; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, prev_sp);
        // SP+88 and SP+92 are the caller's SP+16 and SP+20, its fifth and sixth stack arguments,
        // read after the 72-byte drop.
        c.V1 = mem.ReadU32(c.SP + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 88, c.V1);
        c.T0 = mem.ReadU32(c.SP + 92); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 92, c.T0);
        prev_sp = c.SP;
        // Address of a local buffer at SP+40, passed to the callee through the slot at SP+24.
        c.V0 = c.SP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 40, c.V0, prev_sp);
        // S0 is callee-saved, so it is stored before being reused to hold the constant 1.
        mem.WriteU32(c.SP + 64, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64, c.S0);
        c.S0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        mem.WriteU32(c.SP + 24, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
        prev_sp = c.SP;
        c.V0 = c.SP + 56; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 56, c.V0, prev_sp);
        mem.WriteU32(c.SP + 68, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 68, c.RA);
        mem.WriteU32(c.SP + 28, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 28, c.S0);
        mem.WriteU32(c.SP + 32, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
        // The caller's fifth and sixth arguments are forwarded into this call's own fifth and
        // sixth slots, while A0–A3 pass through unchanged.
        mem.WriteU32(c.SP + 16, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
        mem.WriteU32(c.SP + 20, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 20, c.T0);
        // RA is set to the address just after the call so the check after it can detect whether
        // the callee returned normally.
        c.RA = 0x80032E30; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Crash_Bandicoot_3_Warped_main.func_80032710(c, m);
        // If the callee leaves RA different, the method returns at once and skips its epilogue, so
        // SP, RA and S0 are not restored here.
        if (c.RA != 0x80032E30) return;
        c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        // A zero result selects the default at SP+96, which is the caller's SP+24, its seventh
        // stack argument.
        if (c.A0 == 0) {
            c.V0 = mem.ReadU32(c.SP + 96); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 96, c.V0);
        } else {
            // A0 holds the nonzero result and serves as the value's address; the word at SP+56
            // points to a record whose byte 4 carries the type code in its low five bits.
            c.V0 = mem.ReadU32(c.SP + 56); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 56, c.V0);
            c.V0 = mem.ReadU8(c.V0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint prev_v0_Andi = c.V0;
            // Masking limits the code to 0–31, so the signed compare below gives the same answer
            // as an unsigned one.
            c.V1 = c.V0 & 0x1F;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 0x1F, c.V1, prev_v0_Andi);
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            uint prev_v1_Slti = c.V1;
            c.V0 = (uint) ((int) c.V1 < 3 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 3, c.V0, prev_v1_Slti);
            // The compare uses the code saved before the slti overwrote V0; code 2 reads 16 bits
            // through ReadU16.
            if (prev_v1_Slti == 2) {
                c.V0 = mem.ReadU16(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
            } else if (c.V0 != 0) {
                // Codes 0 and 1: code 1, equal to S0 which still holds 1, reads one unsigned byte,
                // and code 0 reads a full word.
                c.V0 = 17;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.S0) {
                    c.V0 = mem.ReadU8(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                } else {
                    c.V0 = mem.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                }
            } else {
                // Codes 3–31: 17 reads a sign-extended byte and 18 a sign-extended halfword; every
                // other code reads a word. Example: type byte 0x31 masks to 17, and a stored byte
                // 0xFE returns 0xFFFFFFFE.
                c.V0 = 17;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    c.V0 = 18;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = (uint) (sbyte) mem.ReadU8(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                } else {
                    c.V0 = 18;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        c.V0 = (uint) (short) mem.ReadU16(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
                    } else {
                        c.V0 = mem.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                    }
                }
            }
        }
        // Epilogue reloads RA and S0 from the slots filled at SP+68 and SP+64 and releases the
        // frame.
        c.RA = mem.ReadU32(c.SP + 68); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 68, c.RA);
        c.S0 = mem.ReadU32(c.SP + 64); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
        prev_sp = c.SP;
        c.SP += 72; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, prev_sp);
        return;
    }

    // main
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032EDC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory) m;
        uint prev_sp;

        prev_sp = c.SP;
        c.SP -= 72; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, prev_sp);
        prev_sp = c.SP;
        // The SP+56 local goes by address into the fifth-argument slot, unlike func_80032DF8,
        // which passes it through the slot at SP+32.
        c.V0 = c.SP + 56; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 56, c.V0, prev_sp);
        mem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        prev_sp = c.SP;
        c.V0 = c.SP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 40, c.V0, prev_sp);
        mem.WriteU32(c.SP + 24, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
        c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Incoming A3 moves into the sixth-argument slot and A3 is cleared, so the callee sees
        // zero as its fourth register argument.
        mem.WriteU32(c.SP + 20, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 20, c.A3);
        c.A3 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        mem.WriteU32(c.SP + 64, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64, c.RA);
        // The slot at SP+28 gets 1 and the slot at SP+32 gets 0.
        mem.WriteU32(c.SP + 28, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
        mem.WriteU32(c.SP + 32, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 32, 0);
        c.RA = 0x80032F0C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Crash_Bandicoot_3_Warped_main.func_80032710(c, m);
        // Same early return as in func_80032DF8 when the callee changes RA.
        if (c.RA != 0x80032F0C) return;
        // A zero result returns 0; otherwise the word left at SP+56 after the call is returned.
        if (c.V0 == 0) {
            c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        } else {
            c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            c.V0 = mem.ReadU32(c.SP + 56); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 56, c.V0);
        }
        // Only RA was saved, since S0 is never touched here.
        c.RA = mem.ReadU32(c.SP + 64); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64, c.RA);
        prev_sp = c.SP;
        c.SP += 72; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, prev_sp);
        return;
    }

    // main
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032F28(CpuContext c, IMemory m) {
        ((PSMemory) m).WriteU32(c.SP + 12, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12, c.A3);
    }

    // main
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032F30(CpuContext c, IMemory m) {
        ((PSMemory) m).WriteU32(c.SP + 12, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12, c.A3);
    }

    // main
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032F38(CpuContext c, IMemory m) {
        ((PSMemory) m).WriteU32(c.SP + 12, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12, c.A3);
    }

    // main
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032F40_main(CpuContext c, IMemory m) {
        ((PSMemory) m).WriteU32(c.SP + 12, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12, c.A3);
    }

    // main
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032F48(CpuContext c, IMemory m) {
        ((PSMemory) m).WriteU32(c.SP + 12, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12, c.A3);
    }

    // main
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032F50(CpuContext c, IMemory m) {
        ((PSMemory) m).WriteU32(c.SP + 12, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12, c.A3);
    }

    // main
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032F58(CpuContext c, IMemory m) {
        ((PSMemory) m).WriteU32(c.SP + 12, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12, c.A3);
    }

    // main
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032F60(CpuContext c, IMemory m) {
        ((PSMemory) m).WriteU32(c.SP + 12, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12, c.A3);
    }

    // main
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032F68(CpuContext c, IMemory m) {
        ((PSMemory) m).WriteU32(c.SP + 12, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12, c.A3);
    }

    // main
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032F70(CpuContext c, IMemory m) {
        ((PSMemory) m).WriteU32(c.SP + 12, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12, c.A3);
    }

    // main
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032F78(CpuContext c, IMemory m) {
        ((PSMemory) m).WriteU32(c.SP + 12, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12, c.A3);
    }

    // main
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032F80(CpuContext c, IMemory m) {
        ((PSMemory) m).WriteU32(c.SP + 12, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12, c.A3);
    }

    // main
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032F88(CpuContext c, IMemory m) {
        ((PSMemory) m).WriteU32(c.SP + 12, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12, c.A3);
    }

    // main
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032F90(CpuContext c, IMemory m) {
        ((PSMemory) m).WriteU32(c.SP + 12, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12, c.A3);
    }

    // main
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032F98(CpuContext c, IMemory m) {
        ((PSMemory) m).WriteU32(c.SP + 12, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12, c.A3);
    }

    // main
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032FA0(CpuContext c, IMemory m) {
        ((PSMemory) m).WriteU32(c.SP + 12, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12, c.A3);
    }

    // main
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032FA8(CpuContext c, IMemory m) {
        ((PSMemory) m).WriteU32(c.SP + 12, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12, c.A3);
    }

    // main
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032FB0(CpuContext c, IMemory m) {
        ((PSMemory) m).WriteU32(c.SP + 12, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12, c.A3);
    }

    // main
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032FB8(CpuContext c, IMemory m) {
        ((PSMemory) m).WriteU32(c.SP + 12, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12, c.A3);
    }

    // main
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032FC0(CpuContext c, IMemory m) {
        ((PSMemory) m).WriteU32(c.SP + 12, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12, c.A3);
    }

    // main
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032FC8(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory) m;
        uint prev_sp;

        prev_sp = c.SP;
        // 64-byte frame; the record at SP+16 holds a word set to 3 followed by two halfwords at
        // SP+20 and SP+22.
        c.SP -= 64; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, prev_sp);
        c.V0 = 3; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        uint prev_a0_Sll = c.A0;
        // The shift and add compute A0 × 129. Example: A0 = 2 gives 256 + 2 = 258.
        c.V0 = c.A0 << 7;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 7, c.V0, prev_a0_Sll);
        uint prev_v0_Add = c.V0;
        uint prev_a0_Add = c.A0;
        c.V0 = prev_v0_Add + prev_a0_Add;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev_v0_Add, prev_a0_Add);
        prev_sp = c.SP;
        // A0 now points to the record and is the argument to func_80051A74.
        c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev_sp);
        mem.WriteU32(c.SP + 56, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56, c.RA);
        // Only the low 16 bits are stored, in both halfwords. Example: A0 = 600 gives 77400,
        // stored as 77400 − 65536 = 11864.
        mem.WriteU16(c.SP + 20, (ushort) c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
        mem.WriteU16(c.SP + 22, (ushort) c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
        c.RA = 0x80032FF0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Crash_Bandicoot_3_Warped_main.func_80051A74(c, m);
        // If the callee changes RA, the method returns without reloading RA or restoring SP.
        if (c.RA != 0x80032FF0) return;
        // Reloads RA from SP+56 and releases the 64-byte frame.
        c.RA = mem.ReadU32(c.SP + 56); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56, c.RA);
        prev_sp = c.SP;
        c.SP += 64; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, prev_sp);
        return;
    }
}
