/*
 * Tests three packed screen points in T4, T5 and T6 against a chain of 24-byte edge records walked
 * through T2, then appends a 20-byte entry holding the current points to a list whose header is at
 * S3. For each record, the GTE NCLIP test places each point on the positive or non-positive side
 * of the line through the record's words at +4 and +8. The three-bit side mask then selects a path
 * through an address jump table. Depending on the mask, the loop moves to the next record, returns
 * with nothing written, updates points from func_8004CFB8 calls, or does that and also pushes a
 * 16-byte entry at S1. A record whose first word is zero ends the walk and triggers the output
 * write. Inputs and results travel through CpuContext registers and memory, and S1 and S2 are left
 * pointing past what was written.
 */
namespace Recompiled
{
	using RecompOne.Runtime;
	using RecompOne.Runtime.Context;
	using RecompOne.Runtime.Memory;
	using RecompOne.Runtime.Pgxp;
	using RecompOne.Runtime.Dispatch;
	using System.Runtime.CompilerServices;
	public static partial class Crash_Bandicoot_3_Warped_spyro
	{
		/// <summary>
		/// Runs the edge loop at L7800 until one of three exits: an all-non-positive mask, a zero
		/// first word (after the output entry is linked), or a computed address the switch does not
		/// list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8004D19C(CpuContext c, IMemory m)
		{
			// The explicit cast from the interface throws InvalidCastException if m is not a
			// PSMemory.
			var mem = (PSMemory)m;
			// Loop head: every record starts by polling interrupts, including the record reached
			// after each path that jumps back here.
			L7800:
			RecompOne.Runtime.Interrupts.Poll(c, m);
			// A record is 24 bytes at T2: word 0 is only tested for zero as an end marker, and the
			// words at +4 and +8 are the edge's two points.
			c.A0=mem.ReadU32(c.T2);
			// When PGXP CPU tracking is on, each paired call like this records the operation with
			// MIPS register numbers (4 = A0, 5 = A1, 10 = T2, 12 to 14 = T4 to T6); every register
			// or memory change below is paired the same way.
			if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2, c.A0);
			c.A1=mem.ReadU32(c.T2+8);
			if(Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T2+8, c.A1);
			// End of the chain: skip all tests and go straight to writing the output entry with
			// the current T4, T5 and T6.
			if(c.A0==0)
			{
				c.A0=mem.ReadU32(c.T2+4);
				if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2+4, c.A0);
				goto L86;
			}
			c.A0=mem.ReadU32(c.T2+4);
			if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2+4, c.A0);
			// GTE registers 12, 13 and 14 are SXY0, SXY1 and SXY2, each a point packed with X in
			// the low 16 bits and Y in the high 16 bits; the edge fills 0 and 1, and each test
			// point goes in 2 in turn.
			Gte.Write(13, c.A1);
			if(Pgxp.CpuTracking) PgxpCpu.Mtc2(13, 5, c.A1);
			Gte.Write(12, c.A0);
			if(Pgxp.CpuTracking) PgxpCpu.Mtc2(12, 4, c.A0);
			Gte.Write(14, c.T4);
			if(Pgxp.CpuTracking) PgxpCpu.Mtc2(14, 12, c.T4);
			// NCLIP leaves the signed cross product of the three points in MAC0 (register 24); for
			// example, edge (0,0)->(10,0) with point (0,10) gives 10*10 = 100 (positive), while
			// (0,-10) gives -100.
			Gte.Nclip();
			c.A0=Gte.Read(24);
			if(Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 24, c.A0);
			// The mask is rebuilt for each record: bit 8 marks T4 on the zero-or-negative side, so
			// a point exactly on the line counts the same as a negative one.
			if((int)(c.A0)>0)
			{
				c.A1=0;
				if(Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
			}
			else
			{
				c.A1=0;
				if(Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
				{
					var u = c.A1;
					c.A1=c.A1|8;
					if(Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 8, c.A1, u);
				}
			}
			// Only SXY2 changes, and SXY0 and SXY1 still hold the edge, so T5 is tested against
			// the same line and sets bit 16.
			Gte.Write(14, c.T5);
			if(Pgxp.CpuTracking) PgxpCpu.Mtc2(14, 13, c.T5);
			Gte.Nclip();
			c.A0=Gte.Read(24);
			if(Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 24, c.A0);
			if((int)(c.A0)<=0)
			{
				{
					var u = c.A1;
					c.A1=c.A1|16;
					if(Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 16, c.A1, u);
				}
			}
			// T6 sets bit 32, so the mask is always a multiple of 8 from 0 to 56.
			Gte.Write(14, c.T6);
			if(Pgxp.CpuTracking) PgxpCpu.Mtc2(14, 14, c.T6);
			Gte.Nclip();
			c.A0=Gte.Read(24);
			if(Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 24, c.A0);
			if((int)(c.A0)<=0)
			{
				{
					var u = c.A1;
					c.A1=c.A1|32;
					if(Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 32, c.A1, u);
				}
			}
			// 0x80050000 - 11724 is 0x8004D234, the base of a table with 8-byte entries; adding
			// the mask picks entry mask/8. For example, T4 and T6 non-positive give 8|32 = 40, so
			// the address is 0x8004D25C, which goes to L63.
			c.A0=0x80050000;
			if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
			{
				var u = c.A0;
				c.A0=c.A0-11724;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -11724, c.A0, u);
			}
			{
				var u1=c.A0;
				var u2=c.A1;
				c.A0=c.A0+c.A1;
				if(Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 5, c.A0, u1, u2);
			}
			// The switch maps emulated code addresses to labels. The reachable mask values go as
			// follows: 0 to L0, 8 to L3, 16 to L19, 24 to L35, 32 to L47, 40 to L63, 48 to L75 and
			// 56 to L2.
			switch (c.A0)
			{
				case 0x8004d234: goto L0;
				case 0x8004d238: goto L1;
				case 0x8004d23c: goto L3;
				case 0x8004d240: goto L19;
				case 0x8004d244: goto L19;
				case 0x8004d248: goto L35;
				case 0x8004d24c: goto L35;
				case 0x8004d250: goto L47;
				case 0x8004d254: goto L47;
				case 0x8004d258: goto L63;
				case 0x8004d25c: goto L63;
				case 0x8004d260: goto L75;
				case 0x8004d264: goto L75;
				case 0x8004d268: goto L2;
				case 0x8004d26c: goto L2;
				case 0x8004d270: goto L3;
				case 0x8004d274: goto L3;
				case 0x8004d278: goto L4;
				case 0x8004d27c: goto L5;
				case 0x8004d280: goto L6;
				case 0x8004d284: goto L7;
				case 0x8004d288: goto L8;
				case 0x8004d28c: goto L9;
				case 0x8004d290: goto L10;
				case 0x8004d294: goto L11;
				case 0x8004d298: goto L12;
				case 0x8004d29c: goto L13;
				case 0x8004d2a0: goto L14;
				case 0x8004d2a4: goto L15;
				case 0x8004d2a8: goto L16;
				case 0x8004d2ac: goto L17;
				case 0x8004d2b0: goto L18;
				case 0x8004d2b4: goto L19;
				case 0x8004d2b8: goto L20;
				case 0x8004d2bc: goto L21;
				case 0x8004d2c0: goto L22;
				case 0x8004d2c4: goto L23;
				case 0x8004d2c8: goto L24;
				case 0x8004d2cc: goto L25;
				case 0x8004d2d0: goto L26;
				case 0x8004d2d4: goto L27;
				case 0x8004d2d8: goto L28;
				case 0x8004d2dc: goto L29;
				case 0x8004d2e0: goto L30;
				case 0x8004d2e4: goto L31;
				case 0x8004d2e8: goto L32;
				case 0x8004d2ec: goto L33;
				case 0x8004d2f0: goto L34;
				case 0x8004d2f4: goto L35;
				case 0x8004d2f8: goto L36;
				case 0x8004d2fc: goto L37;
				case 0x8004d300: goto L38;
				case 0x8004d304: goto L39;
				case 0x8004d308: goto L40;
				case 0x8004d30c: goto L41;
				case 0x8004d310: goto L42;
				case 0x8004d314: goto L43;
				case 0x8004d318: goto L44;
				case 0x8004d31c: goto L45;
				case 0x8004d320: goto L46;
				case 0x8004d324: goto L47;
				case 0x8004d328: goto L48;
				case 0x8004d32c: goto L49;
				case 0x8004d330: goto L50;
				case 0x8004d334: goto L51;
				case 0x8004d338: goto L52;
				case 0x8004d33c: goto L53;
				case 0x8004d340: goto L54;
				case 0x8004d344: goto L55;
				case 0x8004d348: goto L56;
				case 0x8004d34c: goto L57;
				case 0x8004d350: goto L58;
				case 0x8004d354: goto L59;
				case 0x8004d358: goto L60;
				case 0x8004d35c: goto L61;
				case 0x8004d360: goto L62;
				case 0x8004d364: goto L63;
				case 0x8004d368: goto L64;
				case 0x8004d36c: goto L65;
				case 0x8004d370: goto L66;
				case 0x8004d374: goto L67;
				case 0x8004d378: goto L68;
				case 0x8004d37c: goto L69;
				case 0x8004d380: goto L70;
				case 0x8004d384: goto L71;
				case 0x8004d388: goto L72;
				case 0x8004d38c: goto L73;
				case 0x8004d390: goto L74;
				case 0x8004d394: goto L75;
				case 0x8004d398: goto L76;
				case 0x8004d39c: goto L77;
				case 0x8004d3a0: goto L78;
				case 0x8004d3a4: goto L79;
				case 0x8004d3a8: goto L80;
				case 0x8004d3ac: goto L81;
				case 0x8004d3b0: goto L82;
				case 0x8004d3b4: goto L83;
				case 0x8004d3b8: goto L84;
				case 0x8004d3bc: goto L85;
				case 0x8004d3c0: goto LAdvance;
				case 0x8004d3c4: goto L86;
				case 0x8004d3c8: goto L87;
				case 0x8004d3cc: goto L88;
				case 0x8004d3d0: goto L89;
				case 0x8004d3d4: goto L90;
				case 0x8004d3d8: goto L91;
				case 0x8004d3dc: goto L92;
				case 0x8004d3e0: goto L93;
				case 0x8004d3e4: goto L94;
				case 0x8004d3e8: goto L95;
				case 0x8004d3ec: goto L96;
				case 0x8004d3f0: goto L97;
				case 0x8004d3f4: goto L98;
				case 0x8004d3f8: goto L99;
				case 0x8004d3fc: goto L100;
			}
			// An address the switch doesn't list is run through the dispatcher, and this method
			// then returns.
			Dispatcher.Call(c, m, c.A0);
			return;
			// Mask 0: all three points are on the positive side, so step T2 to the next record and
			// test again.
			L0:
			{
				var u = c.T2;
				c.T2=c.T2+24;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, u);
			}
			goto L7800;
			L1:
			{
				var u = c.T2;
				c.T2=c.T2+24;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, u);
			}
			goto L3;
			// Mask 56: all three points are on the non-positive side, so return without writing to
			// S1, S2 or S3.
			L2:
			return;
			// One-point paths (T4 here, T5 at L19, T6 at L47) save RA in S0 and call func_8004CFB8
			// twice, with the lone non-positive point in A1 and each positive-side point in A0;
			// afterwards the code takes the value left in At.
			L3:
			c.S0=c.RA;
			if(Pgxp.CpuTracking) PgxpCpu.Move(16, 31, c.S0);
			L4:
			c.A0=c.T5;
			if(Pgxp.CpuTracking) PgxpCpu.Move(4, 13, c.A0);
			L5:
			c.A1=c.T4;
			if(Pgxp.CpuTracking) PgxpCpu.Move(5, 12, c.A1);
			// RA is set to the address the emulated code expects the call to return to, which is
			// why the caller's RA must be kept in S0 first.
			c.RA=0x8004d284;
			if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			Crash_Bandicoot_3_Warped_spyro.func_8004CFB8(c, m);
			L6:
			c.A1=c.T4;
			if(Pgxp.CpuTracking) PgxpCpu.Move(5, 12, c.A1);
			L7:
			c.A0=c.T6;
			if(Pgxp.CpuTracking) PgxpCpu.Move(4, 14, c.A0);
			L8:
			c.A1=c.T4;
			if(Pgxp.CpuTracking) PgxpCpu.Move(5, 12, c.A1);
			L9:
			c.T4=c.At;
			if(Pgxp.CpuTracking) PgxpCpu.Move(12, 1, c.T4);
			c.RA=0x8004d294;
			if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			Crash_Bandicoot_3_Warped_spyro.func_8004CFB8(c, m);
			L10:
			c.T4=c.At;
			if(Pgxp.CpuTracking) PgxpCpu.Move(12, 1, c.T4);
			L11:
			mem.WriteU32(c.S1, c.T4);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(12, c.S1, c.T4);
			L12:
			mem.WriteU32(c.S1+4, c.T6);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(14, c.S1+4, c.T6);
			L13:
			mem.WriteU32(c.S1+8, c.At);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(1, c.S1+8, c.At);
			L14:
			{
				var u = c.T2;
				c.T2=c.T2+24;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, u);
			}
			L15:
			mem.WriteU32(c.S1+12, c.T2);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S1+12, c.T2);
			L16:
			{
				var u = c.S1;
				c.S1=c.S1+16;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 16, c.S1, u);
			}
			// Restore the caller's RA from S0 before jumping back for the next record.
			L17:
			c.RA=c.S0;
			if(Pgxp.CpuTracking) PgxpCpu.Move(31, 16, c.RA);
			goto L7800;
			L18:
			c.RA=c.S0;
			if(Pgxp.CpuTracking) PgxpCpu.Move(31, 16, c.RA);
			L19:
			c.S0=c.RA;
			if(Pgxp.CpuTracking) PgxpCpu.Move(16, 31, c.S0);
			L20:
			c.A0=c.T4;
			if(Pgxp.CpuTracking) PgxpCpu.Move(4, 12, c.A0);
			L21:
			c.A1=c.T5;
			if(Pgxp.CpuTracking) PgxpCpu.Move(5, 13, c.A1);
			c.RA=0x8004d2c4;
			if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			Crash_Bandicoot_3_Warped_spyro.func_8004CFB8(c, m);
			L22:
			c.A1=c.T5;
			if(Pgxp.CpuTracking) PgxpCpu.Move(5, 13, c.A1);
			L23:
			c.A0=c.T6;
			if(Pgxp.CpuTracking) PgxpCpu.Move(4, 14, c.A0);
			L24:
			c.A1=c.T5;
			if(Pgxp.CpuTracking) PgxpCpu.Move(5, 13, c.A1);
			L25:
			c.T5=c.At;
			if(Pgxp.CpuTracking) PgxpCpu.Move(13, 1, c.T5);
			c.RA=0x8004d2d4;
			if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			Crash_Bandicoot_3_Warped_spyro.func_8004CFB8(c, m);
			L26:
			c.T5=c.At;
			if(Pgxp.CpuTracking) PgxpCpu.Move(13, 1, c.T5);
			// Same 16-byte entry layout as the T4 path, but the words at +0, +4 and +8 hold T5, At
			// and T6.
			L27:
			mem.WriteU32(c.S1, c.T5);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(13, c.S1, c.T5);
			L28:
			mem.WriteU32(c.S1+8, c.T6);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(14, c.S1+8, c.T6);
			L29:
			mem.WriteU32(c.S1+4, c.At);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(1, c.S1+4, c.At);
			L30:
			{
				var u = c.T2;
				c.T2=c.T2+24;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, u);
			}
			L31:
			mem.WriteU32(c.S1+12, c.T2);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S1+12, c.T2);
			L32:
			{
				var u = c.S1;
				c.S1=c.S1+16;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 16, c.S1, u);
			}
			L33:
			c.RA=c.S0;
			if(Pgxp.CpuTracking) PgxpCpu.Move(31, 16, c.RA);
			goto L7800;
			L34:
			c.RA=c.S0;
			if(Pgxp.CpuTracking) PgxpCpu.Move(31, 16, c.RA);
			// Two-point paths (T4 and T5 here, T4 and T6 at L63, T5 and T6 at L75) call
			// func_8004CFB8 with the positive-side point in A0 and each non-positive point in A1.
			// They then update both non-positive points from At and move to the next record
			// without pushing anything to S1.
			L35:
			c.S0=c.RA;
			if(Pgxp.CpuTracking) PgxpCpu.Move(16, 31, c.S0);
			L36:
			c.A0=c.T6;
			if(Pgxp.CpuTracking) PgxpCpu.Move(4, 14, c.A0);
			L37:
			c.A1=c.T4;
			if(Pgxp.CpuTracking) PgxpCpu.Move(5, 12, c.A1);
			c.RA=0x8004d304;
			if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			Crash_Bandicoot_3_Warped_spyro.func_8004CFB8(c, m);
			L38:
			c.A1=c.T4;
			if(Pgxp.CpuTracking) PgxpCpu.Move(5, 12, c.A1);
			L39:
			c.A0=c.T6;
			if(Pgxp.CpuTracking) PgxpCpu.Move(4, 14, c.A0);
			L40:
			c.A1=c.T5;
			if(Pgxp.CpuTracking) PgxpCpu.Move(5, 13, c.A1);
			L41:
			c.T4=c.At;
			if(Pgxp.CpuTracking) PgxpCpu.Move(12, 1, c.T4);
			c.RA=0x8004d314;
			if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			Crash_Bandicoot_3_Warped_spyro.func_8004CFB8(c, m);
			L42:
			c.T4=c.At;
			if(Pgxp.CpuTracking) PgxpCpu.Move(12, 1, c.T4);
			L43:
			c.T5=c.At;
			if(Pgxp.CpuTracking) PgxpCpu.Move(13, 1, c.T5);
			L44:
			c.RA=c.S0;
			if(Pgxp.CpuTracking) PgxpCpu.Move(31, 16, c.RA);
			L45:
			{
				var u = c.T2;
				c.T2=c.T2+24;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, u);
			}
			goto L7800;
			L46:
			{
				var u = c.T2;
				c.T2=c.T2+24;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, u);
			}
			L47:
			c.S0=c.RA;
			if(Pgxp.CpuTracking) PgxpCpu.Move(16, 31, c.S0);
			L48:
			c.A0=c.T4;
			if(Pgxp.CpuTracking) PgxpCpu.Move(4, 12, c.A0);
			L49:
			c.A1=c.T6;
			if(Pgxp.CpuTracking) PgxpCpu.Move(5, 14, c.A1);
			c.RA=0x8004d334;
			if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			Crash_Bandicoot_3_Warped_spyro.func_8004CFB8(c, m);
			L50:
			c.A1=c.T6;
			if(Pgxp.CpuTracking) PgxpCpu.Move(5, 14, c.A1);
			L51:
			c.A0=c.T5;
			if(Pgxp.CpuTracking) PgxpCpu.Move(4, 13, c.A0);
			L52:
			c.A1=c.T6;
			if(Pgxp.CpuTracking) PgxpCpu.Move(5, 14, c.A1);
			L53:
			c.T6=c.At;
			if(Pgxp.CpuTracking) PgxpCpu.Move(14, 1, c.T6);
			c.RA=0x8004d344;
			if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			Crash_Bandicoot_3_Warped_spyro.func_8004CFB8(c, m);
			L54:
			c.T6=c.At;
			if(Pgxp.CpuTracking) PgxpCpu.Move(14, 1, c.T6);
			L55:
			mem.WriteU32(c.S1, c.T6);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(14, c.S1, c.T6);
			L56:
			mem.WriteU32(c.S1+4, c.T5);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(13, c.S1+4, c.T5);
			L57:
			mem.WriteU32(c.S1+8, c.At);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(1, c.S1+8, c.At);
			L58:
			{
				var u = c.T2;
				c.T2=c.T2+24;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, u);
			}
			L59:
			mem.WriteU32(c.S1+12, c.T2);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S1+12, c.T2);
			L60:
			{
				var u = c.S1;
				c.S1=c.S1+16;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 16, c.S1, u);
			}
			L61:
			c.RA=c.S0;
			if(Pgxp.CpuTracking) PgxpCpu.Move(31, 16, c.RA);
			goto L7800;
			L62:
			c.RA=c.S0;
			if(Pgxp.CpuTracking) PgxpCpu.Move(31, 16, c.RA);
			L63:
			c.S0=c.RA;
			if(Pgxp.CpuTracking) PgxpCpu.Move(16, 31, c.S0);
			L64:
			c.A0=c.T5;
			if(Pgxp.CpuTracking) PgxpCpu.Move(4, 13, c.A0);
			L65:
			c.A1=c.T4;
			if(Pgxp.CpuTracking) PgxpCpu.Move(5, 12, c.A1);
			c.RA=0x8004d374;
			if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			Crash_Bandicoot_3_Warped_spyro.func_8004CFB8(c, m);
			L66:
			c.A1=c.T4;
			if(Pgxp.CpuTracking) PgxpCpu.Move(5, 12, c.A1);
			L67:
			c.A0=c.T5;
			if(Pgxp.CpuTracking) PgxpCpu.Move(4, 13, c.A0);
			L68:
			c.A1=c.T6;
			if(Pgxp.CpuTracking) PgxpCpu.Move(5, 14, c.A1);
			L69:
			c.T4=c.At;
			if(Pgxp.CpuTracking) PgxpCpu.Move(12, 1, c.T4);
			c.RA=0x8004d384;
			if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			Crash_Bandicoot_3_Warped_spyro.func_8004CFB8(c, m);
			L70:
			c.T4=c.At;
			if(Pgxp.CpuTracking) PgxpCpu.Move(12, 1, c.T4);
			L71:
			c.T6=c.At;
			if(Pgxp.CpuTracking) PgxpCpu.Move(14, 1, c.T6);
			L72:
			c.RA=c.S0;
			if(Pgxp.CpuTracking) PgxpCpu.Move(31, 16, c.RA);
			L73:
			{
				var u = c.T2;
				c.T2=c.T2+24;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, u);
			}
			goto L7800;
			L74:
			{
				var u = c.T2;
				c.T2=c.T2+24;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, u);
			}
			L75:
			c.S0=c.RA;
			if(Pgxp.CpuTracking) PgxpCpu.Move(16, 31, c.S0);
			L76:
			c.A0=c.T4;
			if(Pgxp.CpuTracking) PgxpCpu.Move(4, 12, c.A0);
			L77:
			c.A1=c.T5;
			if(Pgxp.CpuTracking) PgxpCpu.Move(5, 13, c.A1);
			c.RA=0x8004d3a4;
			if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			Crash_Bandicoot_3_Warped_spyro.func_8004CFB8(c, m);
			L78:
			c.A1=c.T5;
			if(Pgxp.CpuTracking) PgxpCpu.Move(5, 13, c.A1);
			L79:
			c.A0=c.T4;
			if(Pgxp.CpuTracking) PgxpCpu.Move(4, 12, c.A0);
			L80:
			c.A1=c.T6;
			if(Pgxp.CpuTracking) PgxpCpu.Move(5, 14, c.A1);
			L81:
			c.T5=c.At;
			if(Pgxp.CpuTracking) PgxpCpu.Move(13, 1, c.T5);
			c.RA=0x8004d3b4;
			if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			Crash_Bandicoot_3_Warped_spyro.func_8004CFB8(c, m);
			L82:
			c.T5=c.At;
			if(Pgxp.CpuTracking) PgxpCpu.Move(13, 1, c.T5);
			L83:
			c.T6=c.At;
			if(Pgxp.CpuTracking) PgxpCpu.Move(14, 1, c.T6);
			L84:
			c.RA=c.S0;
			if(Pgxp.CpuTracking) PgxpCpu.Move(31, 16, c.RA);
			L85:
			{
				var u = c.T2;
				c.T2=c.T2+24;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, u);
			}
			goto L7800;
			LAdvance:
			{
				var u = c.T2;
				c.T2=c.T2+24;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, u);
			}
			// Builds the 20-byte output entry at S2: S4 and T1 at +0 and +4, then the three
			// current points T4, T5 and T6 at +8, +12 and +16.
			L86:
			mem.WriteU32(c.S2, c.S4);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S2, c.S4);
			L87:
			mem.WriteU32(c.S2+4, c.T1);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S2+4, c.T1);
			L88:
			mem.WriteU32(c.S2+8, c.T4);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(12, c.S2+8, c.T4);
			L89:
			mem.WriteU32(c.S2+12, c.T5);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(13, c.S2+12, c.T5);
			// S3 points to a two-word header: +0 holds the latest entry's address and +4 the first
			// entry's, and a zero at +0 means the list is empty.
			L90:
			c.A0=mem.ReadU32(c.S3);
			if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3, c.A0);
			L91:
			mem.WriteU32(c.S2+16, c.T6);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(14, c.S2+16, c.T6);
			L92:
			if(c.A0==0)
			{
				mem.WriteU32(c.S3, c.S2);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S3, c.S2);
				goto L98;
			}
			L93:
			mem.WriteU32(c.S3, c.S2);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S3, c.S2);
			L94:
			mem.WriteU16(c.A0, (ushort)c.S2);
			if(Pgxp.CpuTracking) PgxpCpu.Sh(18, c.A0, c.S2);
			L95:
			{
				var u = c.S2;
				c.A1=c.S2>>16;
				if(Pgxp.CpuTracking) PgxpCpu.Srl(5, 18, 16, c.A1, u);
			}
			L96:
			mem.WriteU8(c.A0+2, (byte)c.A1);
			if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0+2, c.A1);
			goto L99;
			L97:
			mem.WriteU8(c.A0+2, (byte)c.A1);
			if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0+2, c.A1);
			L98:
			mem.WriteU32(c.S3+4, c.S2);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S3+4, c.S2);
			L99:
			{
				var u = c.S2;
				c.S2=c.S2+20;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 20, c.S2, u);
			}
			return;
			L100:
			{
				var u = c.S2;
				c.S2=c.S2+20;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 20, c.S2, u);
			}
		}
	}
}
