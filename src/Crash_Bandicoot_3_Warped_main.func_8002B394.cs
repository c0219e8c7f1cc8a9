/*
 * Fills six 32-bit words at offset 4128 of the buffer passed in A3, using three words read through
 * A2 and offsets of 38400 divided by the fifth stack argument, and then passes that buffer, the
 * first argument and four stack words to func_8003BD18. A 40-byte guest stack frame holds the
 * saved RA and the outgoing stack arguments at SP+16 through SP+28, and it is released after the
 * call. A word passed on the stack is the global at GP+328 plus the signed larger of the second
 * words read through A1 and A2. Each register write, load, store and arithmetic step is followed
 * by a matching PgxpCpu call with its MIPS register numbers whenever Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

#pragma warning disable CS0219 // Variable is assigned but its value is never used

public static partial class Crash_Bandicoot_3_Warped_main {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002B394(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // After this 40-byte drop, the caller's fifth and sixth stack arguments sit at SP+56 and
        // SP+60, which are 40 bytes above their usual SP+16 and SP+20 slots.
        c.SP = unchecked(c.SP - 40);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, unchecked(c.SP + 40)); }
        // A0 and A3 are kept in T2 and T1 because A0, A1 and A3 are overwritten below, and both
        // original values are needed again to build the call arguments.
        c.T2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 4, c.T2); }
        c.T1 = c.A3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 7, c.T1); }
        { mem.WriteU32(c.SP + (uint)32, c.RA); }
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + (uint)32, c.RA); }
        // RA has just been saved at SP+32 so the nested call can overwrite it. T0 starts as the
        // second word read through A2 plus the global word at GP+328.
        c.V0 = mem.ReadU32(c.A2 + (uint)4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 + (uint)4, c.V0); }
        c.V1 = mem.ReadU32(c.GP + (uint)328);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + (uint)328, c.V1); }
        {
            { var _tmp_v0 = c.V0; var _tmp_v1 = c.V1; c.T0 = unchecked(_tmp_v0 + _tmp_v1); if (Pgxp.CpuTracking) { PgxpCpu.Add(8, 2, 3, c.T0, _tmp_v0, _tmp_v1); } }
        }
        // V1 becomes the second word read through A1 minus the second word read through A2. A1 is
        // then reused to hold the fifth stack argument, which is the divisor below.
        c.V1 = mem.ReadU32(c.A1 + (uint)4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1 + (uint)4, c.V1); }
        c.A1 = mem.ReadU32(c.SP + (uint)56);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + (uint)56, c.A1); }
        {
            { var _tmp_v1 = c.V1; var _tmp_v0 = c.V0; c.V1 = unchecked(_tmp_v1 - _tmp_v0); if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _tmp_v1, _tmp_v0); } }
        }
        // A positive difference is added, so T0 ends as the global plus the signed larger of the
        // two second words. For example, 100 and 250 with a global of 8 give 258. A3 is set to
        // T1+4128, the first output word, on both paths.
        if (unchecked((int)(c.V1)) <= 0) {
            c.A3 = unchecked(c.T1 + (uint)4128);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 9, unchecked((short)4128), c.A3, c.T1); }
        } else {
            c.A3 = unchecked(c.T1 + (uint)4128);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 9, unchecked((short)4128), c.A3, c.T1); }
            {
                { var _tmp_t0 = c.T0; var _tmp_v1 = c.V1; c.T0 = unchecked(_tmp_t0 + _tmp_v1); if (Pgxp.CpuTracking) { PgxpCpu.Add(8, 8, 3, c.T0, _tmp_t0, _tmp_v1); } }
            }
        }
        // This load and the OR below build 0xFFFF6A00, which is -38400 as a signed value, so the
        // first quotient is the negative of the second.
        c.V1 = 4294901760;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        { var _tmp_v1 = c.V1; c.V1 = unchecked(c.V1 | (uint)27136); if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, unchecked((ushort)27136), c.V1, _tmp_v1); } }
        { { var _v1 = c.V1; var _v2 = c.A1; if (_v2 != 0) { if (_v1 == 0x80000000u && _v2 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; } else { c.LO = (uint)((int)_v1 / (int)_v2); c.HI = (uint)((int)_v1 % (int)_v2); } } }
          if (Pgxp.CpuTracking) { PgxpCpu.Div(3, 5, c.HI, c.LO, c.V1, c.A1, true); }
          // A zero divisor leaves LO and HI unchanged and calls Bios.Break. The -1 check that
          // follows breaks only for a dividend of 0x80000000, which neither -38400 nor 38400
          // equals.
          if (c.A1 == 0) { Bios.Break(c, m); }
        }
        c.At = unchecked((uint)((int)0 + (-1)));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
        if (c.A1 != c.At) {
            c.At = 2147483648;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        } else {
            c.At = 2147483648;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            if (c.V1 == c.At) {
                Bios.Break(c, m);
            }
        }
        // V1 holds -38400 / A1, truncated toward zero. For example, a divisor of 12 gives -3200
        // and a divisor of 24 gives -1600.
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
        // A0 gets +38400 / A1 through the same divide, with the same break checks.
        c.A0 = unchecked(((uint)0) | (uint)38400);
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 0, unchecked((ushort)38400), c.A0, 0); }
        { { var _v1 = c.A0; var _v2 = c.A1; if (_v2 != 0) { if (_v1 == 0x80000000u && _v2 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; } else { c.LO = (uint)((int)_v1 / (int)_v2); c.HI = (uint)((int)_v1 % (int)_v2); } } }
          if (Pgxp.CpuTracking) { PgxpCpu.Div(4, 5, c.HI, c.LO, c.A0, c.A1, true); }
          if (c.A1 == 0) { Bios.Break(c, m); }
        }
        c.At = unchecked((uint)((int)0 + (-1)));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
        if (c.A1 != c.At) {
            c.At = 2147483648;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        } else {
            c.At = 2147483648;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            if (c.A0 == c.At) {
                Bios.Break(c, m);
            }
        }
        c.A0 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(4, c.A0, c.LO); }
        // Output word 0 is the first A2 word plus V1 plus 3200. With a divisor of 12 the offsets
        // cancel and it equals that first word; with 24 it is 1600 above it.
        c.V0 = mem.ReadU32(c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2, c.V0); }
        {
            { var _tmp_v0 = c.V0; var _tmp_v1 = c.V1; c.V0 = unchecked(_tmp_v0 + _tmp_v1); if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _tmp_v0, _tmp_v1); } }
        }
        c.V0 = unchecked(c.V0 + (uint)3200);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)3200), c.V0, unchecked(c.V0 - (uint)3200)); }
        { mem.WriteU32(c.T1 + (uint)4128, c.V0); }
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T1 + (uint)4128, c.V0); }
        // Word 1 is the second A2 word lowered by 19200.
        c.V0 = mem.ReadU32(c.A2 + (uint)4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 + (uint)4, c.V0); }
        c.V0 = unchecked(c.V0 - (uint)19200);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-19200)), c.V0, unchecked(c.V0 + (uint)19200)); }
        { mem.WriteU32(c.A3 + (uint)4, c.V0); }
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 + (uint)4, c.V0); }
        // Word 2 applies the same V1 + 3200 offset to the third A2 word.
        c.V0 = mem.ReadU32(c.A2 + (uint)8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 + (uint)8, c.V0); }
        {
            { var _tmp_v0 = c.V0; var _tmp_v1 = c.V1; c.V0 = unchecked(_tmp_v0 + _tmp_v1); if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _tmp_v0, _tmp_v1); } }
        }
        c.V0 = unchecked(c.V0 + (uint)3200);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)3200), c.V0, unchecked(c.V0 - (uint)3200)); }
        { mem.WriteU32(c.A3 + (uint)8, c.V0); }
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 + (uint)8, c.V0); }
        // Word 3 is the first A2 word plus A0 minus 3200, the mirror of word 0. With a divisor of
        // 24 it is 1600 below the first word.
        c.V0 = mem.ReadU32(c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2, c.V0); }
        {
            { var _tmp_v0 = c.V0; var _tmp_a0 = c.A0; c.V0 = unchecked(_tmp_v0 + _tmp_a0); if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, _tmp_v0, _tmp_a0); } }
        }
        c.V0 = unchecked(c.V0 - (uint)3200);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-3200)), c.V0, unchecked(c.V0 + (uint)3200)); }
        { mem.WriteU32(c.A3 + (uint)12, c.V0); }
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 + (uint)12, c.V0); }
        // Word 4 is the second A2 word plus the word at offset 64 of the record whose address is
        // read from offset 8 of the first argument.
        c.V1 = mem.ReadU32(c.T2 + (uint)8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T2 + (uint)8, c.V1); }
        c.V0 = mem.ReadU32(c.A2 + (uint)4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 + (uint)4, c.V0); }
        c.V1 = mem.ReadU32(c.V1 + (uint)64);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + (uint)64, c.V1); }
        // A1 is built from this high half and the OR below into a constant, which is stored at
        // SP+24 as a stack argument before A1 is reused.
        c.A1 = 3294953472;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        {
            { var _tmp_v0 = c.V0; var _tmp_v1 = c.V1; c.V0 = unchecked(_tmp_v0 + _tmp_v1); if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _tmp_v0, _tmp_v1); } }
        }
        { mem.WriteU32(c.A3 + (uint)16, c.V0); }
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 + (uint)16, c.V0); }
        // Word 5 applies the A0 - 3200 offset to the third A2 word.
        c.V0 = mem.ReadU32(c.A2 + (uint)8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 + (uint)8, c.V0); }
        { var _tmp_a1 = c.A1; c.A1 = unchecked(c.A1 | (uint)13825); if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, unchecked((ushort)13825), c.A1, _tmp_a1); } }
        {
            { var _tmp_v0 = c.V0; var _tmp_a0 = c.A0; c.V0 = unchecked(_tmp_v0 + _tmp_a0); if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, _tmp_v0, _tmp_a0); } }
        }
        c.V0 = unchecked(c.V0 - (uint)3200);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-3200)), c.V0, unchecked(c.V0 + (uint)3200)); }
        // These are the register arguments for func_8003BD18. A0 is the original first argument,
        // A1 is the original fourth, A2 is that pointer plus 4104, and A3 still points at the six
        // words just written.
        c.A0 = c.T2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 10, c.A0); }
        { mem.WriteU32(c.A3 + (uint)20, c.V0); }
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 + (uint)20, c.V0); }
        { mem.WriteU32(c.SP + (uint)24, c.A1); }
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + (uint)24, c.A1); }
        c.A1 = c.T1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 9, c.A1); }
        // Stack arguments five to eight go at SP+16 to SP+28: first T0, then the caller's own
        // sixth argument passed through, then two constants.
        c.V0 = mem.ReadU32(c.SP + (uint)60);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + (uint)60, c.V0); }
        c.A2 = unchecked(c.A1 + (uint)4104);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 5, unchecked((short)4104), c.A2, c.A1); }
        { mem.WriteU32(c.SP + (uint)16, c.T0); }
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + (uint)16, c.T0); }
        { mem.WriteU32(c.SP + (uint)20, c.V0); }
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + (uint)20, c.V0); }
        c.V0 = 2147680256;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = unchecked(c.V0 - (uint)20020);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-20020)), c.V0, unchecked(c.V0 + (uint)20020)); }
        { mem.WriteU32(c.SP + (uint)28, c.V0); }
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + (uint)28, c.V0); }
        // RA is given a fixed value before the call. The saved RA is reloaded from SP+32
        // afterwards, so this function still returns to its own caller.
        c.RA = 2147661016;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8003BD18(c, m);
        c.RA = mem.ReadU32(c.SP + (uint)32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + (uint)32, c.RA); }
        // Releasing the 40 bytes restores SP to its value on entry, which the caller depends on.
        c.SP = unchecked(c.SP + (uint)40);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, unchecked(c.SP - (uint)40)); }
    }

}
