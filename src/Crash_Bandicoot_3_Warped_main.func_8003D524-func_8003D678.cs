/*
 * Builds a 40-byte record from four corners run through Gte, links it into a table slot picked
 * from the Avsz4 result, and moves a shared output pointer past it; a second routine fills fields
 * of the structure at V1 and branches among several helpers. func_8003D524 takes its inputs from
 * the CPU context (T7, V1, FP and stack words at SP) and writes the record at the pointer held in
 * V1+20. It then stores that pointer 40 bytes further on, so the next call appends after this
 * record. When Pgxp.CpuTracking is on, each register or memory change is mirrored to PgxpCpu so
 * its shadow state stays in step with CpuContext. The Swc2 mirrors run every time.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;



public static partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// Emits one record unless T7 is not positive; the shift at SP+40, the source block at SP+36,
    /// the colour inputs at SP+28/SP+32, the bias at V1+240 and the table at FP must be set up by
    /// the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003D524(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint prev;
        uint rhs;
        // The signed test sends zero and any value with the top bit set down the early path, which
        // still clears Gte register 1 before leaving.
        if ((int)c.T7 <= 0) {
            Gte.Write(1, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 0, 0); }
            func_8003D670(c, m);
            return;
        }
        Gte.Write(1, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 0, 0); }
        Gte.Write(3, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(3, 0, 0); }
        Gte.Write(5, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(5, 0, 0); }
        c.A0 = mem.ReadU32((c.SP + 40));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 40, c.A0); }
        // The corner offsets are ±200 shifted by the low five bits of SP+40. For a shift of 2, T8
        // is 800 and T9 is -800 masked to 0xFCE0, so the packed halves below carry +800 and -800.
        c.T8 = 200;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(24, c.T8); }
        c.T9 = 0 - c.T8;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(25, 0, 24, c.T9, 0, c.T8); }
        prev = c.T8;
        c.T8 = c.T8 << (int)(c.A0 & 31);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 24, (int)(c.A0 & 31), c.T8, prev); }
        prev = c.T9;
        c.T9 = c.T9 << (int)(c.A0 & 31);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(25, 25, (int)(c.A0 & 31), c.T9, prev); }
        prev = c.T9;
        c.T9 = c.T9 & 65535;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(25, 25, 65535, c.T9, prev); }
        c.A0 = c.T8 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 24, 16, c.A0, c.T8); }
        prev = c.A0;
        c.A0 = c.A0 | c.T9;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 25, c.A0, prev, c.T9); }
        // Registers 0, 2 and 4 get (T8,T9), (T8,T8) and (T9,T9) in their high and low halves; A0
        // keeps (T9,T8) for the fourth corner, which goes through Rtps later.
        Gte.Write(0, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 4, c.A0); }
        c.A0 = c.T8 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 24, 16, c.A0, c.T8); }
        prev = c.A0;
        c.A0 = c.A0 | c.T8;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 24, c.A0, prev, c.T8); }
        Gte.Write(2, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(2, 4, c.A0); }
        c.A0 = c.T9 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 25, 16, c.A0, c.T9); }
        prev = c.A0;
        c.A0 = c.A0 | c.T9;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 25, c.A0, prev, c.T9); }
        Gte.Write(4, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(4, 4, c.A0); }
        c.A0 = c.T9 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 25, 16, c.A0, c.T9); }
        prev = c.A0;
        c.A0 = c.A0 | c.T8;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 24, c.A0, prev, c.T8); }
        // Rtpt transforms the three packed vectors in registers 0-5, whose odd registers were
        // zeroed above.
        Gte.Rtpt(12, false);
        c.T4 = mem.ReadU32((c.SP + 36));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.SP + 36, c.T4); }
        c.S7 = mem.ReadU32((c.V1 + 20));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.V1 + 20, c.S7); }
        c.S4 = mem.ReadU32((c.T4 + 4));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.T4 + 4, c.S4); }
        c.S5 = mem.ReadU32((c.T4 + 8));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.T4 + 8, c.S5); }
        c.S6 = mem.ReadU32((c.T4 + 12));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.T4 + 12, c.S6); }
        // Registers 12, 13 and 14 are saved before Rtps runs, so these three stores hold the Rtpt
        // results; register 0 is loaded with the fourth corner in between.
        var _svtag = Gte.Read(12);
        mem.WriteU32((c.S7 + 8), _svtag);
        PgxpCpu.Swc2(12, c.S7 + 8, _svtag);
        Gte.Write(0, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 4, c.A0); }
        var _svir1 = Gte.Read(13);
        mem.WriteU32((c.S7 + 16), _svir1);
        PgxpCpu.Swc2(13, c.S7 + 16, _svir1);
        var _svir2 = Gte.Read(14);
        mem.WriteU32((c.S7 + 24), _svir2);
        PgxpCpu.Swc2(14, c.S7 + 24, _svir2);
        Gte.Rtps(12, false);
        // The record's words alternate between transformed positions (+8, +16, +24, +32) and words
        // copied from the source block (+12, +20, +28), with +0 the link word and +4 the colour.
        mem.WriteU32((c.S7 + 12), c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.S7 + 12, c.S4); }
        mem.WriteU32((c.S7 + 20), c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.S7 + 20, c.S5); }
        mem.WriteU32((c.S7 + 28), c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.S7 + 28, c.S6); }
        prev = c.S6;
        // Only the upper half of the source word at +12 goes into +36, shifted down to the low
        // half.
        c.S6 = c.S6 >> 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(22, 22, 16, c.S6, prev); }
        mem.WriteU32((c.S7 + 36), c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.S7 + 36, c.S6); }
        var _svsx = Gte.Read(14);
        mem.WriteU32((c.S7 + 32), _svsx);
        PgxpCpu.Swc2(14, c.S7 + 32, _svsx);
        // Avsz4 averages the Z values into register 24. Registers 16-19 are also copied into T8,
        // T9, A0 and A1.
        Gte.Avsz4();
        c.T8 = Gte.Read(16);
        if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(24, 16, c.T8); }
        c.T9 = Gte.Read(17);
        if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(25, 17, c.T9); }
        c.A0 = Gte.Read(18);
        if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(4, 18, c.A0); }
        c.A1 = Gte.Read(19);
        if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(5, 19, c.A1); }
        c.V0 = Gte.Read(24);
        if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(2, 24, c.V0); }
        // The slot offset is (word at V1+240 minus the register 24 value shifted right by 17)
        // times 4. With a bias of 1000 and 200 after the shift, the offset is 3200.
        c.T8 = mem.ReadU32((c.V1 + 240));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.V1 + 240, c.T8); }
        prev = c.V0;
        c.V0 = c.V0 >> 17;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 17, c.V0, prev); }
        rhs = c.V0;
        c.V0 = c.T8 - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 24, 2, c.V0, c.T8, rhs); }
        // A negative difference becomes offset 0, so records behind the bias all share the first
        // slot.
        if ((int)c.V0 >= 0) {
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
        } else {
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
            c.V0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }
        c.T8 = c.V0 - 8188;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(24, 2, -8188, c.T8, c.V0); }
        // Offsets above 8188 are clamped to FP+8188, the last four-byte slot within that range.
        // For example, 2100*4 = 8400 becomes 8188.
        if ((int)c.T8 <= 0) {
            prev = c.V0;
            c.V0 = c.V0 + c.FP;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 30, c.V0, prev, c.FP); }
        } else {
            prev = c.V0;
            c.V0 = c.V0 + c.FP;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 30, c.V0, prev, c.FP); }
            c.V0 = c.FP + 8188;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 30, 8188, c.V0, c.FP); }
        }
        // This is a head insertion: the record's link word is the constant ORed with the slot's
        // previous contents, and the slot then receives this record's address.
        c.T8 = mem.ReadU32((c.V0 + 32));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.V0 + 32, c.T8); }
        c.T9 = 150994944;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(25, c.T9); }
        prev = c.T9;
        c.T9 = c.T9 | c.T8;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(25, 25, 24, c.T9, prev, c.T8); }
        mem.WriteU32(c.S7, c.T9);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(25, c.S7, c.T9); }
        // The shift pair keeps only the low 24 bits of the record address; 0x801234AB becomes
        // 0x001234AB.
        c.T8 = c.S7 << 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 23, 8, c.T8, c.S7); }
        prev = c.T8;
        c.T8 = c.T8 >> 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(24, 24, 8, c.T8, prev); }
        c.T5 = mem.ReadU32((c.SP + 28));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.SP + 28, c.T5); }
        mem.WriteU32((c.V0 + 32), c.T8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.V0 + 32, c.T8); }
        // The colour comes from the word at the source block's start. It is replaced only when the
        // low half of SP+28 is nonzero, in which case that half becomes the Dpcs blend factor.
        c.T8 = c.T5 & 65535;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(24, 13, 65535, c.T8, c.T5); }
        c.T0 = mem.ReadU32((c.T4 + 0));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T4, c.T0); }
        if (c.T8 != 0) {
            c.A0 = mem.ReadU32((c.SP + 32));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 32, c.A0); }
            Gte.Write(6, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(6, 8, c.T0); }
            Gte.Write(8, c.T8);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(8, 24, c.T8); }
            // Each mask keeps eight bits in bits 4-11. For A0 = 0x0ABCDEF0, T1, T2 and T3 become
            // 0xAB0, 0xCD0 and 0xEF0.
            c.T1 = c.A0 >> 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(9, 4, 16, c.T1, c.A0); }
            c.T2 = c.A0 >> 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(10, 4, 8, c.T2, c.A0); }
            prev = c.T1;
            c.T1 = c.T1 & 4080;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(9, 9, 4080, c.T1, prev); }
            prev = c.T2;
            c.T2 = c.T2 & 4080;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(10, 10, 4080, c.T2, prev); }
            c.T3 = c.A0 & 4080;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(11, 4, 4080, c.T3, c.A0); }
            Gte.WriteControl(21, c.T1);
            Gte.WriteControl(22, c.T2);
            Gte.WriteControl(23, c.T3);
            Gte.Dpcs(12, false);
            // Register 22 holds the Dpcs result, which replaces the plain colour in T0.
            c.T0 = Gte.Read(22);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(8, 22, c.T0); }
        }
        // The colour lands at the old S7+4. Storing the advanced S7 back to V1+20 is what lets the
        // next record follow this one.
        prev = c.S7;
        c.S7 = c.S7 + 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 23, 40, c.S7, prev); }
        mem.WriteU32((c.S7 - 36), c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.S7 - 36, c.T0); }
        mem.WriteU32((c.V1 + 20), c.S7);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.V1 + 20, c.S7); }
        func_8003D670(c, m);
    }

    /// <summary>
    /// Does nothing; both paths of func_8003D524 end here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003D670(CpuContext c, IMemory m) {
    }

    /// <summary>
    /// Stores two constants and a shifted value into the structure at V1, calls helpers, and
    /// compares LO with the halfword at V1+282. A negative difference goes to func_8003F330;
    /// otherwise control passes through an indirect call to func_8003CE60 or func_8003FC88.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003D678(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint prev;
        // Both constants share the base 0x80040000, plus 2484 for V1+308 and 2112 for V1+304.
        c.T8 = 2147745792;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
        c.T8 = c.T8 + 2484;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(24, 24, 2484, c.T8, 2147745792u); }
        mem.WriteU32((c.V1 + 308), c.T8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.V1 + 308, c.T8); }
        c.T8 = 2147745792;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
        c.T8 = c.T8 + 2112;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(24, 24, 2112, c.T8, 2147745792u); }
        mem.WriteU32((c.V1 + 304), c.T8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.V1 + 304, c.T8); }
        c.T8 = mem.ReadU32((c.SP + 20));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.SP + 20, c.T8); }
        // RA is loaded before each call so the callee sees the value it expects in that register.
        c.RA = 2147735192;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8003F780(c, m);
        c.T8 = mem.ReadU32((c.SP + 40));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.SP + 40, c.T8); }
        c.RA = 2147735200;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8003F6D4(c, m);
        // The halfword is sign-extended before being subtracted from LO, so the test below
        // compares signed values.
        c.A0 = (uint)(short)mem.ReadU16((c.V1 + 282));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V1 + 282, c.A0); }
        c.T9 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(25, c.T9, c.LO); }
        prev = c.A0;
        c.A0 = c.T9 - c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 25, 4, c.A0, c.T9, prev); }
        mem.WriteU32((c.V1 + 292), c.T9);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(25, c.V1 + 292, c.T9); }
        prev = c.T9;
        // The word at V1+312 is LO shifted left by 17: an LO of 3 gives 393216. Bits above bit 14
        // of LO are lost.
        c.T9 = c.T9 << 17;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(25, 25, 17, c.T9, prev); }
        // Both branches store the same value at V1+312 first, so the field is set whichever helper
        // runs next.
        if ((int)c.A0 < 0) {
            mem.WriteU32((c.V1 + 312), c.T9);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(25, c.V1 + 312, c.T9); }
            func_8003F330(c, m);
            return;
        }
        mem.WriteU32((c.V1 + 312), c.T9);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(25, c.V1 + 312, c.T9); }
        c.T9 = mem.ReadU32((c.GP + 168));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.GP + 168, c.T9); }
        c.RA = 2147735236;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8003F770(c, m);
        c.S3 = mem.ReadU32((c.SP + 44));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 44, c.S3); }
        c.RA = 2147735244;
        // Calls through Dispatcher with whatever value T8 holds after func_8003F770 returns.
        Dispatcher.Call(c, m, c.T8);
        // A nonzero T8 after the indirect call selects func_8003CE60 and skips the rest.
        if (c.T8 != 0) {
            func_8003CE60(c, m);
            return;
        }
        // S7 is set to 0x8002E0FC for func_8003F63C; func_8003FC88 then runs after it returns.
        c.S7 = 2147680256;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(23, c.S7); }
        prev = c.S7;
        c.S7 = c.S7 | 57596;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(23, 23, 57596, c.S7, prev); }
        c.RA = 2147735260;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8003F63C(c, m);
        func_8003FC88(c, m);
    }
}
