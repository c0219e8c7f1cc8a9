using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
#pragma warning disable CA1861, CS0162, CS0219

// Do not edit by hand.
// Generated from pad.asm

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Guest: function func_80064758
        /// ROM: 0x64758
        /// VRAM: 0x80064758
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80064758(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            /* 0x64758  lbu       $v1, 0x0046($a0)  */
            c.V1 = mem.ReadU8(c.A0 + (uint)70);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            /* 0x6475C  addiu     $v0, $zero, 0x0002  */
            c.V0 = (uint)(int)((0 + (int)(short)2));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                /* 0x64764  addiu     $v0, $zero, 0x0003  */
                c.V0 = (uint)(int)((0 + (int)(short)3));
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                /* 0x64768  addiu     $v0, $zero, 0x0003  */
                c.V0 = (uint)(int)((0 + (int)(short)3));
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    /* 0x64770  addiu     $v0, $zero, 0x004D  */
                    c.V0 = (uint)(int)((0 + (int)(short)77));
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    /* 0x64790  sb        $v0, 0x0036($a0)  */
                    mem.WriteU8(c.A0 + (uint)54, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 54u, c.V0);
                    /* 0x64794  addiu     $v0, $a0, 0x005D  */
                    uint __tmp_v0_v2 = c.A0;
                    c.V0 = (uint)(int)(c.A0 + (int)(short)93);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)93, c.V0, __tmp_v0_v2);
                    /* 0x64798  sw        $v0, 0x002C($a0)  */
                    mem.WriteU32(c.A0 + (uint)44, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 44u, c.V0);
                    /* 0x6479C  addiu     $v0, $zero, 0x0006  */
                    c.V0 = (uint)(int)((0 + (int)(short)6));
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    /* 0x647A0  sb        $v0, 0x0035($a0)  */
                    mem.WriteU8(c.A0 + (uint)53, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 53u, c.V0);
                    return;
                }
                /* 0x64774  addiu     $v0, $zero, 0x004D  */
                c.V0 = (uint)(int)((0 + (int)(short)77));
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                return;
            }
            /* 0x64778  addiu     $v0, $zero, 0x0044  */
            c.V0 = (uint)(int)((0 + (int)(short)68));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            /* 0x6477C  sb        $v0, 0x0036($a0)  */
            mem.WriteU8(c.A0 + (uint)54, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 54u, c.V0);
            /* 0x64780  addiu     $v0, $a0, 0x0051  */
            uint __tmp_v0_72f = c.A0;
            c.V0 = (uint)(int)(c.A0 + (int)(short)81);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)81, c.V0, __tmp_v0_72f);
            /* 0x64784  sw        $v0, 0x002C($a0)  */
            mem.WriteU32(c.A0 + (uint)44, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 44u, c.V0);
            /* 0x64788  sb        $v1, 0x0035($a0)  */
            mem.WriteU8(c.A0 + (uint)53, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 53u, c.V1);
        }

        /// <summary>
        /// Guest: function func_800647AC
        /// ROM: 0x647AC
        /// VRAM: 0x800647AC
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800647AC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            /* 0x647AC  addiu     $sp, $sp, -0x18  */
            uint __tmp_sp_84d = c.SP;
            c.SP = (uint)(int)(c.SP + (int)(short)-24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, __tmp_sp_84d);
            /* 0x647B0  sw        $ra, 0x0010($sp)  */
            mem.WriteU32(c.SP + (uint)16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            /* 0x647B4  lbu       $v0, 0x0053($a0)  */
            c.V0 = mem.ReadU8(c.A0 + (uint)83);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0u)
            {
                /* 0x647BC  addiu     $v0, $zero, 0x0002  */
                c.V0 = (uint)(int)((0 + (int)(short)2));
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                /* 0x647DC  lui       $v0, 0x8008  */
                c.V0 = (uint)(ushort)32776 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                /* 0x647E0  lw        $v0, -0x1040($v0)  */
                c.V0 = mem.ReadU32(c.V0 - (uint)4160);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4160u, c.V0);
                /* 0x647E4  jalr      $v0  */
                // Layer 2 Fallback: Delegate indirect call to standard Call dispatcher
                c.RA = 2147895288u;// 0x800647F8;
                Dispatcher.Call(c, m, c.V0);
            }
            else
            {
                /* 0x647C0  addiu     $v0, $zero, 0x0002  */
                c.V0 = (uint)(int)((0 + (int)(short)2));
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                /* 0x647C4  lbu       $v1, 0x0046($a0)  */
                c.V1 = mem.ReadU8(c.A0 + (uint)70);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                if (c.V1 != c.V0)
                {
                    /* 0x647CC  addiu     $v0, $zero, 0x00FE  */
                    c.V0 = (uint)(int)((0 + (int)(short)254));
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    /* 0x647D4  sb        $v0, 0x0046($a0)  */
                    mem.WriteU8(c.A0 + (uint)70, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 70u, c.V0);
                }
                else
                {
                    /* 0x647CC  addiu     $v0, $zero, 0x00FE  */
                    c.V0 = (uint)(int)((0 + (int)(short)254));
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    /* 0x647D0  addiu     $v0, $zero, 0x0001  */
                    c.V0 = (uint)(int)((0 + (int)(short)1));
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    /* 0x647EC  lw        $ra, 0x0010($sp)  */
                    c.RA = mem.ReadU32(c.SP + (uint)16);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
                    /* 0x647F4  addiu     $sp, $sp, 0x0018  */
                    uint __tmp_sp_b21 = c.SP;
                    c.SP = (uint)(int)(c.SP + (int)(short)24);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __tmp_sp_b21);
                    return;
                }
            }
            /* 0x647E8  move      $v0, $zero  */
            c.V0 = (uint)(int)((0 + 0));
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            /* 0x647EC  lw        $ra, 0x0010($sp)  */
            c.RA = mem.ReadU32(c.SP + (uint)16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            /* 0x647F0  jr        $ra  */
            /* return */
            /* 0x647F4  addiu     $sp, $sp, 0x0018  */
            uint __tmp_sp_c35 = c.SP;
            c.SP = (uint)(int)(c.SP + (int)(short)24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __tmp_sp_c35);
        }

        /// <summary>
        /// Guest: function _padCmdParaMode
        /// ROM: 0x647F8
        /// VRAM: 0x800647F8
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _padCmdParaMode_spyro(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            /* 0x647F8  addiu     $v0, $zero, 0x0043  */
            c.V0 = (uint)(int)((0 + (int)(short)67));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            /* 0x647FC  sb        $v0, 0x0036($a0)  */
            mem.WriteU8(c.A0 + (uint)54, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 54u, c.V0);
            /* 0x64800  addiu     $v0, $a0, 0x0024  */
            uint __tmp_v0_50e = c.A0;
            c.V0 = (uint)(int)(c.A0 + (int)(short)36);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)36, c.V0, __tmp_v0_50e);
            /* 0x64804  sw        $v0, 0x002C($a0)  */
            mem.WriteU32(c.A0 + (uint)44, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 44u, c.V0);
            /* 0x64808  addiu     $v0, $zero, 0x0001  */
            c.V0 = (uint)(int)((0 + (int)(short)1));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            /* 0x6480C  sb        $a1, 0x0024($a0)  */
            mem.WriteU8(c.A0 + (uint)36, (byte)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 36u, c.A1);
            /* 0x64810  jr        $ra  */
            /* return */
            /* 0x64814  sb        $v0, 0x0035($a0)  */
            mem.WriteU8(c.A0 + (uint)53, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 53u, c.V0);
        }

        /// <summary>
        /// Guest: function func_8006482C
        /// ROM: 0x6482C
        /// VRAM: 0x8006482C
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006482C(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            /* 0x6482C  addiu     $v0, $zero, 0x0045  */
            c.V0 = (uint)(int)((0 + (int)(short)69));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            /* 0x64830  sb        $v0, 0x0036($a0)  */
            mem.WriteU8(c.A0 + (uint)54, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 54u, c.V0);
            /* 0x64834  sw        $zero, 0x002C($a0)  */
            mem.WriteU32(c.A0 + (uint)44, (uint)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 44u, 0u);
            /* 0x64838  jr        $ra  */
            /* return */
            /* 0x6483C  sb        $zero, 0x0035($a0)  */
            mem.WriteU8(c.A0 + (uint)53, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 53u, 0u);
        }

        /// <summary>
        /// Guest: function func_80064840
        /// ROM: 0x64840
        /// VRAM: 0x80064840
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80064840(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            /* 0x64840  addiu     $v0, $zero, 0x004C  */
            c.V0 = (uint)(int)((0 + (int)(short)76));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            /* 0x64844  sb        $v0, 0x0036($a0)  */
            mem.WriteU8(c.A0 + (uint)54, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 54u, c.V0);
            /* 0x64848  addiu     $v0, $a0, 0x0024  */
            uint __tmp_v0_50e = c.A0;
            c.V0 = (uint)(int)(c.A0 + (int)(short)36);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)36, c.V0, __tmp_v0_50e);
            /* 0x6484C  sw        $v0, 0x002C($a0)  */
            mem.WriteU32(c.A0 + (uint)44, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 44u, c.V0);
            /* 0x64850  addiu     $v0, $zero, 0x0001  */
            c.V0 = (uint)(int)((0 + (int)(short)1));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            /* 0x64854  sb        $a1, 0x0024($a0)  */
            mem.WriteU8(c.A0 + (uint)36, (byte)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 36u, c.A1);
            /* 0x64858  jr        $ra  */
            /* return */
            /* 0x6485C  sb        $v0, 0x0035($a0)  */
            mem.WriteU8(c.A0 + (uint)53, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 53u, c.V0);
        }

        /// <summary>
        /// Guest: function func_80064860
        /// ROM: 0x64860
        /// VRAM: 0x80064860
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80064860(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            /* 0x64860  addiu     $v0, $zero, 0x0046  */
            c.V0 = (uint)(int)((0 + (int)(short)70));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            /* 0x64864  sb        $v0, 0x0036($a0)  */
            mem.WriteU8(c.A0 + (uint)54, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 54u, c.V0);
            /* 0x64868  addiu     $v0, $a0, 0x0024  */
            uint __tmp_v0_50e = c.A0;
            c.V0 = (uint)(int)(c.A0 + (int)(short)36);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)36, c.V0, __tmp_v0_50e);
            /* 0x6486C  sw        $v0, 0x002C($a0)  */
            mem.WriteU32(c.A0 + (uint)44, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 44u, c.V0);
            /* 0x64870  addiu     $v0, $zero, 0x0001  */
            c.V0 = (uint)(int)((0 + (int)(short)1));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            /* 0x64874  sb        $a1, 0x0024($a0)  */
            mem.WriteU8(c.A0 + (uint)36, (byte)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 36u, c.A1);
            /* 0x64878  jr        $ra  */
            /* return */
            /* 0x6487C  sb        $v0, 0x0035($a0)  */
            mem.WriteU8(c.A0 + (uint)53, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 53u, c.V0);
        }

        /// <summary>
        /// Guest: function func_80064880
        /// ROM: 0x64880
        /// VRAM: 0x80064880
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80064880(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            /* 0x64880  addiu     $v0, $zero, 0x0047  */
            c.V0 = (uint)(int)((0 + (int)(short)71));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            /* 0x64884  sb        $v0, 0x0036($a0)  */
            mem.WriteU8(c.A0 + (uint)54, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 54u, c.V0);
            /* 0x64888  addiu     $v0, $a0, 0x0024  */
            uint __tmp_v0_50e = c.A0;
            c.V0 = (uint)(int)(c.A0 + (int)(short)36);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)36, c.V0, __tmp_v0_50e);
            /* 0x6488C  sw        $v0, 0x002C($a0)  */
            mem.WriteU32(c.A0 + (uint)44, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 44u, c.V0);
            /* 0x64890  addiu     $v0, $zero, 0x0001  */
            c.V0 = (uint)(int)((0 + (int)(short)1));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            /* 0x64894  sb        $a1, 0x0024($a0)  */
            mem.WriteU8(c.A0 + (uint)36, (byte)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 36u, c.A1);
            /* 0x64898  jr        $ra  */
            /* return */
            /* 0x6489C  sb        $v0, 0x0035($a0)  */
            mem.WriteU8(c.A0 + (uint)53, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 53u, c.V0);
        }

        /// <summary>
        /// Guest: function func_800648A0
        /// ROM: 0x648A0
        /// VRAM: 0x800648A0
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800648A0(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            /* 0x648A0  addiu     $v0, $zero, 0x004B  */
            c.V0 = (uint)(int)((0 + (int)(short)75));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            /* 0x648A4  sb        $v0, 0x0036($a0)  */
            mem.WriteU8(c.A0 + (uint)54, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 54u, c.V0);
            /* 0x648A8  sw        $zero, 0x002C($a0)  */
            mem.WriteU32(c.A0 + (uint)44, (uint)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 44u, 0u);
            /* 0x648AC  jr        $ra  */
            /* return */
            /* 0x648B0  sb        $zero, 0x0035($a0)  */
            mem.WriteU8(c.A0 + (uint)53, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 53u, 0u);
        }

        /// <summary>
        /// Guest: function func_800648C0
        /// ROM: 0x648C0
        /// VRAM: 0x800648C0
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800648C0(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            /* 0x648C0  addiu     $sp, $sp, -0x18  */
            uint __tmp_sp_84d = c.SP;
            c.SP = (uint)(int)(c.SP + (int)(short)-24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, __tmp_sp_84d);
            /* 0x648C4  sw        $s0, 0x0010($sp)  */
            mem.WriteU32(c.SP + (uint)16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            /* 0x648C8  lui       $v0, 0x8008  */
            c.V0 = (uint)(ushort)32776 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            /* 0x648CC  lw        $v0, -0x102C($v0)  */
            c.V0 = mem.ReadU32(c.V0 - (uint)4140);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4140u, c.V0);
            /* 0x648D0  sw        $ra, 0x0014($sp)  */
            mem.WriteU32(c.SP + (uint)20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            /* 0x648D4  move      $s0, $a0  */
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            /* 0x648D8  jalr      $v0  */
            // Layer 2 Fallback: Delegate indirect call to standard Call dispatcher
            c.RA = 2147895516u;// 0x800648DC;
            Dispatcher.Call(c, m, c.V0);
            /* 0x648D8  move      $a0, $s0  */
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            /* 0x648DC  lui       $at, 0x8008  */
            c.At = (uint)(ushort)32776 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            /* 0x648E0  sw        $v0, -0x0FC4($at)  */
            mem.WriteU32(c.At - (uint)4036, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 4036u, c.V0);
            /* 0x648E4  addiu     $a1, $zero, -0x0002  */
            c.A1 = unchecked((uint)(int)((0 + (int)(short)-2)));
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            /* 0x648E8  jal       _padSioRW  */
            c.RA = 2147895536u;// 0x800648F0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _padSioRW(c, m);
            /* 0x648EC  lw        $ra, 0x0014($sp)  */
            c.RA = mem.ReadU32(c.SP + (uint)20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            /* 0x648F0  lw        $s0, 0x0010($sp)  */
            c.S0 = mem.ReadU32(c.SP + (uint)16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            /* 0x648F4  jr        $ra  */
            /* return */
            /* 0x648F8  addiu     $sp, $sp, 0x0018  */
            uint __tmp_sp_56e = c.SP;
            c.SP = (uint)(int)(c.SP + (int)(short)24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __tmp_sp_56e);
        }
    }
}
