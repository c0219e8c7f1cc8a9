/*
 * Moves a 12-bit value in A0 toward a target in A1 by a rate in A2, wrapping modulo 4096, and
 * returns the new value in V0. The rate is first scaled by a word reached through a global
 * pointer, with the scale clamped to 102, and then divided by 1020. When the record address in A3
 * is nonzero and a flag at A3+172 is set, the step shrinks further as the target gets closer. The
 * sign of the wrapped difference picks the direction, and the word at A3+168 is rewritten to
 * record arrival or direction. Every register update is mirrored to PgxpCpu while Pgxp.CpuTracking
 * is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{

    /// <summary>
    /// Inputs are the current value in A0, the target in A1, the base rate in A2 and an optional
    /// record address in A3, where zero means none. It overwrites A2, V1, T0, T1, T3, HI and LO,
    /// and leaves A0 equal to the returned V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001FAC8(CpuContext c, IMemory m)
    {
        // The IMemory argument must be a PSMemory, because the cast throws otherwise.
        var RDRAM = (PSMemory)m;
        c.V0 = 2147876864u;
        // Each PgxpCpu call repeats the operation before it, with its register numbers, and runs
        // only while Pgxp.CpuTracking is set. The computed values never depend on it.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Loads a pointer from a fixed global word, then reads the word 24 bytes into the record
        // it points to, which becomes the rate scale.
        c.V0 = RDRAM.ReadU32(c.V0 + 6780u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 6780u, c.V0);
        c.T0 = RDRAM.ReadU32(c.V0 + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0 + 24u, c.T0);
        // The compare is unsigned, so any value of 103 or more is clamped to 102 below, including
        // values that would be negative as signed. The scale therefore stays in 0..102.
        c.V0 = (uint)(c.T0 < 103u ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 8, (ushort)103, c.V0, c.T0);
        // Each branch repeats the A2*T0 multiply. In the clamped branch the later product with 102
        // replaces the first one, so LO ends as A2 times the clamped scale.
        if (c.V0 != 0u) {
            {uint _dv = c.A2; uint _ds = c.T0; long _d = (long)(int)_dv * (int)_ds; c.LO = (uint)_d; c.HI = (uint)(_d >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 8, c.HI, c.LO, _dv, _ds, true);}
        }
        else {
            {uint _dv = c.A2; uint _ds = c.T0; long _d = (long)(int)_dv * (int)_ds; c.LO = (uint)_d; c.HI = (uint)(_d >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 8, c.HI, c.LO, _dv, _ds, true);}
            c.T0 = 102u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            {uint _dv = c.A2; uint _ds = c.T0; long _d = (long)(int)_dv * (int)_ds; c.LO = (uint)_d; c.HI = (uint)(_d >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 8, c.HI, c.LO, _dv, _ds, true);}
        }
        {c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);}
        // Multiplying by 0x80808081, adding the product to the high word, shifting right 9 and
        // subtracting the sign word divides the product by 1020, truncating toward zero. For
        // example, A2=4096 with scale 102 gives 417792, and high plus product is 209715, which
        // shifted right 9 is 409.
        c.V0 = 2155872256u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        {uint _a = c.V0; c.V0 = c.V0 | 32897u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)32897, c.V0, _a);}
        {uint _op = c.V1; uint _os = c.V0; long _r = (long)(int)_op * (int)_os; c.LO = (uint)_r; c.HI = (uint)(_r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, _op, _os, true);}
        {uint _a = c.A1; uint _b = c.A0; c.V0 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 4, c.V0, _a, _b);}
        {uint _a = c.V0; c.V0 = c.V0 << 20; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 20, c.V0, _a);}
        {uint _a = c.V0; c.T1 = (uint)((int)c.V0 >> 20); if (Pgxp.CpuTracking) PgxpCpu.Sra(9, 2, 20, c.T1, _a);}
        {c.T0 = c.T1; if (Pgxp.CpuTracking) PgxpCpu.Move(8, 9, c.T0);}
        {c.T3 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(11, c.T3, c.HI);}
        {uint _a = c.T3; uint _b = c.V1; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 11, 3, c.V0, _a, _b);}
        {uint _a = c.V0; c.V0 = (uint)((int)c.V0 >> 9); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, _a);}
        {uint _a = c.V1; c.V1 = (uint)((int)c.V1 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, _a);}
        // T1 is A1-A0 shifted left 20 and then arithmetically right 20, which is the difference
        // sign-extended from 12 bits, in -2048..2047. For example, A0=4000 and A1=100 give -3900,
        // whose low 12 bits yield T1=196, the short way forward. Both paths store the scaled rate
        // in A2, and T0 receives |T1|.
        if ((int)c.T1 >= 0) {
            {uint _a = c.V0; uint _b = c.V1; c.A2 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 2, 3, c.A2, _a, _b);}
        }
        else {
            {uint _a = c.V0; uint _b = c.V1; c.A2 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 2, 3, c.A2, _a, _b);}
            {uint _a = 0u; uint _b = c.T1; c.T0 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 0, 9, c.T0, _a, _b);}
        }
        // With no record, the scaled rate is used unchanged.
        if (c.A3 == 0u) {
            c.V1 = 536870912u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        }
        else {
            c.V1 = 536870912u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = RDRAM.ReadU32(c.A3 + 172u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 172u, c.V0);
            {uint _a = c.V0; uint _b = c.V1; c.V0 = _a & _b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _a, _b);}
            // Bit 0x20000000 of the word at A3+172 enables easing. When it is clear, the step
            // stays as scaled.
            if (c.V0 == 0u) {
                {uint _a = c.A2; c.V0 = c.A2 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 2, c.V0, _a);}
            }
            else {
                {uint _a = c.A2; c.V0 = c.A2 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 2, c.V0, _a);}
                {uint _a = c.T0; uint _b = c.V0; c.V0 = (uint)((int)_a < (int)_b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 2, c.V0, _a, _b);}
                // A distance T0 of at least 4*A2 keeps the full step.
                if (c.V0 == 0u) {
                    {uint _a = c.A2; c.V1 = c.A2 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 1, c.V1, _a);}
                }
                else {
                    {uint _a = c.A2; c.V1 = c.A2 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 1, c.V1, _a);}
                    {uint _a = c.T0; uint _b = c.V1; c.V0 = (uint)((int)_a < (int)_b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 3, c.V0, _a, _b);}
                    // At this point the distance is below 4*A2. At least 2*A2 leads to the 3/4 or
                    // 1/2 cases, and less leads to the 1/4 or 1/8 cases.
                    if (c.V0 == 0u) {
                        {uint _a = c.T0; uint _b = c.A2; c.V0 = (uint)((int)_a < (int)_b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 6, c.V0, _a, _b);}
                        {uint _a = c.V1; uint _b = c.A2; c.V1 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, _a, _b);}
                        {uint _a = c.T0; uint _b = c.V1; c.V0 = (uint)((int)_a < (int)_b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 3, c.V0, _a, _b);}
                        // A distance with 3*A2 <= T0 < 4*A2 sets the step to 3*A2/4, and 2*A2 <=
                        // T0 < 3*A2 halves it. For example, A2=40 and T0=130 exceed 3*A2=120, so
                        // the step becomes 30.
                        if (c.V0 == 0u) {
                            {uint _a = c.A2; c.V0 = c.A2 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 6, 31, c.V0, _a);}
                            {c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);}
                            // For negative values, adding 3 before the arithmetic shift makes the
                            // divide by 4 round toward zero. For example, -10 becomes -7, and -7
                            // shifted right 2 gives -2 rather than -3.
                            if ((int)c.V0 >= 0) {
                                {uint _a = c.V0; c.A2 = (uint)((int)c.V0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 2, c.A2, _a);}
                            }
                            else {
                                {uint _a = c.V0; c.A2 = (uint)((int)c.V0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 2, c.A2, _a);}
                                {uint _a = c.V0; c.V0 = c.V0 + 3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3, c.V0, _a);}
                                {uint _a = c.V0; c.A2 = (uint)((int)c.V0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 2, c.A2, _a);}
                            }
                        }
                        else {
                            {uint _a = c.A2; c.V0 = c.A2 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 6, 31, c.V0, _a);}
                            {uint _a = c.A2; uint _b = c.V0; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, _a, _b);}
                            {uint _a = c.V0; c.A2 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 1, c.A2, _a);}
                        }
                    }
                    else {
                        {uint _a = c.T0; uint _b = c.A2; c.V0 = (uint)((int)_a < (int)_b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 6, c.V0, _a, _b);}
                        // T0 < A2 cuts the step to an eighth, and A2 <= T0 < 2*A2 cuts it to a
                        // quarter. Negatives are biased by 7 or 3 so that both divides truncate
                        // toward zero.
                        if (c.V0 != 0u) {
                            if ((int)c.A2 >= 0) {
                                {c.V0 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);}
                            }
                            else {
                                {c.V0 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);}
                                {uint _a = c.A2; c.V0 = c.A2 + 7u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, (short)7, c.V0, _a);}
                            }
                            {uint _a = c.V0; c.A2 = (uint)((int)c.V0 >> 3); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 3, c.A2, _a);}
                        }
                        else {
                            if ((int)c.A2 >= 0) {
                                {c.V0 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);}
                            }
                            else {
                                {c.V0 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);}
                                {uint _a = c.A2; c.V0 = c.A2 + 3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, (short)3, c.V0, _a);}
                            }
                            {uint _a = c.V0; c.A2 = (uint)((int)c.V0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 2, c.A2, _a);}
                        }
                    }
                }
            }
        }
        {uint _a = c.T0; uint _b = c.A2; c.V0 = (uint)((int)_a < (int)_b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 6, c.V0, _a, _b);}
        // If the remaining distance is below the step, the value snaps to the target. A1 is copied
        // as given, without the 4095 mask, and bit 0x800 is set in the A3+168 word to mark
        // arrival.
        if (c.V0 != 0u) {
            {c.A0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);}
            if (c.A3 != 0u) {
                c.V0 = RDRAM.ReadU32(c.A3 + 168u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 168u, c.V0);
                {uint _a = c.V0; c.V0 = c.V0 | 2048u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)2048, c.V0, _a);}
            }
        }
        else {
            // T0 is never negative here because |T1| is at most 2048, so V1 simply equals T0.
            if ((int)c.T0 >= 0) {
                {c.V1 = c.T0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 8, c.V1);}
            }
            else {
                {c.V1 = c.T0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 8, c.V1);}
                {uint _a = 0u; uint _b = c.V1; c.V1 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, _a, _b);}
            }
            c.V0 = 2048u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // T0 equals 2048 only when T1 is -2048, exactly half of the 4096 range. In that case a
            // target of 2048 or above flips T1 to +2048 so the step goes forward, while a lower
            // target keeps it backward.
            if (c.V1 != c.V0) {
                {uint _a = c.A1; uint _b = c.V0; c.V0 = (uint)((int)_a < (int)_b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, _a, _b);}
            }
            else {
                {uint _a = c.A1; uint _b = c.V0; c.V0 = (uint)((int)_a < (int)_b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, _a, _b);}
                if (c.V0 == 0u) {
                    {uint _a = 0u; uint _b = c.T1; c.T1 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 0, 9, c.T1, _a, _b);}
                }
            }
            // Non-negative T1 adds the step and clears the 8 bit of the A3+168 word. Negative T1
            // subtracts the step and sets that bit, replacing the add computed just before. Either
            // way the result is masked to 0..4095; for example, 4090+10 gives 4.
            if ((int)c.T1 >= 0) {
                {uint _a = c.A0; uint _b = c.A2; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 6, c.V0, _a, _b);}
                {uint _a = c.V0; c.A0 = c.V0 & 4095u; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, (ushort)4095, c.A0, _a);}
                if (c.A3 != 0u) {
                    c.V0 = RDRAM.ReadU32(c.A3 + 168u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 168u, c.V0);
                    // 0xFFFFFFF7 clears only the 8 bit.
                    c.V1 = 4294967287u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    {uint _a = c.V0; uint _b = c.V1; c.V0 = _a & _b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _a, _b);}
                }
            }
            else {
                {uint _a = c.A0; uint _b = c.A2; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 6, c.V0, _a, _b);}
                {uint _a = c.A0; uint _b = c.A2; c.V0 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 6, c.V0, _a, _b);}
                {uint _a = c.V0; c.A0 = c.V0 & 4095u; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, (ushort)4095, c.A0, _a);}
                if (c.A3 != 0u) {
                    c.V0 = RDRAM.ReadU32(c.A3 + 168u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 168u, c.V0);
                    {uint _a = c.V0; c.V0 = c.V0 | 8u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)8, c.V0, _a);}
                }
            }
        }
        // V0 holds the updated flag word only when A3 is nonzero, so the store uses the same
        // guard. After the store, V0 is reloaded from A0 as the return value.
        if (c.A3 != 0u) {
            RDRAM.WriteU32(c.A3 + 168u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3 + 168u, c.V0);
        }
        {c.V0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);}
    }
}
