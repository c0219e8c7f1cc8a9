using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using Pgxp = RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003D80C(CpuContext c, IMemory m)
        {
            // Every routine here reaches guest memory through the concrete PS memory type, so the
            // IMemory passed in must be a PSMemory or this cast throws.
            PSMemory ps = (PSMemory)m;
            // 0x8003D80C: sw $ra, 104($v1)
            ps.WriteU32(c.V1 + 104u, c.RA);
            // Each tracking call repeats the guest register number and the value just computed. It
            // must follow its operation so the precision layer sees the final value.
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.V1 + 104u, c.RA); }
            // 0x8003D810: lw $t9, 108($gp)
            c.T9 = ps.ReadU32(c.GP + 108u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.GP + 108u, c.T9); }
            // 0x8003D814: lw $a0, 100($sp)
            c.A0 = ps.ReadU32(c.SP + 100u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 100u, c.A0); }
            // 0x8003D818: lw $a1, 104($sp)
            c.A1 = ps.ReadU32(c.SP + 104u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 104u, c.A1); }
            // 0x8003D81C: or $t9, $t9, $a0
            {
                uint a = c.T9; uint b = c.A0;
                // T9 ends up zero only when the word at GP+108 and both stack words at SP+100 and
                // SP+104 are all zero.
                c.T9 = a | b;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(25, 25, 4, c.T9, a, b); }
            }
            // 0x8003D820: or $t9, $t9, $a1
            {
                uint a = c.T9; uint b = c.A1;
                c.T9 = a | b;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(25, 25, 5, c.T9, a, b); }
            }
            // 0x8003D824: beq $t9, $zero
            if (c.T9 == 0u)
            {
                // 0x8003D828: lui $t8, 0x8004
                c.T8 = 2147745792u;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
                // 0x8003D82C: jal 0x8003D678
                func_8003D678(c, m);
                // When all three words are zero, the handler fields are never written. Control
                // goes wholly to func_8003D678.
                return;
            }
            // 0x8003D878: lui $t8, 0x8004
            c.T8 = 2147745792u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
            // 0x8003D87C: addiu $t8, $t8, 2484
            {
                uint a = c.T8;
                // 0x80040000 + 2484 gives 0x800409B4, which is stored as the handler address at
                // V1+308.
                c.T8 = c.T8 + 2484u;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(24, 24, (short)2484, c.T8, a); }
            }
            // 0x8003D880: sw $t8, 308($v1)
            ps.WriteU32(c.V1 + 308u, c.T8);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.V1 + 308u, c.T8); }
            // 0x8003D884: lui $t8, 0x8004
            c.T8 = 2147745792u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
            // 0x8003D888: addiu $t8, $t8, 2112
            {
                uint a = c.T8;
                // 0x80040000 + 2112 gives 0x80040840, which is stored at V1+304. All three setup
                // routines store this same value there.
                c.T8 = c.T8 + 2112u;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(24, 24, (short)2112, c.T8, a); }
            }
            // 0x8003D88C: sw $t8, 304($v1)
            ps.WriteU32(c.V1 + 304u, c.T8);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.V1 + 304u, c.T8); }
            // 0x8003D890: lw $t8, 40($sp)
            c.T8 = ps.ReadU32(c.SP + 40u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.SP + 40u, c.T8); }
            // 0x8003D894: li $ra, 0x8003D848
            c.RA = 2147735624u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // 0x8003D898: jal 0x8003F6D4
            func_8003F6D4(c, m);
            // 0x8003D89C: lw $a0, 100($gp)
            c.A0 = ps.ReadU32(c.GP + 100u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 100u, c.A0); }
            // 0x8003D8A0: li $ra, 0x8003D850
            c.RA = 2147735632u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // 0x8003D8A4: jal 0x8003F79C
            func_8003F79C(c, m);
            // 0x8003D8A8: sw $a0, 292($v1)
            ps.WriteU32(c.V1 + 292u, c.A0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V1 + 292u, c.A0); }
            // 0x8003D8AC: sll $a0, $a0, 17
            {
                uint a = c.A0;
                // Only the low 15 bits of the stored A0 survive this shift. For example, A0 = 3
                // gives 0x60000 at V1+312.
                c.A0 = c.A0 << 17;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 17, c.A0, a); }
            }
            // 0x8003D8B0: sw $a0, 312($v1)
            ps.WriteU32(c.V1 + 312u, c.A0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V1 + 312u, c.A0); }
            // 0x8003D8B4: lw $t9, 168($gp)
            c.T9 = ps.ReadU32(c.GP + 168u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.GP + 168u, c.T9); }
            // 0x8003D8B8: li $ra, 0x8003D864
            c.RA = 2147735652u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // 0x8003D8BC: jal 0x8003F770
            func_8003F770(c, m);
            // 0x8003D8C0: lw $s3, 44($sp)
            c.S3 = ps.ReadU32(c.SP + 44u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 44u, c.S3); }
            // 0x8003D8C4: li $ra, 0x8003D86C
            c.RA = 2147735660u;
            // 0x8003D8C8: jalr $t8
            {
                // T8 holds the word loaded from SP+40 and is called indirectly through the
                // dispatcher.
                Dispatcher.Call(c, m, c.T8);
                // A nonzero T8 after the indirect call diverts to func_8003CE60 and abandons the
                // rest of this sequence. The calls that follow run only when the callee leaves T8
                // at zero.
                if (c.T8 != 0u) { func_8003CE60(c, m); return; }
            }
            // 0x8003D8D0: li $ra, 0x8003D87C
            c.RA = 2147735676u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // 0x8003D8D4: jal 0x8003F7B4
            func_8003F7B4(c, m);
            // 0x8003D8D8: li $ra, 0x8003D884
            c.RA = 2147735684u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // 0x8003D8DC: jal 0x8003F740
            func_8003F740(c, m);
            // 0x8003D8E0: lui $s7, 0x8004
            c.S7 = 2147745792u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(23, c.S7); }
            // 0x8003D8E4: li $ra, 0x8003D88C
            c.RA = 2147735692u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // 0x8003D8E8: jal 0x8003F63C
            // 0x8003D8EC: ori $s7, $s7, 0x00FC
            {
                uint a = c.S7;
                // The delay-slot ori runs before func_8003F63C, so S7 is 0x800400FC when it starts.
                c.S7 = c.S7 | 252u;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Ori(23, 23, (ushort)252, c.S7, a); }
            }
            func_8003F63C(c, m);
            // 0x8003D8F0: j 0x8003FC88
            func_8003FC88(c, m);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003D8F8(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            // 0x8003D8F8: sw $ra, 104($v1)
            ps.WriteU32(c.V1 + 104u, c.RA);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.V1 + 104u, c.RA); }
            // 0x8003D8FC: lui $t8, 0x8004
            c.T8 = 2147745792u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
            // 0x8003D900: addiu $t8, $t8, 2504
            {
                uint a = c.T8;
                // This routine differs from func_8003D80C in storing 0x80040000 + 2504 =
                // 0x800409C8 at V1+308. It has no all-zero early exit and no indirect call.
                c.T8 = c.T8 + 2504u;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(24, 24, (short)2504, c.T8, a); }
            }
            // 0x8003D904: sw $t8, 308($v1)
            ps.WriteU32(c.V1 + 308u, c.T8);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.V1 + 308u, c.T8); }
            // 0x8003D908: lui $t8, 0x8004
            c.T8 = 2147745792u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
            // 0x8003D90C: addiu $t8, $t8, 2112
            {
                uint a = c.T8;
                c.T8 = c.T8 + 2112u;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(24, 24, (short)2112, c.T8, a); }
            }
            // 0x8003D910: sw $t8, 304($v1)
            ps.WriteU32(c.V1 + 304u, c.T8);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.V1 + 304u, c.T8); }
            // 0x8003D914: lw $t8, 40($sp)
            c.T8 = ps.ReadU32(c.SP + 40u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.SP + 40u, c.T8); }
            // 0x8003D918: li $ra, 0x8003D91C
            c.RA = 2147735836u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // 0x8003D91C: jal 0x8003F6D4
            func_8003F6D4(c, m);
            // 0x8003D920: li $ra, 0x8003D924
            c.RA = 2147735844u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // 0x8003D924: jal 0x80040BCC
            func_80040BCC(c, m);
            // 0x8003D928: sw $a0, 292($v1)
            ps.WriteU32(c.V1 + 292u, c.A0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V1 + 292u, c.A0); }
            // 0x8003D92C: lw $s3, 44($sp)
            c.S3 = ps.ReadU32(c.SP + 44u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 44u, c.S3); }
            // 0x8003D930: lw $t9, 168($gp)
            c.T9 = ps.ReadU32(c.GP + 168u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.GP + 168u, c.T9); }
            // 0x8003D934: li $ra, 0x8003D934
            c.RA = 2147735860u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // 0x8003D938: jal 0x8003F770
            func_8003F770(c, m);
            // 0x8003D93C: li $ra, 0x8003D93C
            c.RA = 2147735868u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // 0x8003D940: jal 0x8003F7B4
            func_8003F7B4(c, m);
            // 0x8003D944: li $ra, 0x8003D944
            c.RA = 2147735876u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // 0x8003D948: jal 0x8003F740
            func_8003F740(c, m);
            // 0x8003D94C: lui $s7, 0x8004
            c.S7 = 2147745792u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(23, c.S7); }
            // 0x8003D950: li $ra, 0x8003D94C
            c.RA = 2147735884u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // 0x8003D954: jal 0x8003F63C
            // 0x8003D958: ori $s7, $s7, 0x00FC
            {
                uint a = c.S7;
                // S7 ends as 0x800400FC before the tail jump to func_8003DC88.
                c.S7 = c.S7 | 252u;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Ori(23, 23, (ushort)252, c.S7, a); }
            }
            func_8003F63C(c, m);
            // 0x8003D95C: j 0x8003DC88
            func_8003DC88(c, m);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003D954(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            // 0x8003D954: sw $ra, 104($v1)
            ps.WriteU32(c.V1 + 104u, c.RA);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.V1 + 104u, c.RA); }
            // 0x8003D958: lw $t9, 108($gp)
            c.T9 = ps.ReadU32(c.GP + 108u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.GP + 108u, c.T9); }
            // 0x8003D95C: lw $a0, 100($sp)
            c.A0 = ps.ReadU32(c.SP + 100u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 100u, c.A0); }
            // 0x8003D960: lw $a1, 104($sp)
            c.A1 = ps.ReadU32(c.SP + 104u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 104u, c.A1); }
            // 0x8003D964: or $t9, $t9, $a0
            {
                uint a = c.T9; uint b = c.A0;
                c.T9 = a | b;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(25, 25, 4, c.T9, a, b); }
            }
            // 0x8003D968: or $t9, $t9, $a1
            {
                uint a = c.T9; uint b = c.A1;
                c.T9 = a | b;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(25, 25, 5, c.T9, a, b); }
            }
            // 0x8003D96C: beq $t9, $zero
            if (c.T9 == 0u)
            {
                // 0x8003D970: lui $t8, 0x8004
                c.T8 = 2147745792u;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
                // 0x8003D974: jal 0x8003D2C0
                func_8003D2C0(c, m);
                return;
            }
            // 0x8003D9C0: lui $t8, 0x8004
            c.T8 = 2147745792u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
            // 0x8003D9C4: addiu $t8, $t8, 2484
            {
                uint a = c.T8;
                c.T8 = c.T8 + 2484u;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(24, 24, (short)2484, c.T8, a); }
            }
            // 0x8003D9C8: sw $t8, 308($v1)
            ps.WriteU32(c.V1 + 308u, c.T8);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.V1 + 308u, c.T8); }
            // 0x8003D9CC: lui $t8, 0x8004
            c.T8 = 2147745792u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
            // 0x8003D9D0: addiu $t8, $t8, 2112
            {
                uint a = c.T8;
                c.T8 = c.T8 + 2112u;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(24, 24, (short)2112, c.T8, a); }
            }
            // 0x8003D9D4: sw $t8, 304($v1)
            ps.WriteU32(c.V1 + 304u, c.T8);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.V1 + 304u, c.T8); }
            // 0x8003D9D8: lw $t8, 40($sp)
            c.T8 = ps.ReadU32(c.SP + 40u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.SP + 40u, c.T8); }
            // 0x8003D9DC: li $ra, 0x8003D990
            c.RA = 2147735952u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // 0x8003D9E0: jal 0x8003F6AC
            func_8003F6AC(c, m);
            // 0x8003D9E4: lw $a0, 100($gp)
            c.A0 = ps.ReadU32(c.GP + 100u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 100u, c.A0); }
            // 0x8003D9E8: li $ra, 0x8003D998
            c.RA = 2147735960u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // 0x8003D9EC: jal 0x8003F79C
            func_8003F79C(c, m);
            // 0x8003D9F0: sw $a0, 292($v1)
            ps.WriteU32(c.V1 + 292u, c.A0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V1 + 292u, c.A0); }
            // 0x8003D9F4: sll $a0, $a0, 17
            {
                uint a = c.A0;
                c.A0 = c.A0 << 17;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 17, c.A0, a); }
            }
            // 0x8003D9F8: sw $a0, 312($v1)
            ps.WriteU32(c.V1 + 312u, c.A0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V1 + 312u, c.A0); }
            // 0x8003D9FC: lw $t9, 168($gp)
            c.T9 = ps.ReadU32(c.GP + 168u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.GP + 168u, c.T9); }
            // 0x8003DA00: li $ra, 0x8003D9AC
            c.RA = 2147735980u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // 0x8003DA04: jal 0x8003F770
            func_8003F770(c, m);
            // 0x8003DA08: lw $s3, 44($sp)
            c.S3 = ps.ReadU32(c.SP + 44u);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 44u, c.S3); }
            // 0x8003DA0C: li $ra, 0x8003D9B4
            c.RA = 2147735988u;
            // 0x8003DA10: jalr $t8
            {
                Dispatcher.Call(c, m, c.T8);
                // As above, a nonzero T8 after the indirect call diverts to func_8003CE60.
                if (c.T8 != 0u) { func_8003CE60(c, m); return; }
            }
            // 0x8003DA18: li $ra, 0x8003D9C4
            c.RA = 2147736004u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // 0x8003DA1C: jal 0x8003F7B4
            func_8003F7B4(c, m);
            // 0x8003DA20: li $ra, 0x8003D9CC
            c.RA = 2147736012u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // 0x8003DA24: jal 0x8003F72C
            func_8003F72C(c, m);
            // 0x8003DA28: lui $s7, 0x8003
            c.S7 = 2147680256u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(23, c.S7); }
            // 0x8003DA2C: li $ra, 0x8003D9D4
            c.RA = 2147736020u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // 0x8003DA30: jal 0x8003F5D8
            // 0x8003DA34: ori $s7, $s7, 0xF0FC
            {
                uint a = c.S7;
                // 0x80030000 | 0xF0FC gives S7 = 0x8003F0FC before the tail jump.
                c.S7 = c.S7 | 61692u;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Ori(23, 23, (ushort)61692, c.S7, a); }
            }
            func_8003F5D8(c, m);
            // 0x8003DA38: j 0x8003FC88
            func_8003FC88(c, m);
            return;
        }

        /// <summary>
        /// Integer square root of A0 taken as an unsigned 32-bit value, built one result bit per
        /// step. The result is returned in V0. For example, A0 = 16 gives V0 = 4, and A0 = 17 gives
        /// 4 with remainder 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003D9DC(CpuContext c, IMemory m)
        {
            // 0x8003D9DC: beq $a0, $zero
            if (c.A0 == 0u)
            {
                // 0x8003D9E0: or $v0, $zero, $zero
                c.V0 = 0u;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Zero input returns zero at once, without entering the loop.
                return;
            }
            // 0x8003D9E0: or $v0, $zero, $zero
            {
                // V0 accumulates the root, T8 holds the running remainder, and A2 counts the 16
                // steps, one for each result bit.
                c.V0 = 0u;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            // 0x8003D9E4: or $t8, $zero, $zero
            {
                c.T8 = 0u;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(24, c.T8); }
            }
            // 0x8003D9E8: addiu $a2, $zero, 16
            c.A2 = 16u;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            // 0x8003DA58: bne $a2, $zero
            while (c.A2 != 0u)
            {
                // 0x8003DA5C: addiu $a2, $a2, -1
                {
                    uint a = c.A2;
                    // The counter is decremented at the top, so the body runs exactly 16 times and
                    // consumes all 32 input bits, two per step.
                    c.A2 = c.A2 - 1u;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)(-1), c.A2, a); }
                }
                // 0x8003DA14: poll interrupts
                Interrupts.Poll(c, m);
                // 0x8003DA18: srl $a1, $a0, 30
                {
                    uint a = c.A0;
                    // The top two bits of the remaining input are brought down. The left shift of
                    // A0 later in the step exposes the next pair.
                    c.A1 = c.A0 >> 30;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Srl(5, 4, 30, c.A1, a); }
                }
                // 0x8003DA1C: or $t8, $t8, $a1
                {
                    uint a = c.T8; uint b = c.A1;
                    // T8 was already shifted left by 2 at the end of the previous step, so this OR
                    // appends the new bit pair to the remainder.
                    c.T8 = a | b;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 24, 5, c.T8, a, b); }
                }
                // 0x8003DA20: sll $t9, $v0, 2
                {
                    uint a = c.V0;
                    c.T9 = c.V0 << 2;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(25, 2, 2, c.T9, a); }
                }
                // 0x8003DA24: addiu $t9, $t9, 1
                {
                    uint a = c.T9;
                    // The trial value is 4*root + 1, taken from V0 before it is doubled. It is
                    // what subtracting the next odd term costs when the new bit is 1.
                    c.T9 = c.T9 + 1u;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(25, 25, (short)1, c.T9, a); }
                }
                // 0x8003DA28: sll $v0, $v0, 1
                {
                    uint a = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, a); }
                }
                // 0x8003DA2C: subu $t9, $t8, $t9
                {
                    uint a = c.T8; uint b = c.T9;
                    // The unsigned wraparound is read back as signed below. This holds because the
                    // remainder never exceeds 2*root and stays far below 2^31.
                    c.T9 = a - b;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(25, 24, 25, c.T9, a, b); }
                }
                // 0x8003DA30: bltz $t9
                if ((int)c.T9 < 0)
                {
                    // 0x8003DA34: sll $a0, $a0, 2
                    uint a = c.A0;
                    c.A0 = c.A0 << 2;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, a); }
                }
                else
                {
                    // 0x8003DA48: sll $a0, $a0, 2
                    {
                        uint a = c.A0;
                        c.A0 = c.A0 << 2;
                        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, a); }
                    }
                    // 0x8003DA4C: addiu $v0, $v0, 1
                    {
                        uint a = c.V0;
                        // The new result bit is 1, so the reduced remainder replaces T8.
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, a); }
                    }
                    // 0x8003DA50: or $t8, $zero, $t9
                    {
                        c.T8 = c.T9;
                        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(24, 25, c.T8); }
                    }
                }
                // 0x8003DA54: sll $t8, $t8, 2
                {
                    uint a = c.T8;
                    // This shift makes room in the remainder for the next bit pair, which is ORed
                    // in at the start of the following step.
                    c.T8 = c.T8 << 2;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(24, 24, 2, c.T8, a); }
                }
            }
            // 0x8003DA5C: addiu $a2, $a2, -1
            {
                uint a = c.A2;
                c.A2 = c.A2 - 1u;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)(-1), c.A2, a); }
            }
        }

    }
}
