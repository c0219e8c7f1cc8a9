/*
 * Builds a 3x3 matrix of 16-bit entries at the address passed in A0, from three angle words read
 * through the pointer in A1 at offsets +0, +4 and +8. For each angle it calls func_8003C2F0 and
 * then func_8003C364, and places both results in a pattern around a fixed 0x1000 entry. The first
 * pattern goes straight into the output. The next two are built in a stack scratch matrix and
 * folded into the output by MulMatrix_main. When A2 is non-zero, ScaleMatrix is then applied with
 * A2 as its second argument.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001FE98(CpuContext c, IMemory m) {
            // The cast requires the memory object to be a PSMemory, and throws
            // InvalidCastException otherwise.
            PSMemory psm = (PSMemory)m;
			uint prev = c.SP;
			// The 72-byte frame holds the saved S0–S4 and RA at offsets 48–68, and a nine-halfword
			// scratch matrix at offsets 16–33.
			c.SP = c.SP - 72;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, prev);
			psm.WriteU32(c.SP + 60, c.S3);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 60, c.S3);
			// The output pointer, angle-source pointer and optional A2 value are moved into saved
			// registers S3, S1 and S4, so they survive the helper calls below.
			c.S3 = c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
			psm.WriteU32(c.SP + 52, c.S1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 52, c.S1);
			c.S1 = c.A1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
			psm.WriteU32(c.SP + 68, c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 68, c.RA);
			psm.WriteU32(c.SP + 64, c.S4);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 64, c.S4);
			psm.WriteU32(c.SP + 56, c.S2);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 56, c.S2);
			psm.WriteU32(c.SP + 48, c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48, c.S0);
			// Masks the word at +8 to 12 bits, so 0x1234 becomes 0x234.
			c.A0 = psm.ReadU32(c.S1 + 8);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 8, c.A0);
			c.S4 = c.A2;
			if (Pgxp.CpuTracking) PgxpCpu.Move(20, 6, c.S4);
			prev = c.A0;
			c.A0 = c.A0 & 0xFFF;
			if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFF, c.A0, prev);
			c.RA = 0x8001FECC;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_8003C2F0(c, m);
			// A0 is reloaded because the called routine may change it. The first helper's result
			// is parked in S0, which is preserved across the second call.
			c.A0 = psm.ReadU32(c.S1 + 8);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 8, c.A0);
			c.S0 = c.V0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
			prev = c.A0;
			c.A0 = c.A0 & 0xFFF;
			if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFF, c.A0, prev);
			c.RA = 0x8001FEDC;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_8003C364(c, m);
			// S2 keeps 0x1000 for the rest of the function as the one non-zero entry in each
			// matrix's fixed row and column.
			c.S2 = 0x1000;
			if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
			// Fills S3+0..16 row by row, giving rows (V0, 0, S0), (0, 0x1000, 0) and (-S0, 0, V0).
			// Each halfword store keeps only the low 16 bits of its register.
			psm.WriteU16(c.S3 + 4, (ushort)(c.S0));
			if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.S3 + 4, c.S0);
			prev = c.S0;
			c.S0 = 0 - c.S0;
			if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, 0, prev);
			psm.WriteU16(c.S3 + 0, (ushort)(c.V0));
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3, c.V0);
			psm.WriteU16(c.S3 + 2, 0x0000);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S3 + 2, 0);
			psm.WriteU16(c.S3 + 6, 0x0000);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S3 + 6, 0);
			psm.WriteU16(c.S3 + 8, (ushort)(c.S2));
			if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.S3 + 8, c.S2);
			psm.WriteU16(c.S3 + 10, 0x0000);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S3 + 10, 0);
			psm.WriteU16(c.S3 + 12, (ushort)(c.S0));
			if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.S3 + 12, c.S0);
			psm.WriteU16(c.S3 + 14, 0x0000);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S3 + 14, 0);
			psm.WriteU16(c.S3 + 16, (ushort)(c.V0));
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3 + 16, c.V0);
			// The word at +0 is passed unmasked, unlike the other two angle inputs.
			c.A0 = psm.ReadU32(c.S1 + 0);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
			c.RA = 0x8001FF14;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_8003C2F0(c, m);
			c.A0 = psm.ReadU32(c.S1 + 0);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
			c.S0 = c.V0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
			c.RA = 0x8001FF20;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_8003C364(c, m);
			c.A0 = c.S3;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
			prev = c.SP;
			c.A1 = c.SP + 16;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, prev);
			c.V1 = 0;
			c.V1 = c.V1 - c.S0;
			if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 16, c.V1, 0, c.S0);
			// The scratch matrix gets rows (0x1000, 0, 0), (0, V0, -S0) and (0, S0, V0). Here V1
			// holds -S0 while S0 stays positive.
			psm.WriteU16(c.SP + 16, (ushort)(c.S2));
			if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 16, c.S2);
			psm.WriteU16(c.SP + 18, 0x0000);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 18, 0);
			psm.WriteU16(c.SP + 20, 0x0000);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 20, 0);
			psm.WriteU16(c.SP + 22, 0x0000);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 22, 0);
			psm.WriteU16(c.SP + 24, (ushort)(c.V0));
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
			psm.WriteU16(c.SP + 26, (ushort)(c.V1));
			if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 26, c.V1);
			psm.WriteU16(c.SP + 28, 0x0000);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 28, 0);
			psm.WriteU16(c.SP + 30, (ushort)(c.S0));
			if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 30, c.S0);
			psm.WriteU16(c.SP + 32, (ushort)(c.V0));
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
			c.RA = 0x8001FF54;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			// MulMatrix_main receives the output matrix in A0 and the scratch matrix in A1.
			MulMatrix_main(c, m);
			c.A0 = psm.ReadU32(c.S1 + 8);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 8, c.A0);
			c.V0 = psm.ReadU32(c.S1 + 4);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4, c.V0);
			prev = c.A0;
			// The angle is -((word+8 - word+4) & 0xFFF). For example, 0x100 and 0x300 give a
			// difference of 0xFFFFFE00, which masks to 0xE00 and then negates to 0xFFFFF200.
			c.A0 = c.A0 - c.V0;
			if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, prev, c.V0);
			prev = c.A0;
			c.A0 = c.A0 & 0xFFF;
			if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFF, c.A0, prev);
			prev = c.A0;
			c.A0 = 0 - c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, 0, prev);
			c.RA = 0x8001FF70;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_8003C2F0(c, m);
			c.A0 = psm.ReadU32(c.S1 + 8);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 8, c.A0);
			c.V1 = psm.ReadU32(c.S1 + 4);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4, c.V1);
			c.S0 = c.V0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
			prev = c.A0;
			c.A0 = c.A0 - c.V1;
			if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, prev, c.V1);
			prev = c.A0;
			c.A0 = c.A0 & 0xFFF;
			if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFF, c.A0, prev);
			prev = c.A0;
			c.A0 = 0 - c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, 0, prev);
			c.RA = 0x8001FF8C;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_8003C364(c, m);
			c.A0 = c.S3;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
			prev = c.SP;
			c.A1 = c.SP + 16;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, prev);
			// Every one of the nine scratch slots is rewritten, so nothing from the previous
			// matrix remains. Offset 20 takes S0 before S0 is negated for offset 28, giving the
			// same row pattern as the first matrix.
			psm.WriteU16(c.SP + 20, (ushort)(c.S0));
			if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 20, c.S0);
			prev = c.S0;
			c.S0 = 0 - c.S0;
			if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, 0, prev);
			psm.WriteU16(c.SP + 16, (ushort)(c.V0));
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16, c.V0);
			psm.WriteU16(c.SP + 18, 0x0000);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 18, 0);
			psm.WriteU16(c.SP + 22, 0x0000);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 22, 0);
			psm.WriteU16(c.SP + 24, (ushort)(c.S2));
			if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 24, c.S2);
			psm.WriteU16(c.SP + 26, 0x0000);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 26, 0);
			psm.WriteU16(c.SP + 28, (ushort)(c.S0));
			if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 28, c.S0);
			psm.WriteU16(c.SP + 30, 0x0000);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 30, 0);
			psm.WriteU16(c.SP + 32, (ushort)(c.V0));
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
			c.RA = 0x8001FFC0;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			MulMatrix_main(c, m);
			c.A0 = c.S3;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
			// Scaling is skipped when the A2 argument was zero.
			if (c.S4 != 0)
			{
				c.A1 = c.S4;
				if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
				c.RA = 0x8001FFD0;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				ScaleMatrix(c, m);
			}
			// Restores RA and S0–S4 from their save slots, then releases the 72-byte frame.
			c.RA = psm.ReadU32(c.SP + 68);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 68, c.RA);
			c.S4 = psm.ReadU32(c.SP + 64);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 64, c.S4);
			c.S3 = psm.ReadU32(c.SP + 60);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 60, c.S3);
			c.S2 = psm.ReadU32(c.SP + 56);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56, c.S2);
			c.S1 = psm.ReadU32(c.SP + 52);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52, c.S1);
			c.S0 = psm.ReadU32(c.SP + 48);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48, c.S0);
			prev = c.SP;
			c.SP = c.SP + 72;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, prev);
			return;
		}
    }
}
