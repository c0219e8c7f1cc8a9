/*
 * Two routines, translated from MIPS code, that run on a shared CpuContext register file and
 * PSMemory, and each emulated instruction is mirrored to PgxpCpu when Pgxp.CpuTracking is set.
 * func_8002A5A8 builds a 24-byte stack frame and calls func_80015F2C with a pointer, zero and 7168
 * in A0–A2. It then compares two global words, stores one of three constants in another global
 * word, and passes either the first word or -1 in A0 to func_800244CC. func_8002A644 is a leaf
 * that returns in V0 a weighted sum of three global words divided by 12000. When its first word
 * exceeds 12000, it instead returns that word's excess over 12000 divided by 100, plus 100.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;


public static partial class Crash_Bandicoot_3_Warped_spyro {
    /// <summary>
    /// Non-leaf routine: both calls overwrite RA, so RA is saved in the frame first and reloaded
    /// only after the second call returns.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8002A5A8(CpuContext c, IMemory m) {
        var mem = (PSMemory)m; uint _prev;
        // The frame is 24 bytes with RA at SP+16, and the same 24 is added back at the end, so the
        // pair must change together.
        c.SP = (_prev = c.SP) - (uint)24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, _prev);
        c.A0 = (uint)2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // The first argument is the 0x80070000 base minus 25636, and A1 and A2 are set below
        // before the call.
        c.A0 = (_prev = c.A0) - (uint)25636; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-25636)), c.A0, _prev);
        c.A1 = (uint)0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        mem.WriteU32(c.SP + (uint)16, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)16, c.RA);
        c.A2 = (uint)7168; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // RA is loaded with the return address of the native call, so the callee sees the value it
        // would have on the console.
        c.RA = (uint)2147657156; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80015F2C(c, m);
        c.A0 = (uint)2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // Two global words are read from offsets 12428 and 18460 of the same base, and slt
        // compares them as signed integers.
        c.A0 = mem.ReadU32((c.A0) + (uint)12428); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + (uint)12428, c.A0);
        c.V0 = (uint)2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32((c.V0) + (uint)18460); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint)18460, c.V0);
        { uint _a = c.A0, _b = c.V0; c.V0 = c.V0 = (int)_a < (int)_b ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, _a, _b); }
        // Runs when the first word is not less than the second (signed), and also when they are
        // equal.
        if (c.V0 == 0) {
            c.V0 = (uint)131072; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = (uint)2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32((c.V0) - (uint)2068); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - (uint)2068, c.V0);
            // Subtracting 13 and then testing unsigned < 2 picks out only 13 and 14: 12 wraps to
            // 0xFFFFFFFF and 15 gives 2, and both fail.
            c.V0 = (_prev = c.V0) - (uint)13; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-13)), c.V0, _prev);
            { uint _a = c.V0; c.V0 = c.V0 = (uint)(_a < 2u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, _a); }
            if (c.V0 == 0) {
                // For any value other than 13 or 14, 0x10000|0x4000 = 81920 is stored.
                c.V0 = (uint)65536; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                { uint _s = c.V0, _v = c.V0|(uint)16384; c.V0 = _v; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)16384, c.V0, _s); };
            } else {
                // For 13 or 14, 0x10000|0xC000 = 114688 is stored.
                c.V0 = (uint)65536; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                { uint _s = c.V0, _v = c.V0|(uint)49152; c.V0 = _v; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)49152, c.V0, _s); };
            }
            c.At = (uint)2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + (uint)18488, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + (uint)18488, c.V0);
            // On this path func_800244CC receives -1 instead of the word loaded from offset 12428.
            c.A0 = (uint)4294967295; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        } else {
            // When the first word is smaller, 0x20000|0x8000 = 163840 is stored and A0 keeps that
            // loaded word as the argument.
            c.V0 = (uint)131072; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { uint _s = c.V0, _v = c.V0|(uint)32768; c.V0 = _v; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)32768, c.V0, _s); };
            c.At = (uint)2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + (uint)18488, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + (uint)18488, c.V0);
        }
        c.RA = (uint)2147657268; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800244CC(c, m);
        c.RA = mem.ReadU32(c.SP + (uint)16); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)16, c.RA);
        c.SP = (_prev = c.SP) + (uint)24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, _prev);
    }

    /// <summary>
    /// Leaf routine with no stack frame. It overwrites A0–A3, V0, V1, HI and LO, and its result is
    /// left in V0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8002A644(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // A1 becomes 91625969, which is ceil(2^40 / 12000). Taking the high word of a product with
        // it, shifting right by 8 and subtracting the sign word gives signed division by 12000
        // that truncates toward zero.
        c.A1 = (uint)91619328; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        { uint _s = c.A1, _v = c.A1|(uint)6641; c.A1 = _v; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)6641, c.A1, _s); };
        c.A2 = (uint)2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        // The first weighted input, x, stays in A2 because the branch at the end tests it again.
        c.A2 = mem.ReadU32((c.A2) - (uint)1928); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - (uint)1928, c.A2);
        c.A0 = (uint)2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // The following shift-add chains give V1 = 50*x (2, 3, 24, 25, 50) and V0 = 6000*y (2, 3,
        // 48, 47, 376, 375, 6000), using wrapping 32-bit arithmetic.
        c.A0 = mem.ReadU32((c.A0) - (uint)2204); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - (uint)2204, c.A0);
        { uint v = c.A2; c.V1 = c.V1 = (uint)(v << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 1, c.V1, v); };
        { uint _a = c.V1, _b = c.A2; c.V1 = c.V1 = (uint)(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, _a, _b); };
        { uint v = c.V1; c.V1 = c.V1 = (uint)(v << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, v); };
        { uint _a = c.V1, _b = c.A2; c.V1 = c.V1 = (uint)(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, _a, _b); };
        { uint v = c.V1; c.V1 = c.V1 = (uint)(v << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, v); };
        { uint v = c.A0; c.V0 = (uint)(v << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, v); };
        { uint _a = c.V0, _b = c.A0; c.V0 = c.V0 = (uint)(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _a, _b); };
        { uint v = c.V0; c.V0 = c.V0 = (uint)(v << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, v); };
        { uint _a = c.V0, _b = c.A0; c.V0 = c.V0 = (uint)(_a - _b); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _a, _b); };
        { uint v = c.V0; c.V0 = c.V0 = (uint)(v << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, v); };
        { uint _a = c.V0, _b = c.A0; c.V0 = c.V0 = (uint)(_a - _b); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _a, _b); };
        { uint v = c.V0; c.V0 = c.V0 = (uint)(v << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, v); };
        // A0 is reused for the third input, z. The next chain builds 10000*z (4, 5, 40, 39, 624,
        // 625, 10000), and V1 ends as 50x + 6000y + 10000z.
        c.A0 = (uint)2147942400; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32((c.A0) - (uint)2008); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - (uint)2008, c.A0);
        { uint _a = c.V1, _b = c.V0; c.V1 = c.V1 = (uint)(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _a, _b); };
        { uint v = c.A0; c.V0 = (uint)(v << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, v); };
        { uint _a = c.V0, _b = c.A0; c.V0 = c.V0 = (uint)(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _a, _b); };
        { uint v = c.V0; c.V0 = c.V0 = (uint)(v << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, v); };
        { uint _a = c.V0, _b = c.A0; c.V0 = c.V0 = (uint)(_a - _b); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _a, _b); };
        { uint v = c.V0; c.V0 = c.V0 = (uint)(v << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, v); };
        { uint _a = c.V0, _b = c.A0; c.V0 = c.V0 = (uint)(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _a, _b); };
        { uint v = c.V0; c.V0 = c.V0 = (uint)(v << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, v); };
        { uint _a = c.V1, _b = c.V0; c.V1 = c.V1 = (uint)(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _a, _b); };
        { uint _a = c.V1, _b = c.A1; long _p = (long)unchecked((int)_a) * unchecked((int)_b); c.LO = unchecked((uint)_p); c.HI = unchecked((uint)(_p >> 32)); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 5, c.HI, c.LO, _a, _b, true); };
        { uint v = c.V1; c.V1 = c.V1 = (uint)((int)v >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, v); };
        // Example: x=600, y=1, z=0 gives 36000. HI is 768, 768>>8 is 3, and the sign word is 0, so
        // V1=3. For -36000, HI is -769 and >>8 gives -4, and subtracting the sign word -1 gives
        // -3.
        c.A3 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
        { uint v = c.A3; c.V0 = (uint)((int)v >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 8, c.V0, v); };
        { uint _a = c.V0, _b = c.V1; c.V1 = c.V1 = (uint)(_a - _b); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 3, c.V1, _a, _b); };
        { uint _a = c.A2; c.V0 = c.V0 = (int)_a < 12001 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, (short)12001, c.V0, _a); }
        // Runs only when x >= 12001 (signed). At exactly 12000, or for a negative x, the weighted
        // quotient is kept.
        if (c.V0 == 0) {
            // 0x51EB851F is ceil(2^37 / 100), and with the shift by 5 below it divides the excess
            // by 100, truncating toward zero.
            c.V0 = (uint)1374355456; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { uint _s = c.V0, _v = c.V0|(uint)34079; c.V0 = _v; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)34079, c.V0, _s); };
            { uint _a = c.A2; c.V1 = c.V1 = (uint)(_a - 12000); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, unchecked((short)(-12000)), c.V1, _a); };
            { uint _a = c.V1, _b = c.V0; long _p = (long)unchecked((int)_a) * unchecked((int)_b); c.LO = unchecked((uint)_p); c.HI = unchecked((uint)(_p >> 32)); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, _a, _b, true); };
            { uint v = c.V1; c.V1 = c.V1 = (uint)((int)v >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, v); };
            // Example: x=15000 gives an excess of 3000. HI is 960 and 960>>5 is 30, so the result
            // is 30+100=130, and the weighted quotient is discarded.
            c.A3 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
            { uint v = c.A3; c.V0 = (uint)((int)v >> 5); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 5, c.V0, v); };
            { uint _a = c.V0, _b = c.V1; c.V0 = c.V0 = (uint)(_a - _b); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _a, _b); };
            { uint _a = c.V0; c.V1 = (uint)(_a + 100); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)100), c.V1, _a); };
        }
        // Whichever path ran, the result is copied from V1 into V0, where callers read it.
        c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
    }

}
