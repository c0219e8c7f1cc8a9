using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002C604(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        var SP = c.SP;
        c.SP -= 104;
        // The frame is 104 bytes. Every callee-saved register written below is reloaded from the
        // same slot before SP is restored at the end, so the slot offsets here and in the epilogue
        // must stay paired.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFF98), c.SP, SP); /* addiu $sp, $sp, -0x68 */
        ram.WriteU32(c.SP + 88, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 88, c.S6); /* sw $s6, 88($sp) */
        c.S6 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6); /* or $s6, $a0, $zero */
        ram.WriteU32(c.SP + 84, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 84, c.S5); /* sw $s5, 84($sp) */
        c.S5 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5); /* or $s5, $a1, $zero */
        c.T2 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(10, 6, c.T2); /* or $t2, $a2, $zero */
        c.T3 = 0xC4650000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3); /* lui $t3, 0xC465 */
        var T3h = c.T3;
        c.T3 |= 0x3601;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, unchecked((ushort)0x3601), c.T3, T3h); /* ori $t3, $t3, 0x3601 */
        ram.WriteU32(c.SP + 96, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 96, c.FP); /* sw $fp, 96($sp) */
        c.FP = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP); /* or $fp, $zero, $zero */
        ram.WriteU32(c.SP + 76, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 76, c.S3); /* sw $s3, 76($sp) */
        c.V1 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1); /* addiu $v1, $zero, 0x2 */
        ram.WriteU32(c.SP + 100, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 100, c.RA); /* sw $ra, 100($sp) */
        ram.WriteU32(c.SP + 92, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 92, c.S7); /* sw $s7, 92($sp) */
        ram.WriteU32(c.SP + 80, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 80, c.S4); /* sw $s4, 80($sp) */
        ram.WriteU32(c.SP + 72, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72, c.S2); /* sw $s2, 72($sp) */
        ram.WriteU32(c.SP + 68, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68, c.S1); /* sw $s1, 68($sp) */
        ram.WriteU32(c.SP + 64, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64, c.S0); /* sw $s0, 64($sp) */
        // A3 is spilled into the caller's argument area at SP+116. It is read back before the
        // surface query, which writes its result there.
        ram.WriteU32(c.SP + 116, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 116, c.A3); /* sw $a3, 116($sp) */
        // Slot SP+52 holds the best object result found so far. It starts as the marker, so if no
        // object qualifies the marker is what reaches the final comparisons.
        ram.WriteU32(c.SP + 52, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 52, c.T3); /* sw $t3, 52($sp) */
        c.V0 = ram.ReadU32(c.S6 + 256);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 256, c.V0); /* lw $v0, 256($s6) */
        // A fifth argument arrives on the caller's stack at SP+120. It chooses which of the two
        // vertical-extent formulas is used below.
        c.A0 = ram.ReadU32(c.SP + 120);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 120, c.A0); /* lw $a0, 120($sp) */
        var V0h1 = c.V0;
        c.V0 >>= 28;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 28, c.V0, V0h1); /* srl $v0, $v0, 28 */
        // The top four bits of the word at S6+256 select a mode. Mode 2 builds a box that extends
        // twice the height above the position and a quarter of it below. Every other mode uses the
        // height-scaled extents computed in the first branch.
        if (c.V0 != c.V1)
        {
            var T2h1 = c.T2;
            // S3 points to a six-word box at T2+0x1020. Its low X is first written directly
            // through T2 in each branch, and that is the same word as S3+0.
            c.S3 = c.T2 + 4128;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 10, unchecked((short)0x1020), c.S3, T2h1); /* addiu $s3, $t2, 0x1020 */
            c.V0 = ram.ReadU32(c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5, c.V0); /* lw $v0, 0($s5) */
            var V0h2 = c.V0;
            // The first box is ±0x4B00 wide in X and Z. After the scan it is narrowed to ±0x2580
            // for the surface query, so the object scan and the surface query do not search the
            // same area.
            c.V0 -= 0x4B00;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xB500), c.V0, V0h2); /* addiu $v0, $v0, -0x4B00 */
            if (c.A0 == 0)
            {
                ram.WriteU32(c.T2 + 4128, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T2 + 4128, c.V0); /* sw $v0, 0x1020($t2) */
                c.V0 = ram.ReadU32(c.S6 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 8, c.V0); /* lw $v0, 8($s6) */
                c.V1 = ram.ReadU32(c.V0 + 64);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 64, c.V1); /* lw $v1, 64($v0) */
                c.V0 = ram.ReadU32(c.S5 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 4, c.V0); /* lw $v0, 4($s5) */
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0); /* or $a0, $v1, $zero */
                // The height at (S6+8)+64 is signed. Adding 3 before the arithmetic shift by 2
                // makes the quarter round toward zero, like signed division. For example, -5
                // becomes -2, then -1, rather than -2.
                if ((int)c.V1 >= 0)
                {
                    var V0h3 = c.V0;
                    var V1h1 = c.V1;
                    c.A1 = c.V0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 3, c.A1, V0h3, V1h1); /* addu $a1, $v0, $v1 */
                }
                else
                {
                    var V0h4 = c.V0;
                    var V1h2 = c.V1;
                    c.A1 = c.V0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 3, c.A1, V0h4, V1h2); /* addu $a1, $v0, $v1 */
                    var V1h3 = c.V1;
                    c.A0 = c.V1 + 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, unchecked((short)3), c.A0, V1h3); /* addiu $a0, $v1, 3 */
                }
                // This halves the height, rounding toward zero: adding the sign bit before the
                // shift does that. For example, -5 gives a sign bit of 1, a sum of -4 and a result
                // of -2.
                var V1h4 = c.V1;
                c.V0 = c.V1 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, V1h4); /* srl $v0, $v1, 31 */
                var V1h5 = c.V1;
                var V0h5 = c.V0;
                c.V0 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, V1h5, V0h5); /* addu $v0, $v1, $v0 */
                var V0h6 = c.V0;
                c.V1 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 1, c.V1, V0h6); /* sra $v1, $v0, 1 */
                // The half-height is capped at 0x19000. If it is larger, the cap is used instead.
                c.V0 = 0x00010000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); /* lui $v0, 0x1 */
                var V0h7 = c.V0;
                c.V0 |= 0x9000;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)0x9000), c.V0, V0h7); /* ori $v0, $v0, 0x9000 */
                var V0h8 = c.V0;
                var V1h6 = c.V1;
                c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, V0h8, V1h6); /* slt $v0, $v0, $v1 */
                if (c.V0 == 0)
                {
                    var A0h1 = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 2, c.A0, A0h1); /* sra $a0, $a0, 2 */
                }
                else
                {
                    var A0h2 = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 2, c.A0, A0h2); /* sra $a0, $a0, 2 */
                    c.V1 = 0x00010000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); /* lui $v1, 0x1 */
                    var V1h7 = c.V1;
                    c.V1 |= 0x9000;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)0x9000), c.V1, V1h7); /* ori $v1, $v1, 0x9000 */
                }
                var V1h8 = c.V1;
                var A0h3 = c.A0;
                // The larger of the capped half and the quarter height is taken, and the lower Y
                // edge is Y + height - that value. For example, a height of 0x40000 gives a half
                // of 0x20000, which is capped to 0x19000, and a quarter of 0x10000. The larger,
                // 0x19000, is subtracted.
                c.V0 = (int)c.V1 < (int)c.A0 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, V1h8, A0h3); /* slt $v0, $v1, $a0 */
                if (c.V0 == 0)
                {
                    var A1h1 = c.A1;
                    var V1h9 = c.V1;
                    c.V0 = c.A1 - c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 3, c.V0, A1h1, V1h9); /* subu $v0, $a1, $v1 */
                }
                else
                {
                    var A1h2 = c.A1;
                    var V1h10 = c.V1;
                    c.V0 = c.A1 - c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 3, c.V0, A1h2, V1h10); /* subu $v0, $a1, $v1 */
                    c.V1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1); /* or $v1, $a0, $zero */
                    var A1h3 = c.A1;
                    var V1h11 = c.V1;
                    c.V0 = c.A1 - c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 3, c.V0, A1h3, V1h11); /* subu $v0, $a1, $v1 */
                }
            }
            else
            {
                ram.WriteU32(c.T2 + 4128, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T2 + 4128, c.V0); /* sw $v0, 0x1020($t2) */
                c.V0 = ram.ReadU32(c.S6 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 8, c.V0); /* lw $v0, 8($s6) */
                c.V1 = ram.ReadU32(c.S5 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5 + 4, c.V1); /* lw $v1, 4($s5) */
                c.V0 = ram.ReadU32(c.V0 + 64);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 64, c.V0); /* lw $v0, 64($v0) */
                // With the fifth argument nonzero, the lower Y edge is Y + height - height/8, with
                // the same round-toward-zero fix (adding 7) for negative heights. For example, a
                // height of 0x800 gives Y + 0x700.
                if ((int)c.V0 >= 0)
                {
                    var V1h12 = c.V1;
                    var V0h9 = c.V0;
                    c.V1 += c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, V1h12, V0h9); /* addu $v1, $v1, $v0 */
                }
                else
                {
                    var V1h13 = c.V1;
                    var V0h10 = c.V0;
                    c.V1 += c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, V1h13, V0h10); /* addu $v1, $v1, $v0 */
                    var V0h11 = c.V0;
                    c.V0 += 7;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)7), c.V0, V0h11); /* addiu $v0, $v0, 7 */
                }
                var V0h12 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 3);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, V0h12); /* sra $v0, $v0, 3 */
                var V1h14 = c.V1;
                var V0h13 = c.V0;
                c.V0 = c.V1 - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, V1h14, V0h13); /* subu $v0, $v1, $v0 */
            }
            ram.WriteU32(c.S3 + 4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 4, c.V0); /* sw $v0, 4($s3) */
            c.V0 = ram.ReadU32(c.S5 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 8, c.V0); /* lw $v0, 8($s5) */
            var V0h14 = c.V0;
            c.V0 -= 0x4B00;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xB500), c.V0, V0h14); /* addiu $v0, $v0, -0x4B00 */
            ram.WriteU32(c.S3 + 8, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 8, c.V0); /* sw $v0, 8($s3) */
            c.V0 = ram.ReadU32(c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5, c.V0); /* lw $v0, 0($s5) */
            var V0h15 = c.V0;
            c.V0 += 0x4B00;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x4B00, c.V0, V0h15); /* addiu $v0, $v0, 0x4B00 */
            ram.WriteU32(c.S3 + 12, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 12, c.V0); /* sw $v0, 12($s3) */
            // The upper Y edge is Y + height, re-read from the object, so it does not depend on
            // the branch taken above.
            c.V1 = ram.ReadU32(c.S6 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 8, c.V1); /* lw $v1, 8($s6) */
            c.V0 = ram.ReadU32(c.S5 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 4, c.V0); /* lw $v0, 4($s5) */
            c.V1 = ram.ReadU32(c.V1 + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 64, c.V1); /* lw $v1, 64($v1) */
            var V0h16 = c.V0;
            var V1h15 = c.V1;
            c.V0 += c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, V0h16, V1h15); /* addu $v0, $v0, $v1 */
            ram.WriteU32(c.S3 + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 16, c.V0); /* sw $v0, 16($s3) */
        }
        else
        {
            var T2h2 = c.T2;
            c.S3 = c.T2 + 4128;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 10, unchecked((short)0x1020), c.S3, T2h2); /* addiu $s3, $t2, 0x1020 */
            c.V0 = ram.ReadU32(c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5, c.V0); /* lw $v0, 0($s5) */
            var V0h17 = c.V0;
            c.V0 -= 0x4B00;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xB500), c.V0, V0h17); /* addiu $v0, $v0, -0x4B00 */
            ram.WriteU32(c.T2 + 4128, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T2 + 4128, c.V0); /* sw $v0, 0x1020($t2) */
            c.V0 = ram.ReadU32(c.S6 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 8, c.V0); /* lw $v0, 8($s6) */
            c.V1 = ram.ReadU32(c.V0 + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 64, c.V1); /* lw $v1, 64($v0) */
            // In mode 2, the lower Y edge is Y minus a quarter of the height, rounded toward zero.
            // The upper edge at line 290 is Y plus twice the height.
            if ((int)c.V1 < 0)
            {
                var V1h16 = c.V1;
                c.V1 += 3;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)3), c.V1, V1h16); /* addiu $v1, $v1, 3 */
            }
            c.V0 = ram.ReadU32(c.S5 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 4, c.V0); /* lw $v0, 4($s5) */
            var V1h17 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, V1h17); /* sra $v1, $v1, 2 */
            var V0h18 = c.V0;
            var V1h18 = c.V1;
            c.V0 -= c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, V0h18, V1h18); /* subu $v0, $v0, $v1 */
            ram.WriteU32(c.S3 + 4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 4, c.V0); /* sw $v0, 4($s3) */
            c.V0 = ram.ReadU32(c.S5 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 8, c.V0); /* lw $v0, 8($s5) */
            var V0h19 = c.V0;
            c.V0 -= 0x4B00;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xB500), c.V0, V0h19); /* addiu $v0, $v0, -0x4B00 */
            ram.WriteU32(c.S3 + 8, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 8, c.V0); /* sw $v0, 8($s3) */
            c.V0 = ram.ReadU32(c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5, c.V0); /* lw $v0, 0($s5) */
            var V0h20 = c.V0;
            c.V0 += 0x4B00;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x4B00, c.V0, V0h20); /* addiu $v0, $v0, 0x4B00 */
            ram.WriteU32(c.S3 + 12, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 12, c.V0); /* sw $v0, 12($s3) */
            c.V0 = ram.ReadU32(c.S6 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 8, c.V0); /* lw $v0, 8($s6) */
            c.V0 = ram.ReadU32(c.V0 + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 64, c.V0); /* lw $v0, 64($v0) */
            c.V1 = ram.ReadU32(c.S5 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5 + 4, c.V1); /* lw $v1, 4($s5) */
            var V0h21 = c.V0;
            c.V0 <<= 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, V0h21); /* sll $v0, $v0, 1 */
            var V1h19 = c.V1;
            var V0h22 = c.V0;
            c.V1 += c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, V1h19, V0h22); /* addu $v1, $v1, $v0 */
            ram.WriteU32(c.S3 + 16, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 16, c.V1); /* sw $v1, 16($s3) */
        }
        // The high Z edge is shared by both branches and completes the wide box before the scan.
        c.V0 = ram.ReadU32(c.S5 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 8, c.V0); /* lw $v0, 8($s5) */
        var V0h23 = c.V0;
        c.V0 += 0x4B00;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x4B00, c.V0, V0h23); /* addiu $v0, $v0, 0x4B00 */
        ram.WriteU32(c.S3 + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 20, c.V0); /* sw $v0, 20($s3) */
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); /* lui $v0, 0x8007 */
        var V0h24 = c.V0;
        // The list base is 0x80068E98. The count is at +92, and entries are word pointers starting
        // at +912.
        c.V1 = c.V0 - 0x7168;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)0x8E98), c.V1, V0h24); /* addiu $v1, $v0, -0x7168 */
        c.V0 = ram.ReadU32(c.V1 + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 92, c.V0); /* lw $v0, 92($v1) */
        // With a count of zero or less, the loop is skipped and slot SP+52 keeps the marker.
        if ((int)c.V0 <= 0)
        {
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1); /* or $s1, $zero, $zero */
        }
        else
        {
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1); /* or $s1, $zero, $zero */
            c.S4 = 0xC4650000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4); /* lui $s4, 0xC465 */
            var S4h1 = c.S4;
            c.S4 |= 0x3601;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(20, 20, unchecked((ushort)0x3601), c.S4, S4h1); /* ori $s4, $s4, 0x3601 */
            c.S7 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 3, c.S7); /* or $s7, $v1, $zero */
            c.S2 = c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 23, c.S2); /* or $s2, $s7, $zero */
            // The loop runs at least once because the count was checked above. It stops once S1
            // reaches the count, which is re-read every pass, so a count change made by a callee
            // takes effect immediately.
            while (true)
            {
                // Polled each pass so that interrupts can be serviced during a long scan.
                Interrupts.Poll(c, m);
                c.A0 = ram.ReadU32(c.S2 + 912);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 912, c.A0); /* lw $a0, 912($s2) */
                c.S0 = ram.ReadU32(c.A0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A0 + 4, c.S0); /* lw $s0, 4($a0) */
                c.V0 = ram.ReadU32(c.S0 + 172);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 172, c.V0); /* lw $v0, 172($s0) */
                c.V1 = 0x08000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); /* lui $v1, 0x800 */
                var V0h25 = c.V0;
                var V1h20 = c.V1;
                c.V0 &= c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, V0h25, V1h20); /* and $v0, $v0, $v1 */
                // An object is tested only if bit 0x08000000 at +172 is set and bit 0x4000 at +168
                // is clear. Objects that fail these tests are skipped without a call.
                if (c.V0 != 0)
                {
                    c.V0 = ram.ReadU32(c.S0 + 168);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 168, c.V0); /* lw $v0, 168($s0) */
                    var V0h26 = c.V0;
                    c.V0 &= 0x4000;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x4000), c.V0, V0h26); /* andi $v0, $v0, 0x4000 */
                    if (c.V0 != 0)
                    {
                        c.A1 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1); /* or $a1, $s3, $zero */
                    }
                    else
                    {
                        c.A1 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1); /* or $a1, $s3, $zero */
                        c.A2 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2); /* or $a2, $zero, $zero */
                        c.T3 = ram.ReadU32(c.SP + 52);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 52, c.T3); /* lw $t3, 52($sp) */
                        c.A3 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3); /* addiu $a3, $zero, 0x1 */
                        // Stack arguments for the test are passed as follows: SP+16 is the current
                        // best value from slot 52, SP+20 is the marker and SP+24 is 0. T2 is
                        // caller-saved, so it is parked in SP+56 across the call.
                        ram.WriteU32(c.SP + 20, c.S4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20, c.S4); /* sw $s4, 20($sp) */
                        ram.WriteU32(c.SP + 24, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0); /* sw $zero, 24($sp) */
                        ram.WriteU32(c.SP + 56, c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 56, c.T2); /* sw $t2, 56($sp) */
                        ram.WriteU32(c.SP + 16, c.T3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 16, c.T3); /* sw $t3, 16($sp) */
                        c.RA = 0x8002C848;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); /* jal func_8002B9A4 */
                        func_8002B9A4(c, m);
                        c.T2 = ram.ReadU32(c.SP + 56);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 56, c.T2); /* lw $t2, 56($sp) */
                        // A return value other than the marker becomes the new best, and FP
                        // records which object produced it. FP is therefore nonzero whenever slot
                        // 52 differs from the marker.
                        if (c.V0 != c.S4)
                        {
                            ram.WriteU32(c.SP + 52, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52, c.V0); /* sw $v0, 52($sp) */
                            c.FP = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(30, 16, c.FP); /* or $fp, $s0, $zero */
                        }
                    }
                }
                c.V0 = ram.ReadU32(c.S7 + 92);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 92, c.V0); /* lw $v0, 92($s7) */
                var S1h1 = c.S1;
                c.S1++;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, S1h1); /* addiu $s1, $s1, 1 */
                var S1h2 = c.S1;
                var V0h27 = c.V0;
                c.V0 = (int)c.S1 < (int)c.V0 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, S1h2, V0h27); /* slt $v0, $s1, $v0 */
                if (c.V0 == 0)
                    break;
                var S2h1 = c.S2;
                c.S2 += 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)4), c.S2, S2h1); /* addiu $s2, $s2, 4 */
            }
            var S2h2 = c.S2;
            c.S2 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)4), c.S2, S2h2); /* addiu $s2, $s2, 4 */
        }
        // The box is narrowed to ±0x2580 in X and Z for the surface query. The Y edges already
        // written stay in place, except the upper one, which is rewritten below.
        c.V0 = ram.ReadU32(c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5, c.V0); /* lw $v0, 0($s5) */
        var V0h28 = c.V0;
        c.V0 -= 0x2580;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xDA80), c.V0, V0h28); /* addiu $v0, $v0, -0x2580 */
        ram.WriteU32(c.S3, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3, c.V0); /* sw $v0, 0($s3) */
        c.V0 = ram.ReadU32(c.S5 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 8, c.V0); /* lw $v0, 8($s5) */
        var V0h29 = c.V0;
        c.V0 -= 0x2580;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xDA80), c.V0, V0h29); /* addiu $v0, $v0, -0x2580 */
        ram.WriteU32(c.S3 + 8, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 8, c.V0); /* sw $v0, 8($s3) */
        c.V0 = ram.ReadU32(c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5, c.V0); /* lw $v0, 0($s5) */
        var V0h30 = c.V0;
        c.V0 += 0x2580;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x2580, c.V0, V0h30); /* addiu $v0, $v0, 0x2580 */
        ram.WriteU32(c.S3 + 12, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 12, c.V0); /* sw $v0, 12($s3) */
        c.V0 = ram.ReadU32(c.S5 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 8, c.V0); /* lw $v0, 8($s5) */
        var V0h31 = c.V0;
        c.V0 += 0x2580;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x2580, c.V0, V0h31); /* addiu $v0, $v0, 0x2580 */
        ram.WriteU32(c.S3 + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 20, c.V0); /* sw $v0, 20($s3) */
        c.V0 = ram.ReadU32(c.S6 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 8, c.V0); /* lw $v0, 8($s6) */
        c.V1 = ram.ReadU32(c.V0 + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 64, c.V1); /* lw $v1, 64($v0) */
        var V1h21 = c.V1;
        // This computes height*5, and the shift by 2 below yields 1.25 times the height, rounded
        // toward zero. For example, a height of 64 gives 320 and then 80, so the upper edge
        // becomes Y + 80.
        c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, V1h21); /* sll $v0, $v1, 2 */
        var V0h32 = c.V0;
        var V1h22 = c.V1;
        c.V1 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, V0h32, V1h22); /* addu $v1, $v0, $v1 */
        if ((int)c.V1 >= 0)
        {
            c.T0 = 0x7FFF0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0); /* lui $t0, 0x7FFF */
        }
        else
        {
            c.T0 = 0x7FFF0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0); /* lui $t0, 0x7FFF */
            var V1h23 = c.V1;
            c.V1 += 3;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)3), c.V1, V1h23); /* addiu $v1, $v1, 3 */
        }
        var T0h1 = c.T0;
        // T0 becomes 0x7FFFFFFF, the largest positive int. It is stored through the A3 pointer
        // before the query.
        c.T0 |= 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 8, unchecked((ushort)0xFFFF), c.T0, T0h1); /* ori $t0, $t0, 0xFFFF */
        c.T1 = 0xC4650000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1); /* lui $t1, 0xC465 */
        var T1h1 = c.T1;
        c.T1 |= 0x3601;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, unchecked((ushort)0x3601), c.T1, T1h1); /* ori $t1, $t1, 0x3601 */
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0); /* or $a0, $s6, $zero */
        c.A1 = c.T2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 10, c.A1); /* or $a1, $t2, $zero */
        var A1h4 = c.A1;
        c.A2 = c.A1 + 4104;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, unchecked((short)0x1008), c.A2, A1h4); /* addiu $a2, $a1, 0x1008 */
        c.A3 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3); /* or $a3, $s3, $zero */
        c.V0 = ram.ReadU32(c.S5 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 4, c.V0); /* lw $v0, 4($s5) */
        var V1h24 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, V1h24); /* sra $v1, $v1, 2 */
        var V0h33 = c.V0;
        var V1h25 = c.V1;
        c.V0 += c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, V0h33, V1h25); /* addu $v0, $v0, $v1 */
        ram.WriteU32(c.S3 + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 16, c.V0); /* sw $v0, 16($s3) */
        c.T3 = ram.ReadU32(c.SP + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 116, c.T3); /* lw $t3, 116($sp) */
        // Stack arguments for the surface query: SP+16 is the A3 pointer, SP+20 is the marker and
        // SP+24 is 1. The result returned in V0 is kept in S0.
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); /* addiu $v0, $zero, 0x1 */
        ram.WriteU32(c.T3, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.T3, c.T0); /* sw $t0, 0($t3) */
        ram.WriteU32(c.SP + 16, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 16, c.T3); /* sw $t3, 16($sp) */
        ram.WriteU32(c.SP + 20, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 20, c.T1); /* sw $t1, 20($sp) */
        ram.WriteU32(c.SP + 24, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0); /* sw $v0, 24($sp) */
        c.RA = 0x8002C91C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); /* jal func_8003C04C */
        func_8003C04C(c, m);
        c.V1 = ram.ReadU32(c.S6 + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 24, c.V1); /* lw $v1, 24($s6) */
        c.V1 = ram.ReadU32(c.V1 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 16, c.V1); /* lw $v1, 16($v1) */
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0); /* or $s0, $v0, $zero */
        c.V0 = ram.ReadU32(c.V1 + 732);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 732, c.V0); /* lw $v0, 732($v1) */
        c.V1 = 0x00020000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); /* lui $v1, 0x2 */
        var V0h34 = c.V0;
        var V1h26 = c.V1;
        c.V0 &= c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, V0h34, V1h26); /* and $v0, $v0, $v1 */
        // Bit 0x20000 in the word at +732 of the structure reached through (S6+24)+16 enables an
        // extra clamp on the surface result. With the bit clear, S0 is used exactly as returned.
        if (c.V0 == 0)
        {
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); /* lui $v0, 0x8006 */
            c.V1 = 0xC4650000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); /* lui $v1, 0xC465 */
        }
        else
        {
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); /* lui $v0, 0x8006 */
            c.A0 = ram.ReadU32(c.V0 + 23900);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 23900, c.A0); /* lw $a0, 23900($v0) */
            c.V0 = ram.ReadU32(c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5, c.V0); /* lw $v0, 0($s5) */
            ram.WriteU32(c.SP + 32, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0); /* sw $v0, 32($sp) */
            c.V0 = ram.ReadU32(c.S3 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 16, c.V0); /* lw $v0, 16($s3) */
            ram.WriteU32(c.SP + 36, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36, c.V0); /* sw $v0, 36($sp) */
            c.V0 = ram.ReadU32(c.S5 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 8, c.V0); /* lw $v0, 8($s5) */
            var SPh1 = c.SP;
            c.A1 = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)0x20), c.A1, SPh1); /* addiu $a1, $sp, 0x20 */
            ram.WriteU32(c.SP + 40, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40, c.V0); /* sw $v0, 40($sp) */
            c.RA = 0x8002C96C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); /* jal func_80028D8C */
            func_80028D8C(c, m);
            var V0h35 = c.V0;
            // A probe result below -254 skips the clamp.
            c.V0 = (int)c.V0 < -254 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)0xFF02), c.V0, V0h35); /* slti $v0, $v0, -0xFE */
            if (c.V0 != 0)
            {
                c.V1 = 0xC4650000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); /* lui $v1, 0xC465 */
            }
            else
            {
                c.V1 = 0xC4650000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); /* lui $v1, 0xC465 */
                c.V0 = ram.ReadU32(c.S6 + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 24, c.V0); /* lw $v0, 24($s6) */
                c.V0 = ram.ReadU32(c.V0 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20, c.V0); /* lw $v0, 20($v0) */
                c.V1 = ram.ReadU32(c.V0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 4, c.V1); /* lw $v1, 4($v0) */
                c.V0 = ram.ReadU32(c.V0 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16, c.V0); /* lw $v0, 16($v0) */
                var V1h27 = c.V1;
                var V0h36 = c.V0;
                c.V1 += c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, V1h27, V0h36); /* addu $v1, $v1, $v0 */
                c.V0 = ram.ReadU32(c.SP + 36);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 36, c.V0); /* lw $v0, 36($sp) */
                var V1h28 = c.V1;
                // The sum of the two words at +4 and +16 is shifted left by 8 to match the scale
                // of the stored Y edge. If it lies below the upper edge at SP+36, it replaces S0.
                c.V1 <<= 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, V1h28); /* sll $v1, $v1, 8 */
                var V1h29 = c.V1;
                var V0h37 = c.V0;
                c.V0 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, V1h29, V0h37); /* slt $v0, $v1, $v0 */
                if (c.V0 != 0)
                {
                    c.S0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0); /* or $s0, $v1, $zero */
                }
                c.V1 = 0xC4650000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); /* lui $v1, 0xC465 */
            }
        }
        var V1h30 = c.V1;
        c.V1 |= 0x3601;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)0x3601), c.V1, V1h30); /* ori $v1, $v1, 0x3601 */
        // Any surface hit sets bit 0x80 at S6+168, whether or not an object also qualifies.
        if (c.S0 != c.V1)
        {
            c.V0 = ram.ReadU32(c.S6 + 168);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 168, c.V0); /* lw $v0, 168($s6) */
            var V0h38 = c.V0;
            c.V0 |= 0x80;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)0x80), c.V0, V0h38); /* ori $v0, $v0, 0x80 */
            ram.WriteU32(c.S6 + 168, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S6 + 168, c.V0); /* sw $v0, 168($s6) */
        }
        c.T3 = ram.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 52, c.T3); /* lw $t3, 52($sp) */
        var resultReady = false;
        // Object-side effects run only when an object was found and either no surface was hit or
        // the object's value is below the surface value. The signed comparison is kept in V0 in
        // both paths.
        if (c.T3 != c.V1)
        {
            bool proceed;
            if (c.S0 == c.V1)
            {
                var T3h1 = c.T3;
                var S0h1 = c.S0;
                c.V0 = (int)c.T3 < (int)c.S0 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 11, 16, c.V0, T3h1, S0h1); /* slt $v0, $t3, $s0 */
                proceed = true;
            }
            else
            {
                var T3h2 = c.T3;
                var S0h2 = c.S0;
                c.V0 = (int)c.T3 < (int)c.S0 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 11, 16, c.V0, T3h2, S0h2); /* slt $v0, $t3, $s0 */
                proceed = c.V0 != 0;
            }
            if (proceed)
            {
                c.A0 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0); /* or $a0, $s6, $zero */
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1); /* or $a1, $zero, $zero */
                // FP is the object recorded in the scan, and it is nonzero here. Both it and S6
                // get bit 0x80 at +168 before the reaction call with (S6, 0, FP, 0).
                c.V0 = ram.ReadU32(c.FP + 168);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 168, c.V0); /* lw $v0, 168($fp) */
                c.A2 = c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 30, c.A2); /* or $a2, $fp, $zero */
                var V0h39 = c.V0;
                c.V0 |= 0x80;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)0x80), c.V0, V0h39); /* ori $v0, $v0, 0x80 */
                ram.WriteU32(c.FP + 168, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 168, c.V0); /* sw $v0, 168($fp) */
                c.V0 = ram.ReadU32(c.S6 + 168);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 168, c.V0); /* lw $v0, 168($s6) */
                c.A3 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3); /* or $a3, $a1, $zero */
                var V0h40 = c.V0;
                c.V0 |= 0x80;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)0x80), c.V0, V0h40); /* ori $v0, $v0, 0x80 */
                ram.WriteU32(c.S6 + 168, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S6 + 168, c.V0); /* sw $v0, 168($s6) */
                c.RA = 0x8002CA1C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); /* jal func_8001B328 */
                func_8001B328(c, m);
                c.V0 = ram.ReadU32(c.S6 + 136);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 136, c.V0); /* lw $v0, 136($s6) */
                var skipCall = false;
                // The second call is skipped only when the signed words at +136 of both S6 and FP
                // are negative.
                if ((int)c.V0 >= 0)
                {
                    c.A0 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0); /* or $a0, $s6, $zero */
                }
                else
                {
                    c.A0 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0); /* or $a0, $s6, $zero */
                    c.V0 = ram.ReadU32(c.FP + 136);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 136, c.V0); /* lw $v0, 136($fp) */
                    skipCall = (int)c.V0 < 0;
                }
                if (!skipCall)
                {
                    c.A1 = c.FP;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1); /* or $a1, $fp, $zero */
                    c.A2 = 5888;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2); /* addiu $a2, $zero, 0x1700 */
                    c.A3 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3); /* addiu $a3, $zero, 0x1 */
                    // The value 0x6400 is passed by address through SP+16, in a slot at SP+48 that
                    // lives in this frame, so it stays valid only during the call.
                    c.V0 = 100 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); /* addiu $v0, $zero, 0x6400 */
                    ram.WriteU32(c.SP + 48, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48, c.V0); /* sw $v0, 48($sp) */
                    var SPh2 = c.SP;
                    c.V0 = c.SP + 48;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)0x30), c.V0, SPh2); /* addiu $v0, $sp, 0x30 */
                    ram.WriteU32(c.SP + 16, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0); /* sw $v0, 16($sp) */
                    c.RA = 0x8002CA5C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); /* jal func_8001DB38 */
                    func_8001DB38(c, m);
                }
                c.V0 = ram.ReadU32(c.S6 + 256);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 256, c.V0); /* lw $v0, 256($s6) */
                c.V1 = 0x00080000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); /* lui $v1, 0x8 */
                var V0h41 = c.V0;
                var V1h31 = c.V1;
                c.V0 &= c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, V0h41, V1h31); /* and $v0, $v0, $v1 */
                // If bit 0x80000 at S6+256 is clear, the result is the stored object value from
                // slot 52. If it is set, the code falls through to the surface-based result below.
                if (c.V0 == 0)
                {
                    c.V0 = ram.ReadU32(c.SP + 52);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 52, c.V0); /* lw $v0, 52($sp) */
                    resultReady = true;
                }
            }
        }
        if (!resultReady)
        {
            c.V0 = ram.ReadU32(c.S6 + 256);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 256, c.V0); /* lw $v0, 256($s6) */
            c.V1 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1); /* addiu $v1, $zero, 0x2 */
            var V0h42 = c.V0;
            c.V0 >>= 28;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 28, c.V0, V0h42); /* srl $v0, $v0, 28 */
            // In mode 2, the surface value S0 is returned unchanged, and that is the marker when
            // nothing was hit.
            if (c.V0 == c.V1)
            {
                c.V0 = 0xC4650000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); /* lui $v0, 0xC465 */
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0); /* or $v0, $s0, $zero */
            }
            else
            {
                c.V0 = 0xC4650000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); /* lui $v0, 0xC465 */
                c.V1 = ram.ReadU32(c.S6 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 8, c.V1); /* lw $v1, 8($s6) */
                c.A0 = ram.ReadU32(c.S5 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 + 4, c.A0); /* lw $a0, 4($s5) */
                c.V1 = ram.ReadU32(c.V1 + 64);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 64, c.V1); /* lw $v1, 64($v1) */
                var A0h4 = c.A0;
                var V1h32 = c.V1;
                c.A0 += c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, A0h4, V1h32); /* addu $a0, $a0, $v1 */
                var A0h5 = c.A0;
                var S0h3 = c.S0;
                c.A0 = (int)c.A0 < (int)c.S0 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 4, 16, c.A0, A0h5, S0h3); /* slt $a0, $a0, $s0 */
                // In other modes, a surface above Y + height returns the marker. Otherwise S0 is
                // returned.
                if (c.A0 != 0)
                {
                    var V0h43 = c.V0;
                    c.V0 |= 0x3601;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)0x3601), c.V0, V0h43); /* ori $v0, $v0, 0x3601 */
                }
                else
                {
                    var V0h44 = c.V0;
                    c.V0 |= 0x3601;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)0x3601), c.V0, V0h44); /* ori $v0, $v0, 0x3601 */
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0); /* or $v0, $s0, $zero */
                }
            }
        }
        // The callee-saved registers are restored from the same slots used in the prologue. V0 is
        // left untouched as the return value.
        c.RA = ram.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 100, c.RA); /* lw $ra, 100($sp) */
        c.FP = ram.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 96, c.FP); /* lw $fp, 96($sp) */
        c.S7 = ram.ReadU32(c.SP + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 92, c.S7); /* lw $s7, 92($sp) */
        c.S6 = ram.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 88, c.S6); /* lw $s6, 88($sp) */
        c.S5 = ram.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 84, c.S5); /* lw $s5, 84($sp) */
        c.S4 = ram.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80, c.S4); /* lw $s4, 80($sp) */
        c.S3 = ram.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76, c.S3); /* lw $s3, 76($sp) */
        c.S2 = ram.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2); /* lw $s2, 72($sp) */
        c.S1 = ram.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1); /* lw $s1, 68($sp) */
        c.S0 = ram.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0); /* lw $s0, 64($sp) */
        var SP3 = c.SP;
        c.SP += 104;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x68), c.SP, SP3); /* addiu $sp, $sp, 0x68 */
    }
}
