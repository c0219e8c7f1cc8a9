using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001829C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint temp_a0, temp_a3;
        uint temp_s0;
        uint temp_s0_2;

        {
            uint sp_prev = c.SP;
            c.SP += unchecked((uint)-48);
            if (CpuTracking) Addi(29, 29, -48, c.SP, sp_prev);
        }
        // sw         $s1, 0x1C($sp)
        mem.WriteU32(c.SP + 0x1C, c.S1); if (CpuTracking) Sw(17, c.SP + 0x1C, c.S1);
        // The colours are kept in saved registers because a1 to a3 are reused as arguments for
        // SetDrawMode.
        c.S1 = c.A1; if (CpuTracking) Move(17, 5, c.S1); // Const copy $s1 from $a1
        // sw         $s2, 0x20($sp)
        mem.WriteU32(c.SP + 0x20, c.S2); if (CpuTracking) Sw(18, c.SP + 0x20, c.S2);
        c.S2 = c.A2; if (CpuTracking) Move(18, 6, c.S2); // Const copy $s2 from $a2
        // sw         $s3, 0x24($sp)
        mem.WriteU32(c.SP + 0x24, c.S3); if (CpuTracking) Sw(19, c.SP + 0x24, c.S3);
        c.S3 = c.A3; if (CpuTracking) Move(19, 7, c.S3); // Const copy $s3 from $a3
        temp_a0 = c.A0; // store tracking
        temp_a3 = temp_a0 << 5; c.A3 = temp_a3; if (CpuTracking) Sll(7, 4, 5, temp_a3, temp_a0);
        c.A1 = 0x1; if (CpuTracking) Const(5, c.A1);
        // sw         $s0, 0x18($sp)
        mem.WriteU32(c.SP + 0x18, c.S0); if (CpuTracking) Sw(16, c.SP + 0x18, c.S0);
        c.S0 = 0x80070000; if (CpuTracking) Lui(16, c.S0);
        temp_s0 = c.S0; // store tracking
        // s0 holds the packet-buffer pointer read from 0x8006F7CC, since the sign-extended offset
        // 0xF7CC on base 0x80070000 gives 0x8006F7CC; the same word is written back at the end.
        c.S0 = mem.ReadU32(temp_s0 + unchecked((uint)(short)0xF7CC)); if (CpuTracking) Lw(16, temp_s0 + unchecked((uint)(short)0xF7CC), c.S0);
        c.A2 = 0; if (CpuTracking) Move(6, 0, c.A2);
        // sw         $ra, 0x28($sp)
        mem.WriteU32(c.SP + 0x28, c.RA); if (CpuTracking) Sw(31, c.SP + 0x28, c.RA);
        // sw         $zero, 0x10($sp)
        mem.WriteU32(c.SP + 0x10, 0); if (CpuTracking) Sw(0, c.SP + 0x10, 0);
        c.A0 = c.S0; if (CpuTracking) Move(4, 16, c.A0); // Const copy $a0 from $s0
        // jal        SetDrawMode
        c.RA = 0x800182E0;
        if (CpuTracking) Const(31, c.RA);
        SetDrawMode_spyro(c, m);
        c.A0 = c.S0; if (CpuTracking) Move(4, 16, c.A0); // Const copy $a0 from $s0
        // jal        func_80015ED8
        c.RA = 0x800182E8;
        if (CpuTracking) Const(31, c.RA);
        func_80015ED8(c, m);
        temp_s0_2 = c.S0; // store tracking
        // a0 for the second func_80015ED8 call is s0 + 12, the start of the primitive built below,
        // while the first call received s0 itself.
        c.A0 = unchecked((uint)((int)temp_s0_2 + (short)12)); if (CpuTracking) Addi(4, 16, 12, c.A0, temp_s0_2);
        // Header word at s0+0xC has 0x05 in its top byte with the low 24 bits zero.
        c.V0 = 0x5000000; if (CpuTracking) Lui(2, c.V0);
        // sw         $v0, 0xC($s0)
        mem.WriteU32(c.S0 + 0xC, c.V0); if (CpuTracking) Sw(2, c.S0 + 0xC, c.V0);
        // 0x2A is the command byte at s0+0x13, just after the three colour bytes at s0+0x10..0x12.
        c.V0 = 0x2A; if (CpuTracking) Const(2, c.V0);
        // sb         $v0, 0x13($s0)
        mem.WriteU8(c.S0 + 0x13, (byte)c.V0); if (CpuTracking) InvalidateMem(c.S0 + 0x13, c.V0);
        // Four coordinate pairs follow at s0+0x14..0x22: (0,8), (512,8), (0,232), (512,232), so
        // the rectangle is 512 wide and spans y 8 to 232.
        c.V0 = 0x8; if (CpuTracking) Const(2, c.V0);
        c.V1 = 0x200; if (CpuTracking) Const(3, c.V1);
        // sh         $v0, 0x16($s0)
        mem.WriteU16(c.S0 + 0x16, (ushort)c.V0); if (CpuTracking) Sh(2, c.S0 + 0x16, c.V0);
        // sh         $v0, 0x1A($s0)
        mem.WriteU16(c.S0 + 0x1A, (ushort)c.V0); if (CpuTracking) Sh(2, c.S0 + 0x1A, c.V0);
        c.V0 = 0xE8; if (CpuTracking) Const(2, c.V0);
        // sh         $zero, 0x14($s0)
        mem.WriteU16(c.S0 + 0x14, 0); if (CpuTracking) Sh(0, c.S0 + 0x14, 0);
        // sh         $v1, 0x18($s0)
        mem.WriteU16(c.S0 + 0x18, (ushort)c.V1); if (CpuTracking) Sh(3, c.S0 + 0x18, c.V1);
        // sh         $zero, 0x1C($s0)
        mem.WriteU16(c.S0 + 0x1C, 0); if (CpuTracking) Sh(0, c.S0 + 0x1C, 0);
        // sh         $v0, 0x1E($s0)
        mem.WriteU16(c.S0 + 0x1E, (ushort)c.V0); if (CpuTracking) Sh(2, c.S0 + 0x1E, c.V0);
        // sh         $v1, 0x20($s0)
        mem.WriteU16(c.S0 + 0x20, (ushort)c.V1); if (CpuTracking) Sh(3, c.S0 + 0x20, c.V1);
        // sh         $v0, 0x22($s0)
        mem.WriteU16(c.S0 + 0x22, (ushort)c.V0); if (CpuTracking) Sh(2, c.S0 + 0x22, c.V0);
        // sb         $s1, 0x10($s0)
        mem.WriteU8(c.S0 + 0x10, (byte)c.S1); if (CpuTracking) InvalidateMem(c.S0 + 0x10, c.S1);
        // sb         $s2, 0x11($s0)
        mem.WriteU8(c.S0 + 0x11, (byte)c.S2); if (CpuTracking) InvalidateMem(c.S0 + 0x11, c.S2);
        // sb         $s3, 0x12($s0)
        mem.WriteU8(c.S0 + 0x12, (byte)c.S3); if (CpuTracking) InvalidateMem(c.S0 + 0x12, c.S3);
        // jal        func_80015ED8
        c.RA = 0x80018338;
        if (CpuTracking) Const(31, c.RA);
        func_80015ED8(c, m);
        temp_s0_2 = c.S0; // store tracking
        // Moves the pointer on by 36 bytes, 12 for the block handed to SetDrawMode plus 24 for
        // this primitive, so the next caller does not overwrite either.
        c.S0 = unchecked((uint)((int)temp_s0_2 + (short)36)); if (CpuTracking) Addi(16, 16, 36, c.S0, temp_s0_2);
        c.At = 0x80070000; if (CpuTracking) Lui(1, c.At);
        // sw         $s0, 0xF7CC($at)
        mem.WriteU32(c.At + unchecked((uint)(short)0xF7CC), c.S0); if (CpuTracking) Sw(16, c.At + unchecked((uint)(short)0xF7CC), c.S0);
        // lw         $ra, 0x28($sp)
        c.RA = mem.ReadU32(c.SP + 0x28); if (CpuTracking) Lw(31, c.SP + 0x28, c.RA);
        // lw         $s3, 0x24($sp)
        c.S3 = mem.ReadU32(c.SP + 0x24); if (CpuTracking) Lw(19, c.SP + 0x24, c.S3);
        // lw         $s2, 0x20($sp)
        c.S2 = mem.ReadU32(c.SP + 0x20); if (CpuTracking) Lw(18, c.SP + 0x20, c.S2);
        // lw         $s1, 0x1C($sp)
        c.S1 = mem.ReadU32(c.SP + 0x1C); if (CpuTracking) Lw(17, c.SP + 0x1C, c.S1);
        // lw         $s0, 0x18($sp)
        c.S0 = mem.ReadU32(c.SP + 0x18); if (CpuTracking) Lw(16, c.SP + 0x18, c.S0);
        // jr         $ra
        {
            uint sp_prev = c.SP;
            c.SP += unchecked((uint)48);
            if (CpuTracking) Addi(29, 29, 48, c.SP, sp_prev);
        }
        return;
    }
}
