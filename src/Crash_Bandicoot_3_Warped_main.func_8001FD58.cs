/*
 * Maps an input onto a bin of width A1 and returns a point inside that bin, placed by the result
 * of a helper call. The input is masked to 12 bits and divided by A1. The remainder becomes a
 * centred phase that is passed to func_8003C2F0. That helper's result is scaled by A2, clamped,
 * and turned into a fraction of A1, which is added to the bin start and returned in V0.
 * Callee-saved registers and RA are held in a 40-byte stack frame, and register and memory
 * operations are mirrored into PGXP tracking when it is enabled.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// A0 is the input, A1 is the bin width and divisor, and A2 is a scale applied to the helper's
    /// result. A zero A1 leaves HI/LO unchanged at each division and raises Bios.Break.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001FD58(CpuContext c, IMemory m)
    {
        var ml = (PSMemory)m;
        var _sp_old = c.SP;
        // Reserves a 40-byte frame, whose save slots are at offsets 16 through 32.
        c.SP -= 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-40), c.SP, _sp_old); }
        // S2 is saved before it takes the divisor. S0, RA and S3 are saved further down, just
        // before each is overwritten.
        ml.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
        ml.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
        var _andi_src = c.A0;
        // Keeping only the low 12 bits bounds S1 to 0..4095 before any division.
        c.S1 = c.A0 & 4095;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(17, 4, (ushort)4095, c.S1, _andi_src); }
        var _if_lhs = c.S1;
        var _if_rhs = c.S2;
        // Emulates a signed divide, with the quotient in LO and the remainder in HI. The
        // 0x80000000 / -1 pair is pinned to the hardware result instead of overflowing.
        if (_if_rhs != 0) { if (_if_lhs == 2147483648u && _if_rhs == 4294967295u) { c.LO = 2147483648u; c.HI = 0; } else { c.LO = (uint)((int)_if_lhs / (int)_if_rhs); c.HI = (uint)((int)_if_lhs % (int)_if_rhs); } }
        if (Pgxp.CpuTracking) { PgxpCpu.Div(17, 18, c.HI, c.LO, _if_lhs, _if_rhs, true); }
        if (c.S2 == 0) { Bios.Break(c, m); }
        c.At = 4294967295u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
        // Break fires only for a divisor of -1 paired with a dividend of 0x80000000, the
        // overflowing case.
        if (c.S2 != c.At)
        {
            c.At = 2147483648u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        }
        else
        {
            c.At = 2147483648u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            if (c.S1 == c.At)
            {
                Bios.Break(c, m);
            }
        }
        c.A0 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(4, c.A0, c.HI); }
        var _sll_src = c.A0;
        // Scales the remainder by 2048 so that the next division yields the phase
        // remainder*2048/A1, which is 0..2047 for a positive divisor. For example, remainder 904
        // with width 1000 gives 1851392 / 1000 = 1851.
        c.A0 = c.A0 << 11;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 11, c.A0, _sll_src); }
        var _if_lhs1 = c.A0;
        var _if_rhs1 = c.S2;
        if (_if_rhs1 != 0) { if (_if_lhs1 == 2147483648u && _if_rhs1 == 4294967295u) { c.LO = 2147483648u; c.HI = 0; } else { c.LO = (uint)((int)_if_lhs1 / (int)_if_rhs1); c.HI = (uint)((int)_if_lhs1 % (int)_if_rhs1); } }
        if (Pgxp.CpuTracking) { PgxpCpu.Div(4, 18, c.HI, c.LO, _if_lhs1, _if_rhs1, true); }
        if (c.S2 == 0) { Bios.Break(c, m); }
        c.At = 4294967295u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
        if (c.S2 != c.At)
        {
            c.At = 2147483648u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        }
        else
        {
            c.At = 2147483648u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            if (c.A0 == c.At)
            {
                Bios.Break(c, m);
            }
        }
        c.A0 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(4, c.A0, c.LO); }
        ml.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        c.S0 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 6, c.S0); }
        ml.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32, c.RA); }
        ml.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28, c.S3); }
        var _ori_src = 0u;
        c.V0 = 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, _ori_src); }
        var _slt_lhs = c.V0;
        var _slt_rhs = c.S2;
        // S3 becomes 2 when the divisor exceeds 65535 (signed), otherwise 0. It prescales the
        // weight so that weight times divisor stays within the 32 bits kept in LO.
        c.V0 = (uint)((int)_slt_lhs < (int)_slt_rhs ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 18, c.V0, _slt_lhs, _slt_rhs); }
        var _sll_src1 = c.V0;
        c.S3 = c.V0 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(19, 2, 1, c.S3, _sll_src1); }
        var _addi_src = c.A0;
        // Centres the phase, so 1851 becomes 827. For a positive divisor the range is -1024..1023.
        c.A0 = c.A0 - 1024;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(-1024), c.A0, _addi_src); }
        // RA receives this call site's return address. The caller's RA is already saved at SP+32.
        c.RA = 2147614192u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // The helper takes the phase in A0 and returns its value in V0.
        func_8003C2F0(c, m);
        var _mult_lhs = c.V0;
        var _mult_rhs = c.S0;
        var _mult_prod = (long)(int)_mult_lhs * (long)(int)_mult_rhs;
        c.LO = (uint)_mult_prod;
        c.HI = (uint)(_mult_prod >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 16, c.HI, c.LO, _mult_lhs, _mult_rhs, true); }
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
        var _sra_src = c.V1;
        // Arithmetic shift by 12 divides the product by 4096, so an A2 of 4096 leaves the helper's
        // value unchanged.
        c.V1 = (uint)((int)c.V1 >> 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 12, c.V1, _sra_src); }
        var _slti_src = c.V1;
        c.V0 = (uint)((int)c.V1 < 4096 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)4096, c.V0, _slti_src); }
        // Clamps V1 to [-4096, 4096]. For example, 5000 becomes 4096, -5000 becomes -4096, and 300
        // stays 300.
        if (c.V0 == 0)
        {
            c.A0 = 4294963200;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.A0 = 4096u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        }
        else
        {
            c.A0 = 4294963200;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            var _beq_lhs = c.V1;
            var _beq_rhs = c.A0;
            c.V0 = (uint)((int)_beq_lhs < (int)_beq_rhs ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, _beq_lhs, _beq_rhs); }
            if (c.V0 == 0)
            {
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }
            }
        }
        // The helper call and the multiply overwrote HI/LO, so the first division is repeated here
        // to recover the quotient.
        var _if_lhs2 = c.S1;
        var _if_rhs2 = c.S2;
        if (_if_rhs2 != 0) { if (_if_lhs2 == 2147483648u && _if_rhs2 == 4294967295u) { c.LO = 2147483648u; c.HI = 0; } else { c.LO = (uint)((int)_if_lhs2 / (int)_if_rhs2); c.HI = (uint)((int)_if_lhs2 % (int)_if_rhs2); } }
        if (Pgxp.CpuTracking) { PgxpCpu.Div(17, 18, c.HI, c.LO, _if_lhs2, _if_rhs2, true); }
        if (c.S2 == 0) { Bios.Break(c, m); }
        c.At = 4294967295u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
        if (c.S2 != c.At)
        {
            c.At = 2147483648u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        }
        else
        {
            c.At = 2147483648u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            if (c.S1 == c.At)
            {
                Bios.Break(c, m);
            }
        }
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
        var _addi_src1 = c.A0;
        // Shifts the clamped value into a weight of 0..8192, where -4096 maps to 0 and 4096 maps
        // to 8192.
        c.V0 = c.A0 + 4096;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, (short)4096, c.V0, _addi_src1); }
        var _sh = c.S3;
        var _sra_val = c.V0;
        // Applies the S3 prescale, which shrinks the weight by 4 when the divisor is large.
        c.V0 = (uint)(((int)_sra_val) >> ((int)_sh & 0x1f));
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, (int)_sh & 0x1f, c.V0, _sra_val); }
        var _mult_lhs1 = c.V0;
        var _mult_rhs1 = c.S2;
        // T0 holds weight times bin width, which is later shifted down to a fraction of the width.
        var _mult_prod1 = (long)(int)_mult_lhs1 * (long)(int)_mult_rhs1;
        c.LO = (uint)_mult_prod1;
        c.HI = (uint)(_mult_prod1 >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 18, c.HI, c.LO, _mult_lhs1, _mult_rhs1, true); }
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
        var _mult_lhs2 = c.V1;
        var _mult_rhs2 = c.S2;
        // Quotient times width gives the bin start, that is S1 minus its remainder. With 904 and
        // 1000 the bin start is 0.
        var _mult_prod2 = (long)(int)_mult_lhs2 * (long)(int)_mult_rhs2;
        c.LO = (uint)_mult_prod2;
        c.HI = (uint)(_mult_prod2 >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 18, c.HI, c.LO, _mult_lhs2, _mult_rhs2, true); }
        c.V0 = 13u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        var _sub_lhs = c.V0;
        var _sub_rhs = c.S3;
        // The shift is 13 minus S3, so the total division is by 8192 in either case: weight/8192
        // of the width.
        c.V0 = _sub_lhs - _sub_rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 19, c.V0, _sub_lhs, _sub_rhs); }
        // Saved registers are restored in between the remaining arithmetic, and none of these
        // registers feed that arithmetic.
        c.RA = ml.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32, c.RA); }
        c.S3 = ml.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
        c.S1 = ml.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
        c.S0 = ml.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        var _sah = c.V0;
        var _sar_val = c.T0;
        c.V1 = (uint)(((int)_sar_val) >> ((int)_sah & 0x1f));
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 8, (int)_sah & 0x1f, c.V1, _sar_val); }
        c.S2 = ml.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
        c.A0 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(4, c.A0, c.LO); }
        var _add_lhs = c.A0;
        var _add_rhs = c.V1;
        // Returns the bin start plus the fraction. With A0=5000, A1=1000, A2=4096 and a helper
        // result of 0, the result is 0 + (4096*1000)>>13 = 500.
        c.V0 = _add_lhs + _add_rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 3, c.V0, _add_lhs, _add_rhs); }
        var _sp_old1 = c.SP;
        // Releases the frame, matching the 40 bytes reserved on entry.
        c.SP += 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)40, c.SP, _sp_old1); }
    }
}
