/*
 * Updates three words at 0x80074DDC, 0x80074DE0 and 0x80074DE4 by steps scaled from the argument
 * in A0, and writes a byte form of each to 0x80074CCD, 0x80074CCE and 0x80074CCC. The words at
 * 0x80074DE4 and 0x80074DE0 are passed to func_800162AC and func_80016254; the word at 0x80074DE0
 * is negated first. The results are multiplied by the argument and then divided by one result or
 * shifted right 12. Each word becomes (old + step) & 4095, and that value shifted right 4 becomes
 * its byte. The guest calling convention is kept: S0–S4 and RA are spilled to a 56-byte stack
 * frame and restored before return, and PGXP mirrors each operation while tracking is on.
 */
using Recompiled;
using static Recompiled.Crash_Bandicoot_3_Warped_spyro;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003A694(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
		{ var t0 = c.SP; c.SP = (uint)(c.SP - 56); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-56)), c.SP, t0); }
		// S1 holds the argument across the calls below, so the caller's S1 is saved first; S0–S4
		// and RA go to SP+32..52.
		ps.WriteU32(c.SP + 36u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1);
		c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
		ps.WriteU32(c.SP + 40u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40u, c.S2);
		// S2 points at 0x80074DE4 (0x80070000 + 19940); the word at S2 - 4, 0x80074DE0, is read
		// and written through it too.
		c.S2 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
		{ var t2 = c.S2; c.S2 = unchecked(c.S2 + 19940u); if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)(19940)), c.S2, t2); }
		ps.WriteU32(c.SP + 52u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 52u, c.RA);
		ps.WriteU32(c.SP + 48u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48u, c.S4);
		ps.WriteU32(c.SP + 44u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44u, c.S3);
		ps.WriteU32(c.SP + 32u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
		c.A0 = ps.ReadU32(c.S2); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2, c.A0);
		// RA is set to the guest address just past this call site before each call, because a call
		// overwrites RA.
		c.RA = 0x8003A6C8u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		func_800162AC(c, m);
		c.A0 = ps.ReadU32(c.S2); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2, c.A0);
		// S4 keeps func_800162AC's result for the word at 0x80074DE4, and S3 keeps func_80016254's
		// result for the same word.
		c.S4 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
		c.RA = 0x8003A6D4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		func_80016254(c, m);
		// The word at 0x80074DE0 is negated and masked to 0..4095 before each call; e.g. 100
		// becomes -100 & 4095 = 3996.
		c.A0 = ps.ReadU32(c.S2 - 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 - 4u, c.A0);
		c.S3 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
		{ var t1 = c.A0; c.A0 = unchecked(0u - c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, unchecked(0u), t1); }
		{ var t1 = c.A0; c.A0 = (c.A0 & unchecked((uint)((short)(4095)))); if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, unchecked((ushort)((short)(4095))), c.A0, t1); }
		c.RA = 0x8003A6E8u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		func_800162AC(c, m);
		c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
		// A zero result is replaced by 1 because S0 is the divisor of both divisions below, so
		// their zero-divisor break checks cannot fire.
		if (c.S0 == 0u) { c.S0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0); }
		c.A0 = ps.ReadU32(c.S2 - 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 - 4u, c.A0);
		{ var t1 = c.A0; c.A0 = unchecked(0u - c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, unchecked(0u), t1); }
		{ var t1 = c.A0; c.A0 = (c.A0 & unchecked((uint)((short)(4095)))); if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, unchecked((ushort)((short)(4095))), c.A0, t1); }
		c.RA = 0x8003A70Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		func_80016254(c, m);
		{ var t1 = c.S1; var t2 = c.V0; var q = (long)(int)t1 * (long)(int)t2; c.LO = (uint)q; c.HI = (uint)(q >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 2, c.HI, c.LO, t1, t2, true); }
		// V0 is the low 32 bits of the signed 64-bit product of the argument and the second
		// func_80016254 result. The divide then leaves that value divided by S0 in LO and moves it
		// to A1.
		c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
		{ var t1 = c.V0; var t2 = c.S0; if (t2 != 0) { if (t1 == 0x80000000u && t2 == 0xffffffffu) { c.LO = 0x80000000u; c.HI = 0; } else { c.LO = (uint)((int)t1 / (int)t2); c.HI = (uint)((int)t1 % (int)t2); } } if (Pgxp.CpuTracking) PgxpCpu.Div(2, 16, c.HI, c.LO, t1, t2, true); }
		// Break is raised for a zero divisor, or for divisor -1 with dividend 0x80000000, where
		// the signed quotient overflows; the divide above sets LO to 0x80000000 in that case.
		if (c.S0 == 0u) { Bios.Break(c, m); }
		c.At = 0xffffffffu; if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
		if (c.S0 != c.At) { c.At = 0x80000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); }
		else { c.At = 0x80000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); if (c.V0 == c.At) { Bios.Break(c, m); } }
		{ var t2 = c.LO; c.A1 = t2; if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, t2); }
		{ var t1 = c.S1; var t2 = c.S4; var q = (long)(int)t1 * (long)(int)t2; c.LO = (uint)q; c.HI = (uint)(q >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 20, c.HI, c.LO, t1, t2, true); }
		// The second quotient, argument × S4 / S0, ends in A0 and becomes the step for the word at
		// 0x80074DDC.
		c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
		{ var t1 = c.V0; var t2 = c.S0; if (t2 != 0) { if (t1 == 0x80000000u && t2 == 0xffffffffu) { c.LO = 0x80000000u; c.HI = 0; } else { c.LO = (uint)((int)t1 / (int)t2); c.HI = (uint)((int)t1 % (int)t2); } } if (Pgxp.CpuTracking) PgxpCpu.Div(2, 16, c.HI, c.LO, t1, t2, true); }
		if (c.S0 == 0u) { Bios.Break(c, m); }
		c.At = 0xffffffffu; if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
		if (c.S0 != c.At) { c.At = 0x80000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); }
		else { c.At = 0x80000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); if (c.V0 == c.At) { Bios.Break(c, m); } }
		{ var t2 = c.LO; c.A0 = t2; if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, t2); }
		{ var t1 = c.S1; var t2 = c.S3; var q = (long)(int)t1 * (long)(int)t2; c.LO = (uint)q; c.HI = (uint)(q >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 19, c.HI, c.LO, t1, t2, true); }
		// The step for 0x80074DE0 is argument × S3 shifted right 12 as a signed value; e.g. 4096 ×
		// 4096 >> 12 = 4096.
		c.V1 = ps.ReadU32(c.S2 - 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 - 4u, c.V1);
		{ var t2 = c.LO; c.A3 = t2; if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, t2); }
		{ var t2 = c.A3; c.V0 = (uint)((int)c.A3 >> (int)((short)(12))); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 12, c.V0, t2); }
		{ var t1 = c.V1; var t2 = c.V0; c.V1 = t1 + t2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t1, t2); }
		{ var t1 = c.V1; c.V1 = (c.V1 & unchecked((uint)((short)(4095)))); if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)((short)(4095))), c.V1, t1); }
		// This step, A0 and the last step are also kept in the frame at SP+20, SP+24 and SP+16.
		ps.WriteU32(c.SP + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
		{ var t1 = c.A1; var t2 = c.S4; var q = (long)(int)t1 * (long)(int)t2; c.LO = (uint)q; c.HI = (uint)(q >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 20, c.HI, c.LO, t1, t2, true); }
		// The stored value is (old + step) & 4095, so it wraps: 4000 + 200 = 4200 becomes 104.
		ps.WriteU32(c.S2 - 4u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 - 4u, c.V1);
		c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		// The word at 0x80074DDC (0x80070000 + 19932) is loaded here and stepped by A0, the second
		// quotient.
		c.V0 = ps.ReadU32(c.V0 + 19932u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19932u, c.V0);
		{ var t2 = c.V1; c.V1 = (uint)((int)c.V1 >> (int)((short)(4))); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, t2); }
		c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
		// Shifting right 4 turns a 0..4095 value into a byte 0..255 (4095 >> 4 = 255); this one
		// goes to 0x80074CCD.
		ps.WriteU8(c.At + 19661u, unchecked((byte)c.V1)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19661u, c.V1);
		{ var t1 = c.V0; var t2 = c.A0; c.V0 = t1 + t2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t1, t2); }
		{ var t1 = c.V0; c.V0 = (c.V0 & unchecked((uint)((short)(4095)))); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)((short)(4095))), c.V0, t1); }
		c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
		// The wrapped value for 0x80074DDC is stored before its byte form is made.
		ps.WriteU32(c.At + 19932u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19932u, c.V0);
		{ var t2 = c.V0; c.V0 = (uint)((int)c.V0 >> (int)((short)(4))); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, t2); }
		ps.WriteU32(c.SP + 24u, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 24u, c.A0);
		c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
		// The byte form of 0x80074DDC goes to 0x80074CCE.
		ps.WriteU8(c.At + 19662u, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19662u, c.V0);
		// The word at 0x80074DE4 is stepped by (first quotient × S4) >> 12, read from LO of the
		// multiply issued earlier. No multiply or divide runs in between, so LO still holds that
		// product.
		c.V0 = ps.ReadU32(c.S2); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
		{ var t2 = c.LO; c.A1 = t2; if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, t2); }
		{ var t2 = c.A1; c.V1 = (uint)((int)c.A1 >> (int)((short)(12))); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 5, 12, c.V1, t2); }
		ps.WriteU32(c.SP + 16u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
		{ var t1 = c.V0; var t2 = c.V1; c.V0 = t1 + t2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t1, t2); }
		{ var t1 = c.V0; c.V0 = (c.V0 & unchecked((uint)((short)(4095)))); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)((short)(4095))), c.V0, t1); }
		// The wrapped result goes back to 0x80074DE4, and its byte form goes to 0x80074CCC.
		ps.WriteU32(c.S2, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
		{ var t2 = c.V0; c.V0 = (uint)((int)c.V0 >> (int)((short)(4))); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, t2); }
		c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
		ps.WriteU8(c.At + 19660u, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19660u, c.V0);
		// The callee-saved registers and RA are reloaded from the frame, so the caller's S0–S4 are
		// unchanged on return.
		c.RA = ps.ReadU32(c.SP + 52u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 52u, c.RA);
		c.S4 = ps.ReadU32(c.SP + 48u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48u, c.S4);
		c.S3 = ps.ReadU32(c.SP + 44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44u, c.S3);
		c.S2 = ps.ReadU32(c.SP + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
		c.S1 = ps.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
		c.S0 = ps.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
		{ var t0 = c.SP; c.SP = (uint)(c.SP + 56); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(56)), c.SP, t0); }
    }
}
}
