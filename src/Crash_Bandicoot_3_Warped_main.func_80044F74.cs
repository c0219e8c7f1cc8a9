/*
 * Builds three products from three pairs of input values. The pairs are T8/T9, A0/A1 and A2/A3,
 * with table bases in T7, T2 and T3. For each pair, one index reads a byte from the T7 table. A
 * 10-bit index reads one word each from the T2 and T3 tables. The signed top bytes of those words
 * become the GTE's MAC and IR inputs in registers 25–27 and 9–11, and one Gpl blends all three
 * channels at once. Each blended IR value is multiplied by the pair's byte (masked to 5 bits,
 * times 16), and the low words land in S0, S1 and S2.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80044F74(CpuContext c, IMemory m)
	{
		// The memory interface is cast to PSMemory for its byte and word reads, so it must be a
		// PSMemory at runtime.
		PSMemory RAM = (PSMemory)m;
		uint t7, t8, t9, t2, t3;
		uint a0, a1, a2, a3;
		uint s0, s1, s2;
		long i64;

		t8 = c.T8;
		c.T8=(uint)(c.T8 & 255);
// Each PgxpCpu call mirrors the preceding register operation into precision tracking, and runs
// only while Pgxp.CpuTracking is on.
if(Pgxp.CpuTracking){PgxpCpu.Andi(24, 24, 255, c.T8, t8);}
		t9 = c.T9;
		c.T9=(uint)(c.T9 & 65280);
if(Pgxp.CpuTracking){PgxpCpu.Andi(25, 25, 65280, c.T9, t9);}
// a3 is zero only so the tracker sees a prior value for the register-zero operand of the Ori.
a3 = 0;
		c.V0=(uint)(65280);
if(Pgxp.CpuTracking){PgxpCpu.Ori(2, 0, 65280, c.V0, a3);}
		// The byte offset keeps bits 8–15 unless they are all ones. For example, T8=0x12 and
		// T9=0x0300 give 0x312, but T9=0xFF00 gives just 0x12.
		if (c.V0 != c.T9) {
		t8 = c.T8;t9 = c.T9;
			c.V0=(uint)(t8 | t9);
if(Pgxp.CpuTracking){PgxpCpu.Bitwise(2, 24, 25, c.V0, t8, t9);}
		} else {
t8 = c.T8;t9 = c.T9;
		c.V0=(uint)(t8 | t9);
if(Pgxp.CpuTracking){PgxpCpu.Bitwise(2, 24, 25, c.V0, t8, t9);}
t7 = c.V0;
		c.V0=(uint)(c.V0 & 255);
if(Pgxp.CpuTracking){PgxpCpu.Andi(2, 2, 255, c.V0, t7);}
		}
// V0 now addresses the T7 byte table; the byte itself is read later, after the word loads.
t7 = c.V0;t2 = c.T7;
		c.V0=(uint)(t7 + t2);
if(Pgxp.CpuTracking){PgxpCpu.Add(2, 2, 15, c.V0, t7, t2);}
		t8 = c.T8;
		c.T8=(uint)(c.T8 & 31);
if(Pgxp.CpuTracking){PgxpCpu.Andi(24, 24, 31, c.T8, t8);}
		t9 = c.T9;
		c.T9=(uint)(c.T9 & 7936);
if(Pgxp.CpuTracking){PgxpCpu.Andi(25, 25, 7936, c.T9, t9);}
		// The low 5 bits of the first value and bits 8–12 of the second, shifted down to bits 5–9,
		// combine into a 10-bit index. For 0x12 and 0x0300 that is 0x12 | 0x60 = 0x72.
		t9 = c.T9;
		c.T9=(uint)(c.T9 >> 3);
if(Pgxp.CpuTracking){PgxpCpu.Srl(25, 25, 3, c.T9, t9);}
		t9 = c.T9;t8 = c.T8;
		c.T9=(uint)(t9 | t8);
if(Pgxp.CpuTracking){PgxpCpu.Bitwise(25, 25, 24, c.T9, t9, t8);}
		t9 = c.T9;
		// Shifting by 2 turns the index into a word offset (0x72 → 0x1C8), which is then added to
		// the bases in T2 and T3.
		c.T9=(uint)(c.T9 << 2);
if(Pgxp.CpuTracking){PgxpCpu.Sll(25, 25, 2, c.T9, t9);}
		t9 = c.T9;t2 = c.T2;
		c.T8=(uint)(t9 + t2);
if(Pgxp.CpuTracking){PgxpCpu.Add(24, 25, 10, c.T8, t9, t2);}
		t9 = c.T9;t3 = c.T3;
		c.T9=(uint)(t9 + t3);
if(Pgxp.CpuTracking){PgxpCpu.Add(25, 25, 11, c.T9, t9, t3);}
		c.T8=RAM.ReadU32(c.T8);
if(Pgxp.CpuTracking){PgxpCpu.Lw(24, c.T8, c.T8);}
		c.T9=RAM.ReadU32(c.T9);
if(Pgxp.CpuTracking){PgxpCpu.Lw(25, c.T9, c.T9);}
		// The arithmetic shift keeps only the signed top byte of each word, so a word starting
		// 0xF3 yields -13.
		t8 = c.T8;
		c.T8=(uint)((int)c.T8 >> 24);
if(Pgxp.CpuTracking){PgxpCpu.Sra(24, 24, 24, c.T8, t8);}
		t9 = c.T9;
		c.T9=(uint)((int)c.T9 >> 24);
if(Pgxp.CpuTracking){PgxpCpu.Sra(25, 25, 24, c.T9, t9);}
		// IR gets the T3 entry minus the T2 entry; MAC gets the T2 entry times 8. Gpl later adds
		// IR × IR0 to MAC, blending between the two table values.
		t9 = c.T9;t8 = c.T8;
		c.T9=(uint)(t9 - t8);
if(Pgxp.CpuTracking){PgxpCpu.Sub(25, 25, 24, c.T9, t9, t8);}
		t8 = c.T8;
		c.T8=(uint)(c.T8 << 3);
if(Pgxp.CpuTracking){PgxpCpu.Sll(24, 24, 3, c.T8, t8);}
		// The first pair feeds GTE data registers 25 and 9; the second and third pairs use 26/10
		// and 27/11.
		Gte.Write(25, c.T8);
if(Pgxp.CpuTracking){PgxpCpu.Mtc2(25, 24, c.T8);}
		Gte.Write(9, c.T9);
if(Pgxp.CpuTracking){PgxpCpu.Mtc2(9, 25, c.T9);}
		// This byte read must use V0 before V0 is rebuilt for the next pair.
		c.T8=RAM.ReadU8(c.V0);
if(Pgxp.CpuTracking){PgxpCpu.Invalidate(24);}
		a0 = c.A0;
		c.A0=(uint)(c.A0 & 255);
if(Pgxp.CpuTracking){PgxpCpu.Andi(4, 4, 255, c.A0, a0);}
		a1 = c.A1;
		c.A1=(uint)(c.A1 & 65280);
if(Pgxp.CpuTracking){PgxpCpu.Andi(5, 5, 65280, c.A1, a1);}
a3 = 0;
		c.V0=(uint)(65280);
if(Pgxp.CpuTracking){PgxpCpu.Ori(2, 0, 65280, c.V0, a3);}
		// Same steps for A0/A1 as for T8/T9 above, with T7, T2 and T3 as the same table bases.
		if (c.V0 != c.A1) {
		a0 = c.A0;a1 = c.A1;
			c.V0=(uint)(a0 | a1);
if(Pgxp.CpuTracking){PgxpCpu.Bitwise(2, 4, 5, c.V0, a0, a1);}
		} else {
a0 = c.A0;a1 = c.A1;
		c.V0=(uint)(a0 | a1);
if(Pgxp.CpuTracking){PgxpCpu.Bitwise(2, 4, 5, c.V0, a0, a1);}
a3 = c.V0;
		c.V0=(uint)(c.V0 & 255);
if(Pgxp.CpuTracking){PgxpCpu.Andi(2, 2, 255, c.V0, a3);}
		}
t7 = c.V0;t2 = c.T7;
		c.V0=(uint)(t7 + t2);
if(Pgxp.CpuTracking){PgxpCpu.Add(2, 2, 15, c.V0, t7, t2);}
		a0 = c.A0;
		c.A0=(uint)(c.A0 & 31);
if(Pgxp.CpuTracking){PgxpCpu.Andi(4, 4, 31, c.A0, a0);}
		a1 = c.A1;
		c.A1=(uint)(c.A1 & 7936);
if(Pgxp.CpuTracking){PgxpCpu.Andi(5, 5, 7936, c.A1, a1);}
		a1 = c.A1;
		c.A1=(uint)(c.A1 >> 3);
if(Pgxp.CpuTracking){PgxpCpu.Srl(5, 5, 3, c.A1, a1);}
		a1 = c.A1;a0 = c.A0;
		c.A1=(uint)(a1 | a0);
if(Pgxp.CpuTracking){PgxpCpu.Bitwise(5, 5, 4, c.A1, a1, a0);}
		a1 = c.A1;
		c.A1=(uint)(c.A1 << 2);
if(Pgxp.CpuTracking){PgxpCpu.Sll(5, 5, 2, c.A1, a1);}
		a1 = c.A1;t2 = c.T2;
		c.A0=(uint)(a1 + t2);
if(Pgxp.CpuTracking){PgxpCpu.Add(4, 5, 10, c.A0, a1, t2);}
		a1 = c.A1;t3 = c.T3;
		c.A1=(uint)(a1 + t3);
if(Pgxp.CpuTracking){PgxpCpu.Add(5, 5, 11, c.A1, a1, t3);}
		c.A0=RAM.ReadU32(c.A0);
if(Pgxp.CpuTracking){PgxpCpu.Lw(4, c.A0, c.A0);}
		c.A1=RAM.ReadU32(c.A1);
if(Pgxp.CpuTracking){PgxpCpu.Lw(5, c.A1, c.A1);}
		a0 = c.A0;
		c.A0=(uint)((int)c.A0 >> 24);
if(Pgxp.CpuTracking){PgxpCpu.Sra(4, 4, 24, c.A0, a0);}
		a1 = c.A1;
		c.A1=(uint)((int)c.A1 >> 24);
if(Pgxp.CpuTracking){PgxpCpu.Sra(5, 5, 24, c.A1, a1);}
		a1 = c.A1;a0 = c.A0;
		c.A1=(uint)(a1 - a0);
if(Pgxp.CpuTracking){PgxpCpu.Sub(5, 5, 4, c.A1, a1, a0);}
		a0 = c.A0;
		c.A0=(uint)(c.A0 << 3);
if(Pgxp.CpuTracking){PgxpCpu.Sll(4, 4, 3, c.A0, a0);}
		Gte.Write(26, c.A0);
if(Pgxp.CpuTracking){PgxpCpu.Mtc2(26, 4, c.A0);}
		Gte.Write(10, c.A1);
if(Pgxp.CpuTracking){PgxpCpu.Mtc2(10, 5, c.A1);}
		// The second pair's T7 byte lands in A0, overwriting the loaded value already passed to
		// the GTE.
		c.A0=RAM.ReadU8(c.V0);
if(Pgxp.CpuTracking){PgxpCpu.Invalidate(4);}
		a2 = c.A2;
		c.A2=(uint)(c.A2 & 255);
if(Pgxp.CpuTracking){PgxpCpu.Andi(6, 6, 255, c.A2, a2);}
		a3 = c.A3;
		c.A3=(uint)(c.A3 & 65280);
if(Pgxp.CpuTracking){PgxpCpu.Andi(7, 7, 65280, c.A3, a3);}
a3 = 0;
		c.V0=(uint)(65280);
if(Pgxp.CpuTracking){PgxpCpu.Ori(2, 0, 65280, c.V0, a3);}
		// Third pair, A2/A3, follows the same steps. A3's original value is lost once the index is
		// built, and A2's once the T7 byte is read.
		if (c.V0 != c.A3) {
		a2 = c.A2;a3 = c.A3;
			c.V0=(uint)(a2 | a3);
if(Pgxp.CpuTracking){PgxpCpu.Bitwise(2, 6, 7, c.V0, a2, a3);}
		} else {
a2 = c.A2;a3 = c.A3;
		c.V0=(uint)(a2 | a3);
if(Pgxp.CpuTracking){PgxpCpu.Bitwise(2, 6, 7, c.V0, a2, a3);}
a3 = c.V0;
		c.V0=(uint)(c.V0 & 255);
if(Pgxp.CpuTracking){PgxpCpu.Andi(2, 2, 255, c.V0, a3);}
		}
t7 = c.V0;t2 = c.T7;
		c.V0=(uint)(t7 + t2);
if(Pgxp.CpuTracking){PgxpCpu.Add(2, 2, 15, c.V0, t7, t2);}
		a2 = c.A2;
		c.A2=(uint)(c.A2 & 31);
if(Pgxp.CpuTracking){PgxpCpu.Andi(6, 6, 31, c.A2, a2);}
		a3 = c.A3;
		c.A3=(uint)(c.A3 & 7936);
if(Pgxp.CpuTracking){PgxpCpu.Andi(7, 7, 7936, c.A3, a3);}
		a3 = c.A3;
		c.A3=(uint)(c.A3 >> 3);
if(Pgxp.CpuTracking){PgxpCpu.Srl(7, 7, 3, c.A3, a3);}
		a3 = c.A3;a2 = c.A2;
		c.A3=(uint)(a3 | a2);
if(Pgxp.CpuTracking){PgxpCpu.Bitwise(7, 7, 6, c.A3, a3, a2);}
		a3 = c.A3;
		c.A3=(uint)(c.A3 << 2);
if(Pgxp.CpuTracking){PgxpCpu.Sll(7, 7, 2, c.A3, a3);}
		a3 = c.A3;t2 = c.T2;
		c.A2=(uint)(a3 + t2);
if(Pgxp.CpuTracking){PgxpCpu.Add(6, 7, 10, c.A2, a3, t2);}
		a3 = c.A3;t3 = c.T3;
		c.A3=(uint)(a3 + t3);
if(Pgxp.CpuTracking){PgxpCpu.Add(7, 7, 11, c.A3, a3, t3);}
		c.A2=RAM.ReadU32(c.A2);
if(Pgxp.CpuTracking){PgxpCpu.Lw(6, c.A2, c.A2);}
		c.A3=RAM.ReadU32(c.A3);
if(Pgxp.CpuTracking){PgxpCpu.Lw(7, c.A3, c.A3);}
		a2 = c.A2;
		c.A2=(uint)((int)c.A2 >> 24);
if(Pgxp.CpuTracking){PgxpCpu.Sra(6, 6, 24, c.A2, a2);}
		a3 = c.A3;
		c.A3=(uint)((int)c.A3 >> 24);
if(Pgxp.CpuTracking){PgxpCpu.Sra(7, 7, 24, c.A3, a3);}
		a3 = c.A3;a2 = c.A2;
		c.A3=(uint)(a3 - a2);
if(Pgxp.CpuTracking){PgxpCpu.Sub(7, 7, 6, c.A3, a3, a2);}
		a2 = c.A2;
		c.A2=(uint)(c.A2 << 3);
if(Pgxp.CpuTracking){PgxpCpu.Sll(6, 6, 3, c.A2, a2);}
		Gte.Write(27, c.A2);
if(Pgxp.CpuTracking){PgxpCpu.Mtc2(27, 6, c.A2);}
		Gte.Write(11, c.A3);
if(Pgxp.CpuTracking){PgxpCpu.Mtc2(11, 7, c.A3);}
		// Only the low 5 bits of each T7 byte are used as a factor, so 0..31.
		t8 = c.T8;
		c.T8=(uint)(c.T8 & 31);
if(Pgxp.CpuTracking){PgxpCpu.Andi(24, 24, 31, c.T8, t8);}
		a0 = c.A0;
		c.A0=(uint)(c.A0 & 31);
if(Pgxp.CpuTracking){PgxpCpu.Andi(4, 4, 31, c.A0, a0);}
		// Gpl runs once with shift 0 and lm false. Each MAC gains IR × IR0, and each IR takes the
		// MAC value saturated to signed 16 bits. IR0 is whatever the GTE holds on entry.
		Gte.Gpl(0, false);
		// The third byte is read after Gpl is issued; V0 still points at the third pair's entry.
		c.A2=RAM.ReadU8(c.V0);
if(Pgxp.CpuTracking){PgxpCpu.Invalidate(6);}
		// These read back the blended results for the three channels.
		c.T9=Gte.Read(9);
if(Pgxp.CpuTracking){PgxpCpu.Mfc2(25, 9, c.T9);}
		c.A1=Gte.Read(10);
if(Pgxp.CpuTracking){PgxpCpu.Mfc2(5, 10, c.A1);}
		c.A3=Gte.Read(11);
if(Pgxp.CpuTracking){PgxpCpu.Mfc2(7, 11, c.A3);}
		a2 = c.A2;
		c.A2=(uint)(c.A2 & 31);
if(Pgxp.CpuTracking){PgxpCpu.Andi(6, 6, 31, c.A2, a2);}
		// Each 5-bit factor is scaled by 16, so a byte of 0x27 gives (0x27 & 31) << 4 = 0x70.
		t8 = c.T8;
		c.T8=(uint)(c.T8 << 4);
if(Pgxp.CpuTracking){PgxpCpu.Sll(24, 24, 4, c.T8, t8);}
		t9 = c.T9;t8 = c.T8;
		// This is a signed 64-bit multiply split into HI and LO. Only LO is kept in S0, but HI
		// stays set from the last multiply.
		i64 = (long)((int)(t9)*(long)((int)(t8)));
		c.LO = (uint)i64;
		c.HI = (uint)(i64 >> 32);
if(Pgxp.CpuTracking){PgxpCpu.Mult(25, 24, c.HI, c.LO, t9, t8, true);}
		s0 = c.LO;
		c.S0=s0;
if(Pgxp.CpuTracking){PgxpCpu.Mflo(16, c.S0, c.LO);}
		a0 = c.A0;
		c.A0=(uint)(c.A0 << 4);
if(Pgxp.CpuTracking){PgxpCpu.Sll(4, 4, 4, c.A0, a0);}
		a2 = c.A2;
		c.A2=(uint)(c.A2 << 4);
if(Pgxp.CpuTracking){PgxpCpu.Sll(6, 6, 4, c.A2, a2);}
		a1 = c.A1;a0 = c.A0;
		// The second channel's product goes to S1.
		i64 = (long)((int)(a1)*(long)((int)(a0)));
		c.LO = (uint)i64;
		c.HI = (uint)(i64 >> 32);
if(Pgxp.CpuTracking){PgxpCpu.Mult(5, 4, c.HI, c.LO, a1, a0, true);}
		s1 = c.LO;
		c.S1=s1;
if(Pgxp.CpuTracking){PgxpCpu.Mflo(17, c.S1, c.LO);}
		a3 = c.A3;a2 = c.A2;
		// The third channel's product goes to S2, which ends the method. T8, T9, A0–A3 and V0 are
		// left holding intermediate values.
		i64 = (long)((int)(a3)*(long)((int)(a2)));
		c.LO = (uint)i64;
		c.HI = (uint)(i64 >> 32);
if(Pgxp.CpuTracking){PgxpCpu.Mult(7, 6, c.HI, c.LO, a3, a2, true);}
		s2 = c.LO;
		c.S2=s2;
if(Pgxp.CpuTracking){PgxpCpu.Mflo(18, c.S2, c.LO);}
	}
}
