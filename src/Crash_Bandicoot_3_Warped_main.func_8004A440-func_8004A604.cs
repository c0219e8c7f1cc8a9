using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
	static public unsafe partial class Crash_Bandicoot_3_Warped_main
	{
		#region dynamic

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8004A440(CpuContext c, IMemory m)
		{
			// func_8004A440(PLAYER *a0)
			var mem = m as PSMemory;

			// lbu         $v1, 0x46($a0)
			c.V1 = mem.ReadU8(c.A0 + 70u);
			// The byte read from memory carries no tracked precision, so tracking for V1 is
			// dropped.
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);

			// addiu       $v0, $zero, 0x2
			c.V0 = (uint)c.Zero + 2u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

			// beq         $v1, $v0, L_8004A4C4
			if (c.V1 == c.V0)
			{
				// addiu       $v0, $zero, 0x3
				c.V0 = (uint)c.Zero + 3u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

				// addiu       $v0, $zero, 0x44
				c.V0 = (uint)c.Zero + 68u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

				// sb          $v0, 0x36($a0)
				mem.WriteU8(c.A0 + 54u, (byte)c.V0);
				// Byte stores invalidate the tracked memory word rather than recording a value,
				// because a partial write breaks any tracked precision there.
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 54u, c.V0);

				// addiu       $v0, $a0, 0x51
				uint oldA0 = c.A0;
				c.V0 = (uint)(c.A0 + 81u);
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)81, c.V0, oldA0);

				// sw          $v0, 0x2c($a0)
				mem.WriteU32(c.A0 + 44u, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 44u, c.V0);

				// j           L_8004A4DC
				// _sb         $v1, 0x35($a0)
				mem.WriteU8(c.A0 + 53u, (byte)c.V1);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 53u, c.V1);
				return;
			}

			// addiu       $v0, $zero, 0x3
			c.V0 = (uint)c.Zero + 3u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

			// beq         $v1, $v0, L_8004A4AC
			if (c.V1 != c.V0)
			{
				// addiu       $v0, $zero, 0x4d
				c.V0 = (uint)c.Zero + 77u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				return;
			}

			// addiu       $v0, $zero, 0x4d
			c.V0 = (uint)c.Zero + 77u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

			// sb          $v0, 0x36($a0)
			mem.WriteU8(c.A0 + 54u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 54u, c.V0);

			// addiu       $v0, $a0, 0x5d
			uint prevA0 = c.A0;
			c.V0 = (uint)(c.A0 + 93u);
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)93, c.V0, prevA0);

			// sw          $v0, 0x2c($a0)
			mem.WriteU32(c.A0 + 44u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 44u, c.V0);

			// addiu       $v0, $zero, 0x6
			c.V0 = (uint)c.Zero + 6u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

			// sb          $v0, 0x35($a0)
			mem.WriteU8(c.A0 + 53u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 53u, c.V0);
			return;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8004A494(CpuContext c, IMemory m)
		{
			// func_8004A494(PLAYER *a0)
			var mem = m as PSMemory;

			// addiu       $sp, $sp, -0x18
			uint prevSp = c.SP;
			// The 24-byte frame follows the caller-allocated argument area convention; the saved
			// registers sit at offsets 16 and 20, above the 16-byte argument area.
			c.SP = c.SP + unchecked((uint)-24);
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, prevSp);

			// sw          $s0, 0x10($sp)
			mem.WriteU32(c.SP + 16u, c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);

			// add         $s0, $a0, $zero
			c.S0 = c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);

			// sw          $ra, 0x14($sp)
			mem.WriteU32(c.SP + 20u, c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);

			// lbu         $v0, 0x53($s0)
			c.V0 = mem.ReadU8(c.S0 + 83u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

			// nop

			// beq         $v0, $zero, L_8004A4F8
			if (c.V0 == 0u)
			{
				// addiu       $v0, $zero, 0x2
				c.V0 = (uint)c.Zero + 2u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

				// lui         $v0, 0x8007
				c.V0 = 2147942400u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

				// lw          $v0, -0x2e58($v0)
				c.V0 = mem.ReadU32(c.V0 - 11832u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11832u, c.V0);

				// add         $a0, $s0, $zero
				c.A0 = c.S0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);

				// jalr        $v0
				c.RA = 2147788008u;
				Dispatcher.Call(c, m, c.V0);

				// sb          $zero, 0x46($s0)
				mem.WriteU8(c.S0 + 70u, (byte)0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 70u, 0u);

				// add         $v0, $zero, $zero
				c.V0 = (uint)c.Zero;
				if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
			}
			else
			{
				// addiu       $v0, $zero, 0x2
				c.V0 = (uint)c.Zero + 2u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

				// lbu         $v1, 0x46($s0)
				c.V1 = mem.ReadU8(c.S0 + 70u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);

				// nop

				// bne         $v1, $v0, L_8004A504
				if (c.V1 != c.V0)
				{
					// addiu       $v0, $zero, 0xfe
					c.V0 = (uint)c.Zero + 254u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

					// sb          $v0, 0x46($s0)
					mem.WriteU8(c.S0 + 70u, (byte)c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 70u, c.V0);

					// add         $v0, $zero, $zero
					c.V0 = (uint)c.Zero;
					if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
				}
				else
				{
					// addiu       $v0, $zero, 0xfe
					c.V0 = (uint)c.Zero + 254u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

					// addiu       $v0, $zero, 0x1
					c.V0 = (uint)c.Zero + 1u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				}
			}

			// lw          $ra, 0x14($sp)
			c.RA = mem.ReadU32(c.SP + 20u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);

			// lw          $s0, 0x10($sp)
			c.S0 = mem.ReadU32(c.SP + 16u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);

			// jr          $ra
			// addiu       $sp, $sp, 0x18
			uint frameSp = c.SP;
			// The stack pointer is restored last, after both saved registers have been read back
			// from the frame.
			c.SP = c.SP + 24u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, frameSp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void _padCmdParaMode_main(CpuContext c, IMemory m)
		{
			// padCmdParaMode_main(PLAYER *a0 /* $a0 */, int value /* $a1 */)
			var mem = m as PSMemory;

			// addiu       $v0, $zero, 0x43
			c.V0 = (uint)c.Zero + 67u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

			// sb          $v0, 0x36($a0)
			mem.WriteU8(c.A0 + 54u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 54u, c.V0);

			// addiu       $v0, $a0, 0x24
			uint prevA0 = c.A0;
			c.V0 = (uint)(c.A0 + 36u);
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)36, c.V0, prevA0);

			// sw          $v0, 0x2c($a0)
			mem.WriteU32(c.A0 + 44u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 44u, c.V0);

			// addiu       $v0, $zero, 0x1
			c.V0 = (uint)c.Zero + 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

			// sb          $a1, 0x24($a0)
			mem.WriteU8(c.A0 + 36u, (byte)c.A1);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 36u, c.A1);

			// sb          $v0, 0x35($a0)
			mem.WriteU8(c.A0 + 53u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 53u, c.V0);

			return;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8004A520(CpuContext c, IMemory m)
		{
			// func_8004A520(PLAYER *a0 /* $a0 */)
			var mem = m as PSMemory;

			// addiu       $v0, $zero, 0x45
			c.V0 = (uint)c.Zero + 69u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

			// sb          $v0, 0x36($a0)
			mem.WriteU8(c.A0 + 54u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 54u, c.V0);

			// sw          $zero, 0x2c($a0)
			mem.WriteU32(c.A0 + 44u, c.Zero);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 44u, 0u);

			// sb          $zero, 0x35($a0)
			mem.WriteU8(c.A0 + 53u, (byte)c.Zero);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 53u, 0u);

			return;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8004A534(CpuContext c, IMemory m)
		{
			// func_8004A534(PLAYER *a0 /* $a0 */, int value /* $a1 */)
			var mem = m as PSMemory;

			// addiu       $v0, $zero, 0x4c
			c.V0 = (uint)c.Zero + 76u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

			// sb          $v0, 0x36($a0)
			mem.WriteU8(c.A0 + 54u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 54u, c.V0);

			// addiu       $v0, $a0, 0x24
			uint prevA0 = c.A0;
			c.V0 = (uint)(c.A0 + 36u);
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)36, c.V0, prevA0);

			// sw          $v0, 0x2c($a0)
			mem.WriteU32(c.A0 + 44u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 44u, c.V0);

			// addiu       $v0, $zero, 0x1
			c.V0 = (uint)c.Zero + 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

			// sb          $a1, 0x24($a0)
			mem.WriteU8(c.A0 + 36u, (byte)c.A1);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 36u, c.A1);

			// sb          $v0, 0x35($a0)
			mem.WriteU8(c.A0 + 53u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 53u, c.V0);

			return;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8004A554(CpuContext c, IMemory m)
		{
			// func_8004A554(PLAYER *a0 /* $a0 */, int value /* $a1 */)
			var mem = m as PSMemory;

			// addiu       $v0, $zero, 0x46
			c.V0 = (uint)c.Zero + 70u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

			// sb          $v0, 0x36($a0)
			mem.WriteU8(c.A0 + 54u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 54u, c.V0);

			// addiu       $v0, $a0, 0x24
			uint prevA0 = c.A0;
			c.V0 = (uint)(c.A0 + 36u);
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)36, c.V0, prevA0);

			// sw          $v0, 0x2c($a0)
			mem.WriteU32(c.A0 + 44u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 44u, c.V0);

			// addiu       $v0, $zero, 0x1
			c.V0 = (uint)c.Zero + 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

			// sb          $a1, 0x24($a0)
			mem.WriteU8(c.A0 + 36u, (byte)c.A1);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 36u, c.A1);

			// sb          $v0, 0x35($a0)
			mem.WriteU8(c.A0 + 53u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 53u, c.V0);

			return;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8004A574(CpuContext c, IMemory m)
		{
			// func_8004A574(PLAYER *a0 /* $a0 */, int value /* $a1 */)
			var mem = m as PSMemory;

			// addiu       $v0, $zero, 0x47
			c.V0 = (uint)c.Zero + 71u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

			// sb          $v0, 0x36($a0)
			mem.WriteU8(c.A0 + 54u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 54u, c.V0);

			// addiu       $v0, $a0, 0x24
			uint prevA0 = c.A0;
			c.V0 = (uint)(c.A0 + 36u);
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)36, c.V0, prevA0);

			// sw          $v0, 0x2c($a0)
			mem.WriteU32(c.A0 + 44u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 44u, c.V0);

			// addiu       $v0, $zero, 0x1
			c.V0 = (uint)c.Zero + 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

			// sb          $a1, 0x24($a0)
			mem.WriteU8(c.A0 + 36u, (byte)c.A1);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 36u, c.A1);

			// sb          $v0, 0x35($a0)
			mem.WriteU8(c.A0 + 53u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 53u, c.V0);

			return;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8004A594(CpuContext c, IMemory m)
		{
			// func_8004A594(PLAYER *a0 /* $a0 */)
			var mem = m as PSMemory;

			// addiu       $v0, $zero, 0x4b
			c.V0 = (uint)c.Zero + 75u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

			// sb          $v0, 0x36($a0)
			mem.WriteU8(c.A0 + 54u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 54u, c.V0);

			// sw          $zero, 0x2c($a0)
			mem.WriteU32(c.A0 + 44u, c.Zero);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 44u, 0u);

			// sb          $zero, 0x35($a0)
			mem.WriteU8(c.A0 + 53u, (byte)c.Zero);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 53u, 0u);

			return;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8004A5A8(CpuContext c, IMemory m)
		{
			// func_8004A5A8(PLAYER *a0 /* $a0 */)
			var mem = m as PSMemory;

			// addiu       $sp, $sp, -0x18
			uint prevSp = c.SP;
			c.SP = c.SP + unchecked((uint)-24);
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, prevSp);

			// sw          $ra, 0x10($sp)
			mem.WriteU32(c.SP + 16u, c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);

			// addiu       $a0, $zero, -0x2
			c.A0 = (uint)c.Zero + unchecked((uint)-2);
			// This always passes -2 to func_80049978, whatever the record holds.
			if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);

			// jal         L_80049978
			// Call the original function.
			c.RA = 2147788216u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80049978(c, m);

			// lw          $ra, 0x10($sp)
			c.RA = mem.ReadU32(c.SP + 16u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);

			// nop

			// jr          $ra
			// addiu       $sp, $sp, 0x18
			uint frameSp = c.SP;
			c.SP = c.SP + 24u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, frameSp);
			return;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8004A5C8(CpuContext c, IMemory m)
		{
			// func_8004A5C8(PLAYER *a0 /* $a0 */)
			var mem = m as PSMemory;

			// addiu       $sp, $sp, -0x18
			uint prevSp = c.SP;
			c.SP = c.SP + unchecked((uint)-24);
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, prevSp);

			// sw          $ra, 0x10($sp)
			mem.WriteU32(c.SP + 16u, c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);

			// lbu         $v0, 0x36($a0)
			c.V0 = mem.ReadU8(c.A0 + 54u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

			// nop

			// beq         $v0, $zero, L_8004A5F0
			if (c.V0 != 0u)
			{
				// lbu         $a0, 0x36($a0)
				c.A0 = (uint)mem.ReadU8(c.A0 + 54u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
			}
			else
			{

				// j           L_8004A5F4
				// addiu       $a0, $zero, 0x42
				c.A0 = (uint)c.Zero + 66u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
			}

			// jal         L_80049978
			// Call the original function.
			c.RA = 2147788276u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80049978(c, m);

			// lw          $ra, 0x10($sp)
			c.RA = mem.ReadU32(c.SP + 16u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);

			// nop

			// jr          $ra
			// addiu       $sp, $sp, 0x18
			uint frameSp = c.SP;
			c.SP = c.SP + 24u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, frameSp);
			return;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8004A604(CpuContext c, IMemory m)
		{
			// func_8004A604(PLAYER *a0 /* $a0 */)
			var mem = m as PSMemory;

			// addiu       $sp, $sp, -0x18
			uint prevSp = c.SP;
			c.SP = c.SP + unchecked((uint)-24);
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, prevSp);

			// sw          $ra, 0x10($sp)
			mem.WriteU32(c.SP + 16u, c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);

			// lbu         $v0, 0x36($a0)
			c.V0 = mem.ReadU8(c.A0 + 54u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

			// nop

			// beq         $v0, $zero, L_8004A620
			if (c.V0 != 0u)
			{
				// add         $a0, $zero, $zero
				c.A0 = (uint)c.Zero;
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
			}
			else
			{
				// add         $a0, $zero, $zero
				c.A0 = (uint)c.Zero;
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);

				// lui         $a0, 0x8008
				c.A0 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);

				// lw          $a0, -0x1df8($a0)
				c.A0 = mem.ReadU32(c.A0 - 7672u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 7672u, c.A0);
			}

			// jal         L_80049978
			// Call the original function.
			c.RA = 2147788332u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80049978(c, m);

			// nop

			// bgez        $v0, L_8004A648
			if ((int)c.V0 >= 0)
			{
				// andi        $v0, $v0, 0xf
				uint prevV0 = c.V0;
				// Only the low four bits of a non-negative result are kept and then doubled, so
				// the stored value is an even number from 0 to 30; for example a result of 0x13
				// becomes 3, then 6.
				c.V0 = c.V0 & 15u;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)15, c.V0, prevV0);

				// sll         $v0, $v0, 1
				uint maskedV0 = c.V0;
				c.V0 = c.V0 << 1;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, maskedV0);

				// sw          $v0, -0x1dd8($1)
				c.At = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
				mem.WriteU32(c.At - 7640u, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7640u, c.V0);

				// bne         $v0, $zero, L_8004A64C
				if (c.V0 != 0u)
				{
					// add         $v0, $zero, $zero
					c.V0 = (uint)c.Zero;
					if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
				}
				else
				{
					// add         $v0, $zero, $zero
					c.V0 = (uint)c.Zero;
					if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);

					// addiu       $v0, $zero, 0x20
					c.V0 = (uint)c.Zero + 32u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

					// sw          $v0, -0x1dd8($1)
					c.At = 2147876864u;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
					mem.WriteU32(c.At - 7640u, c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7640u, c.V0);

					// add         $v0, $zero, $zero
					c.V0 = (uint)c.Zero;
					if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
				}
			}

			// lw          $ra, 0x10($sp)
			c.RA = mem.ReadU32(c.SP + 16u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);

			// nop

			// jr          $ra
			// addiu       $sp, $sp, 0x18
			uint frameSp = c.SP;
			c.SP = c.SP + 24u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, frameSp);
			return;
		}

		#endregion
	}
}
