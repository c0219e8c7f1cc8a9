using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static System.Math;

namespace Recompiled
{
	public static partial class Crash_Bandicoot_3_Warped_spyro
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8004F6D0(CpuContext c, IMemory m)
		{
			var mem = (PSMemory)m;
			// lui        $at, 0x8002
			c.At = 2147942400;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
			// addiu      $at, $at, -0x94c
			var _v0_5 = c.At;
			c.At = c.At-2380;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, -2380, c.At, _v0_5); }
			// lw         $v0, 0x0($at)
			c.V0 = mem.ReadU32(c.At);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.At, c.V0); }
			// addiu      $v0, $v0, 0x1
			var _s2_12 = c.V0;
			c.V0 = c.V0+1;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, _s2_12); }
			// sw         $v0, 0x0($at)
			mem.WriteU32(c.At, c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At, c.V0); }
			// lui        $at, 0x8002
			c.At = 2147942400;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
			// addiu      $at, $at, -0x8b0
			var _v1_89 = c.At;
			c.At = c.At-2224;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, -2224, c.At, _v1_89); }
			// lw         $v0, 0x0($at)
			c.V0 = mem.ReadU32(c.At);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.At, c.V0); }
			// li         $v1, -0x1
			c.V1 = 4294967295U;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
			// lb         $a0, 0x48($v0)
			c.A0 = unchecked((uint)(sbyte)mem.ReadU8(c.V0 + 72U));
			if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
			// sb         $zero, 0x48($v0)
			mem.WriteU8(c.V0 + 72U, 0);
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 72U, 0); }
			// bnel       $a0, $v1, .L8004F75C
			if (c.A0 != c.V1) {
				var _at_0 = c.V0;
				// addiu      $v1, $v0, 0x58
				c.V1 = c.V0+88;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, 88, c.V1, _at_0); }
				// The scan has no upper bound. It relies on a negative marker existing further up,
				// which the end marker guarantees.
				do
				{
					Interrupts.Poll(c, m);
					// lb         $a0, 0x48($v1)
					c.A0 = unchecked((uint)(sbyte)mem.ReadU8(c.V1 + 72U));
					if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
					// bgez       $a0, .L8004F760
					if((int)c.A0 < 0) {
						break;
					}
					var _v1_1 = c.V1;
					// addiu      $v1, $v1, 0x58
					c.V1 = c.V1+88;
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 88, c.V1, _v1_1); }
				} while(true);
				// The +88 and -88 cancel, so the cursor stays on the slot where the scan stopped.
				var _v1_2 = c.V1;
				// addiu      $v1, $v1, 0x58
				c.V1 = c.V1+88;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 88, c.V1, _v1_2); }
				var _v1_3 = c.V1;
				// addiu      $v1, $v1, -0x58
				c.V1 = c.V1-88;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -88, c.V1, _v1_3); }
			}
			else {
				var _v0_25 = c.V0;
				// addiu      $v1, $v0, 0x58
				c.V1 = c.V0+88;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, 88, c.V1, _v0_25); }
				// sb         $a0, 0x48($v1)
				mem.WriteU8(c.V1 + 72U, (byte)c.A0);
				if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 72U, c.A0); }
			}
			// sw         $v1, 0x0($at)
			mem.WriteU32(c.At, c.V1);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.At, c.V1); }
			// lui        $at, 0x8002
			c.At = 2147942400;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
			// addiu      $at, $at, -0x73c
			var _v1_6 = c.At;
			c.At = c.At-1732;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, -1732, c.At, _v1_6); }
			// lw         $v1, 0x0($at)
			c.V1 = mem.ReadU32(c.At);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.At, c.V1); }
			// li         $a0, -0x1
			c.A0 = 4294967295U;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
			// lb         $a1, -0x1($v1)
			c.A1 = unchecked((uint)(sbyte)mem.ReadU8(c.V1 - 1U));
			if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
			// sb         $zero, -0x1($v1)
			mem.WriteU8(c.V1 - 1U, 0);
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 - 1U, 0); }
			// bnel       $a1, $a0, .L8004F7B0
			if (c.A1 != c.A0) {
				var _v1_14 = c.V1;
				// addiu      $a0, $v1, -0x18
				c.A0 = c.V1-24;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 3, -24, c.A0, _v1_14); }
				do
				{
					Interrupts.Poll(c, m);
					// lb         $a1, -0x1($a0)
					c.A1 = unchecked((uint)(sbyte)mem.ReadU8(c.A0 - 1U));
					if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
					// bgez       $a1, .L8004F7B4
					if((int)c.A1 < 0) {
						break;
					}
					var _a0_2 = c.A0;
					// addiu      $a0, $a0, -0x18
					c.A0 = c.A0-24;
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -24, c.A0, _a0_2); }
				} while(true);
				// The -24 and +24 cancel, so the cursor stays on the slot found.
				var _a0_3 = c.A0;
				// addiu      $a0, $a0, -0x18
				c.A0 = c.A0-24;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -24, c.A0, _a0_3); }
				var _a0_4 = c.A0;
				// addiu      $a0, $a0, 0x18
				c.A0 = c.A0+24;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 24, c.A0, _a0_4); }
			}
			else {
				var _v1_15 = c.V1;
				// addiu      $a0, $v1, -0x18
				c.A0 = c.V1-24;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 3, -24, c.A0, _v1_15); }
				// sb         $a1, -0x1($a0)
				mem.WriteU8(c.A0 - 1U, (byte)c.A1);
				if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 - 1U, c.A1); }
			}
			var _v1_16 = c.V1;
			// addiu      $v1, $v1, -0x18
			c.V1 = c.V1-24;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -24, c.V1, _v1_16); }
			// sw         $v1, 0x0($v0)
			mem.WriteU32(c.V0, c.V1);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0, c.V1); }
			// sw         $a0, 0x0($at)
			mem.WriteU32(c.At, c.A0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.At, c.A0); }
			// jr         $ra
			// nop
			return;
		}
		
		/// <summary>
		/// This releases the 88-byte slot passed in A0. It first unlinks the slot from a word list,
		/// then either marks it -3 or returns both it and its partner slot to their tables.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8004F774(CpuContext c, IMemory m)
		{
			var mem = (PSMemory)m;
			// lh         $a1, 0x34($a0)
			c.A1 = unchecked((uint)(short)mem.ReadU16(c.A0 + 52U));
			if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.A0 + 52U, c.A1); }
			// lui        $at, 0x8002
			c.At = 2147942400;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
			// addiu      $at, $at, -0x984
			var _v1_2 = c.At;
			c.At = c.At-2164;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, -2164, c.At, _v1_2); }
			// lw         $at, 0x0($at)
			c.At = mem.ReadU32(c.At);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(1, c.At, c.At); }
			// bltz       $a1, .L8004F7E4
			if((int)c.A1 >= 0) {
				var _a1_1 = c.A1;
				// sll        $a1, $a1, 2
				c.A1 = c.A1 << 2;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 2, c.A1, _a1_1); }
				var _a1_2 = c.A1;
				var _at_13 = c.At;
				// addu       $a1, $a1, $at
				c.A1 = _a1_2+_at_13;
				if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 1, c.A1, _a1_2, _at_13); }
				var _a1_3 = c.A1;
				// addiu      $v0, $a1, -0x4
				c.V0 = c.A1-4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, -4, c.V0, _a1_3); }
				// The scan stops only on an entry equal to A0. The slot must be present at or
				// after that index, or the loop runs past the list.
				do
				{
					Interrupts.Poll(c, m);
					var _v0_7 = c.V0;
					// addiu      $a1, $v0, 0x4
					c.A1 = c.V0+4;
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, 4, c.A1, _v0_7); }
					// lw         $v0, 0x0($a1)
					c.V0 = mem.ReadU32(c.A1);
					if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
				} while(c.V0 != c.A0);
				// lw         $v0, 0x4($a0)
				c.V0 = mem.ReadU32(c.A0 + 4U);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 4U, c.V0); }
				// sw         $v0, 0x0($a1)
				mem.WriteU32(c.A1, c.V0);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1, c.V0); }
			}
			// lui        $at, 0x8002
			c.At = 2147942400;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
			// addiu      $at, $at, -0x758
			var _at_18 = c.At;
			c.At = c.At-1880;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, -1880, c.At, _at_18); }
			// lw         $at, 0x0($at)
			c.At = mem.ReadU32(c.At);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(1, c.At, c.At); }
			var _at_20 = c.At;
			var _a0_32 = c.A0;
			// subu       $at, $at, $a0
			c.At = _at_20-_a0_32;
			if (Pgxp.CpuTracking) { PgxpCpu.Sub(1, 1, 4, c.At, _at_20, _a0_32); }
			// li         $v0, -0x3
			c.V0 = 4294967293U;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
			// Slots below the bound stored at 0x8002 minus 0x758 are marked -3 and skipped. They
			// are not counted as freed and do not return to either table.
			if ((int)c.At > 0) {
				// sb         $v0, 0x48($a0)
				mem.WriteU8(c.A0 + 72U, (byte)c.V0);
				if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 72U, c.V0); }
				return;
			}
			// lui        $at, 0x8002
			c.At = 2147942400;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
			// addiu      $at, $at, -0x94c
			var _v0_11 = c.At;
			c.At = c.At-2380;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, -2380, c.At, _v0_11); }
			// lw         $v0, 0x0($at)
			c.V0 = mem.ReadU32(c.At);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.At, c.V0); }
			var _v0_13 = c.V0;
			// addiu      $v0, $v0, -0x1
			c.V0 = c.V0-1;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, _v0_13); }
			// sw         $v0, 0x0($at)
			mem.WriteU32(c.At, c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At, c.V0); }
			var _a0_38 = c.A0;
			// addiu      $at, $a0, 0x58
			c.At = c.A0+88;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 4, 88, c.At, _a0_38); }
			// lb         $v0, 0x48($at)
			c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.At + 72U));
			if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
			// li         $v1, -0x1
			c.V1 = 4294967295U;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
			var _a0_42 = c.A0;
			// move       $at, $a0
			c.At = c.A0;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 4, 0, c.At, _a0_42); }
			// When the next slot is the end marker, this slot and any free slots directly below it
			// are removed from the table's end instead of being marked -2.
			var nextIsEnd = c.V0 == c.V1;
			// li         $v1, -0x2
			c.V1 = 4294967294U;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
			if (nextIsEnd) {
				var _at_28 = c.At;
				// addiu      $at, $at, -0x58
				c.At = c.At-88;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, -88, c.At, _at_28); }
				// The walk down stops at the first slot whose marker is not -2. One -88 and two
				// +88 then leave At one slot above that slot, where -1 becomes the new end. For
				// example, with used slots up to S and free slots S+88 and S+176 below the freed
				// slot, the end lands at S+88.
				do
				{
					Interrupts.Poll(c, m);
					// lb         $v0, 0x48($at)
					c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.At + 72U));
					if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
					// li         $v1, -0x2
					c.V1 = 4294967294U;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
					if (c.V0 != c.V1) {
						break;
					}
					var _at_29 = c.At;
					// addiu      $at, $at, -0x58
					c.At = c.At-88;
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, -88, c.At, _at_29); }
				} while(true);
				var _at_31 = c.At;
				// addiu      $at, $at, -0x58
				c.At = c.At-88;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, -88, c.At, _at_31); }
				var _at_32 = c.At;
				// addiu      $at, $at, 0x58
				c.At = c.At+88;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, 88, c.At, _at_32); }
				var _at_33 = c.At;
				// addiu      $at, $at, 0x58
				c.At = c.At+88;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, 88, c.At, _at_33); }
				// li         $v1, -0x1
				c.V1 = 4294967295U;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
			}
			// sb         $v1, 0x48($at)
			mem.WriteU8(c.At + 72U, (byte)c.V1);
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 72U, c.V1); }
			// lui        $v0, 0x8002
			c.V0 = 2147942400;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
			// addiu      $v0, $v0, -0x8b0
			var _v0_25 = c.V0;
			c.V0 = c.V0-2224;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -2224, c.V0, _v0_25); }
			// lw         $v1, 0x0($v0)
			c.V1 = mem.ReadU32(c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0, c.V1); }
			var _v1_23 = c.V1;
			var _at_37 = c.At;
			// subu       $v1, $v1, $at
			c.V1 = _v1_23-_at_37;
			if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 1, c.V1, _v1_23, _at_37); }
			// The cursor only moves down, so it always names the lowest free or end slot.
			if ((int)c.V1 >= 0) {
				// sw         $at, 0x0($v0)
				mem.WriteU32(c.V0, c.At);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(1, c.V0, c.At); }
			}
			// lw         $a0, 0x0($a0)
			c.A0 = mem.ReadU32(c.A0);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0, c.A0); }
			// lb         $v0, -0x1($a0)
			c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.A0 - 1U));
			if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
			// li         $v1, -0x1
			c.V1 = 4294967295U;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
			var _a0_56 = c.A0;
			// addiu      $at, $a0, 0x18
			c.At = c.A0+24;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 4, 24, c.At, _a0_56); }
			var prevIsEnd = c.V0 == c.V1;
			// li         $v1, -0x2
			c.V1 = 4294967294U;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
			// The same trimming runs upward in the second table, with -2 and -1 markers, because
			// that table grows downward.
			if (prevIsEnd) {
				var _at_42 = c.At;
				// addiu      $at, $at, 0x18
				c.At = c.At+24;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, 24, c.At, _at_42); }
				do
				{
					Interrupts.Poll(c, m);
					// lb         $v0, -0x1($at)
					c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.At - 1U));
					if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
					// li         $v1, -0x2
					c.V1 = 4294967294U;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
					if (c.V0 != c.V1) {
						break;
					}
					var _at_43 = c.At;
					// addiu      $at, $at, 0x18
					c.At = c.At+24;
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, 24, c.At, _at_43); }
				} while(true);
				var _at_45 = c.At;
				// addiu      $at, $at, 0x18
				c.At = c.At+24;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, 24, c.At, _at_45); }
				var _at_46 = c.At;
				// addiu      $at, $at, -0x18
				c.At = c.At-24;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, -24, c.At, _at_46); }
				var _at_47 = c.At;
				// addiu      $at, $at, -0x18
				c.At = c.At-24;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(1, 1, -24, c.At, _at_47); }
				// li         $v1, -0x1
				c.V1 = 4294967295U;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
			}
			// sb         $v1, -0x1($at)
			mem.WriteU8(c.At - 1U, (byte)c.V1);
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At - 1U, c.V1); }
			// lui        $v0, 0x8002
			c.V0 = 2147942400;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
			// addiu      $v0, $v0, -0x73c
			var _v0_51 = c.V0;
			c.V0 = c.V0-1732;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1732, c.V0, _v0_51); }
			// lw         $v1, 0x0($v0)
			c.V1 = mem.ReadU32(c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0, c.V1); }
			var _v1_44 = c.V1;
			var _at_51 = c.At;
			// subu       $v1, $v1, $at
			c.V1 = _v1_44-_at_51;
			if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 1, c.V1, _v1_44, _at_51); }
			// The second-table cursor only moves up, so it keeps the highest free or end slot.
			if ((int)c.V1 <= 0) {
				// sw         $at, 0x0($v0)
				mem.WriteU32(c.V0, c.At);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(1, c.V0, c.At); }
			}
			// jr         $ra
			// nop
			return;
		}
	}
}
