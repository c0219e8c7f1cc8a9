using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
	public static partial class Crash_Bandicoot_3_Warped_spyro
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80032F40_spyro(CpuContext c, IMemory m)
		{
			// The cast throws unless the memory passed in is a PSMemory.
			PSMemory ps_ram = (PSMemory)m;

			// 0x80032F40: lui $v0, 0x8000
			c.V0 = 2147942400u;
			// Each tracking call comes after its register write because it is passed the new
			// value.
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(2, c.V0);
			}

			// 0x80032F44: lw $v0, 0x4eb4($v0)
			c.V0 = (uint)ps_ram.ReadU32(c.V0 + 20148u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.V0 + 20148u, c.V0);
			}

			// 0x80032F48: sw $zero, 0x8d0($gp)
			ps_ram.WriteU32(c.GP + 2256u, 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(0, c.GP + 2256u, 0u);
			}

			// 0x80032F4C: andi $v0, $v0, 0x1000
			uint t_80032f4c = c.V0;
			// If bit 0x1000 of the first word is clear, nothing more is done and the slot stays 0.
			c.V0 = c.V0 & 4096u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Andi(2, 2, (ushort)(0x1000), c.V0, t_80032f4c);
			}

			// 0x80032F50: beqz $v0, 0x80032ffc
			if ((ulong)(int)c.V0 != 0) {
				// 0x80032F54: lui $v0, 0x8000
				c.V0 = 2147942400u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				}

				// 0x80032F58: lw $v0, 0x3100($v0)
				c.V0 = (uint)ps_ram.ReadU32(c.V0 + 12544u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.V0 + 12544u, c.V0);
				}

				// 0x80032F5C: bnez $v0, 0x80032fe4
				if ((ulong)(int)c.V0 == 0) {
					// 0x80032F60: lui $v1, 0x8000
					c.V1 = 2147942400u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lui(3, c.V1);
					}

					// 0x80032F64: lw $v1, 0x35e8($v1)
					c.V1 = (uint)ps_ram.ReadU32(c.V1 + 13800u);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(3, c.V1 + 13800u, c.V1);
					}

					// 0x80032F68: andi $v0, $v1, 0x2
					uint t_80032f68 = c.V1;
					c.V0 = c.V1 & 2u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Andi(2, 3, (ushort)(0x2), c.V0, t_80032f68);
					}

					// 0x80032F6C: bnez $v0, 0x80032fa4
					if ((ulong)(int)c.V0 != 0) {
						// 0x80032F70: addiu $v0, $zero, -0x400
						c.V0 = 4294966272u;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Const(2, c.V0);
						}
					} else {
						// 0x80032F78: addiu $v0, $zero, -0x400
						c.V0 = 4294966272u;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Const(2, c.V0);
						}

						// 0x80032F7C: andi $v0, $v1, 0x1
						uint t_80032f7c = c.V1;
						c.V0 = c.V1 & 1u;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Andi(2, 3, (ushort)(0x1), c.V0, t_80032f7c);
						}

						// 0x80032F80: bnez $v0, 0x80032fe0
						if ((ulong)(int)c.V0 == 0) {
							// 0x80032F84: addiu $v0, $zero, 0x400
							c.V0 = 1024u;
							if (Pgxp.CpuTracking) {
								PgxpCpu.Const(2, c.V0);
							}
							return;
						}

						// 0x80032F88: addiu $v0, $zero, 0x400
						c.V0 = 1024u;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Const(2, c.V0);
						}
					}

					// 0x80032F94: sw $v0, 0x8d0($gp)
					ps_ram.WriteU32(c.GP + 2256u, (uint)c.V0);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sw(2, c.GP + 2256u, c.V0);
					}
				}
			}

			return;
		}

	}
}
