using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Builds one 13-word display-list entry for a four-cornered shaded, textured polygon and links
    /// it into the depth table. A0 holds the light table, A1 the colour and texture source, and A2
    /// a depth bias. The stack slots 0x10 to 0x1C hold the fifth to eighth arguments: the corner
    /// block, the depth table base, the flat-colour flag and the link-skip flag. On a projection
    /// error it returns before anything is allocated or written.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800192F8(CpuContext c, IMemory m)
    {
        // The cast assumes the runtime always passes a PSMemory. Any other IMemory throws here.
        PSMemory mem = (PSMemory)m;
        // A0 is reused below as a scratch register, so the light-table pointer is kept in T0 until
        // the shading loads. Afterwards T0 is reused for the depth sum.
        c.T0 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(8, 4, c.T0); // move $T0, $A0
        }

        // lw $t2, 0x10($sp)
        c.T2 = mem.ReadU32(c.SP + 0x00000010);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(10, c.SP + 0x00000010, c.T2); // lw $T2, 0x00000010($SP)
        }

        // lw $t4, 0x14($sp)
        c.T4 = mem.ReadU32(c.SP + 0x00000014);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(12, c.SP + 0x00000014, c.T4); // lw $T4, 0x00000014($SP)
        }

        // lw $t3, 0x18($sp)
        c.T3 = mem.ReadU32(c.SP + 0x00000018);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(11, c.SP + 0x00000018, c.T3); // lw $T3, 0x00000018($SP)
        }

        // lw $t5, 0x1c($sp)
        c.T5 = mem.ReadU32(c.SP + 0x0000001C);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(13, c.SP + 0x0000001C, c.T5); // lw $T5, 0x0000001C($SP)
        }

        // lw $v1, 0x10($t2)
        c.V1 = mem.ReadU32(c.T2 + 0x00000010);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.T2 + 0x00000010, c.V1); // lw $V1, 0x00000010($T2)
        }

        // lhu $a0, 0x0($t2)
        c.A0 = mem.ReadU16(c.T2 + 0x00000000);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(4, c.T2, c.A0); // lhu $A0, 0x0($T2)
        }

        // sll $v1, $v1, 16
        var tmp0 = c.V1;
        c.V1 = c.V1 << (int)0x00000010;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(3, 3, 16, c.V1, tmp0); // sll $V1, $V1, 16
        }

        // or $a3, $a0, $v1
        var tmp1 = c.A0;
        var tmp2 = c.V1;
        c.A3 = (uint)(tmp1 | tmp2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(7, 4, 3, c.A3, tmp1, tmp2); // or $A3, $A0, $V1
        }
        // Corner 0 is (X at 0x0, Y at 0x10). Its Z, written next from T6, is always 0, so all four
        // corners lie in the model's Z=0 plane.
        Gte.Write(0, c.A3);
        // GTE: mtc2 $a3, $0
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mtc2(0, 7, c.A3);
        }

        // addu $t6, $zero, $zero
        c.T6 = 0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(14, 0, c.T6); // move $T6, $ZERO
        }
        Gte.Write(1, c.T6);
        // GTE: mtc2 $t6, $1
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mtc2(1, 14, c.T6);
        }

        // lhu $v0, 0xc($t2)
        c.V0 = mem.ReadU16(c.T2 + 0x0000000C);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, c.T2 + 0x0000000C, c.V0); // lhu $V0, 0xC($T2)
        }

        // or $a3, $v0, $v1
        var tmp3 = c.V0;
        var tmp4 = c.V1;
        c.A3 = (uint)(tmp3 | tmp4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(7, 2, 3, c.A3, tmp3, tmp4); // or $A3, $V0, $V1
        }
        // Corner 1 is (X at 0xC, Y at 0x10). It reuses the shifted Y still held in V1.
        Gte.Write(2, c.A3);
        // GTE: mtc2 $a3, $2
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mtc2(2, 7, c.A3);
        }

        Gte.Write(3, c.T6);
        // GTE: mtc2 $t6, $3
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mtc2(3, 14, c.T6);
        }

        // lw $v0, 0x4($t2)
        c.V0 = mem.ReadU32(c.T2 + 0x00000004);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.T2 + 0x00000004, c.V0); // lw $V0, 0x00000004($T2)
        }

        // sll $v0, $v0, 16
        var tmp5 = c.V0;
        c.V0 = c.V0 << (int)0x00000010;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 16, c.V0, tmp5); // sll $V0, $V0, 16
        }

        // or $a3, $a0, $v0
        var tmp6 = c.A0;
        var tmp7 = c.V0;
        c.A3 = (uint)(tmp6 | tmp7);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(7, 4, 2, c.A3, tmp6, tmp7); // or $A3, $A0, $V0
        }
        // Corner 2 is (X at 0x0, Y at 0x4). A0 still holds the X loaded from 0x0 because nothing
        // has overwritten it since.
        Gte.Write(4, c.A3);
        // GTE: mtc2 $a3, $4
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mtc2(4, 7, c.A3);
        }

        Gte.Write(5, c.T6);
        // GTE: mtc2 $t6, $5
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mtc2(5, 14, c.T6);
        }

        // RTPT projects the three corners together. This leaves screen XY in GTE data registers 12
        // to 14 and screen Z in 17 to 19. The fourth corner is projected later with RTPS, after
        // SXY0 has been saved, because RTPS pushes the screen-XY FIFO.
        Gte.Rtpt(12, false);
        // GTE RTPT - Perspective Transformation, triple
        c.A3 = Gte.ReadControl(31);
        // GTE: cfc2 $a3, $31
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(7);
        }

        // bltz $a3, L_80019558
        if ((int)c.A3 < (0x00000000))
        {
            // lui $v0, 0x8007
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0); // lui $V0, 0x8007
            }
            return;
        }
        // lui $v0, 0x8007
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0); // lui $V0, 0x8007
        }

        // lw $v1, 0x1a84($v0)
        c.V1 = mem.ReadU32(c.V0 + 0x00001A84);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V0 + 0x00001A84, c.V1); // lw $V1, 0x00001A84($V0)
        }

        // lw $a0, 0x8($v1)
        c.A0 = mem.ReadU32(c.V1 + 0x00000008);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.V1 + 0x00000008, c.A0); // lw $A0, 0x00000008($V1)
        }

        // addiu $v0, $a0, 0x34
        var tmp8 = c.A0;
        c.V0 = c.A0 + 0x34;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 4, 52, c.V0, tmp8); // addiu $V0, $A0, 0x34
        }

        // addu $t1, $a0, $zero
        c.T1 = (uint)c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(9, 4, c.T1); // move $T1, $A0
        }

        // beqz $t3, L_800193DC
        if (c.T3 == 0x00000000)
        {
            // sw $v0, 0x8($v1)
            mem.WriteU32(c.V1 + 0x00000008, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1 + 0x00000008, c.V0); // sw $V0, 0x00000008($V1)
            }

            // lw $v0, 0x0($a1)
            c.V0 = mem.ReadU32(c.A1 + 0x00000000);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A1, c.V0); // lw $V0, 0x00000000($A1)
            }

            // sw $v0, 0x4($t1)
            mem.WriteU32(c.T1 + 0x00000004, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.T1 + 0x00000004, c.V0); // sw $V0, 0x00000004($T1)
            }

            // sw $v0, 0x10($t1)
            mem.WriteU32(c.T1 + 0x00000010, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.T1 + 0x00000010, c.V0); // sw $V0, 0x00000010($T1)
            }

            // sw $v0, 0x1c($t1)
            mem.WriteU32(c.T1 + 0x0000001C, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.T1 + 0x0000001C, c.V0); // sw $V0, 0x0000001C($T1)
            }

            // sw $v0, 0x28($t1)
            mem.WriteU32(c.T1 + 0x00000028, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.T1 + 0x00000028, c.V0); // sw $V0, 0x00000028($T1)
            }
        }
        else
        {
            // sw $v0, 0x8($v1)
            mem.WriteU32(c.V1 + 0x00000008, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1 + 0x00000008, c.V0); // sw $V0, 0x00000008($V1)
            }

            // lbu $v1, 0x0($a1)
            c.V1 = mem.ReadU8(c.A1 + 0x00000000);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }

            // lh $v0, 0x28($t0)
            c.V0 = (uint)(short)mem.ReadU16(c.T0 + 0x00000028);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.T0 + 0x00000028, c.V0); // lh $V0, 0x28($T0)
            }

            // mult $v1, $v0
            var tmp9 = c.V1;
            var tmp10 = c.V0;
            var tmp11 = (long)(int)tmp9 * (long)(int)tmp10;
            c.LO = (uint)(tmp11);
            c.HI = (uint)(tmp11 >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp9, tmp10, true); // mult $V1, $V0
            }

            // mflo $t6
            c.T6 = c.LO;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mflo(14, c.T6, c.LO); // mflo $T6
            }

            // sra $v0, $t6, 7
            var tmp12 = c.T6;
            c.V0 = (uint)((int)tmp12 >> (int)0x00000007);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 14, 7, c.V0, tmp12); // sra $V0, $T6, 7
            }

            // sb $v0, 0x4($t1)
            mem.WriteU8(c.T1 + 0x00000004, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.T1 + 0x00000004, c.V0);
            }

            // lbu $v1, 0x1($a1)
            c.V1 = mem.ReadU8(c.A1 + 0x00000001);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }

            // lh $v0, 0x2a($t0)
            c.V0 = (uint)(short)mem.ReadU16(c.T0 + 0x0000002A);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.T0 + 0x0000002A, c.V0); // lh $V0, 0x2A($T0)
            }

            // mult $v1, $v0
            var tmp13 = c.V1;
            var tmp14 = c.V0;
            var tmp15 = (long)(int)tmp13 * (long)(int)tmp14;
            c.LO = (uint)(tmp15);
            c.HI = (uint)(tmp15 >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp13, tmp14, true); // mult $V1, $V0
            }

            // mflo $t6
            c.T6 = c.LO;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mflo(14, c.T6, c.LO); // mflo $T6
            }

            // sra $v0, $t6, 7
            var tmp16 = c.T6;
            c.V0 = (uint)((int)tmp16 >> (int)0x00000007);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 14, 7, c.V0, tmp16); // sra $V0, $T6, 7
            }

            // sb $v0, 0x5($t1)
            mem.WriteU8(c.T1 + 0x00000005, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.T1 + 0x00000005, c.V0);
            }

            // lbu $v1, 0x2($a1)
            c.V1 = mem.ReadU8(c.A1 + 0x00000002);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }

            // lh $v0, 0x2c($t0)
            c.V0 = (uint)(short)mem.ReadU16(c.T0 + 0x0000002C);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.T0 + 0x0000002C, c.V0); // lh $V0, 0x2C($T0)
            }

            // mult $v1, $v0
            var tmp17 = c.V1;
            var tmp18 = c.V0;
            var tmp19 = (long)(int)tmp17 * (long)(int)tmp18;
            c.LO = (uint)(tmp19);
            c.HI = (uint)(tmp19 >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp17, tmp18, true); // mult $V1, $V0
            }

            // mflo $t6
            c.T6 = c.LO;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mflo(14, c.T6, c.LO); // mflo $T6
            }

            // sra $v0, $t6, 7
            var tmp20 = c.T6;
            c.V0 = (uint)((int)tmp20 >> (int)0x00000007);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 14, 7, c.V0, tmp20); // sra $V0, $T6, 7
            }

            // sb $v0, 0x6($t1)
            mem.WriteU8(c.T1 + 0x00000006, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.T1 + 0x00000006, c.V0);
            }

            // lbu $v1, 0x0($a1)
            c.V1 = mem.ReadU8(c.A1 + 0x00000000);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }

            // lh $v0, 0x2e($t0)
            c.V0 = (uint)(short)mem.ReadU16(c.T0 + 0x0000002E);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.T0 + 0x0000002E, c.V0); // lh $V0, 0x2E($T0)
            }

            // mult $v1, $v0
            var tmp21 = c.V1;
            var tmp22 = c.V0;
            var tmp23 = (long)(int)tmp21 * (long)(int)tmp22;
            c.LO = (uint)(tmp23);
            c.HI = (uint)(tmp23 >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp21, tmp22, true); // mult $V1, $V0
            }

            // mflo $t6
            c.T6 = c.LO;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mflo(14, c.T6, c.LO); // mflo $T6
            }

            // sra $v0, $t6, 7
            var tmp24 = c.T6;
            c.V0 = (uint)((int)tmp24 >> (int)0x00000007);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 14, 7, c.V0, tmp24); // sra $V0, $T6, 7
            }

            // sb $v0, 0x10($t1)
            mem.WriteU8(c.T1 + 0x00000010, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.T1 + 0x00000010, c.V0);
            }

            // lbu $v1, 0x1($a1)
            c.V1 = mem.ReadU8(c.A1 + 0x00000001);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }

            // lh $v0, 0x30($t0)
            c.V0 = (uint)(short)mem.ReadU16(c.T0 + 0x00000030);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.T0 + 0x00000030, c.V0); // lh $V0, 0x30($T0)
            }

            // mult $v1, $v0
            var tmp25 = c.V1;
            var tmp26 = c.V0;
            var tmp27 = (long)(int)tmp25 * (long)(int)tmp26;
            c.LO = (uint)(tmp27);
            c.HI = (uint)(tmp27 >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp25, tmp26, true); // mult $V1, $V0
            }

            // mflo $t6
            c.T6 = c.LO;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mflo(14, c.T6, c.LO); // mflo $T6
            }

            // sra $v0, $t6, 7
            var tmp28 = c.T6;
            c.V0 = (uint)((int)tmp28 >> (int)0x00000007);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 14, 7, c.V0, tmp28); // sra $V0, $T6, 7
            }

            // sb $v0, 0x11($t1)
            mem.WriteU8(c.T1 + 0x00000011, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.T1 + 0x00000011, c.V0);
            }

            // lbu $v1, 0x2($a1)
            c.V1 = mem.ReadU8(c.A1 + 0x00000002);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }

            // lh $v0, 0x32($t0)
            c.V0 = (uint)(short)mem.ReadU16(c.T0 + 0x00000032);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.T0 + 0x00000032, c.V0); // lh $V0, 0x32($T0)
            }

            // mult $v1, $v0
            var tmp29 = c.V1;
            var tmp30 = c.V0;
            var tmp31 = (long)(int)tmp29 * (long)(int)tmp30;
            c.LO = (uint)(tmp31);
            c.HI = (uint)(tmp31 >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp29, tmp30, true); // mult $V1, $V0
            }

            // mflo $t6
            c.T6 = c.LO;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mflo(14, c.T6, c.LO); // mflo $T6
            }

            // sra $v0, $t6, 7
            var tmp32 = c.T6;
            c.V0 = (uint)((int)tmp32 >> (int)0x00000007);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 14, 7, c.V0, tmp32); // sra $V0, $T6, 7
            }

            // sb $v0, 0x12($t1)
            mem.WriteU8(c.T1 + 0x00000012, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.T1 + 0x00000012, c.V0);
            }

            // lbu $v1, 0x0($a1)
            c.V1 = mem.ReadU8(c.A1 + 0x00000000);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }

            // lh $v0, 0x34($t0)
            c.V0 = (uint)(short)mem.ReadU16(c.T0 + 0x00000034);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.T0 + 0x00000034, c.V0); // lh $V0, 0x34($T0)
            }

            // mult $v1, $v0
            var tmp33 = c.V1;
            var tmp34 = c.V0;
            var tmp35 = (long)(int)tmp33 * (long)(int)tmp34;
            c.LO = (uint)(tmp35);
            c.HI = (uint)(tmp35 >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp33, tmp34, true); // mult $V1, $V0
            }

            // mflo $t6
            c.T6 = c.LO;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mflo(14, c.T6, c.LO); // mflo $T6
            }

            // sra $v0, $t6, 7
            var tmp36 = c.T6;
            c.V0 = (uint)((int)tmp36 >> (int)0x00000007);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 14, 7, c.V0, tmp36); // sra $V0, $T6, 7
            }

            // sb $v0, 0x1c($t1)
            mem.WriteU8(c.T1 + 0x0000001C, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.T1 + 0x0000001C, c.V0);
            }

            // lbu $v1, 0x1($a1)
            c.V1 = mem.ReadU8(c.A1 + 0x00000001);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }

            // lh $v0, 0x36($t0)
            c.V0 = (uint)(short)mem.ReadU16(c.T0 + 0x00000036);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.T0 + 0x00000036, c.V0); // lh $V0, 0x36($T0)
            }

            // mult $v1, $v0
            var tmp37 = c.V1;
            var tmp38 = c.V0;
            var tmp39 = (long)(int)tmp37 * (long)(int)tmp38;
            c.LO = (uint)(tmp39);
            c.HI = (uint)(tmp39 >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp37, tmp38, true); // mult $V1, $V0
            }

            // mflo $t6
            c.T6 = c.LO;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mflo(14, c.T6, c.LO); // mflo $T6
            }

            // sra $v0, $t6, 7
            var tmp40 = c.T6;
            c.V0 = (uint)((int)tmp40 >> (int)0x00000007);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 14, 7, c.V0, tmp40); // sra $V0, $T6, 7
            }

            // sb $v0, 0x1d($t1)
            mem.WriteU8(c.T1 + 0x0000001D, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.T1 + 0x0000001D, c.V0);
            }

            // lbu $v1, 0x2($a1)
            c.V1 = mem.ReadU8(c.A1 + 0x00000002);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }

            // lh $v0, 0x38($t0)
            c.V0 = (uint)(short)mem.ReadU16(c.T0 + 0x00000038);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.T0 + 0x00000038, c.V0); // lh $V0, 0x38($T0)
            }

            // mult $v1, $v0
            var tmp41 = c.V1;
            var tmp42 = c.V0;
            var tmp43 = (long)(int)tmp41 * (long)(int)tmp42;
            c.LO = (uint)(tmp43);
            c.HI = (uint)(tmp43 >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp41, tmp42, true); // mult $V1, $V0
            }

            // mflo $t6
            c.T6 = c.LO;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mflo(14, c.T6, c.LO); // mflo $T6
            }

            // sra $v0, $t6, 7
            var tmp44 = c.T6;
            c.V0 = (uint)((int)tmp44 >> (int)0x00000007);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 14, 7, c.V0, tmp44); // sra $V0, $T6, 7
            }

            // sb $v0, 0x1e($t1)
            mem.WriteU8(c.T1 + 0x0000001E, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.T1 + 0x0000001E, c.V0);
            }

            // lbu $v1, 0x0($a1)
            c.V1 = mem.ReadU8(c.A1 + 0x00000000);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }

            // lh $v0, 0x3a($t0)
            c.V0 = (uint)(short)mem.ReadU16(c.T0 + 0x0000003A);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.T0 + 0x0000003A, c.V0); // lh $V0, 0x3A($T0)
            }

            // mult $v1, $v0
            var tmp45 = c.V1;
            var tmp46 = c.V0;
            var tmp47 = (long)(int)tmp45 * (long)(int)tmp46;
            c.LO = (uint)(tmp47);
            c.HI = (uint)(tmp47 >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp45, tmp46, true); // mult $V1, $V0
            }

            // mflo $t6
            c.T6 = c.LO;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mflo(14, c.T6, c.LO); // mflo $T6
            }

            // sra $v0, $t6, 7
            var tmp48 = c.T6;
            c.V0 = (uint)((int)tmp48 >> (int)0x00000007);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 14, 7, c.V0, tmp48); // sra $V0, $T6, 7
            }

            // sb $v0, 0x28($t1)
            mem.WriteU8(c.T1 + 0x00000028, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.T1 + 0x00000028, c.V0);
            }

            // lbu $v1, 0x1($a1)
            c.V1 = mem.ReadU8(c.A1 + 0x00000001);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }

            // lh $v0, 0x3c($t0)
            c.V0 = (uint)(short)mem.ReadU16(c.T0 + 0x0000003C);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.T0 + 0x0000003C, c.V0); // lh $V0, 0x3C($T0)
            }

            // mult $v1, $v0
            var tmp49 = c.V1;
            var tmp50 = c.V0;
            var tmp51 = (long)(int)tmp49 * (long)(int)tmp50;
            c.LO = (uint)(tmp51);
            c.HI = (uint)(tmp51 >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp49, tmp50, true); // mult $V1, $V0
            }

            // mflo $t6
            c.T6 = c.LO;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mflo(14, c.T6, c.LO); // mflo $T6
            }

            // sra $v0, $t6, 7
            var tmp52 = c.T6;
            c.V0 = (uint)((int)tmp52 >> (int)0x00000007);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 14, 7, c.V0, tmp52); // sra $V0, $T6, 7
            }

            // sb $v0, 0x29($t1)
            mem.WriteU8(c.T1 + 0x00000029, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.T1 + 0x00000029, c.V0);
            }

            // lbu $v1, 0x2($a1)
            c.V1 = mem.ReadU8(c.A1 + 0x00000002);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }

            // lh $v0, 0x3e($t0)
            c.V0 = (uint)(short)mem.ReadU16(c.T0 + 0x0000003E);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.T0 + 0x0000003E, c.V0); // lh $V0, 0x3E($T0)
            }

            // mult $v1, $v0
            var tmp53 = c.V1;
            var tmp54 = c.V0;
            var tmp55 = (long)(int)tmp53 * (long)(int)tmp54;
            c.LO = (uint)(tmp55);
            c.HI = (uint)(tmp55 >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp53, tmp54, true); // mult $V1, $V0
            }

            // mflo $t6
            c.T6 = c.LO;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mflo(14, c.T6, c.LO); // mflo $T6
            }

            // sra $v0, $t6, 7
            var tmp56 = c.T6;
            c.V0 = (uint)((int)tmp56 >> (int)0x00000007);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 14, 7, c.V0, tmp56); // sra $V0, $T6, 7
            }

            // sb $v0, 0x2a($t1)
            mem.WriteU8(c.T1 + 0x0000002A, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.T1 + 0x0000002A, c.V0);
            }
        }

        // mfc2 $t0, $17
        c.T0 = (uint)(Gte.Read(17));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mfc2(8, 17, c.T0); // mfc2 $T0, $17
        }

        // lbu $v0, 0x3($a1)
        c.V0 = mem.ReadU8(c.A1 + 0x00000003);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }

        // ori $v0, $v0, 0x3c
        var tmp65 = c.V0;
        c.V0 = (uint)(tmp65 | 0x0000003C);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(2, 2, 60, c.V0, tmp65); // ori $V0, $V0, 0x3C
        }

        // sb $v0, 0x7($t1)
        mem.WriteU8(c.T1 + 0x00000007, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.T1 + 0x00000007, c.V0);
        }

        // mfc2 $a3, $18
        c.A3 = (uint)(Gte.Read(18));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mfc2(7, 18, c.A3); // mfc2 $A3, $18
        }

        // swc2 $14, 0x20($t1)
        var tmp67 = Gte.Read(14);
        mem.WriteU32(c.T1 + 0x00000020, tmp67);
        PgxpCpu.Swc2(0x00000E, c.T1 + 0x00000020, tmp67);

        // addu $t0, $t0, $a3
        var tmp68 = c.T0;
        var tmp69 = c.A3;
        c.T0 = (uint)(tmp68 + tmp69);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(8, 8, 7, c.T0, tmp68, tmp69); // add $T0, $T0, $A3
        }

        // mfc2 $a3, $19
        c.A3 = (uint)(Gte.Read(19));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mfc2(7, 19, c.A3); // mfc2 $A3, $19
        }

        // swc2 $13, 0x14($t1)
        var tmp70 = Gte.Read(13);
        mem.WriteU32(c.T1 + 0x00000014, tmp70);
        PgxpCpu.Swc2(0x00000D, c.T1 + 0x00000014, tmp70);
        // lui $v0, 0x8007
        c.V0 = 0x80070000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0); // lui $V0, 0x8007
        }

        // lw $v0, 0x5d54($v0)
        c.V0 = mem.ReadU32(c.V0 + 0x00005D54);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 + 0x00005D54, c.V0); // lw $V0, 0x00005D54($V0)
        }

        // addiu $a0, $a2, 0x800
        var tmp71 = c.A2;
        c.A0 = c.A2 + 0x800;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 6, 2048, c.A0, tmp71); // addiu $A0, $A2, 0x800
        }

        // srl $v1, $v0, 31
        var tmp72 = c.V0;
        c.V1 = (uint)(tmp72 >> (int)0x0000001F);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(3, 2, 31, c.V1, tmp72); // srl $V1, $V0, 31
        }

        // addu $v0, $v0, $v1
        var tmp73 = c.V0;
        var tmp74 = c.V1;
        c.V0 = (uint)(tmp73 + tmp74);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, tmp73, tmp74); // addu $V0, $V0, $V1
        }

        // sra $v0, $v0, 1
        var tmp75 = c.V0;
        c.V0 = (uint)((int)tmp75 >> (int)0x00000001);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 2, 1, c.V0, tmp75); // sra $V0, $V0, 1
        }

        // subu $a0, $a0, $v0
        var tmp76 = c.A0;
        var tmp77 = c.V0;
        c.A0 = (uint)(tmp76 - tmp77);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(4, 4, 2, c.A0, tmp76, tmp77); // subu $A0, $A0, $V0
        }

        // addu $v0, $t0, $a3
        var tmp78 = c.T0;
        var tmp79 = c.A3;
        c.V0 = (uint)(tmp78 + tmp79);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 8, 7, c.V0, tmp78, tmp79); // addu $V0, $T0, $A3
        }

        // srl $v0, $v0, 5
        var tmp80 = c.V0;
        c.V0 = (uint)(tmp80 >> (int)0x00000005);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(2, 2, 5, c.V0, tmp80); // srl $V0, $V0, 5
        }

        // subu $t0, $a0, $v0
        var tmp81 = c.A0;
        var tmp82 = c.V0;
        c.T0 = (uint)(tmp81 - tmp82);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(8, 4, 2, c.T0, tmp81, tmp82); // subu $T0, $A0, $V0
        }

        // slti $v0, $t0, 0x7ff
        var tmp83 = c.T0;
        c.V0 = (uint)((int)tmp83 < 2047 ? 1 : 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slti(2, 8, 2047, c.V0, tmp83); // slti $V0, $T0, 0x7FF
        }

        // beqz $v0, L_80019488
        if (c.V0 != 0x00000000)
        {
            // bltz $t0, L_8001947C
            if ((int)c.T0 < (0x00000000))
            {
                // addiu $a0, $t4, 0x0
                c.A0 = c.T4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 12, c.A0); // move $A0, $T4
                }
            }
            else
            {
                // addiu $a0, $t4, 0x0
                c.A0 = c.T4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 12, c.A0); // move $A0, $T4
                }

                // sll $v0, $t0, 2
                var tmp84 = c.T0;
                c.V0 = (uint)(tmp84 << (int)0x00000002);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 8, 2, c.V0, tmp84); // sll $V0, $T0, 2
                }

                // addu $a0, $a0, $v0
                var tmp85 = c.A0;
                var tmp86 = c.V0;
                c.A0 = (uint)(tmp85 + tmp86);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 2, c.A0, tmp85, tmp86); // addu $A0, $A0, $V0
                }
            }
        }
        else
        {
            // addiu $a0, $t4, 0x1FFC
            var tmp87 = c.T4;
            c.A0 = c.T4 + 0x1FFC;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 12, 8188, c.A0, tmp87); // addiu $A0, $T4, 0x1FFC
            }
        }

        // lw $a2, 0x0($a0)
        c.A2 = mem.ReadU32(c.A0 + 0x00000000);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(6, c.A0, c.A2); // lw $A2, 0x00000000($A0)
        }

        // beqz $t5, L_800194A4
        if (c.T5 == 0x00000000)
        {
            // lui $v0, 0xff
            c.V0 = 0x00FF0000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0); // lui $V0, 0xFF
            }
        }
        else
        {
            // lui $v0, 0xff
            c.V0 = 0x00FF0000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0); // lui $V0, 0xFF
            }

            // ori $v0, $v0, 0xffff
            var tmp88 = c.V0;
            c.V0 = (uint)(tmp88 | 0x0000FFFF);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(2, 2, 65535, c.V0, tmp88); // ori $V0, $V0, 0xFFFF
            }

            // and $v1, $a2, $v0
            var tmp89 = c.A2;
            var tmp90 = c.V0;
            c.V1 = (uint)(tmp89 & tmp90);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(3, 6, 2, c.V1, tmp89, tmp90); // and $V1, $A2, $V0
            }

            // beq $v1, $v0, L_80019484
            if (c.V1 == c.V0)
            {
                // lui $v0, 0xff00
                c.V0 = 0xFF000000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0); // lui $V0, 0xFF00
                }
            }
            else
            {
                // lui $v0, 0xff00
                c.V0 = 0xFF000000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0); // lui $V0, 0xFF00
                }

                // and $v0, $a0, $v0
                var tmp91 = c.A0;
                var tmp92 = c.V0;
                c.V0 = (uint)(tmp91 & tmp92);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(2, 4, 2, c.V0, tmp91, tmp92); // and $V0, $A0, $V0
                }

                // or $a0, $v0, $v1
                var tmp93 = c.V0;
                var tmp94 = c.V1;
                c.A0 = (uint)(tmp93 | tmp94);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(4, 2, 3, c.A0, tmp93, tmp94); // or $A0, $V0, $V1
                }

                // lw $a2, 0x0($a0)
                c.A2 = mem.ReadU32(c.A0 + 0x00000000);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(6, c.A0, c.A2); // lw $A2, 0x00000000($A0)
                }
            }
        }

        // lui $v1, 0xff
        c.V1 = 0x00FF0000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1); // lui $V1, 0xFF
        }

        // ori $v1, $v1, 0xffff
        var tmp95 = c.V1;
        c.V1 = (uint)(tmp95 | 0x0000FFFF);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(3, 3, 65535, c.V1, tmp95); // ori $V1, $V1, 0xFFFF
        }

        // lui $v0, 0x0c00
        c.V0 = 0x0C000000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0); // lui $V0, 0x0C00
        }

        // or $v0, $a2, $v0
        var tmp96 = c.A2;
        var tmp97 = c.V0;
        c.V0 = (uint)(tmp96 | tmp97);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 6, 2, c.V0, tmp96, tmp97); // or $V0, $A2, $V0
        }

        // and $v1, $t1, $v1
        var tmp98 = c.T1;
        var tmp99 = c.V1;
        c.V1 = (uint)(tmp98 & tmp99);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(3, 9, 3, c.V1, tmp98, tmp99); // and $V1, $T1, $V1
        }

        // sw $v0, 0x0($t1)
        mem.WriteU32(c.T1 + 0x00000000, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.T1, c.V0); // sw $V0, 0x00000000($T1)
        }

        // lui $v0, 0xff00
        c.V0 = 0xFF000000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0); // lui $V0, 0xFF00
        }

        // and $v0, $a2, $v0
        var tmp100 = c.A2;
        var tmp101 = c.V0;
        c.V0 = (uint)(tmp100 & tmp101);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 6, 2, c.V0, tmp100, tmp101); // and $V0, $A2, $V0
        }

        // or $v1, $v1, $v0
        var tmp102 = c.V1;
        var tmp103 = c.V0;
        c.V1 = (uint)(tmp102 | tmp103);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(3, 3, 2, c.V1, tmp102, tmp103); // or $V1, $V1, $V0
        }

        // sw $v1, 0x0($a0)
        mem.WriteU32(c.A0 + 0x00000000, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.A0, c.V1); // sw $V1, 0x00000000($A0)
        }

        // lw $v0, 0x4($t2)
        c.V0 = mem.ReadU32(c.T2 + 0x00000004);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.T2 + 0x00000004, c.V0); // lw $V0, 0x00000004($T2)
        }

        // lhu $v1, 0xc($t2)
        c.V1 = mem.ReadU16(c.T2 + 0x0000000C);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.T2 + 0x0000000C, c.V1); // lhu $V1, 0xC($T2)
        }

        // sll $v0, $v0, 16
        var tmp104 = c.V0;
        c.V0 = c.V0 << (int)0x00000010;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 16, c.V0, tmp104); // sll $V0, $V0, 16
        }

        // or $a3, $v1, $v0
        var tmp105 = c.V1;
        var tmp106 = c.V0;
        c.A3 = (uint)(tmp105 | tmp106);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(7, 3, 2, c.A3, tmp105, tmp106); // or $A3, $V1, $V0
        }

        // swc2 $12, 0x8($t1)
        var tmp107 = Gte.Read(12);
        mem.WriteU32(c.T1 + 0x00000008, tmp107);
        PgxpCpu.Swc2(0x0000000C, c.T1 + 0x00000008, tmp107);
        // Corner 3 is (X at 0xC, Y at 0x4), again with Z 0. Its projected position is read from
        // SXY2 at the end.
        Gte.Write(0, c.A3);
        // GTE: mtc2 $a3, $0
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mtc2(0, 7, c.A3);
        }

        // addu $t6, $zero, $zero
        c.T6 = 0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(14, 0, c.T6); // move $T6, $ZERO
        }

        Gte.Write(1, c.T6);
        // GTE: mtc2 $t6, $1
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mtc2(1, 14, c.T6);
        }

        // Only screen XY of this fourth corner is used. Its depth does not affect the slot already
        // chosen from the first three corners.
        Gte.Rtps(12, false);
        // GTE RTPS - Perspective Transformation, single

        // lw $v0, 0x4($a1)
        c.V0 = mem.ReadU32(c.A1 + 0x00000004);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A1 + 0x00000004, c.V0); // lw $V0, 0x00000004($A1)
        }

        // sw $v0, 0xc($t1)
        mem.WriteU32(c.T1 + 0x0000000C, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.T1 + 0x0000000C, c.V0); // sw $V0, 0x0000000C($T1)
        }

        // lw $v0, 0x8($a1)
        c.V0 = mem.ReadU32(c.A1 + 0x00000008);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A1 + 0x00000008, c.V0); // lw $V0, 0x00000008($A1)
        }

        // sw $v0, 0x18($t1)
        mem.WriteU32(c.T1 + 0x00000018, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.T1 + 0x00000018, c.V0); // sw $V0, 0x00000018($T1)
        }

        // lw $v0, 0xc($a1)
        c.V0 = mem.ReadU32(c.A1 + 0x0000000C);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A1 + 0x0000000C, c.V0); // lw $V0, 0x0000000C($A1)
        }

        // sh $v0, 0x24($t1)
        mem.WriteU16(c.T1 + 0x00000024, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.T1 + 0x00000024, c.V0); // sh $V0, 0x00000024($T1)
        }

        // srl $v0, $v0, 16
        var tmp109 = c.V0;
        c.V0 = (uint)(tmp109 >> (int)0x00000010);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(2, 2, 16, c.V0, tmp109); // srl $V0, $V0, 16
        }

        // sh $v0, 0x30($t1)
        mem.WriteU16(c.T1 + 0x00000030, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.T1 + 0x00000030, c.V0); // sh $V0, 0x00000030($T1)
        }

        // swc2 $14, 0x2c($t1)
        var tmp110 = Gte.Read(14);
        mem.WriteU32(c.T1 + 0x0000002C, tmp110);
        PgxpCpu.Swc2(0x0000000E, c.T1 + 0x0000002C, tmp110);
    }
}
