/*
 * Queues up to two semi-transparent textured quads into a display list, chosen by the value passed
 * in A0, and for high values also updates a global record. The value is kept in S2 so it survives
 * the calls. Values 7 through 29 queue a diamond-shaped quad. Values of 31 and above queue a 512
 * by 240 rectangle at (0,0), and values of 63 and above also clear one flag bit and store two
 * words in a global record. Each quad takes 40 bytes from a bump-allocated buffer, is filled field
 * by field, and is then passed through GetTPage, SetPolyFT4, SetSemiTrans and AddPrim; every guest
 * operation is paired with a PGXP shadow update when CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
	/// <summary>
	/// Takes its one input in A0. SP, RA, S0, S1 and S2 are restored before returning, so callers
	/// see only the memory writes and the clobbered temporary and argument registers.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80017204(CpuContext c, IMemory m)
	{
		// Writes go through PSMemory directly; the IMemory reference is what gets passed on to the
		// callees.
		var pm = (PSMemory)m;
		uint _org_SP = c.SP;
		// Opens a 32-byte frame. RA, S2, S1 and S0 go in the top 16 bytes, and offsets 0 to 15 are
		// left as the argument area that callees may use under the MIPS o32 convention.
		c.SP = unchecked(c.SP - 32u);
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(PGXP_REG_SP, PGXP_REG_SP, unchecked((short)(-32)), c.SP, _org_SP); }
		// S0, S1 and S2 hold values across the four library calls below, so their caller's
		// contents must be saved here and reloaded in the epilogue.
		pm.WriteU32(unchecked(c.SP + 24u), (uint)(c.S2));
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(PGXP_REG_S2, unchecked(c.SP + 24u), c.S2); }
		c.S2 = c.A0;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(PGXP_REG_S2, PGXP_REG_A0, c.S2); }
		uint _org_S2 = c.S2;
		// Range test done as one unsigned compare: S2 - 7 < 23 holds only for S2 in 7..29. For
		// example, S2 = 5 gives 4294967294 (wraps), which fails; S2 = 29 gives 22, which passes;
		// S2 = 30 gives 23, which fails.
		c.V0 = unchecked(c.S2 - 7u);
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(PGXP_REG_V0, PGXP_REG_S2, unchecked((short)(-7)), c.V0, _org_S2); }
		uint _org_V0_1 = c.V0;
		c.V0 = ((c.V0) < (23u)) ? 1u : 0u;
		if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(PGXP_REG_V0, PGXP_REG_V0, unchecked((ushort)(23)), c.V0, _org_V0_1); }
		// These stores fall between the compare and the branch that uses V0; they do not touch V0,
		// so the test result is unaffected.
		pm.WriteU32(unchecked(c.SP + 28u), (uint)(c.RA));
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(PGXP_REG_RA, unchecked(c.SP + 28u), c.RA); }
		pm.WriteU32(unchecked(c.SP + 20u), (uint)(c.S1));
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(PGXP_REG_S1, unchecked(c.SP + 20u), c.S1); }
		pm.WriteU32(unchecked(c.SP + 16u), (uint)(c.S0));
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(PGXP_REG_S0, unchecked(c.SP + 16u), c.S0); }
		// Diamond quad for inputs 7..29.
		if (c.V0 != 0u)
		{
			// Arguments for GetTPage: A0 = 2 and A1 = 2 as the first two parameters, A2 = 0 and A3
			// = 256 as the texture page x and y.
			c.A0 = 2u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_A0, c.A0); }
			c.A1 = c.A0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(PGXP_REG_A1, PGXP_REG_A0, c.A1); }
			// S0 = 2147876864 + 6776 = 2147883640, the address of a global block whose word at
			// offset 12 points to the current drawing context. S0 is reused after the calls to
			// find that context again.
			c.S0 = 2147876864u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(PGXP_REG_S0, c.S0); }
			uint _org_S0_3 = c.S0;
			c.S0 = unchecked(c.S0 + 6776u);
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(PGXP_REG_S0, PGXP_REG_S0, unchecked((short)(6776)), c.S0, _org_S0_3); }
			// V1 points to the context. The word at offset 8 of the context is the buffer's free
			// pointer.
			c.V1 = pm.ReadU32(unchecked(c.S0 + 12u));
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(PGXP_REG_V1, unchecked(c.S0 + 12u), c.V1); }
			c.A2 = 0u;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(PGXP_REG_A2, 0, c.A2); }
			// Bump allocation: S1 takes the current free pointer, and the pointer is moved forward
			// by 40 bytes, the size of one quad, before any field is written. Every quad queued
			// here consumes buffer space, and nothing in this code checks for running past the
			// buffer's end.
			c.V0 = pm.ReadU32(unchecked(c.V1 + 8u));
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(PGXP_REG_V0, unchecked(c.V1 + 8u), c.V0); }
			c.A3 = 256u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_A3, c.A3); }
			c.S1 = c.V0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(PGXP_REG_S1, PGXP_REG_V0, c.S1); }
			uint _org_V0_10 = c.S1;
			c.V0 = unchecked(c.S1 + 40u);
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(PGXP_REG_V0, PGXP_REG_S1, unchecked((short)(40)), c.V0, _org_V0_10); }
			pm.WriteU32(unchecked(c.V1 + 8u), (uint)(c.V0));
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(PGXP_REG_V0, unchecked(c.V1 + 8u), c.V0); }
			// The value 8 is stored into bytes 4, 5 and 6 of the new primitive, which are the
			// three colour bytes of the POLY_FT4 layout.
			c.V0 = 8u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_V0, c.V0); }
			pm.WriteU8(unchecked(c.S1 + 4u), (byte)(c.V0));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S1 + 4u), c.V0); }
			pm.WriteU8(unchecked(c.S1 + 5u), (byte)(c.V0));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S1 + 5u), c.V0); }
			pm.WriteU8(unchecked(c.S1 + 6u), (byte)(c.V0));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S1 + 6u), c.V0); }
			// RA is loaded with the guest address a real jal would leave, so callees that save or
			// compare RA see a consistent value.
			c.RA = 2147578472u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_RA, c.RA); }
			// GetTPage returns its result in V0, which is stored as the tpage halfword at offset
			// 22. A0 and A1 are set up again afterwards because the call may overwrite them.
			GetTPage_main(c, m);
			c.A0 = c.S1;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(PGXP_REG_A0, PGXP_REG_S1, c.A0); }
			c.A1 = 256u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_A1, c.A1); }
			pm.WriteU16(unchecked(c.S1 + 22u), (ushort)(c.V0));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(PGXP_REG_V0, unchecked(c.S1 + 22u), c.V0); }
			// Vertex halfwords (x at +8/+16/+24/+32, y at +10/+18/+26/+34) become (256,60),
			// (384,120), (128,120) and (256,180). This is a diamond centred on (256,120). V1 = 120
			// is shared by two y values, and A1 = 256 is shared by two x values.
			c.V0 = 60u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_V0, c.V0); }
			pm.WriteU16(unchecked(c.S1 + 10u), (ushort)(c.V0));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(PGXP_REG_V0, unchecked(c.S1 + 10u), c.V0); }
			c.V0 = 384u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_V0, c.V0); }
			c.V1 = 120u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_V1, c.V1); }
			pm.WriteU16(unchecked(c.S1 + 16u), (ushort)(c.V0));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(PGXP_REG_V0, unchecked(c.S1 + 16u), c.V0); }
			c.V0 = 128u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_V0, c.V0); }
			pm.WriteU16(unchecked(c.S1 + 24u), (ushort)(c.V0));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(PGXP_REG_V0, unchecked(c.S1 + 24u), c.V0); }
			c.V0 = 180u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_V0, c.V0); }
			pm.WriteU16(unchecked(c.S1 + 8u), (ushort)(c.A1));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(PGXP_REG_A1, unchecked(c.S1 + 8u), c.A1); }
			pm.WriteU16(unchecked(c.S1 + 18u), (ushort)(c.V1));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(PGXP_REG_V1, unchecked(c.S1 + 18u), c.V1); }
			pm.WriteU16(unchecked(c.S1 + 26u), (ushort)(c.V1));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(PGXP_REG_V1, unchecked(c.S1 + 26u), c.V1); }
			pm.WriteU16(unchecked(c.S1 + 32u), (ushort)(c.A1));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(PGXP_REG_A1, unchecked(c.S1 + 32u), c.A1); }
			pm.WriteU16(unchecked(c.S1 + 34u), (ushort)(c.V0));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(PGXP_REG_V0, unchecked(c.S1 + 34u), c.V0); }
			// All eight UV bytes (u,v pairs at 12, 20, 28 and 36) are zeroed, so every corner
			// samples texel (0,0) of the page.
			pm.WriteU8(unchecked(c.S1 + 12u), (byte)(0u));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S1 + 12u), 0u); }
			pm.WriteU8(unchecked(c.S1 + 13u), (byte)(0u));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S1 + 13u), 0u); }
			pm.WriteU8(unchecked(c.S1 + 20u), (byte)(0u));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S1 + 20u), 0u); }
			pm.WriteU8(unchecked(c.S1 + 21u), (byte)(0u));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S1 + 21u), 0u); }
			pm.WriteU8(unchecked(c.S1 + 28u), (byte)(0u));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S1 + 28u), 0u); }
			pm.WriteU8(unchecked(c.S1 + 29u), (byte)(0u));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S1 + 29u), 0u); }
			pm.WriteU8(unchecked(c.S1 + 36u), (byte)(0u));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S1 + 36u), 0u); }
			pm.WriteU8(unchecked(c.S1 + 37u), (byte)(0u));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S1 + 37u), 0u); }
			// SetPolyFT4 is called with A0 = S1 only after the fields are filled. The code relies
			// on it to change only the header bytes and leave the data written above unchanged.
			c.RA = 2147578572u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_RA, c.RA); }
			SetPolyFT4_main(c, m);
			c.A0 = c.S1;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(PGXP_REG_A0, PGXP_REG_S1, c.A0); }
			// Marks the quad semi-transparent (A1 = 1). The blend mode comes from the tpage value
			// stored at offset 22.
			c.A1 = 1u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_A1, c.A1); }
			c.RA = 2147578584u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_RA, c.RA); }
			SetSemiTrans_main(c, m);
			// The context pointer is reloaded through S0 because V1 did not survive the calls. The
			// quad is linked at context + 8220, the ordering-table slot passed to AddPrim in A0.
			c.A0 = pm.ReadU32(unchecked(c.S0 + 12u));
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(PGXP_REG_A0, unchecked(c.S0 + 12u), c.A0); }
			c.A1 = c.S1;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(PGXP_REG_A1, PGXP_REG_S1, c.A1); }
			uint _org_A0_62 = c.A0;
			c.A0 = unchecked(c.A0 + 8220u);
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(PGXP_REG_A0, PGXP_REG_A0, unchecked((short)(8220)), c.A0, _org_A0_62); }
			c.RA = 2147578600u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_RA, c.RA); }
			AddPrim_main(c, m);
			uint _org_S2_64 = c.S2;
			// Signed test on the original input: the block below runs only when S2 is at least 63.
			c.V0 = ((int)(c.S2) < (63)) ? 1u : 0u;
			if (Pgxp.CpuTracking) { PgxpCpu.Slti(PGXP_REG_V0, PGXP_REG_S2, unchecked((short)(63)), c.V0, _org_S2_64); }
			if (c.V0 == 0u)
			{
				uint _org_S2_66 = c.S2;
				c.V0 = ((int)(c.S2) < (31)) ? 1u : 0u;
				if (Pgxp.CpuTracking) { PgxpCpu.Slti(PGXP_REG_V0, PGXP_REG_S2, unchecked((short)(31)), c.V0, _org_S2_66); }
				// A1 = 4286513152 | 65535 = 4286578687, a mask that has every bit set except bit
				// 23.
				c.A1 = 4286513152u;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(PGXP_REG_A1, c.A1); }
				uint _org_A1_73 = c.A1;
				c.A1 = (c.A1 | 65535u);
				if (Pgxp.CpuTracking) { PgxpCpu.Ori(PGXP_REG_A1, PGXP_REG_A1, unchecked((ushort)(65535)), c.A1, _org_A1_73); }
				// V0 = 2147942400. The word at 2147942400 - 28164 = 2147914236 is set to all ones.
				// The record base is then taken 868 bytes lower, at 2147913368.
				c.V0 = 2147942400u;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(PGXP_REG_V0, c.V0); }
				c.V1 = 4294967295u;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_V1, c.V1); }
				pm.WriteU32(unchecked(c.V0 - 28164u), (uint)(c.V1));
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(PGXP_REG_V1, unchecked(c.V0 - 28164u), c.V1); }
				uint _org_V0_76 = c.V0;
				c.V0 = unchecked(c.V0 - 28164u);
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(PGXP_REG_V0, PGXP_REG_V0, unchecked((short)(-28164)), c.V0, _org_V0_76); }
				uint _org_V0_77 = c.V0;
				c.V0 = unchecked(c.V0 - 868u);
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(PGXP_REG_V0, PGXP_REG_V0, unchecked((short)(-868)), c.V0, _org_V0_77); }
				// Read-modify-write of the record's word at +112. The value 288 is written to +520
				// between the load and the store, which does not change the masked result.
				c.V1 = pm.ReadU32(unchecked(c.V0 + 112u));
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(PGXP_REG_V1, unchecked(c.V0 + 112u), c.V1); }
				c.A0 = 288u;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_A0, c.A0); }
				pm.WriteU32(unchecked(c.V0 + 520u), (uint)(c.A0));
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(PGXP_REG_A0, unchecked(c.V0 + 520u), c.A0); }
				uint _org_V1_80 = c.V1;
				var _tmp18 = c.A1;
				// Clears bit 23 only. For example, 4294967295 becomes 4286578687, and a word that
				// already has bit 23 clear is stored back unchanged.
				c.V1 = (c.V1 & c.A1);
				if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(PGXP_REG_V1, PGXP_REG_V1, PGXP_REG_A1, c.V1, _org_V1_80, _tmp18); }
				pm.WriteU32(unchecked(c.V0 + 112u), (uint)(c.V1));
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(PGXP_REG_V1, unchecked(c.V0 + 112u), c.V1); }
			}
		}
		uint _org_S2_81 = c.S2;
		// Second, independent test on S2 (signed): any input below 31 queues no rectangle,
		// negative inputs included, when viewed as int. The inputs 7..29 therefore queue only the
		// diamond.
		c.V0 = ((int)(c.S2) < (31)) ? 1u : 0u;
		if (Pgxp.CpuTracking) { PgxpCpu.Slti(PGXP_REG_V0, PGXP_REG_S2, unchecked((short)(31)), c.V0, _org_S2_81); }
		if (c.V0 != 0u)
		{
			// Only A0 is set on this path; no memory is touched before the epilogue.
			c.A0 = 2u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_A0, c.A0); }
		}
		else
		{
			// Rectangle path for inputs of 31 and above. It uses the same context lookup, 40-byte
			// allocation, colour bytes and GetTPage arguments as the diamond path.
			c.A0 = 2u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_A0, c.A0); }
			c.A1 = c.A0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(PGXP_REG_A1, PGXP_REG_A0, c.A1); }
			c.S0 = 2147876864u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(PGXP_REG_S0, c.S0); }
			uint _org_S0_85 = c.S0;
			c.S0 = unchecked(c.S0 + 6776u);
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(PGXP_REG_S0, PGXP_REG_S0, unchecked((short)(6776)), c.S0, _org_S0_85); }
			c.V1 = pm.ReadU32(unchecked(c.S0 + 12u));
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(PGXP_REG_V1, unchecked(c.S0 + 12u), c.V1); }
			c.A2 = 0u;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(PGXP_REG_A2, 0, c.A2); }
			c.V0 = pm.ReadU32(unchecked(c.V1 + 8u));
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(PGXP_REG_V0, unchecked(c.V1 + 8u), c.V0); }
			c.A3 = 256u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_A3, c.A3); }
			c.S1 = c.V0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(PGXP_REG_S1, PGXP_REG_V0, c.S1); }
			uint _org_V0_90 = c.S1;
			c.V0 = unchecked(c.S1 + 40u);
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(PGXP_REG_V0, PGXP_REG_S1, unchecked((short)(40)), c.V0, _org_V0_90); }
			pm.WriteU32(unchecked(c.V1 + 8u), (uint)(c.V0));
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(PGXP_REG_V0, unchecked(c.V1 + 8u), c.V0); }
			c.V0 = 8u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_V0, c.V0); }
			pm.WriteU8(unchecked(c.S1 + 4u), (byte)(c.V0));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S1 + 4u), c.V0); }
			pm.WriteU8(unchecked(c.S1 + 5u), (byte)(c.V0));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S1 + 5u), c.V0); }
			pm.WriteU8(unchecked(c.S1 + 6u), (byte)(c.V0));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S1 + 6u), c.V0); }
			c.RA = 2147578732u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_RA, c.RA); }
			GetTPage_main(c, m);
			c.A0 = c.S1;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(PGXP_REG_A0, PGXP_REG_S1, c.A0); }
			// Corners (0,0), (512,0), (0,240) and (512,240) are written in the vertex order used
			// above. V1 = 512 is shared by two x values, and V0 = 240 is shared by two y values
			// after the tpage value has been stored.
			c.V1 = 512u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_V1, c.V1); }
			pm.WriteU16(unchecked(c.S1 + 22u), (ushort)(c.V0));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(PGXP_REG_V0, unchecked(c.S1 + 22u), c.V0); }
			c.V0 = 240u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_V0, c.V0); }
			// Zero coordinates are written straight from the constant 0, so the PGXP shadow is
			// told the source is register 0.
			pm.WriteU16(unchecked(c.S1 + 8u), (ushort)(0u));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, unchecked(c.S1 + 8u), 0u); }
			pm.WriteU16(unchecked(c.S1 + 10u), (ushort)(0u));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, unchecked(c.S1 + 10u), 0u); }
			pm.WriteU16(unchecked(c.S1 + 16u), (ushort)(c.V1));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(PGXP_REG_V1, unchecked(c.S1 + 16u), c.V1); }
			pm.WriteU16(unchecked(c.S1 + 18u), (ushort)(0u));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, unchecked(c.S1 + 18u), 0u); }
			pm.WriteU16(unchecked(c.S1 + 24u), (ushort)(0u));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, unchecked(c.S1 + 24u), 0u); }
			pm.WriteU16(unchecked(c.S1 + 26u), (ushort)(c.V0));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(PGXP_REG_V0, unchecked(c.S1 + 26u), c.V0); }
			pm.WriteU16(unchecked(c.S1 + 32u), (ushort)(c.V1));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(PGXP_REG_V1, unchecked(c.S1 + 32u), c.V1); }
			pm.WriteU16(unchecked(c.S1 + 34u), (ushort)(c.V0));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(PGXP_REG_V0, unchecked(c.S1 + 34u), c.V0); }
			// UVs are zeroed here just as on the diamond path.
			pm.WriteU8(unchecked(c.S1 + 12u), (byte)(0u));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S1 + 12u), 0u); }
			pm.WriteU8(unchecked(c.S1 + 13u), (byte)(0u));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S1 + 13u), 0u); }
			pm.WriteU8(unchecked(c.S1 + 20u), (byte)(0u));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S1 + 20u), 0u); }
			pm.WriteU8(unchecked(c.S1 + 21u), (byte)(0u));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S1 + 21u), 0u); }
			pm.WriteU8(unchecked(c.S1 + 28u), (byte)(0u));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S1 + 28u), 0u); }
			pm.WriteU8(unchecked(c.S1 + 29u), (byte)(0u));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S1 + 29u), 0u); }
			pm.WriteU8(unchecked(c.S1 + 36u), (byte)(0u));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S1 + 36u), 0u); }
			pm.WriteU8(unchecked(c.S1 + 37u), (byte)(0u));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.S1 + 37u), 0u); }
			// Same finishing sequence as the diamond: fill first, then SetPolyFT4, then
			// SetSemiTrans with 1.
			c.RA = 2147578816u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_RA, c.RA); }
			SetPolyFT4_main(c, m);
			c.A0 = c.S1;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(PGXP_REG_A0, PGXP_REG_S1, c.A0); }
			c.A1 = 1u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_A1, c.A1); }
			c.RA = 2147578828u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_RA, c.RA); }
			SetSemiTrans_main(c, m);
			// The rectangle goes into the same ordering-table slot at context + 8220. If the
			// diamond was queued during the same call, both quads share that slot.
			c.A0 = pm.ReadU32(unchecked(c.S0 + 12u));
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(PGXP_REG_A0, unchecked(c.S0 + 12u), c.A0); }
			c.A1 = c.S1;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(PGXP_REG_A1, PGXP_REG_S1, c.A1); }
			uint _org_A0_120 = c.A0;
			c.A0 = unchecked(c.A0 + 8220u);
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(PGXP_REG_A0, PGXP_REG_A0, unchecked((short)(8220)), c.A0, _org_A0_120); }
			c.RA = 2147578844u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_RA, c.RA); }
			AddPrim_main(c, m);
			uint _org_S2_122 = c.S2;
			// Inputs of 63 and above repeat the global-record update; smaller inputs only load the
			// upper half of the mask into A1, which is not used afterwards.
			c.V0 = ((int)(c.S2) < (63)) ? 1u : 0u;
			if (Pgxp.CpuTracking) { PgxpCpu.Slti(PGXP_REG_V0, PGXP_REG_S2, unchecked((short)(63)), c.V0, _org_S2_122); }
			if (c.V0 != 0u)
			{
				c.A1 = 4286513152u;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(PGXP_REG_A1, c.A1); }
			}
			else
			{
				// Same update as in the first branch: the word at 2147914236 is set to all ones,
				// 288 goes to record +520, and bit 23 of record +112 is cleared.
				c.A1 = 4286513152u;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(PGXP_REG_A1, c.A1); }
				uint _org_A1_128 = c.A1;
				c.A1 = (c.A1 | 65535u);
				if (Pgxp.CpuTracking) { PgxpCpu.Ori(PGXP_REG_A1, PGXP_REG_A1, unchecked((ushort)(65535)), c.A1, _org_A1_128); }
				c.V0 = 2147942400u;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(PGXP_REG_V0, c.V0); }
				c.V1 = 4294967295u;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_V1, c.V1); }
				pm.WriteU32(unchecked(c.V0 - 28164u), (uint)(c.V1));
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(PGXP_REG_V1, unchecked(c.V0 - 28164u), c.V1); }
				uint _org_V0_131 = c.V0;
				c.V0 = unchecked(c.V0 - 28164u);
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(PGXP_REG_V0, PGXP_REG_V0, unchecked((short)(-28164)), c.V0, _org_V0_131); }
				uint _org_V0_132 = c.V0;
				c.V0 = unchecked(c.V0 - 868u);
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(PGXP_REG_V0, PGXP_REG_V0, unchecked((short)(-868)), c.V0, _org_V0_132); }
				c.V1 = pm.ReadU32(unchecked(c.V0 + 112u));
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(PGXP_REG_V1, unchecked(c.V0 + 112u), c.V1); }
				c.A0 = 288u;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(PGXP_REG_A0, c.A0); }
				pm.WriteU32(unchecked(c.V0 + 520u), (uint)(c.A0));
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(PGXP_REG_A0, unchecked(c.V0 + 520u), c.A0); }
				uint _org_V1_135 = c.V1;
				var _tmp45 = c.A1;
				c.V1 = (c.V1 & c.A1);
				if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(PGXP_REG_V1, PGXP_REG_V1, PGXP_REG_A1, c.V1, _org_V1_135, _tmp45); }
				pm.WriteU32(unchecked(c.V0 + 112u), (uint)(c.V1));
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(PGXP_REG_V1, unchecked(c.V0 + 112u), c.V1); }
			}
		}
		// The epilogue reloads RA and the saved registers from the same offsets the prologue used,
		// so the two must stay in step if the frame layout changes.
		c.RA = pm.ReadU32(unchecked(c.SP + 28u));
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(PGXP_REG_RA, unchecked(c.SP + 28u), c.RA); }
		c.S2 = pm.ReadU32(unchecked(c.SP + 24u));
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(PGXP_REG_S2, unchecked(c.SP + 24u), c.S2); }
		c.S1 = pm.ReadU32(unchecked(c.SP + 20u));
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(PGXP_REG_S1, unchecked(c.SP + 20u), c.S1); }
		c.S0 = pm.ReadU32(unchecked(c.SP + 16u));
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(PGXP_REG_S0, unchecked(c.SP + 16u), c.S0); }
		uint _org_SP_139 = c.SP;
		// Releases the 32-byte frame. SP is back at its entry value before the return.
		c.SP = unchecked(c.SP + 32u);
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(PGXP_REG_SP, PGXP_REG_SP, unchecked((short)(32)), c.SP, _org_SP_139); }
		return;
	}
}
