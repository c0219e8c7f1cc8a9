using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
	/// <summary>
	/// Entered mid-stream: writes $ra into the record at $v1+0x68, loads $t8 in the jal delay slot,
	/// then falls through into the code at 0x8003F308 once func_8003F6D4 returns.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static unsafe void func_8003F2FC(CpuContext c, IMemory m)
	{
		var _PS = (PSMemory)m;
		// 0x8003F2FC: sw       $ra, 0x68($v1)
		_PS.WriteU32(c.V1 + 0x68U, c.RA);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(31, c.V1 + 0x68U, c.RA);
		}
		// 0x8003F300: jal      $8003F6D4
		// 0x8003F304: lw       $t8, 0x28($sp)
		c.T8 = _PS.ReadU32(c.SP + 0x28U);
		// The delay-slot load runs before the call, so func_8003F6D4 already sees the new $t8.
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(24, c.SP + 0x28U, c.T8);
		}
		c.RA = 0x8003F308U;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(31, c.RA);
		}
		// After the call returns, execution continues at the return address just set, which
		// func_8003F308 implements.
		func_8003F6D4(c, m);
		func_8003F308(c, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static unsafe void func_8003F308(CpuContext c, IMemory m)
	{
		var _PS = (PSMemory)m;
		// 0x8003F308: lw       $t9, 0xA8($gp)
		c.T9 = _PS.ReadU32(c.GP + 0xA8U);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(25, c.GP + 0xA8U, c.T9);
		}
		// 0x8003F30C: jal      $8003F754
		c.RA = 0x8003F310U;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(31, c.RA);
		}
		func_8003F754(c, m);
		// 0x8003F310: lw       $s3, 0x2C($sp)
		c.S3 = _PS.ReadU32(c.SP + 0x2CU);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(19, c.SP + 0x2CU, c.S3);
		}
		// 0x8003F314: jalr     $t8
		c.RA = 0x8003F318U;
		Dispatcher.Call(c, m, c.T8);
		// Reached only when the indirect call leaves $t8 nonzero; that path hands off to
		// 0x8003CE60 instead of continuing here.
		if (c.T8 != 0x0U)
		{
			func_8003CE60(c, m);
			return;
		}
		// 0x8003F31C: lui      $s7, 0x8003
		c.S7 = 0x80030000U;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lui(23, c.S7);
		}
		// 0x8003F320: jal      $8003F63C
		// 0x8003F324: ori      $s7, $s7, 0xE0FC
		// The delay-slot ori runs before the call, so func_8003F63C already sees $s7 as 0x8003E0FC.
		var _old_0x8003F324 = c.S7;
		c.S7 |= 0xE0FCU;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Ori(23, 23, (ushort)0xE0FC, c.S7, _old_0x8003F324);
		}
		c.RA = 0x8003F328U;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(31, c.RA);
		}
		func_8003F63C(c, m);
		// 0x8003F328: b        $8003CC88
		// 0x8003F32C: nop
		func_8003CC88(c, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static unsafe void func_8003F330(CpuContext c, IMemory m)
	{
		var _PS = (PSMemory)m;
		// 0x8003F330: lw       $t9, 0xA8($gp)
		c.T9 = _PS.ReadU32(c.GP + 0xA8U);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(25, c.GP + 0xA8U, c.T9);
		}
		// 0x8003F334: jal      $8003F754
		c.RA = 0x8003F338U;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(31, c.RA);
		}
		func_8003F754(c, m);
		// 0x8003F338: lw       $s3, 0x2C($sp)
		c.S3 = _PS.ReadU32(c.SP + 0x2CU);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(19, c.SP + 0x2CU, c.S3);
		}
		// 0x8003F33C: jalr     $t8
		c.RA = 0x8003F340U;
		// $t8 here is whatever the caller left in it; this entry does not load it before the
		// indirect call.
		Dispatcher.Call(c, m, c.T8);
		if (c.T8 != 0x0U)
		{
			func_8003CE60(c, m);
			return;
		}
		// 0x8003F344: lui      $s7, 0x8003
		c.S7 = 0x80030000U;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lui(23, c.S7);
		}
		// 0x8003F348: jal      $8003F63C
		// 0x8003F34C: ori      $s7, $s7, 0xE0FC
		// As at 0x8003F324, the delay-slot ori runs before the call.
		var _old_0x8003F34C = c.S7;
		c.S7 |= 0xE0FCU;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Ori(23, 23, (ushort)0xE0FC, c.S7, _old_0x8003F34C);
		}
		c.RA = 0x8003F350U;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(31, c.RA);
		}
		func_8003F63C(c, m);
		// 0x8003F350: b        $8003F354
		// 0x8003F354: nop
		func_8003F354(c, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static unsafe void func_8003F354(CpuContext c, IMemory m)
	{
		var _PS = (PSMemory)m;
		// 0x8003F354: lw       $t8, 0x138($v1)
		c.T8 = _PS.ReadU32(c.V1 + 0x138U);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(24, c.V1 + 0x138U, c.T8);
		}
		// 0x8003F358: lui      $a0, 0x1FE0
		c.A0 = 0x1FE00000U;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lui(4, c.A0);
		}
		// 0x8003F35C: subu     $t8, $t8, $a0
		var _old_0x8003F35C = c.T8;
		// Both operands are captured first so the tracker gets the exact inputs. For example,
		// 0x1FE00010 minus 0x1FE00000 gives 0x10, which is not negative.
		var _old2_0x8003F35C = c.A0;
		c.T8 = _old_0x8003F35C - _old2_0x8003F35C;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sub(24, 24, 4, c.T8, _old_0x8003F35C, _old2_0x8003F35C);
		}
		// 0x8003F360: bltz     $t8, $8003EC88
		// 0x8003F364: nop
		if ((int)c.T8 < 0)
		{
			// A negative difference, as a signed 32-bit value, means the value at $v1+0x138 is
			// below 0x1FE00000; that case goes to 0x8003EC88.
			func_8003EC88(c, m);
			return;
		}
		// 0x8003F368: lui      $t8, 0x8004
		c.T8 = 0x80040000U;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lui(24, c.T8);
		}
		// 0x8003F36C: b        $8003CC88
		// 0x8003F370: nop
		func_8003CC88(c, m);
	}

	/// <summary>
	/// Stores two built addresses into the record at $v1: 0x800409E4 at +0x134 and 0x8004081C at
	/// +0x130. It then saves $ra and runs two helpers before copying +0xF4 to +0xF0 and +0xF8.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static unsafe void func_8003F36C(CpuContext c, IMemory m)
	{
		var _PS = (PSMemory)m;
		// 0x8003F36C: lui      $t8, 0x8004
		c.T8 = 0x80040000U;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lui(24, c.T8);
		}
		// 0x8003F370: addiu    $t8, $t8, 0x9E4
		var _old_0x8003F370 = c.T8;
		// The addiu immediate is sign-extended, but 0x9E4 is positive, so the sum is just
		// 0x80040000 + 0x9E4 = 0x800409E4.
		c.T8 += 0x9E4U;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(24, 24, (short)0x9E4, c.T8, _old_0x8003F370);
		}
		// 0x8003F374: sw       $t8, 0x134($v1)
		_PS.WriteU32(c.V1 + 0x134U, c.T8);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(24, c.V1 + 0x134U, c.T8);
		}
		// 0x8003F378: lui      $t8, 0x8004
		c.T8 = 0x80040000U;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lui(24, c.T8);
		}
		// 0x8003F37C: addiu    $t8, $t8, 0x81C
		var _old_0x8003F37C = c.T8;
		// 0x80040000 + 0x81C = 0x8004081C.
		c.T8 += 0x81CU;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(24, 24, (short)0x81C, c.T8, _old_0x8003F37C);
		}
		// 0x8003F380: sw       $t8, 0x130($v1)
		_PS.WriteU32(c.V1 + 0x130U, c.T8);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(24, c.V1 + 0x130U, c.T8);
		}
		// 0x8003F384: sw       $ra, 0x68($v1)
		_PS.WriteU32(c.V1 + 0x68U, c.RA);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(31, c.V1 + 0x68U, c.RA);
		}
		// 0x8003F388: lw       $t8, 0x14($sp)
		c.T8 = _PS.ReadU32(c.SP + 0x14U);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(24, c.SP + 0x14U, c.T8);
		}
		// 0x8003F38C: jal      $8003F780
		c.RA = 0x8003F390U;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(31, c.RA);
		}
		func_8003F780(c, m);
		// 0x8003F390: lw       $t8, 0x28($sp)
		c.T8 = _PS.ReadU32(c.SP + 0x28U);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(24, c.SP + 0x28U, c.T8);
		}
		// 0x8003F394: jal      $8003F6AC
		c.RA = 0x8003F398U;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(31, c.RA);
		}
		func_8003F6AC(c, m);
		// 0x8003F398: lw       $a0, 0xF4($v1)
		c.A0 = _PS.ReadU32(c.V1 + 0xF4U);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(4, c.V1 + 0xF4U, c.A0);
		}
		// 0x8003F39C: mflo     $t9
		c.T9 = c.LO;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Mflo(25, c.T9, c.LO);
		}
		// 0x8003F3A0: sw       $a0, 0xF0($v1)
		_PS.WriteU32(c.V1 + 0xF0U, c.A0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(4, c.V1 + 0xF0U, c.A0);
		}
		// 0x8003F3A4: b        $8003D71C
		// 0x8003F3A8: sw       $a0, 0xF8($v1)
		_PS.WriteU32(c.V1 + 0xF8U, c.A0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(4, c.V1 + 0xF8U, c.A0);
		}
		func_8003D71C(c, m);
	}

	/// <summary>
	/// Same tail as func_8003F36C, but it starts after the +0x134 store, so that field keeps its
	/// previous value.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static unsafe void func_8003F378(CpuContext c, IMemory m)
	{
		var _PS = (PSMemory)m;
		// 0x8003F378: lui      $t8, 0x8004
		c.T8 = 0x80040000U;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lui(24, c.T8);
		}
		// 0x8003F37C: addiu    $t8, $t8, 0x81C
		var _old_0x8003F37C = c.T8;
		c.T8 += 0x81CU;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(24, 24, (short)0x81C, c.T8, _old_0x8003F37C);
		}
		// 0x8003F380: sw       $t8, 0x130($v1)
		_PS.WriteU32(c.V1 + 0x130U, c.T8);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(24, c.V1 + 0x130U, c.T8);
		}
		// 0x8003F384: sw       $ra, 0x68($v1)
		_PS.WriteU32(c.V1 + 0x68U, c.RA);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(31, c.V1 + 0x68U, c.RA);
		}
		// 0x8003F388: lw       $t8, 0x14($sp)
		c.T8 = _PS.ReadU32(c.SP + 0x14U);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(24, c.SP + 0x14U, c.T8);
		}
		// 0x8003F38C: jal      $8003F780
		c.RA = 0x8003F390U;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(31, c.RA);
		}
		func_8003F780(c, m);
		// 0x8003F390: lw       $t8, 0x28($sp)
		c.T8 = _PS.ReadU32(c.SP + 0x28U);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(24, c.SP + 0x28U, c.T8);
		}
		// 0x8003F394: jal      $8003F6AC
		c.RA = 0x8003F398U;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(31, c.RA);
		}
		func_8003F6AC(c, m);
		// 0x8003F398: lw       $a0, 0xF4($v1)
		c.A0 = _PS.ReadU32(c.V1 + 0xF4U);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(4, c.V1 + 0xF4U, c.A0);
		}
		// 0x8003F39C: mflo     $t9
		c.T9 = c.LO;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Mflo(25, c.T9, c.LO);
		}
		// 0x8003F3A0: sw       $a0, 0xF0($v1)
		_PS.WriteU32(c.V1 + 0xF0U, c.A0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(4, c.V1 + 0xF0U, c.A0);
		}
		// 0x8003F3A4: b        $8003D71C
		// 0x8003F3A8: sw       $a0, 0xF8($v1)
		_PS.WriteU32(c.V1 + 0xF8U, c.A0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(4, c.V1 + 0xF8U, c.A0);
		}
		func_8003D71C(c, m);
	}
}
