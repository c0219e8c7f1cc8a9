/*
 * Compares the words at 0x80074D8C and 0x80074DDC as a difference wrapped to 12 bits. Whether that
 * difference is below 2048 decides whether a signed counter at 0x80074E08 rises, clamped to 1..6,
 * or falls, clamped to -6..-1; the counter restarts at ±1 when it changes sign. The counter and
 * the A0 argument select a signed halfword from a table of 26-byte rows at 0x80066480. If the
 * difference lies strictly between that halfword and the halfword plus 4096, the counter is kept;
 * otherwise it is cleared and the recentred difference is used instead. That value goes to
 * func_8003A694, then func_80016F24 gets the two reloaded words, and each register step is
 * mirrored to PGXP when Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_spyro {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003A838(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory) m;
        uint _pgxp_addr;
        uint _pgxp_temp;
uint _pgxp_temp_1;
uint _pgxp_temp_2;
uint _pgxp_temp_3;
uint _pgxp_temp_4;
uint _pgxp_temp_5;
uint _pgxp_temp_6;
uint _pgxp_temp_7;
uint _pgxp_temp_8;
uint _pgxp_temp_9;
uint _pgxp_temp_10;
uint _pgxp_temp_11;
uint _pgxp_temp_12;
uint _pgxp_temp_13;
uint _pgxp_temp_14;
uint _pgxp_temp_15;
uint _pgxp_temp_16;

        // Opens a 24-byte frame. _pivot_position keeps the old SP so the PGXP record of the
        // subtraction has its source value.
        uint _pivot_position = c.SP;
c.SP = c.SP - 24;
if (Pgxp.CpuTracking) {
PgxpCpu.Addi(
    29, 
    29, 
    -24, 
    c.SP, 
    _pivot_position);
}
c.V0 = 0x8007_0000u;
if (Pgxp.CpuTracking) {
PgxpCpu.Lui(
    2, 
    c.V0);
}
c.V0 = ps.ReadU32(c.V0 + 0x4D8Cu);
if (Pgxp.CpuTracking) {
PgxpCpu.Lw(
    2, 
    c.V0 + 0x4D8C, 
    c.V0);
}
c.V1 = 0x8007_0000u;
if (Pgxp.CpuTracking) {
PgxpCpu.Lui(
    3, 
    c.V1);
}
c.V1 = ps.ReadU32(c.V1 + 0x4DDCu);
if (Pgxp.CpuTracking) {
PgxpCpu.Lw(
    3, 
    c.V1 + 0x4DDC, 
    c.V1);
}
c.A2 = c.A0;
if (Pgxp.CpuTracking) {
PgxpCpu.Move(
    6, 
    4, 
    c.A2);
}
c.A1 = c.V0 - c.V1;
if (Pgxp.CpuTracking) {
PgxpCpu.Sub(
    5, 
    2, 
    3, 
    c.A1, 
    c.V0, 
    c.V1);
}
_pgxp_temp = c.A1;
// The unsigned subtraction wraps and the mask keeps the low 12 bits, so A1 is always 0..4095.
// Example: 0x10 - 0x20 = 0xFFFFFFF0, which masks to 0xFF0 = 4080.
c.A1 = c.A1 & 4095;
if (Pgxp.CpuTracking) {
PgxpCpu.Andi(
    5, 
    5, 
    4095, 
    c.A1, 
    _pgxp_temp);
}
_pgxp_temp_1 = c.A1;
c.V0 = (uint)((int)c.A1 < 2048 ? 1 : 0);
if (Pgxp.CpuTracking) {
PgxpCpu.Slti(
    2, 
    5, 
    2048, 
    c.V0, 
    _pgxp_temp_1);
}
// Values 0..2047 take the counting-up branch and 2048..4095 the counting-down branch. A1 keeps the
// masked difference until the calls.
if (c.V0 != 0) {
    goto L_8003A8C4;
}
    ps.WriteU32(c.SP + 16, c.RA);
    if (Pgxp.CpuTracking) {
    PgxpCpu.Sw(
        31, 
        c.SP + 16, 
        c.RA);
    }

    goto L_8003A944;
L_8003A8C4:
    ps.WriteU32(c.SP + 16, c.RA);
    if (Pgxp.CpuTracking) {
    PgxpCpu.Sw(
        31, 
        c.SP + 16, 
        c.RA);
    }
    c.V0 = 0x8007_0000u;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lui(
        2, 
        c.V0);
    }
    c.V0 = ps.ReadU32(c.V0 + 0x4E08u);
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lw(
        2, 
        c.V0 + 0x4E08, 
        c.V0);
    }
    _pgxp_temp = c.V0;
    // Counting up: the counter rises by one and is stored before the clamps below re-read it from
    // memory.
    c.V0 = c.V0 + 1;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Addi(
        2, 
        2, 
        1, 
        c.V0, 
        _pgxp_temp);
    }
    c.At = 0x8007_0000u;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lui(
        1, 
        c.At);
    }
    ps.WriteU32(c.At + 0x4E08u, c.V0);
    if (Pgxp.CpuTracking) {
    PgxpCpu.Sw(
        2, 
        c.At + 0x4E08, 
        c.V0);
    }
    // A result of zero or less means the counter was not positive, so the change of direction
    // restarts it at 1. Example: -4 becomes -3 here and is then overwritten with 1.
    if ((int)c.V0 <= 0) {
        goto L_8003A8F4;
    }

    c.V0 = 1;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Const(
        2, 
        c.V0);
    }
    goto L_8003A90C;

L_8003A8F4:
    c.V0 = 1;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Const(
        2, 
        c.V0);
    }
    c.At = 0x8007_0000u;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lui(
        1, 
        c.At);
    }
    ps.WriteU32(c.At + 0x4E08u, c.V0);
    if (Pgxp.CpuTracking) {
    PgxpCpu.Sw(
        2, 
        c.At + 0x4E08, 
        c.V0);
    }
L_8003A90C:
    c.V0 = 0x8007_0000u;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lui(
        2, 
        c.V0);
    }
    c.V0 = ps.ReadU32(c.V0 + 0x4E08u);
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lw(
        2, 
        c.V0 + 0x4E08, 
        c.V0);
    }
    _pgxp_temp_2 = c.V0;
    // Upper clamp: values below 7 reach the lookup with the stored counter untouched, even though
    // 6 is loaded into V0 on that path too. Values of 7 or more go to the shared store, which
    // writes 6.
    c.V0 = (uint)((int)c.V0 < 7 ? 1 : 0);
    if (Pgxp.CpuTracking) {
    PgxpCpu.Slti(
        2, 
        2, 
        7, 
        c.V0, 
        _pgxp_temp_2);
    }
    if (c.V0 != 0) {
        goto L_8003A928;
    }

    c.V0 = 6;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Const(
        2, 
        c.V0);
    }
    goto L_8003A9D0;

L_8003A928:
    c.V0 = 6;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Const(
        2, 
        c.V0);
    }
    goto L_8003A920;
L_8003A944:
    c.V0 = 0x8007_0000u;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lui(
        2, 
        c.V0);
    }
    c.V0 = ps.ReadU32(c.V0 + 0x4E08u);
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lw(
        2, 
        c.V0 + 0x4E08, 
        c.V0);
    }
    _pgxp_temp_1 = c.V0;
    // Counting down mirrors the upward branch: the counter drops by one and is stored.
    c.V0 = c.V0 - 1;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Addi(
        2, 
        2, 
        -1, 
        c.V0, 
        _pgxp_temp_1);
    }
    c.At = 0x8007_0000u;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lui(
        1, 
        c.At);
    }
    ps.WriteU32(c.At + 0x4E08u, c.V0);
    if (Pgxp.CpuTracking) {
    PgxpCpu.Sw(
        2, 
        c.At + 0x4E08, 
        c.V0);
    }
    _pgxp_temp_2 = c.V0;
    // Lower clamp: anything below -6 is replaced by -6, since 4294967290 is -6 as an unsigned
    // word.
    c.V0 = (uint)((int)c.V0 < -6 ? 1 : 0);
    if (Pgxp.CpuTracking) {
    PgxpCpu.Slti(
        2, 
        2, 
        -6, 
        c.V0, 
        _pgxp_temp_2);
    }
    if (c.V0 != 0) {
        goto L_8003A988;
    }

    c.V0 = 4294967290;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Const(
        2, 
        c.V0);
    }
    goto L_8003A9A0;

L_8003A988:
    c.V0 = 4294967290;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Const(
        2, 
        c.V0);
    }
    c.At = 0x8007_0000u;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lui(
        1, 
        c.At);
    }
    ps.WriteU32(c.At + 0x4E08u, c.V0);
    if (Pgxp.CpuTracking) {
    PgxpCpu.Sw(
        2, 
        c.At + 0x4E08, 
        c.V0);
    }
L_8003A9A0:
    c.V0 = 0x8007_0000u;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lui(
        2, 
        c.V0);
    }
    c.V0 = ps.ReadU32(c.V0 + 0x4E08u);
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lw(
        2, 
        c.V0 + 0x4E08, 
        c.V0);
    }
    // A result of zero or more means the counter was positive before, so it restarts at -1 through
    // the shared store; negative values reach the lookup unchanged. Example: 3 becomes 2, then -1.
    if ((int)c.V0 >= 0) {
        goto L_8003A9C4;
    }

    c.V0 = 4294967295;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Const(
        2, 
        c.V0);
    }
    goto L_8003A920;

L_8003A9C4:
    c.V0 = 4294967295;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Const(
        2, 
        c.V0);
    }
// Shared store for both clamps, writing the 6 or -1 left in V0.
L_8003A9D0:
    c.At = 0x8007_0000u;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lui(
        1, 
        c.At);
    }
    ps.WriteU32(c.At + 0x4E08u, c.V0);
    if (Pgxp.CpuTracking) {
    PgxpCpu.Sw(
        2, 
        c.At + 0x4E08, 
        c.V0);
    }

// The counter is now in 1..6 or -6..-1, the range the row lookup below depends on.
L_8003A920:
    c.A0 = 0x8006_0000u;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lui(
        4, 
        c.A0);
    }
    _pgxp_addr = c.A0;
    c.A0 = c.A0 + 0x6480u;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Addi(
        4, 
        4, 
        25728, 
        c.A0, 
        _pgxp_addr);
    }
    _pgxp_temp_7 = c.A2;
    // Builds 26 * A2 from shifts and adds: 2x, plus x gives 3x, shifted by two gives 12x, plus x
    // gives 13x, doubled gives 26x. For A2 = 3 that is 78.
    c.V0 = c.A2 << 1;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Sll(
        2, 
        6, 
        1, 
        c.V0, 
        _pgxp_temp_7);
    }
    _pgxp_temp_5 = c.V0;
    _pgxp_temp_9 = c.A2;
    c.V0 = _pgxp_temp_5 + _pgxp_temp_9;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Add(
        2, 
        2, 
        6, 
        c.V0, 
        _pgxp_temp_5, 
        _pgxp_temp_9);
    }
    _pgxp_temp_8 = c.V0;
    c.V0 = c.V0 << 2;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Sll(
        2, 
        2, 
        2, 
        c.V0, 
        _pgxp_temp_8);
    }
    _pgxp_temp_15 = c.V0;
    _pgxp_temp_16 = c.A2;
    c.V0 = _pgxp_temp_15 + _pgxp_temp_16;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Add(
        2, 
        2, 
        6, 
        c.V0, 
        _pgxp_temp_15, 
        _pgxp_temp_16);
    }
    _pgxp_temp_12 = c.V0;
    c.V0 = c.V0 << 1;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Sll(
        2, 
        2, 
        1, 
        c.V0, 
        _pgxp_temp_12);
    }
    c.V1 = 0x8007_0000u;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lui(
        3, 
        c.V1);
    }
    c.V1 = ps.ReadU32(c.V1 + 0x4E08u);
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lw(
        3, 
        c.V1 + 0x4E08, 
        c.V1);
    }
    _pgxp_temp_13 = c.V0;
    _pgxp_temp_11 = c.A0;
    c.V0 = _pgxp_temp_13 + _pgxp_temp_11;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Add(
        2, 
        2, 
        4, 
        c.V0, 
        _pgxp_temp_13, 
        _pgxp_temp_11);
    }
    _pgxp_temp_3 = c.V1;
    // The counter is doubled for halfword indexing; a negative counter wraps as unsigned, but the
    // later add still lands on the right address.
    c.V1 = c.V1 << 1;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Sll(
        3, 
        3, 
        1, 
        c.V1, 
        _pgxp_temp_3);
    }
    _pgxp_temp_6 = c.V1;
    _pgxp_temp_4 = c.V0;
    c.V1 = _pgxp_temp_6 + _pgxp_temp_4;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Add(
        3, 
        3, 
        2, 
        c.V1, 
        _pgxp_temp_6, 
        _pgxp_temp_4);
    }
    // The address is 0x80066480 + 26*row + 2*counter + 12, so counters -6..6 reach byte offsets
    // 0..24 of a row. Example: row 1 with counter -6 reads 0x8006649A. The load sign-extends, so
    // A0 may be negative.
    c.A0 = (uint)(short)ps.ReadU16(c.V1 + 0xCu);
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lh(
        4, 
        c.V1 + 0xC, 
        c.A0);
    }
    _pgxp_temp = c.A0;
    _pgxp_temp_10 = c.A1;
    // Signed test of whether the wrapped difference is above the table halfword.
    c.V0 = (uint)((int)_pgxp_temp < (int)_pgxp_temp_10 ? 1 : 0);
    if (Pgxp.CpuTracking) {
    PgxpCpu.Slt(
        2, 
        4, 
        5, 
        c.V0, 
        _pgxp_temp, 
        _pgxp_temp_10);
    }
    if (c.V0 != 0) {
        goto L_8003A9E4;
    }

    _pgxp_temp_1 = c.A0;
    c.V0 = c.A0 + 4096;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Addi(
        2, 
        4, 
        4096, 
        c.V0, 
        _pgxp_temp_1);
    }
    // When the difference is not above the halfword, the sum just computed is unused and the reset
    // path follows.
    goto L_8003AA14;

L_8003A9E4:
    _pgxp_temp_2 = c.A0;
    c.V0 = c.A0 + 4096;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Addi(
        2, 
        4, 
        4096, 
        c.V0, 
        _pgxp_temp_2);
    }
    _pgxp_temp_4 = c.A1;
    _pgxp_temp_6 = c.V0;
    // With the test above, the counter is kept only when halfword < difference < halfword + 4096,
    // and the halfword then goes to func_8003A694. Example: halfword -100 and difference 3000
    // pass, since -100 < 3000 < 3996.
    c.V0 = (uint)((int)_pgxp_temp_4 < (int)_pgxp_temp_6 ? 1 : 0);
    if (Pgxp.CpuTracking) {
    PgxpCpu.Slt(
        2, 
        5, 
        2, 
        c.V0, 
        _pgxp_temp_4, 
        _pgxp_temp_6);
    }
    if (c.V0 != 0) {
        goto L_8003AB50;
    }

// Reset path: the difference is recomputed into A0, while A1 still holds the 0..4095 form for the
// call.
L_8003AA14:
    c.V0 = 0x8007_0000u;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lui(
        2, 
        c.V0);
    }
    c.V0 = ps.ReadU32(c.V0 + 0x4D8Cu);
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lw(
        2, 
        c.V0 + 0x4D8C, 
        c.V0);
    }
    c.V1 = 0x8007_0000u;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lui(
        3, 
        c.V1);
    }
    c.V1 = ps.ReadU32(c.V1 + 0x4DDCu);
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lw(
        3, 
        c.V1 + 0x4DDC, 
        c.V1);
    }
    _pgxp_temp_14 = c.V0;
    _pgxp_temp_11 = c.V1;
    c.V0 = _pgxp_temp_14 - _pgxp_temp_11;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Sub(
        2, 
        2, 
        3, 
        c.V0, 
        _pgxp_temp_14, 
        _pgxp_temp_11);
    }
    _pgxp_temp_7 = c.V0;
    c.A0 = c.V0 & 4095;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Andi(
        4, 
        2, 
        4095, 
        c.A0, 
        _pgxp_temp_7);
    }
    _pgxp_temp_8 = c.A0;
    // Recentres to a signed range: 0..2048 stay, while 2049..4095 drop by 4096 to -2047..-1.
    // Example: 4080 becomes -16.
    c.V0 = (uint)((int)c.A0 < 2049 ? 1 : 0);
    if (Pgxp.CpuTracking) {
    PgxpCpu.Slti(
        2, 
        4, 
        2049, 
        c.V0, 
        _pgxp_temp_8);
    }
    if (c.V0 == 0) {
        _pgxp_temp_15 = c.A0;
        c.A0 = c.A0 - 4096;
        if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(
            4, 
            4, 
            -4096, 
            c.A0, 
            _pgxp_temp_15);
        }
    }
    c.At = 0x8007_0000u;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lui(
        1, 
        c.At);
    }
    // With the counter cleared, the next call restarts it at 1 or -1, depending on which half the
    // difference falls in.
    ps.WriteU32(c.At + 0x4E08u, 0u);
    if (Pgxp.CpuTracking) {
    PgxpCpu.Sw(
        0, 
        c.At + 0x4E08, 
        0u);
    }
// Both paths meet here. A0 holds the halfword or the recentred difference, A1 the masked
// difference, and A2 the row index.
L_8003AB50:
    c.RA = 0x8003_A980u;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Const(
        31, 
        c.RA);
    }
    func_8003A694(c, ps);
    c.A0 = 0x8007_0000u;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lui(
        4, 
        c.A0);
    }
    // The two words are reloaded after func_8003A694 returns and passed as A0 and A1 to
    // func_80016F24.
    c.A0 = ps.ReadU32(c.A0 + 0x4D8Cu);
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lw(
        4, 
        c.A0 + 0x4D8C, 
        c.A0);
    }
    c.A1 = 0x8007_0000u;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lui(
        5, 
        c.A1);
    }
    c.A1 = ps.ReadU32(c.A1 + 0x4DDCu);
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lw(
        5, 
        c.A1 + 0x4DDC, 
        c.A1);
    }
    // RA is set to the emulated return address before each call, so the callee sees the link value
    // it expects.
    c.RA = 0x8003_A998u;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Const(
        31, 
        c.RA);
    }
    func_80016F24(c, ps);
    // Restores the RA saved on entry, then the add below releases the 24-byte frame.
    c.RA = ps.ReadU32(c.SP + 16);
    if (Pgxp.CpuTracking) {
    PgxpCpu.Lw(
        31, 
        c.SP + 16, 
        c.RA);
    }
    _pgxp_temp = c.SP;
    c.SP = c.SP + 24;
    if (Pgxp.CpuTracking) {
    PgxpCpu.Addi(
        29, 
        29, 
        24, 
        c.SP, 
        _pgxp_temp);
    }
    return;
}
}
