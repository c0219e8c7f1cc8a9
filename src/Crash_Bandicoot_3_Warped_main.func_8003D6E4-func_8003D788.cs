/*
 * Recompiled MIPS routines that fill slots in a record addressed by V1, run shared helpers, and
 * then choose one of several tail exits. The paths write fixed 32-bit values into the record's
 * words at offsets 304 and 308. They pass stack words in T8 to helpers, save the value left in LO
 * (or a global word) at offset 292, and then either branch out early or make an indirect call
 * through T8. func_8003D6E4 falls through into func_8003D71C, and func_8003D748 falls through into
 * func_8003D754, so each pair runs as one sequence. Every register or memory change is mirrored to
 * PgxpCpu when Pgxp.CpuTracking is on, tagged with the MIPS register number of the target (24 T8,
 * 25 T9, 4 A0, 5 A1, 19 S3, 23 S7, 31 RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003D6E4(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // T8 is built as 0x80040000 + 2440 = 0x80040988 and stored at V1+308; the next pair of
        // steps stores 0x80040000 + 2112 = 0x80040840 at V1+304.
        c.T8 = 0x80040000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        { var _pgxp_prev = c.T8; c.T8 = unchecked(c.T8 + 2440u); if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, unchecked((short)2440), c.T8, _pgxp_prev); }
        mem.WriteU32(unchecked(c.V1 + 308u), c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, unchecked(c.V1 + 308u), c.T8);
        c.T8 = 0x80040000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        { var _pgxp_prev = c.T8; c.T8 = unchecked(c.T8 + 2112u); if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, unchecked((short)2112), c.T8, _pgxp_prev); }
        mem.WriteU32(unchecked(c.V1 + 304u), c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, unchecked(c.V1 + 304u), c.T8);
        // Each helper's input is loaded into T8 just before the call: the stack word at SP+20 goes
        // to func_8003F780, then the word at SP+40 goes to func_8003F6AC.
        c.T8 = mem.ReadU32(unchecked(c.SP + 20u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, unchecked(c.SP + 20u), c.T8);
        // RA is set before each direct call to the return address the callee expects, since some
        // callees save it, as func_8003D754 and func_8003D788 do at V1+104.
        c.RA = 0x8003d704u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003F780(c, m);
        c.T8 = mem.ReadU32(unchecked(c.SP + 40u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, unchecked(c.SP + 40u), c.T8);
        c.RA = 0x8003d70cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003F6AC(c, m);
        // The halfword at V1+282 is sign-extended and subtracted from whatever the helpers above
        // left in LO. For example, LO = 100 and a halfword of 150 give -50, which takes the early
        // exit; LO = 200 gives 50 and falls through.
        c.A0 = unchecked((uint)(short)mem.ReadU16(unchecked(c.V1 + 282u))); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, unchecked(c.V1 + 282u), c.A0);
        c.T9 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(25, c.T9, c.LO);
        { var _pgxp_prev = c.T9; var _pgxp_this = c.A0; c.A0 = unchecked(c.T9 - c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 25, 4, c.A0, _pgxp_prev, _pgxp_this); }
        if ((int)c.A0 < 0) {
        // LO is saved at V1+292 on both branches; on the fall-through path, func_8003D71C makes
        // the same store as its first step.
        mem.WriteU32(unchecked(c.V1 + 292u), c.T9); if (Pgxp.CpuTracking) PgxpCpu.Sw(25, unchecked(c.V1 + 292u), c.T9);
        func_8003FC5C(c, m); return;
        }
        // Falls through with T9 still holding LO.
        func_8003D71C(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003D71C(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // Expects T9 to already hold the value to save at V1+292, as func_8003D6E4 leaves it.
        mem.WriteU32(unchecked(c.V1 + 292u), c.T9); if (Pgxp.CpuTracking) PgxpCpu.Sw(25, unchecked(c.V1 + 292u), c.T9);
        // T9 takes the global word at GP+168 as the input to func_8003F770, and S3 is loaded from
        // SP+44 before the indirect call.
        c.T9 = mem.ReadU32(unchecked(c.GP + 168u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(25, unchecked(c.GP + 168u), c.T9);
        c.RA = 0x8003d728u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003F770(c, m);
        c.S3 = mem.ReadU32(unchecked(c.SP + 44u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.SP + 44u), c.S3);
        c.RA = 0x8003d730u;
        // Indirect call to the address T8 holds after func_8003F770 returns. If T8 is non-zero
        // afterwards, control goes to func_8003CE60 instead of the normal finish.
        Dispatcher.Call(c, m, c.T8);
        if (c.T8 != 0) { func_8003CE60(c, m); return; }
        // The low half of S7 is ORed in by the call's delay slot, so func_8003F5D8 already sees
        // 0x8003D0FC.
        c.S7 = 0x80030000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
        { var _pgxp_prev = c.S7; c.S7 = unchecked(c.S7 | 53500u); if (Pgxp.CpuTracking) PgxpCpu.Ori(23, 23, unchecked((ushort)53500), c.S7, _pgxp_prev); }
        c.RA = 0x8003d740u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003F5D8(c, m);
        // The normal finish of every path in this group ends here.
        func_8003DC88(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003D748(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // Stores 0x80040000 + 2532 = 0x800409E4 at V1+308, unlike the 0x80040988 the other paths
        // use, and then continues in func_8003D754.
        c.T8 = 0x80040000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        { var _pgxp_prev = c.T8; c.T8 = unchecked(c.T8 + 2532u); if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, unchecked((short)2532), c.T8, _pgxp_prev); }
        mem.WriteU32(unchecked(c.V1 + 308u), c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, unchecked(c.V1 + 308u), c.T8);
        func_8003D754(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003D754(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // Stores 0x80040000 + 2076 = 0x8004081C at V1+304. When func_8003D754 is entered directly,
        // V1+308 keeps its earlier value; only func_8003D748 sets it first.
        c.T8 = 0x80040000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        { var _pgxp_prev = c.T8; c.T8 = unchecked(c.T8 + 2076u); if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, unchecked((short)2076), c.T8, _pgxp_prev); }
        mem.WriteU32(unchecked(c.V1 + 304u), c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, unchecked(c.V1 + 304u), c.T8);
        // The caller's RA is saved in the record at V1+104 because the helper calls below
        // overwrite RA.
        mem.WriteU32(unchecked(c.V1 + 104u), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.V1 + 104u), c.RA);
        c.T8 = mem.ReadU32(unchecked(c.SP + 20u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, unchecked(c.SP + 20u), c.T8);
        c.RA = 0x8003d76cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003F780(c, m);
        c.T8 = mem.ReadU32(unchecked(c.SP + 40u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, unchecked(c.SP + 40u), c.T8);
        c.RA = 0x8003d774u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_8003F6D4 is called here, where func_8003D6E4 calls func_8003F6AC.
        func_8003F6D4(c, m);
        // The word at V1+244 is copied to both V1+240 and V1+248. LO is then saved at V1+292
        // without the halfword comparison that func_8003D6E4 makes, so this path has no early exit
        // before the indirect call.
        c.A0 = mem.ReadU32(unchecked(c.V1 + 244u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.V1 + 244u), c.A0);
        c.T9 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(25, c.T9, c.LO);
        mem.WriteU32(unchecked(c.V1 + 240u), c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, unchecked(c.V1 + 240u), c.A0);
        mem.WriteU32(unchecked(c.V1 + 248u), c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, unchecked(c.V1 + 248u), c.A0);
        mem.WriteU32(unchecked(c.V1 + 292u), c.T9); if (Pgxp.CpuTracking) PgxpCpu.Sw(25, unchecked(c.V1 + 292u), c.T9);
        c.T9 = mem.ReadU32(unchecked(c.GP + 168u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(25, unchecked(c.GP + 168u), c.T9);
        // From here on, the steps and RA values match the zero-flag path of func_8003D788. Both
        // end with S7 = 0x80030000 | 57596 = 0x8003E0FC before func_8003F63C.
        c.RA = 0x8003d8d8u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003F770(c, m);
        c.S3 = mem.ReadU32(unchecked(c.SP + 44u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.SP + 44u), c.S3);
        c.RA = 0x8003d8e0u;
        Dispatcher.Call(c, m, c.T8);
        if (c.T8 != 0) { func_8003CE60(c, m); return; }
        c.S7 = 0x80030000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
        { var _pgxp_prev = c.S7; c.S7 = unchecked(c.S7 | 57596u); if (Pgxp.CpuTracking) PgxpCpu.Ori(23, 23, unchecked((ushort)57596), c.S7, _pgxp_prev); }
        c.RA = 0x8003d8f0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003F63C(c, m);
        func_8003DC88(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003D788(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // Saves the caller's RA at V1+104 before any call overwrites it.
        mem.WriteU32(unchecked(c.V1 + 104u), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.V1 + 104u), c.RA);
        // T9 becomes the OR of the global word at GP+108 and the stack words at SP+100 and SP+104,
        // so it is zero only when all three are zero. For example, 0, 0 and 4 give 4 and take the
        // else branch.
        c.T9 = mem.ReadU32(unchecked(c.GP + 108u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(25, unchecked(c.GP + 108u), c.T9);
        c.A0 = mem.ReadU32(unchecked(c.SP + 100u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.SP + 100u), c.A0);
        c.A1 = mem.ReadU32(unchecked(c.SP + 104u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, unchecked(c.SP + 104u), c.A1);
        { var _pgxp_prev = c.T9; var _pgxp_this = c.A0; c.T9 = unchecked(c.T9 | c.A0); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 4, c.T9, _pgxp_prev, _pgxp_this); }
        { var _pgxp_prev = c.T9; var _pgxp_this = c.A1; c.T9 = unchecked(c.T9 | c.A1); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 5, c.T9, _pgxp_prev, _pgxp_this); }
        // On zero, only the upper half of T8 is set here, and the code after the if/else sets it
        // again. That path repeats func_8003D6E4's steps, but it calls func_8003F6D4, exits early
        // via func_8003F308, and uses the S7 = 0x8003E0FC finish with func_8003F63C.
        if (c.T9 == 0) {
        c.T8 = 0x80040000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        } else {
        // Non-zero path: it writes the same slot values as func_8003D6E4 but skips func_8003F780
        // and its SP+20 input, going straight to func_8003F6D4 with the word at SP+40.
        c.T8 = 0x80040000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        { var _pgxp_prev = c.T8; c.T8 = unchecked(c.T8 + 2440u); if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, unchecked((short)2440), c.T8, _pgxp_prev); }
        mem.WriteU32(unchecked(c.V1 + 308u), c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, unchecked(c.V1 + 308u), c.T8);
        c.T8 = 0x80040000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        { var _pgxp_prev = c.T8; c.T8 = unchecked(c.T8 + 2112u); if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, unchecked((short)2112), c.T8, _pgxp_prev); }
        mem.WriteU32(unchecked(c.V1 + 304u), c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, unchecked(c.V1 + 304u), c.T8);
        c.T8 = mem.ReadU32(unchecked(c.SP + 40u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, unchecked(c.SP + 40u), c.T8);
        c.RA = 0x8003d7c4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003F6D4(c, m);
        // A0 takes the global word at GP+100 as input to func_8003F79C. After that call returns,
        // A0 is the value stored at V1+292 on both branches below, instead of LO.
        c.A0 = mem.ReadU32(unchecked(c.GP + 100u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.GP + 100u), c.A0);
        c.RA = 0x8003d7ccu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003F79C(c, m);
        // Tests the sign of T9 as it stands after func_8003F79C returns; a negative value leaves
        // through func_8003F308.
        if ((int)c.T9 < 0) {
        mem.WriteU32(unchecked(c.V1 + 292u), c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, unchecked(c.V1 + 292u), c.A0);
        func_8003F308(c, m); return;
        }
        mem.WriteU32(unchecked(c.V1 + 292u), c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, unchecked(c.V1 + 292u), c.A0);
        c.T9 = mem.ReadU32(unchecked(c.GP + 168u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(25, unchecked(c.GP + 168u), c.T9);
        c.RA = 0x8003d7dcu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003F770(c, m);
        c.S3 = mem.ReadU32(unchecked(c.SP + 44u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.SP + 44u), c.S3);
        c.RA = 0x8003d7e4u;
        Dispatcher.Call(c, m, c.T8);
        if (c.T8 != 0) { func_8003CE60(c, m); return; }
        // After the indirect call, func_8003F7B4 and func_8003F740 run before the S7 setup. Here
        // S7 is 0x80040000 | 252 = 0x800400FC.
        c.RA = 0x8003d7f4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003F7B4(c, m);
        c.RA = 0x8003d7fcu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003F740(c, m);
        c.S7 = 0x80040000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
        { var _pgxp_prev = c.S7; c.S7 = unchecked(c.S7 | 252u); if (Pgxp.CpuTracking) PgxpCpu.Ori(23, 23, unchecked((ushort)252), c.S7, _pgxp_prev); }
        c.RA = 0x8003d804u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003F63C(c, m);
        func_8003DC88(c, m);
        return;
        }
        c.T8 = 0x80040000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        { var _pgxp_prev = c.T8; c.T8 = unchecked(c.T8 + 2440u); if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, unchecked((short)2440), c.T8, _pgxp_prev); }
        mem.WriteU32(unchecked(c.V1 + 308u), c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, unchecked(c.V1 + 308u), c.T8);
        c.T8 = 0x80040000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        { var _pgxp_prev = c.T8; c.T8 = unchecked(c.T8 + 2112u); if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, unchecked((short)2112), c.T8, _pgxp_prev); }
        mem.WriteU32(unchecked(c.V1 + 304u), c.T8); if (Pgxp.CpuTracking) PgxpCpu.Sw(24, unchecked(c.V1 + 304u), c.T8);
        c.T8 = mem.ReadU32(unchecked(c.SP + 20u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, unchecked(c.SP + 20u), c.T8);
        c.RA = 0x8003d8b4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003F780(c, m);
        c.T8 = mem.ReadU32(unchecked(c.SP + 40u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(24, unchecked(c.SP + 40u), c.T8);
        c.RA = 0x8003d8bcu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003F6D4(c, m);
        // Same comparison as in func_8003D6E4, LO minus the sign-extended halfword at V1+282, but
        // a negative result exits via func_8003F308 rather than func_8003FC5C.
        c.A0 = unchecked((uint)(short)mem.ReadU16(unchecked(c.V1 + 282u))); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, unchecked(c.V1 + 282u), c.A0);
        c.T9 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(25, c.T9, c.LO);
        { var _pgxp_prev = c.T9; var _pgxp_this = c.A0; c.A0 = unchecked(c.T9 - c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 25, 4, c.A0, _pgxp_prev, _pgxp_this); }
        if ((int)c.A0 < 0) {
        mem.WriteU32(unchecked(c.V1 + 292u), c.T9); if (Pgxp.CpuTracking) PgxpCpu.Sw(25, unchecked(c.V1 + 292u), c.T9);
        func_8003F308(c, m); return;
        }
        mem.WriteU32(unchecked(c.V1 + 292u), c.T9); if (Pgxp.CpuTracking) PgxpCpu.Sw(25, unchecked(c.V1 + 292u), c.T9);
        c.T9 = mem.ReadU32(unchecked(c.GP + 168u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(25, unchecked(c.GP + 168u), c.T9);
        c.RA = 0x8003d8d8u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003F770(c, m);
        c.S3 = mem.ReadU32(unchecked(c.SP + 44u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.SP + 44u), c.S3);
        c.RA = 0x8003d8e0u;
        Dispatcher.Call(c, m, c.T8);
        // As in the other paths, a non-zero T8 after the indirect call exits to func_8003CE60.
        if (c.T8 != 0) { func_8003CE60(c, m); return; }
        c.S7 = 0x80030000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
        { var _pgxp_prev = c.S7; c.S7 = unchecked(c.S7 | 57596u); if (Pgxp.CpuTracking) PgxpCpu.Ori(23, 23, unchecked((ushort)57596), c.S7, _pgxp_prev); }
        c.RA = 0x8003d8f0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003F63C(c, m);
        func_8003DC88(c, m);
    }
}
