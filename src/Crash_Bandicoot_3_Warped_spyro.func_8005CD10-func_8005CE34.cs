/*
 * Builds 32-bit result words whose top byte is 0xE1, 0xE3 or 0xE4 from arguments in the emulated
 * registers A0–A2, and returns each in V0. All three methods read the byte at 0x8004E890
 * (0x80050000 + 0xFFFFE890 wraps to it) and pick between two bit layouts: one when that byte is 1
 * or 2, the other for any other value. func_8005CD68 and func_8005CE34 first clamp a signed 16-bit
 * X to the halfword limit at 0x8004E894 and a Y to the one at 0x8004E896, then pack them; they
 * differ only in the top byte. Each register write is mirrored by a PgxpCpu call when
 * Pgxp.CpuTracking is on, using MIPS register numbers (2=V0, 3=V1, 4–7=A0–A3, 29=SP). The methods
 * share only those memory cells and the context.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        /// <summary>
        /// Returns 0xE1000000 ORed with a flag bit set when A1 is nonzero, a flag bit set when A0
        /// is nonzero, and masked bits of A2. In mode 1 or 2 the flags are 0x800 for A1 and 0x1000
        /// for A0, and the mask is 0x27FF; otherwise they are 0x200 and 0x400, and the mask is
        /// 0x9FF. Example: with A0=1, A1=1 and A2=0x1F, mode 1 gives 0xE1000800 | 0x101F =
        /// 0xE100181F, and mode 0 gives 0xE1000200 | 0x41F = 0xE100061F.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005CD10(CpuContext c, IMemory m) {
            var p = (PSMemory)m;
            c.V0 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The next lines set V0 to 1 only when the mode byte is 1 or 2. Subtracting 1 turns 0
            // into 0xFFFFFFFF, which fails the unsigned < 2 test, so modes 0 and 3–255 all take
            // the else branch.
            c.V0 = p.ReadU8(c.V0 + 0xFFFFE890u);
            // This byte load tells the tracker to drop register 2 instead of recording a load,
            // unlike the halfword loads below, which go through Lh.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint t136 = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFFF), c.V0, t136);
            uint t137 = c.V0;
            c.V0 = c.V0 < 2u ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, t137);
            if (c.V0 != 0u) {
                // Any nonzero A1 counts; it decides only whether the flag bit goes into the tag
                // word held in V1.
                if (c.A1 == 0u) {
                    c.V1 = 0xE1000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                } else {
                    c.V1 = 0xE1000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    uint t138 = c.V1;
                    c.V1 = c.V1 | 0x0800u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0x0800, c.V1, t138);
                }
                if (c.A0 == 0u) {
                    uint t139 = c.A2;
                    // The 0x27FF mask excludes 0x800 and 0x1000, so these flag bits come only from
                    // A1 and A0, never from A2.
                    c.V0 = c.A2 & 0x27FFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 0x27FF, c.V0, t139);
                } else {
                    uint t140 = c.A2;
                    c.V0 = c.A2 & 0x27FFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 0x27FF, c.V0, t140);
                    uint t141 = c.V0;
                    c.V0 = c.V0 | 0x1000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x1000, c.V0, t141);
                }
            } else {
                if (c.A1 == 0u) {
                    c.V1 = 0xE1000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                } else {
                    c.V1 = 0xE1000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    uint t142 = c.V1;
                    c.V1 = c.V1 | 0x0200u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0x0200, c.V1, t142);
                }
                if (c.A0 == 0u) {
                    uint t143 = c.A2;
                    // The 0x9FF mask excludes 0x200 and 0x400, this layout's flag bits, but still
                    // passes 0x800 from A2.
                    c.V0 = c.A2 & 0x09FFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 0x09FF, c.V0, t143);
                } else {
                    uint t144 = c.A2;
                    c.V0 = c.A2 & 0x09FFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 0x09FF, c.V0, t144);
                    uint t145 = c.V0;
                    c.V0 = c.V0 | 0x0400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x0400, c.V0, t145);
                }
            }
            uint t146 = c.V1;
            uint t147 = c.V0;
            // V1 is left holding the tag word after this; only V0 carries the combined result.
            c.V0 = t146 | t147;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, t146, t147);
        }
        /// <summary>
        /// Clamps X (A0) and Y (A1) into [0, limit-1] and returns 0xE3000000 with them packed: 12
        /// bits each, Y shifted by 12, in mode 1 or 2, otherwise 10 bits each, Y shifted by 10.
        /// Example: in mode 0 with limits 320 and 240, X=400 clamps to 319 and Y=-5 to 0, giving
        /// 0xE300013F. In mode 1, X=100 and Y=50 give 0xE3000000 | (50&lt;&lt;12) | 100 =
        /// 0xE3032064.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005CD68(CpuContext c, IMemory m) {
            var p = (PSMemory)m;
            c.A3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
            uint t148 = c.A0;
            // Shifting left and then arithmetic right by 16 sign-extends the low halfword, so only
            // A0's lower 16 bits count as X, and values 0x8000 and up are negative. A3 keeps the
            // unshifted value.
            c.A0 = c.A0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, t148);
            uint t149 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, t149);
            // A negative X clamps to 0. Both branches reserve 16 bytes of stack that this method
            // never reads or writes, and every exit adds them back.
            if ((int)c.A0 < 0) {
                uint t150 = c.SP;
                c.SP = c.SP - 0x10u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFF0), c.SP, t150);
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            } else {
                uint t151 = c.SP;
                c.SP = c.SP - 0x10u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFF0), c.SP, t151);
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // This is the X limit as a signed halfword. The signed test below replaces any X
                // above limit-1 with limit-1. A stored limit of 0 gives -1, which the final mask
                // turns into 0x3FF or 0xFFF.
                c.V0 = (uint)(short)p.ReadU16(c.V0 + 0xFFFFE894u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 0xFFFFE894u, c.V0);
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                uint t152 = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFFF), c.V0, t152);
                uint t153 = c.V0;
                uint t154 = c.A0;
                c.V0 = (int)t153 < (int)t154 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, t153, t154);
                if (c.V0 != 0u) {
                    uint t155 = c.A2;
                    c.V0 = c.A2 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, unchecked((short)0xFFFF), c.V0, t155);
                } else {
                    uint t156 = c.A2;
                    c.V0 = c.A2 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, unchecked((short)0xFFFF), c.V0, t156);
                    // For an in-range X, the original A0 is used rather than the sign-extended
                    // copy; the later mask drops its upper half.
                    c.V0 = c.A3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
                }
            }
            // A3 now holds the clamped X that both layouts pack.
            c.A3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
            uint t157 = c.A1;
            c.V0 = c.A1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, t157);
            uint t158 = c.V0;
            // The sign-extended Y sits in A2 for the tests, while A1 stays the value that is
            // packed.
            c.A2 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 16, c.A2, t158);
            if ((int)c.A2 >= 0) {
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = (uint)(short)p.ReadU16(c.V0 + 0xFFFFE896u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 0xFFFFE896u, c.V0);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                uint t159 = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFFF), c.V0, t159);
                uint t160 = c.V0;
                uint t161 = c.A2;
                c.V0 = (int)t160 < (int)t161 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 6, c.V0, t160, t161);
                // Only an over-limit Y overwrites A1. An in-range Y leaves A1 with its full
                // original value, and the mask removes its upper bits.
                if (c.V0 != 0u) {
                    uint t162 = c.A0;
                    c.A1 = c.A0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 4, unchecked((short)0xFFFF), c.A1, t162);
                }
            } else {
                // A negative Y clamps to 0.
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            }
            c.V0 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // This is the same mode test as func_8005CD10: modes 1 and 2 take the 12-bit layout,
            // and all other modes fall to the 10-bit one.
            c.V0 = p.ReadU8(c.V0 + 0xFFFFE890u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint t163 = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFFF), c.V0, t163);
            uint t164 = c.V0;
            c.V0 = c.V0 < 2u ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, t164);
            if (c.V0 != 0u) {
                uint t165 = c.A1;
                c.V1 = c.A1 & 0x0FFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 5, 0x0FFF, c.V1, t165);
            } else {
                uint t166 = c.A1;
                // The 0x3FF mask just below overwrites this 0xFFF result, so only 10 bits of Y
                // survive in this layout.
                c.V1 = c.A1 & 0x0FFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 5, 0x0FFF, c.V1, t166);
                uint t167 = c.A1;
                c.V1 = c.A1 & 0x03FFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 5, 0x03FF, c.V1, t167);
                uint t168 = c.V1;
                // Y goes into bits 10–19 and X into bits 0–9. For example, X=319 and Y=239 give
                // 0xE3000000 | 0x3BC00 | 0x13F = 0xE303BD3F.
                c.V1 = c.V1 << 10;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 10, c.V1, t168);
                uint t169 = c.A3;
                c.V0 = c.A3 & 0x03FFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 7, 0x03FF, c.V0, t169);
                c.A0 = 0xE3000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint t170 = c.V0;
                uint t171 = c.A0;
                c.V0 = t170 | t171;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, t170, t171);
                uint t172 = c.V1;
                uint t173 = c.V0;
                c.V0 = t172 | t173;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, t172, t173);
                {
                    uint t174 = c.SP;
                    // This releases the 16 bytes reserved at entry before the early return.
                    c.SP = c.SP + 0x10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x10, c.SP, t174);
                };
                return;
            }
            uint t175 = c.V1;
            // In the 12-bit layout, Y goes into bits 12–23 and X into bits 0–11, so each can reach
            // 4095.
            c.V1 = c.V1 << 12;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 12, c.V1, t175);
            uint t176 = c.A3;
            c.V0 = c.A3 & 0x0FFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 7, 0x0FFF, c.V0, t176);
            c.A0 = 0xE3000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint t177 = c.V0;
            uint t178 = c.A0;
            c.V0 = t177 | t178;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, t177, t178);
            uint t179 = c.V1;
            uint t180 = c.V0;
            c.V0 = t179 | t180;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, t179, t180);
            {
                uint t181 = c.SP;
                // This restores SP on the 12-bit path, matching the reservation made in either X
                // branch.
                c.SP = c.SP + 0x10u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x10, c.SP, t181);
            };
        }
        /// <summary>
        /// Does the same clamping and packing as func_8005CD68, step for step, with tag 0xE4000000
        /// in place of 0xE3000000. For the same inputs and stored limits, the two results differ
        /// only in the top byte. Example: in mode 0 with limits 320 and 240, X=400 and Y=-5 give
        /// 0xE400013F.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005CE34(CpuContext c, IMemory m) {
            var p = (PSMemory)m;
            c.A3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
            uint t182 = c.A0;
            c.A0 = c.A0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, t182);
            uint t183 = c.A0;
            // As in func_8005CD68, only the low 16 bits of A0 form X, and A3 keeps the raw value
            // in case X is in range.
            c.A0 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, t183);
            if ((int)c.A0 < 0) {
                uint t184 = c.SP;
                c.SP = c.SP - 0x10u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFF0), c.SP, t184);
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            } else {
                uint t185 = c.SP;
                c.SP = c.SP - 0x10u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFF0), c.SP, t185);
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = (uint)(short)p.ReadU16(c.V0 + 0xFFFFE894u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 0xFFFFE894u, c.V0);
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                uint t186 = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFFF), c.V0, t186);
                uint t187 = c.V0;
                uint t188 = c.A0;
                // Signed compare: X above the limit at 0x8004E894 minus 1 becomes that value.
                c.V0 = (int)t187 < (int)t188 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, t187, t188);
                if (c.V0 != 0u) {
                    uint t189 = c.A2;
                    c.V0 = c.A2 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, unchecked((short)0xFFFF), c.V0, t189);
                } else {
                    uint t190 = c.A2;
                    c.V0 = c.A2 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, unchecked((short)0xFFFF), c.V0, t190);
                    c.V0 = c.A3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
                }
            }
            c.A3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
            uint t191 = c.A1;
            c.V0 = c.A1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, t191);
            uint t192 = c.V0;
            c.A2 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 16, c.A2, t192);
            // A non-negative Y is checked against the halfword at 0x8004E896; a negative Y becomes
            // 0 in the else branch.
            if ((int)c.A2 >= 0) {
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = (uint)(short)p.ReadU16(c.V0 + 0xFFFFE896u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 0xFFFFE896u, c.V0);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                uint t193 = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFFF), c.V0, t193);
                uint t194 = c.V0;
                uint t195 = c.A2;
                c.V0 = (int)t194 < (int)t195 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 6, c.V0, t194, t195);
                if (c.V0 != 0u) {
                    uint t196 = c.A0;
                    c.A1 = c.A0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 4, unchecked((short)0xFFFF), c.A1, t196);
                }
            } else {
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            }
            c.V0 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = p.ReadU8(c.V0 + 0xFFFFE890u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint t197 = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFFF), c.V0, t197);
            uint t198 = c.V0;
            // Modes 1 and 2 keep A1 & 0xFFF for the 12-bit layout; every other mode falls to the
            // 10-bit layout.
            c.V0 = c.V0 < 2u ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, t198);
            if (c.V0 != 0u) {
                uint t199 = c.A1;
                c.V1 = c.A1 & 0x0FFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 5, 0x0FFF, c.V1, t199);
            } else {
                uint t200 = c.A1;
                c.V1 = c.A1 & 0x0FFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 5, 0x0FFF, c.V1, t200);
                uint t201 = c.A1;
                c.V1 = c.A1 & 0x03FFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 5, 0x03FF, c.V1, t201);
                uint t202 = c.V1;
                c.V1 = c.V1 << 10;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 10, c.V1, t202);
                uint t203 = c.A3;
                c.V0 = c.A3 & 0x03FFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 7, 0x03FF, c.V0, t203);
                // The two layouts use the same tag word; only the field widths and the Y shift
                // change.
                c.A0 = 0xE4000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint t204 = c.V0;
                uint t205 = c.A0;
                c.V0 = t204 | t205;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, t204, t205);
                uint t206 = c.V1;
                uint t207 = c.V0;
                c.V0 = t206 | t207;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, t206, t207);
                {
                    uint t208 = c.SP;
                    c.SP = c.SP + 0x10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x10, c.SP, t208);
                };
                return;
            }
            uint t209 = c.V1;
            c.V1 = c.V1 << 12;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 12, c.V1, t209);
            uint t210 = c.A3;
            c.V0 = c.A3 & 0x0FFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 7, 0x0FFF, c.V0, t210);
            // In the 12-bit layout, X fills bits 0–11 beside the tag.
            c.A0 = 0xE4000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint t211 = c.V0;
            uint t212 = c.A0;
            c.V0 = t211 | t212;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, t211, t212);
            uint t213 = c.V1;
            uint t214 = c.V0;
            c.V0 = t213 | t214;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, t213, t214);
            {
                uint t215 = c.SP;
                // This undoes the 16-byte SP reservation; no stack memory is touched in between.
                c.SP = c.SP + 0x10u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x10, c.SP, t215);
            };
        }
    }
}
