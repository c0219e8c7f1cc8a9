using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Eases three wrapping angles toward their targets with a damped rate. Each triple is (target,
    /// current, rate): 0x80074E64/0x80074E70/0x80074E7C, 0x80074E68/0x80074E74/0x80074E80 and
    /// 0x80074E6C/0x80074E78/0x80074E84. Each rate gains ((delta &lt;&lt; 7) - (rate &lt;&lt; 4))
    /// &gt;&gt; 6, then the current angle gains rate &gt;&gt; 6. Example: current 0, target 0x100,
    /// rate 0 gives rate 512 and current 8 after one call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80046A78(CpuContext c, IMemory m)
    {
        // The cast assumes every IMemory passed here is a PSMemory; any other implementation
        // throws InvalidCastException.
        var u = (PSMemory)m;

        // SELF=80046a78 func_0 COMBINED_PGXP
        // 80046a78: lui $v0, 0x8007
        c.V0 = 0x80070000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 80046a7c: lw $v0, 0x4e64($v0)
        c.V0 = u.ReadU32(c.V0 + 0x4e64U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4e64U,  c.V0);
        // 80046a94: lui $a2, 0x8007
        c.A2 = 0x80070000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        // 80046a98: lw $a2, 0x4e70($a2)
        c.A2 = u.ReadU32(c.A2 + 0x4e70U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 0x4e70U,  c.A2);
        // V_SAVE v0 subu
        var sv0_6a98 = c.V0;
        var sa2_6a98 = c.A2;
        // 80046abc: subu $v0, $v0, $a2
        c.V0 = sv0_6a98 - sa2_6a98;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, sv0_6a98, sa2_6a98);
        // 80046ad0: andi $a1, $v0, 0xfff
        var sv0_6ac0 = c.V0;
        // Only the low 12 bits of the difference are kept, so the angle wraps at 0x1000 whatever
        // the raw stored values are.
        c.A1 = c.V0 & 0xFFFU;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, (ushort)0xFFF, c.A1, sv0_6ac0);
        // 80046ae0: slti $v0, $a1, 0x801
        var sa1_6ad0 = c.A1;
        // Signed compare: values 0..0x800 count as forward moves. Anything larger is rewrapped to
        // -0x7FF..-1 so the angle eases the short way round. Example: a difference of 0xF00
        // becomes -0x100.
        c.V0 = ((int)c.A1 < 0x801) ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)0x801, c.V0, sa1_6ad0);
        // 80046aec: bnez $v0, 0x80046b00
        if (c.V0 != 0U) {
            // 80046b00: sll $a0, $a1, 7
            var sa1_6b00 = c.A1;
            c.A0 = c.A1 << 7;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 7, c.A0, sa1_6b00);
        } else {
            // 80046af0: sll $a0, $a1, 7
            var sa1_6af0 = c.A1;
            // The shift on this path is redone after the rewrap below. Only the second result is
            // used.
            c.A0 = c.A1 << 7;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 7, c.A0, sa1_6af0);
            // 80046af4: addiu $a1, $a1, -0x1000
            var sa1_6af4 = c.A1;
            c.A1 = (uint)((int)c.A1 + -0x1000);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -0x1000, c.A1, sa1_6af4);
            // 80046af8: sll $a0, $a1, 7
            var sa1_6af8 = c.A1;
            c.A0 = c.A1 << 7;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 7, c.A0, sa1_6af8);
        } // endif
        // 80046b04: lui $v1, 0x8007
        c.V1 = 0x80070000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // 80046b08: lw $v1, 0x4e68($v1)
        c.V1 = u.ReadU32(c.V1 + 0x4e68U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4e68U,  c.V1);
        // 80046b18: lui $a3, 0x8007
        c.A3 = 0x80070000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        // 80046b1c: lw $a3, 0x4e74($a3)
        c.A3 = u.ReadU32(c.A3 + 0x4e74U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + 0x4e74U,  c.A3);
        // 80046b30: lui $v0, 0x8007
        c.V0 = 0x80070000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 80046b34: lw $v0, 0x4e7c($v0)
        c.V0 = u.ReadU32(c.V0 + 0x4e7cU);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4e7cU,  c.V0);
        // V_SAVE v1 subu
        var sv1_6b34 = c.V1;
        var sa3_6b34 = c.A3;
        // 80046b50: subu $v1, $v1, $a3
        c.V1 = sv1_6b34 - sa3_6b34;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 7, c.V1, sv1_6b34, sa3_6b34);
        // 80046b58: andi $a1, $v1, 0xfff
        var sv1_6b58 = c.V1;
        c.A1 = c.V1 & 0xFFFU;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 3, (ushort)0xFFF, c.A1, sv1_6b58);
        // 80046b64: sll $v1, $v0, 4
        var sv0_6b64 = c.V0;
        c.V1 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, sv0_6b64);
        // SAVE_OPERANDS $a0 $v1 subu
        var sa0_6b68 = c.A0;
        var sv1_6b68 = c.V1;
        // 80046b68: subu $a0, $a0, $v1
        c.A0 = sa0_6b68 - sv1_6b68;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, sa0_6b68, sv1_6b68);
        // 80046b6c: sra $a0, $a0, 6
        var sa0_6b6c = c.A0;
        // The shift must stay arithmetic. Deltas and rates can be negative, and a logical shift
        // would turn them into huge positive steps.
        c.A0 = (uint)((int)c.A0 >> 6);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 6, c.A0, sa0_6b6c);
        // V_SAVE v0 addu
        var sv0_6b70 = c.V0;
        var sa0_6b70 = c.A0;
        // 80046b70: addu $v0, $v0, $a0
        c.V0 = sv0_6b70 + sa0_6b70;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, sv0_6b70, sa0_6b70);
        // 80046b8c: lui $at, 0x8007
        c.At = 0x80070000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // 80046b90: sw $v0, 0x4e7c($at)
        u.WriteU32(c.At + 0x4e7cU, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4e7cU,  c.V0);
        // 80046b94: sra $v0, $v0, 6
        var sv0_6b94 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 6);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, sv0_6b94);
        // V_SAVE a2 addu
        var sa2_6b98 = c.A2;
        var sv0_6b98 = c.V0;
        // 80046b98: addu $a2, $a2, $v0
        c.A2 = sa2_6b98 + sv0_6b98;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, sa2_6b98, sv0_6b98);
        // 80046bc0: slti $v0, $a1, 0x801
        var sa1_6bc0 = c.A1;
        // This wrap test reads the second angle's difference, which is still in A1. The third
        // angle's difference only replaces A1 after the second angle's shifted delta is taken into
        // A0.
        c.V0 = ((int)c.A1 < 0x801) ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)0x801, c.V0, sa1_6bc0);
        // 80046bb4: lui $at, 0x8007
        c.At = 0x80070000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // 80046bb8: sw $a2, 0x4e70($at)
        u.WriteU32(c.At + 0x4e70U, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.At + 0x4e70U,  c.A2);
        // 80046bc4: bnez $v0, 0x80046bd8
        if (c.V0 != 0U) {
            // 80046bd8: sll $a0, $a1, 7
            var sa1_6bd8 = c.A1;
            c.A0 = c.A1 << 7;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 7, c.A0, sa1_6bd8);
        } else {
            // 80046bc8: sll $a0, $a1, 7
            var sa1_6bc8 = c.A1;
            c.A0 = c.A1 << 7;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 7, c.A0, sa1_6bc8);
            // 80046bcc: addiu $a1, $a1, -0x1000
            var sa1_6bcc = c.A1;
            c.A1 = (uint)((int)c.A1 + -0x1000);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -0x1000, c.A1, sa1_6bcc);
            // 80046bd0: sll $a0, $a1, 7
            var sa1_6bd0 = c.A1;
            c.A0 = c.A1 << 7;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 7, c.A0, sa1_6bd0);
        } // endif
        // 80046bdc: lui $v1, 0x8007
        c.V1 = 0x80070000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // 80046be0: lw $v1, 0x4e6c($v1)
        c.V1 = u.ReadU32(c.V1 + 0x4e6cU);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4e6cU,  c.V1);
        // 80046bf0: lui $t0, 0x8007
        c.T0 = 0x80070000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        // 80046bf4: lw $t0, 0x4e78($t0)
        c.T0 = u.ReadU32(c.T0 + 0x4e78U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0 + 0x4e78U,  c.T0);
        // 80046c08: lui $v0, 0x8007
        c.V0 = 0x80070000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 80046c0c: lw $v0, 0x4e80($v0)
        c.V0 = u.ReadU32(c.V0 + 0x4e80U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4e80U,  c.V0);
        // V_SAVE v1 subu
        var sv1_6c0c = c.V1;
        var st0_6c0c = c.T0;
        // 80046c28: subu $v1, $v1, $t0
        c.V1 = sv1_6c0c - st0_6c0c;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 8, c.V1, sv1_6c0c, st0_6c0c);
        // 80046c30: andi $a1, $v1, 0xfff
        var sv1_6c30 = c.V1;
        c.A1 = c.V1 & 0xFFFU;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 3, (ushort)0xFFF, c.A1, sv1_6c30);
        // 80046c3c: sll $v1, $v0, 4
        var sv0_6c3c = c.V0;
        c.V1 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, sv0_6c3c);
        // SAVE_OPERANDS $a0 $v1 subu
        var sa0_6c40 = c.A0;
        var sv1_6c40 = c.V1;
        // 80046c40: subu $a0, $a0, $v1
        c.A0 = sa0_6c40 - sv1_6c40;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, sa0_6c40, sv1_6c40);
        // 80046c44: sra $a0, $a0, 6
        var sa0_6c44 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 6);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 6, c.A0, sa0_6c44);
        // V_SAVE v0 addu
        var sv0_6c48 = c.V0;
        var sa0_6c48 = c.A0;
        // 80046c48: addu $v0, $v0, $a0
        c.V0 = sv0_6c48 + sa0_6c48;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, sv0_6c48, sa0_6c48);
        // 80046c64: lui $at, 0x8007
        c.At = 0x80070000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // 80046c68: sw $v0, 0x4e80($at)
        u.WriteU32(c.At + 0x4e80U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4e80U,  c.V0);
        // 80046c6c: sra $v0, $v0, 6
        var sv0_6c6c = c.V0;
        c.V0 = (uint)((int)c.V0 >> 6);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, sv0_6c6c);
        // V_SAVE a3 addu
        var sa3_6c70 = c.A3;
        var sv0_6c70 = c.V0;
        // 80046c70: addu $v1, $a3, $v0
        c.V1 = sa3_6c70 + sv0_6c70;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 7, 2, c.V1, sa3_6c70, sv0_6c70);
        // 80046c78: slti $v0, $a1, 0x801
        var sa1_6c78 = c.A1;
        // This tests the third angle's difference, which is rewrapped for the final update further
        // down. Both paths produce the same byte value for the first angle.
        c.V0 = ((int)c.A1 < 0x801) ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)0x801, c.V0, sa1_6c78);
        // 80046c90: lui $at, 0x8007
        c.At = 0x80070000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // 80046c94: sw $v1, 0x4e74($at)
        u.WriteU32(c.At + 0x4e74U, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 0x4e74U,  c.V1);
        // 80046c7c: bnez $v0, 0x80046c90
        if (c.V0 != 0U) {
            // 80046cac: sra $v0, $a2, 4
            var sa2_6cac = c.A2;
            c.V0 = (uint)((int)c.A2 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 4, c.V0, sa2_6cac);
        } else {
            // sra $v0, $a2, 4
            var sa2_else = c.A2;
            // Same shift on both paths. Only A1 differs between them, and only the third angle
            // reads it.
            c.V0 = (uint)((int)c.A2 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 4, c.V0, sa2_else);
            // addiu $a1, $a1, -0x1000
            var sa1_else = c.A1;
            c.A1 = (uint)((int)c.A1 + -0x1000);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -0x1000, c.A1, sa1_else);
        } // endif
        // lui $at, 0x8007
        c.At = 0x80070000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // sb $v0, 0x4cd0($at)
        u.WriteU8(c.At + 0x4cd0U, (byte)c.V0);
        // A byte store cannot carry tracked precision, so the tracked value at that address is
        // invalidated rather than stored.
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4cd0U, c.V0);
        // 80046ca0: sra $v0, $v1, 4
        var sv1_6ca0 = c.V1;
        // V1 is the second angle's new current value, which was just written back to 0x80074E74.
        c.V0 = (uint)((int)c.V1 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 4, c.V0, sv1_6ca0);
        // 80046cbc: lui $at, 0x8007
        c.At = 0x80070000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // 80046cc0: sb $v0, 0x4cd1($at)
        u.WriteU8(c.At + 0x4cd1U, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4cd1U, c.V0);
        // 80046cd4: lui $v0, 0x8007
        c.V0 = 0x80070000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 80046cd8: lw $v0, 0x4e84($v0)
        c.V0 = u.ReadU32(c.V0 + 0x4e84U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4e84U,  c.V0);
        // sll $v1, $a1, 7
        var sa1_last = c.A1;
        // A1 holds the third angle's wrapped difference in the range -0x7FF..0x800. The step
        // matches the two angles above.
        c.V1 = c.A1 << 7;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 7, c.V1, sa1_last);
        // sll $a0, $v0, 4
        var sv0_last = c.V0;
        c.A0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 4, c.A0, sv0_last);
        // subu $v1, $v1, $a0
        var sv1_sub = c.V1;
        var sa0_sub = c.A0;
        c.V1 = sv1_sub - sa0_sub;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, sv1_sub, sa0_sub);
        // sra $v1, $v1, 6
        var sv1_sra = c.V1;
        c.V1 = (uint)((int)c.V1 >> 6);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 6, c.V1, sv1_sra);
        // addu $v0, $v0, $v1
        var sv0_add = c.V0;
        var sv1_add = c.V1;
        c.V0 = sv0_add + sv1_add;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, sv0_add, sv1_add);
        // lui $at, 0x8007
        c.At = 0x80070000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // sw $v0, 0x4e84($at)
        u.WriteU32(c.At + 0x4e84U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4e84U,  c.V0);
        // sra $v0, $v0, 6
        var sv0_sra6 = c.V0;
        // This shift moves the third angle by the stored rate in 1/64 steps, like the other two
        // angles.
        c.V0 = (uint)((int)c.V0 >> 6);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, sv0_sra6);
        // addu $v0, $t0, $v0
        var st0_add = c.T0;
        var sv0_addt0 = c.V0;
        c.V0 = st0_add + sv0_addt0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, st0_add, sv0_addt0);
        // lui $at, 0x8007
        c.At = 0x80070000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // sw $v0, 0x4e78($at)
        u.WriteU32(c.At + 0x4e78U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4e78U,  c.V0);
        // sra $v0, $v0, 4
        var sv0_sra4 = c.V0;
        // The third angle's full value has already been stored above, so this reduction only
        // affects the byte copy.
        c.V0 = (uint)((int)c.V0 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, sv0_sra4);
        // lui $at, 0x8007
        c.At = 0x80070000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // sb $v0, 0x4cd2($at)
        u.WriteU8(c.At + 0x4cd2U, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4cd2U, c.V0);
    }
}
